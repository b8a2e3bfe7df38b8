/*
 * Runs the main menu. Start restores the time scale, syncs the sound icons and music with bSound,
 * and subscribes to AdsManager's ad result, which OnDestroy and Exit remove. A "true" result adds
 * 10 to nScore and saves it as Coin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menuscript : MonoBehaviour
{
	public Image imgSoundOn;
	public Image imgSoundOff;
	AudioSource audio;
	public Text pointsText;
    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale persists across scene loads, so this undoes a freeze left by death or
        // pause.
        Time.timeScale = 1;
		audio = this.gameObject.GetComponent<AudioSource>();
		ActSoundImage();
		AdsManager.OnAdvertisementResult += HandleOnAdvertisementResult;
    }
    void OnDestroy()
    {
		AdsManager.OnAdvertisementResult -= HandleOnAdvertisementResult;
    }
    public void Play(){
        SceneManager.LoadScene("Chapters");
    }
    public void Exit(){
		AdsManager.OnAdvertisementResult -= HandleOnAdvertisementResult;
		Application.Quit();
    }
    public void Shop(){
        SceneManager.LoadScene("shop");
    }

	public void ShowAds()
	{
		AdsManager.GetInstance().ShowRewardedAd();
	}

	private void HandleOnAdvertisementResult(string strResult)
	{
		Debug.Log(strResult);

		switch (strResult)
		{
			case "true":
				{
					GameManager.instance.nScore += 10;
					// Coin is overwritten with the whole nScore, so nScore 40 becomes 50 and Coin
					// is set to 50.
					PlayerPrefs.SetInt("Coin", GameManager.instance.nScore);
					pointsText.text = " * " + PlayerPrefs.GetInt("Coin", 0).ToString();
					break;
				}
			case "skip":
				{
					break;
				}
			case "false":
				{
					break;
				}
		}
	}

	public void SetSound()
	{
		GameManager.instance.bSound = !GameManager.instance.bSound;
		ActSoundImage();
	}

	void ActSoundImage()
	{
		if (GameManager.instance.bSound)
		{
			imgSoundOn.gameObject.SetActive(true);
			imgSoundOff.gameObject.SetActive(false);
			// This acts on the menu's own AudioSource, while Player applies bSound to
			// AudioListener.
			audio.UnPause();
		}
		else
		{
			imgSoundOn.gameObject.SetActive(false);
			imgSoundOff.gameObject.SetActive(true);
			audio.Pause();
		}
	}
}
