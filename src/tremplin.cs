/*
 * Pushes the assigned body upward whenever any collider enters this trigger.
 */
using UnityEngine;

public class tremplin : MonoBehaviour
{
	public Rigidbody2D rb2D;
	private float thrust = 10f;
	
    void OnTriggerEnter2D(Collider2D col)
	{
		rb2D.AddForce(Vector2.up * 200);
	}
}
