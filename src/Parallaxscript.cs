/*
 * Scrolls a background texture with the player. The horizontal offset is the player's x divided by
 * speed, so x 20 with speed 10 gives 2.
 */
using UnityEngine;

public class Parallaxscript : MonoBehaviour
{
    private float offset;
    public int speed;
    public GameObject Player;

    // Update is called once per frame
    void Update()
    {
       this.offset= (this.Player.transform.position.x / speed);
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
    }
}
