/*
 * Runs the second chapter's level-select screen. Level 1 always loads, and level N (2 to 6) loads
 * only when arrLevelPassed[5 + N] is 1, which covers indices 7 through 11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class chapitretwo : MonoBehaviour
{
    public Image[] imgLocks;
    private void Awake()
    {
        // Indices 7 through 11 map to imgLocks 0 through 4. For example, arrLevelPassed[9] == 1
        // hides imgLocks[2], the entry for level 4, which levelfourchp2 unlocks.
        for (int nLoop = 7; nLoop < 12; nLoop++)
        {
            if (GameManager.instance.arrLevelPassed[nLoop] == 1)
            {
                imgLocks[nLoop-7].gameObject.SetActive(false);
            }
        }
    }
    public void levelonechp2(){
        SceneManager.LoadScene("Level1chp2");
    }
    public void leveltwochp2(){
        if(GameManager.instance.arrLevelPassed[7] == 1)
        {
            SceneManager.LoadScene("Level2chp2");
        }
    }
    public void levelthreechp2(){
        if(GameManager.instance.arrLevelPassed[8] == 1)
        {
            SceneManager.LoadScene("Level3chp2");
        }
    }
    public void levelfourchp2(){
        if(GameManager.instance.arrLevelPassed[9] == 1)
        {
            SceneManager.LoadScene("Level4chp2");
        }
    }
    public void levelfivechp2(){
        if(GameManager.instance.arrLevelPassed[10] == 1)
        {
            SceneManager.LoadScene("Level5chp2");
        }
    }
    public void levelsixchp2(){
        if(GameManager.instance.arrLevelPassed[11] == 1)
        {
            SceneManager.LoadScene("Level6chp2");
        }
    }
    public void Chapters()
    {
        SceneManager.LoadScene("Chapters");
    }
}
