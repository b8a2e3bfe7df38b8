using UnityEngine;

public class CameraParallax : MonoBehaviour
{
    public GameObject Player;

    // Update is called once per frame
    void Update()
    {
        // Follows the player horizontally only. Camera height and depth stay fixed.
        transform.position = new Vector3(this.Player.transform.localPosition.x, transform.position.y, transform.position.z);
    }
}
