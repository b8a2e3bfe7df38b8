/*
 * Shows the player's health as one heart sprite, using curHealth as the index into HeartSprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUD : MonoBehaviour
{
    public Sprite[] HeartSprites;
    public Image Hearts;
    public Player player;

    void Start()
    {
        player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
       
    }

    void Update()
    {
        // The clamp to 0..3 writes back into the Player, and HeartSprites needs four entries,
        // indices 0 through 3.
        if (player.curHealth < 0)
		{
			player.curHealth = 0;
		}
		else if(player.curHealth > 3)
		{
			player.curHealth = 3;
		}
		Hearts.sprite = HeartSprites [player.curHealth];
		if (player.curHealth < 0)
		{
			Hearts.sprite = HeartSprites [0];
		}
    }
}
