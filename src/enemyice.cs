/*
 * Runs an ice enemy with the same chase, facing, health cap and self-destroy cycle as the ghost.
 * Its hit plays the redpenguin animation and sets hitted.
 */
using UnityEngine;

public class enemyice : MonoBehaviour
{
    public GameObject target;
    public float distance;
    private Animator Anim;
    public  float attack=5;
    public float speed = 0.5f;
    public int maxHealthenemy = 3;
    public int curHealthenemy;
    public bool hitted;



    void Start()
    {
        Anim = GetComponent<Animator>();
        curHealthenemy = maxHealthenemy;
    }

    
    void Update()
    {
        distance = Vector2.Distance(transform.position, target.transform.position);
        // The chase starts only while the distance is under attack, which is 5 units by default.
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
            GetComponent<SpriteRenderer>().flipX=true;
        }
        else
        {
            GetComponent<SpriteRenderer>().flipX=false;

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

        // Each frame moves speed × deltaTime of the remaining distance, for example about 0.8% at
        // speed 0.5 and 60 frames per second.
        transform.position = Vector2.Lerp(transform.position, target.transform.position, speed * Time.deltaTime);

    }
    public void Damagetoenemy(int damage)
    {
        curHealthenemy -= damage;
        gameObject.GetComponent<Animation>().Play("redpenguin");
        // hitted becomes true on each hit, and nothing in this class sets it back to false.
        hitted=true;


    }
}
