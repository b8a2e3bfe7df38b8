/*
 * Runs the chapter-select screen. Awake hides each chapter's lock when its required levels are
 * passed, and the chapter buttons load a scene only under the same test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Chapitre : MonoBehaviour
{
    public Image imgChapter2Lock;
    public Image imgChapter3Lock;

    private void Awake()
    {
        if(CheckUnlock(7))
        {
            imgChapter2Lock.gameObject.SetActive(false);

        }
        if(CheckUnlock(13))
        {
            imgChapter3Lock.gameObject.SetActive(false);
        }
    }

    public void Chapitreone()
    {
        SceneManager.LoadScene("Chapter1");
    }
    public void Chapitretwo()
    {
        if(CheckUnlock(7))
        {
            SceneManager.LoadScene("Chapter2");
        }
    }

    public void Chapitrethree()
    {
        if(CheckUnlock(13))
        {
            SceneManager.LoadScene("Chapter3");
        }
    }

    public void Menu()
    {
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Returns true only if arrLevelPassed[0] through [nLevel-1] are all nonzero, since the loop
    /// breaks at the first zero. For example, nLevel 7 with entry 3 at zero stops at nLoop 3 and
    /// returns false.
    /// </summary>
    bool CheckUnlock(int nLevel)
    {
        int nLoop = 0;

        for (nLoop = 0; nLoop < nLevel; nLoop++)
        {
            if (GameManager.instance.arrLevelPassed[nLoop] == 0)
            {
                break;
            }
        }
        if(nLoop == nLevel)
        {
            return true;
        }

        return false;
    }
}
