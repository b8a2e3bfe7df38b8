/*
 * On start, adds the level's coins to the total, saves it and clears the level count; buttons lead
 * to chapters or menu.
 */
using UnityEngine;

public class Win : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameManager.instance.nScore += GameManager.instance.nLevelCoin;
        PlayerPrefs.SetInt("Coin", GameManager.instance.nScore);
        GameManager.instance.nLevelCoin = 0;
    }
	
	public void NewLevel()
	{
		Application.LoadLevel("Chapters");
	}
	
	public void MainMenu()
	{
		Application.LoadLevel("Menu");
	}
}
