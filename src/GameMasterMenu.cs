/*
 * Shows the saved coin total on the menu. Start unpauses audio and displays PlayerPrefs "Coin",
 * defaulting to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMasterMenu : MonoBehaviour
{
    public int points;
    public Text pointsText;


    void Start()
    {
        AudioListener.pause = false;
        pointsText.text = " * " + PlayerPrefs.GetInt("Coin", 0).ToString();


    }

    void Update()
    {


    }

        
   
}
