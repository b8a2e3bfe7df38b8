/*
 * Sets the parent Player's isGrounded or isTrampoline flags from this child's trigger contacts,
 * and JumpPlayer checks those flags.
 */
using UnityEngine;

public class isGrounded : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {
         if (col.gameObject.tag == "Trampoline")
        {
            transform.parent.GetComponent<Player> ().isTrampoline = true;
        }
        else
        {
           transform.parent.GetComponent<Player>().isGrounded = true;
        }
    }
	/// <summary>
	/// Stay sets isGrounded for any collider, trampolines included, so both jump branches can run.
	/// </summary>
	void OnTriggerStay2D(Collider2D col)
	{
		transform.parent.GetComponent<Player> ().isGrounded = true;
	}
	
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Trampoline")
        {
            transform.parent.GetComponent<Player> ().isTrampoline = false;
        }
        else
        {
        // Leaving one ground collider clears the flag even while another still touches, until the
        // next Stay sets it again.
        transform.parent.GetComponent<Player>().isGrounded = false;
        }
    }
}
