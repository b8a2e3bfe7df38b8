using UnityEngine;

public class Gameover : MonoBehaviour
{
   	public GameObject GameOver;
	private bool gameover;

	private Player player;
    void Start()
    {
        GameOver.SetActive(false);
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
    }

    void Update()
    {
        // The panel stays shown once health reaches zero. Player also freezes time at that point.
        if(player.curHealth <= 0)
		{
            GameOver.SetActive(true);
            
        }
        
    }
    public void Restart()
	{
		// Reloads the current scene by index with the legacy loader.
		Application.LoadLevel (Application.loadedLevel);
	}
 
	//Load the scene relative to the Main Menu name assigned to it
	public void MainMenu()
	{
		Application.LoadLevel ("Menu");
	}
}
