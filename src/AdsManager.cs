/*
 * Plays a rewarded video through Unity Ads and passes its outcome to subscribers of a static
 * event. The first instance to wake becomes the singleton and survives scene loads.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class AdsManager : MonoBehaviour
{
	
	public static AdsManager instance;
	/// <summary>
	/// Starts with an empty handler so raising it needs no null check; subscribers receive "true",
	/// "skip" or "false".
	/// </summary>
	public static event Action<string> OnAdvertisementResult = delegate(string v){};
	
	
	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(instance);
		}
	}
	
	public static AdsManager GetInstance()
	{
		return instance;
	}

    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	
	public void ShowRewardedAd()
    {
        // If the placement is not ready, nothing is shown and no result is raised.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
				OnAdvertisementResult("true");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
				OnAdvertisementResult("skip");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
				OnAdvertisementResult("false");
                break;
        }
    }
}
