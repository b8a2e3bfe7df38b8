using UnityEngine;

/// <summary>
/// Stationary enemy: it takes hits and dies at zero health, with no chasing.
/// </summary>
public class EnemyOrange : MonoBehaviour
{
    private Animator Anim;
    public int maxHealthenemy = 3;
    public int curHealthenemy;

    // Start is called before the first frame update
    void Start()
    {
        Anim = GetComponent<Animator>();
        curHealthenemy = maxHealthenemy;
    }

    // Update is called once per frame
    void Update()
    {
        if (curHealthenemy > maxHealthenemy)
        {
            curHealthenemy = maxHealthenemy;
        }
        if (curHealthenemy <= 0)
        {
            Destroy(gameObject);

        }
    }
    /// <summary>
    /// Death is checked in Update, so removal happens on the next frame.
    /// </summary>
    public void Damagetoenemy(int damage)
    {
        curHealthenemy -= damage;
        gameObject.GetComponent<Animation>().Play("Redorange");

    }
}
