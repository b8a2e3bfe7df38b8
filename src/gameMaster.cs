/*
 * Counts coins for the current level. Player increments points on each coin, and Update redraws
 * the text as "*" plus the count every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class gameMaster : MonoBehaviour
{
    public int points;
    public Text pointsText;

    void Update()
    {
        pointsText.text = "*" + points;
        
    }

    

    
}
