/*
 * Damages enemies touched by the attack collider. Awake replaces the inspector default with
 * GameManager's nAttack.
 */
using UnityEngine;

public class AttackTrigger : MonoBehaviour
{
    Player player;
    public int damage = 1;
    void Awake()
    {
        damage = GameManager.instance.nAttack;
    }
    void OnTriggerEnter2D(Collider2D col)
    {

        // Only non-trigger colliders tagged Enemy count, and Damagetoenemy is called on the hit
        // object or a parent.
        if (!col.isTrigger)
        {
            if (col.CompareTag("Enemy"))
            {
                col.SendMessageUpwards("Damagetoenemy", damage);
                
            }
        }
    }
}
