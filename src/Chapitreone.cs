/*
 * Runs the first chapter's level-select screen. Level 1 always loads, and level N (2 to 6) loads
 * only when arrLevelPassed[N-1] is 1. Awake hides the lock images that match.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Chapitreone:MonoBehaviour
{
    public Image[] imgLocks;
    private void Awake()
    {
        // Indices 1 through 5 map to imgLocks 0 through 4, so imgLocks needs at least five
        // entries. For example, arrLevelPassed[3] == 1 hides imgLocks[2], the entry for level 4,
        // which levelfourchp1 unlocks.
        for (int nLoop = 1; nLoop < 6; nLoop++)
        {
            if (GameManager.instance.arrLevelPassed[nLoop] == 1)
            {
                imgLocks[nLoop-1].gameObject.SetActive(false);
            }
        }
    }
    public void levelonechp1(){
        SceneManager.LoadScene("Level1chp1");
    }
    public void leveltwochp1(){
        if(GameManager.instance.arrLevelPassed[1] == 1)
        {
            SceneManager.LoadScene("Level2chp1");
        }
    }
    public void levelthreechp1(){
        if(GameManager.instance.arrLevelPassed[2] == 1)
        {
            SceneManager.LoadScene("Level3chp1");
        }
    }
    public void levelfourchp1(){
        if(GameManager.instance.arrLevelPassed[3] == 1)
        {
            SceneManager.LoadScene("Level4chp1");
        }
    }
    public void levelfivechp1(){
        if(GameManager.instance.arrLevelPassed[4] == 1)
        {
            SceneManager.LoadScene("Level5chp1");
        }
    }
    public void levelsixchp1(){
        if(GameManager.instance.arrLevelPassed[5] == 1)
        {
            SceneManager.LoadScene("Level6chp1");
        }
    }
    public void Chapters()
    {
        SceneManager.LoadScene("Chapters");
    }
}
