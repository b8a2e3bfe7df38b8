/*
 * Performs a melee attack when Hit is called. Hit enables the right or left attack collider and
 * cloud by the player's flipX and plays a sound, then HitDelay switches everything off 0.5 seconds
 * later. The attacking flag blocks a new attack until then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerAttack : MonoBehaviour
{
    private bool attacking;
    private float attackCd=0.3f;
    private float attackTimer;
    public Collider2D attackTriggerRight;
    public Collider2D attackTriggerLeft;
    private Animator anim;

    public AudioClip soundRight;
    AudioSource Audio;
    Player player;
    public SpriteRenderer cloudright;
    public SpriteRenderer Cloudleft;


   /// <summary>
   /// Colliders and clouds start disabled, so nothing deals damage before the first Hit.
   /// </summary>
   void Awake()
    {
        anim=gameObject.GetComponent<Animator>();
        attackTriggerRight.enabled=false;
        attackTriggerLeft.enabled=false;
        Audio = gameObject.GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        

        cloudright.enabled=false;
        Cloudleft.enabled=false;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    public void Hit()
    {
       
         Debug.Log("Hit");
         // A press mid-attack does nothing, so that it queues no second reset.
         if(attacking) return;
        // A false flipX means the attack goes right. Setting attacking in this branch also keeps
        // the left branch from running.
        if(!attacking&&player.GetComponent<SpriteRenderer>().flipX==false)
        {
            attacking=true;
            attackTimer=attackCd;
            attackTriggerRight.enabled=true;
            Audio.PlayOneShot (soundRight);
            cloudright.enabled=true;
           
        }
         if(!attacking&&player.GetComponent<SpriteRenderer>().flipX==true)
        {
            attacking=true;
            attackTimer=attackCd;
            attackTriggerLeft.enabled=true;
            Audio.PlayOneShot (soundRight);
            Cloudleft.enabled=true;
          
           
        }

         // The animation flag and HitDelay start with each attack.
         anim.SetBool("attacking",true);
         StartCoroutine(HitDelay());

        
        


    }

    /// <summary>
    /// Resets all attack state after half a second of scaled time. While Time.timeScale is 0 the
    /// wait does not finish, so the attack stays active.
    /// </summary>
    IEnumerator HitDelay()
    {
        yield return new WaitForSeconds(0.5f);
        cloudright.enabled=false;
        Cloudleft.enabled=false;
		attacking=false;
        attackTriggerLeft.enabled=false;
        attackTriggerRight.enabled=false;
        anim.SetBool("attacking",false);
    }

    
}
