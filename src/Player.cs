/*
 * Holds the player's state and actions. Awake copies speed and jump from GameManager and resets
 * the level coin count, and Update clamps health and freezes time at zero health. Other components
 * set isGrounded, isTrampoline and isButtonPressed and call MovePlayer and JumpPlayer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    public bool isGrounded;
	public bool isTrampoline;
	public bool isButtonPressed;

	public int speed = 7;
	public int jump = 300;
	public int maxHealth = 3;
	
	private bool isJumping;
	public Animator Anim;

	public AudioClip soundJump;
	public AudioClip soundDead;
	public AudioClip soundCoin;
	AudioSource Audio;

	public int curHealth;
	private Rigidbody2D rb2d;
	gameMaster gm;
	void Awake()
	{
		speed = GameManager.instance.nSpeed;
		 jump = GameManager.instance.nJump;
		GameManager.instance.nLevelCoin = 0;
	}
    void Start()
    {
		AudioListener.pause = false;
		Anim = GetComponent<Animator> ();
		Audio = GetComponent<AudioSource> ();
		curHealth = maxHealth;
		rb2d = gameObject.GetComponent<Rigidbody2D>();
		gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<gameMaster>();
    }

    void Update()
    {
		if (curHealth > maxHealth)
		{
			curHealth = maxHealth;
			AudioListener.pause = false;

		}
		if (curHealth <= 0)
		{
			Anim.SetTrigger("dead");
			Time.timeScale = 0f;
			AudioListener.pause = true;
		}

		// This check runs after the death branch, so the sound setting decides AudioListener.pause
		// every frame, even at zero health.
		if(GameManager.instance.bSound)
		{
			AudioListener.pause = false;
		}
		else
		{
			AudioListener.pause = true; 
		}
        
	}

	void FixedUpdate()
	{
		
	}

	public void Damage(int dmg)
	{
		Debug.Log("Damage"+dmg.ToString());
		  curHealth -= dmg;
        
        gameObject.GetComponent<Animation>().Play("Redflash");
        
		
	}
	public IEnumerator Knockback(float knockDur,float knockbackPwr,Vector3 knockbackDir)
	{
		float timer=0;
		while(knockDur>timer)
		 
		{
			timer += Time.deltaTime;
			 
			rb2d.AddForce(new Vector3(knockbackDir.x, knockbackDir.y + knockbackPwr, transform.position.z));
			yield return 0;
		}
	}

void OnTriggerEnter2D(Collider2D col)
{
	if (col.CompareTag("Coin"))
	{
		Destroy(col.gameObject);
		gm.points++;
		Audio.PlayOneShot(soundCoin);
		Debug.Log("Coin");
		GameManager.instance.nLevelCoin++;


	}
	if(col.CompareTag("Trampoline"))
	{
		
	// Sets velocity to (0, 15), which replaces any horizontal speed.
	GetComponent<Rigidbody2D> ().velocity = Vector2.up * 15f;
	
	}

}
	/// <summary>
	/// Moves fMoveValue × speed units per second. For example, 1 × 7 at 60 frames per second moves
	/// about 0.117 per frame. The sign picks the facing, and each call starts a StopWalk.
	/// </summary>
	public void MovePlayer(float fMoveValue)
	{
		if(fMoveValue != 0)
		{
			GetComponentInChildren<footSteps> ().WalkSound ();
		}

		transform.Translate(Vector2.right * fMoveValue * speed * Time.deltaTime);
		if(fMoveValue == 0)
		{
			Anim.SetBool("walk", false);
		}
		if(fMoveValue > 0)
		{
			GetComponent<SpriteRenderer> ().flipX = false;
		}
		Anim.SetBool("walk", true);
		if(fMoveValue < 0)
		{
			GetComponent<SpriteRenderer> ().flipX = true;
		}
		Anim.SetBool("walk", true);
		StartCoroutine(StopWalk());
		
	}

	/// <summary>
	/// Turns walking off 0.4 seconds later unless isButtonPressed is set.
	/// </summary>
	IEnumerator StopWalk()
	{
		yield return new WaitForSeconds(0.4f);
        if(!isButtonPressed)
		{
		Anim.SetBool("walk", false);
		}

	}

	/// <summary>
	/// A ground jump sets vertical velocity to jump × 0.02 and a trampoline jump to jump × 0.03, so
	/// jump 300 gives 6 and 9. With both flags set, the trampoline value wins because it is
	/// assigned last.
	/// </summary>
	public void JumpPlayer()
	{
		if(isGrounded)
		{
			Debug.Log("Ground Jump");
			Audio.PlayOneShot (soundJump);
			GetComponent<Rigidbody2D>().velocity = Vector2.up * jump * 0.02f;
			Anim.SetTrigger("jump");
			
		}
		if(isTrampoline)
		{
			Debug.Log("Trampoline Jump");
			Audio.PlayOneShot (soundJump);
			GetComponent<Rigidbody2D>().velocity = Vector2.up * jump * 0.03f;
			Anim.SetTrigger("jump");
			
			
		}
	}
}
