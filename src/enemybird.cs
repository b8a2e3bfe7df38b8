/*
 * Runs a bird enemy that chases target once it is closer than attack units, setting the attack
 * animation while it does. Each frame it also turns toward the target, caps health at
 * maxHealthenemy and destroys itself at zero or less. AttackTrigger reaches Damagetoenemy through
 * SendMessageUpwards.
 */
using UnityEngine;

public class enemybird : MonoBehaviour
{
    public GameObject target;
    public float distance;
    private Animator Anim;
    public  float attack=5;
    public float speed = 0.5f;
    public int maxHealthenemy = 3;
    public int curHealthenemy;



    void Start()
    {
        Anim = GetComponent<Animator>();
        curHealthenemy = maxHealthenemy;
    }

    
    void Update()
    {
        distance = Vector2.Distance(transform.position, target.transform.position);
        if (distance < attack)
        {
            
            Anim.SetBool("attack", true);
            Attack();
        }
        else
        {
            
            Anim.SetBool("attack", false);
        }
        if (transform.position.x>target.transform.position.x)
        {
            // The sprite is unflipped when the target is to the left, which is the opposite of the
            // mapping in enemyghost and enemyice.
            GetComponent<SpriteRenderer>().flipX=false;
        }
        else
        {
            GetComponent<SpriteRenderer>().flipX=true;

        }
        if (curHealthenemy > maxHealthenemy)
        {
            curHealthenemy = maxHealthenemy;
        }
        if (curHealthenemy <= 0)
        {
            Destroy(gameObject);

        }
    }

    void Attack()
    {

        // Lerp closes speed × deltaTime of the remaining gap each frame. With speed 0.5 at 60
        // frames per second that is about 0.8%, so the approach slows as the bird nears.
        transform.position = Vector2.Lerp(transform.position, target.transform.position, speed * Time.deltaTime);

    }
    public void Damagetoenemy(int damage)
    {
        curHealthenemy -= damage;
        gameObject.GetComponent<Animation>().Play("redflashbird");


    }


}
