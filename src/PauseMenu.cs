/*
 * Drives a pause overlay from one flag. The Pause input and the Pause button toggle paused and
 * Resume clears it, while Update shows the overlay and stops time while paused.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public GameObject PauseUI;

    public bool paused;

    private Player player;
    // Start is called before the first frame update
    void Start()
    {
        PauseUI.SetActive(false);
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
    }

    // Update is called once per frame
    void Update()
    {
         
        if(Input.GetButtonDown("Pause"))
        {
            paused = !paused;
        }
    
        if(paused)
        {
            PauseUI.SetActive(true);
            Time.timeScale=0f;
        }

        // Unpausing hides the overlay and restores time only while curHealth is above zero. At
        // zero health the freeze set by Player stays in place.
        if(!paused && player.curHealth>0)
        {
            PauseUI.SetActive(false);
            Time.timeScale = 1f;
        }
    }

    public void Resume()
    {
        paused = false;
    }

    public void Restart()
    {
        // Reloads the current scene by its build index.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void MainMenu()
    {
        Application.LoadLevel("Menu");
    }
    
    public void Quit()
    {
        Application.Quit();
    }

    public void Pause()
    {
       paused = !paused;
    }
}
