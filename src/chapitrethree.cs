/*
 * Runs the third chapter's level-select screen. Level 1 always loads, and level N (2 to 6) loads
 * only when arrLevelPassed[11 + N] is 1, which covers indices 13 through 17.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class chapitrethree : MonoBehaviour
{
    public Image[] imgLocks;
    private void Awake()
    {
        // Indices 13 through 17 map to imgLocks 0 through 4. For example, arrLevelPassed[15] == 1
        // hides imgLocks[2], the entry for level 4, which levelfourchp3 unlocks.
        for (int nLoop = 13; nLoop < 18; nLoop++)
        {
            if (GameManager.instance.arrLevelPassed[nLoop] == 1)
            {
                imgLocks[nLoop-13].gameObject.SetActive(false);
            }
        }
    }
    public void levelonechp3(){
        SceneManager.LoadScene("Level1chp3");
    }
    public void leveltwochp3(){
        if(GameManager.instance.arrLevelPassed[13] == 1)
        {
            SceneManager.LoadScene("Level2chp3");
        }
    }
    public void levelthreechp3(){
        if(GameManager.instance.arrLevelPassed[14] == 1)
        {
            SceneManager.LoadScene("Level3chp3");
        }
    }
    public void levelfourchp3(){
        if(GameManager.instance.arrLevelPassed[15] == 1)
        {
            SceneManager.LoadScene("Level4chp3");
        }
    }
    public void levelfivechp3(){
        if(GameManager.instance.arrLevelPassed[16] == 1)
        {
            SceneManager.LoadScene("Level5chp3");
        }
    }
    public void levelsixchp3(){
        if(GameManager.instance.arrLevelPassed[17] == 1)
        {
            SceneManager.LoadScene("Level6chp3");
        }
    }
    public void Chapters()
    {
        SceneManager.LoadScene("Chapters");
    }
}
