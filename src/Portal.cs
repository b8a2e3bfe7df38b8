/*
 * When a Player-tagged collider enters, loads the win scene and marks nLevelNumber passed in
 * memory and PlayerPrefs.
 */
using UnityEngine;

public class Portal : MonoBehaviour
{
    public int nLevelNumber;

    private void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            Application.LoadLevel("win");
            GameManager.instance.arrLevelPassed[nLevelNumber] = 1;
			PlayerPrefs.SetInt(nLevelNumber.ToString(), 1);
        }
    }
}
