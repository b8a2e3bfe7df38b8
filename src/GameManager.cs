/*
 * Holds the coin total, per-level passed flags and upgrade stats, loading them from PlayerPrefs in
 * Start; other scripts read and change them through the static instance.
 */
using UnityEngine; 
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	public static GameManager instance;
	public bool bSound;
	public int nScore, nLevelCoin;
	public int[] arrLevelPassed = new int[18];
	public string strPrefixCoin = " * ";
	public int nSpeed, nJump, nAttack;
	
    void Start()
    {
		nScore = 0;
		nLevelCoin = 0;
		
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(instance);
		}
		
		nScore = PlayerPrefs.GetInt("Coin");
		
		bSound = true;
		
		InitLevelPassed();
		InitVariable();
		
    }

    // Update is called once per frame
    void Update()
    { 
        
    }
	
	void InitLevelPassed()
	{
		// First Level is pass
		PlayerPrefs.SetInt("0", 1);
		
		for(int i=0; i<arrLevelPassed.Length; i++)
		{
			// Unset keys read as 0, so a level counts as passed only once its flag is 1; key "0"
			// is set first so level 0 always starts open.
			arrLevelPassed[i] = PlayerPrefs.GetInt(i.ToString());
		}
	}
	
	/// <summary>
	/// Missing stats get defaults 15, 350 and 1, written back so later reads find them.
	/// </summary>
	void InitVariable()
	{
		if(PlayerPrefs.HasKey("Speed"))
		nSpeed = PlayerPrefs.GetInt("Speed");
		else
		{
			nSpeed = 15;
			PlayerPrefs.SetInt("Speed", 15);
		}
		
		if(PlayerPrefs.HasKey("Jump"))
		nJump = PlayerPrefs.GetInt("Jump");
		else
		{
			nJump = 350;
			PlayerPrefs.SetInt("Jump", 350);
		}
		
		if(PlayerPrefs.HasKey("Attack"))
		nAttack = PlayerPrefs.GetInt("Attack");
		else
		{
			nAttack = 1;
			PlayerPrefs.SetInt("Attack", 1);
		}
	}
	
	
}
