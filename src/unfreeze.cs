using UnityEngine;

public class unfreeze : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Restores normal time when the scene opens, after a pause or a death froze it.
        Time.timeScale = 1;
    }

    
}
