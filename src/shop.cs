/*
 * Shows the coin total and upgrade stats and lets buttons raise or lower each stat for coins. Each
 * change checks a stat bound, then the balance, then updates the shared GameManager value, saves
 * it and charges the coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop : MonoBehaviour
{
	public Text txtCoinNumber, txtSpeedNumber, txtJumpNumber, txtAttackNumber;
	
	private int nIncreaseCoinAmount = 50;
	private int nDecreaseCoinAmount = 25;
	
    void Awake()
    {
        txtCoinNumber.text = GameManager.instance.strPrefixCoin + GameManager.instance.nScore;
		txtSpeedNumber.text = GameManager.instance.nSpeed.ToString();
		txtJumpNumber.text = GameManager.instance.nJump.ToString();
		txtAttackNumber.text = GameManager.instance.nAttack.ToString();
    }
	
	public void MainMenu()
	{
		Application.LoadLevel("Menu");
	}
	
	public void UpdateSpeed(int nAmount)
	{
		// Blocks only when already past the bound in the pressed direction, so a stat can step one
		// amount beyond it; a raise of 5 from speed 20 gives 25, after which raises are refused.
		if(GameManager.instance.nSpeed < 10 && nAmount < 0 || GameManager.instance.nSpeed > 20 && nAmount > 0) { return; }
		
		if(CheckUpdate(nAmount))
		{
			GameManager.instance.nSpeed += nAmount;
			PlayerPrefs.SetInt("Speed", GameManager.instance.nSpeed);
			txtSpeedNumber.text = GameManager.instance.nSpeed.ToString();
			
			// Lowering a stat also costs coins, 25 against 50 for a raise.
			if(nAmount > 0)
			{
				UpdateCoin(nIncreaseCoinAmount);
			}else
			{
				UpdateCoin(nDecreaseCoinAmount);
			}
		}
	}
	
	public void UpdateJump(int nAmount)
	{
		if(GameManager.instance.nJump < 200 && nAmount < 0 || GameManager.instance.nJump > 400 && nAmount > 0) { return; }
		
		if(CheckUpdate(nAmount))
		{
			GameManager.instance.nJump += nAmount;
			PlayerPrefs.SetInt("Jump", GameManager.instance.nJump);
			txtJumpNumber.text = GameManager.instance.nJump.ToString();
			
			if(nAmount > 0)
			{
				UpdateCoin(nIncreaseCoinAmount);
			}else
			{
				UpdateCoin(nDecreaseCoinAmount);
			}
		}
	}
	
	public void UpdateAttack(int nAmount)
	{
		if(GameManager.instance.nAttack < 4 && nAmount < 0 || GameManager.instance.nAttack > 4 && nAmount > 0) { return; }
		
		if(CheckUpdate(nAmount))
		{
			GameManager.instance.nAttack += nAmount;
			PlayerPrefs.SetInt("Attack", GameManager.instance.nAttack);
			txtAttackNumber.text = GameManager.instance.nAttack.ToString();
			
			if(nAmount > 0)
			{
				UpdateCoin(nIncreaseCoinAmount);
			}else
			{
				UpdateCoin(nDecreaseCoinAmount);
			}
		}
	}
	
	/// <summary>
	/// Subtracts the price from the shared total, saves it and refreshes the label.
	/// </summary>
	private void UpdateCoin(int nCoin)
	{
		GameManager.instance.nScore -= nCoin;
		PlayerPrefs.SetInt("Coin", GameManager.instance.nScore);
        txtCoinNumber.text = GameManager.instance.strPrefixCoin + GameManager.instance.nScore;
	}
	
	/// <summary>
	/// Approves a change only if the balance covers its price: 50 for positive amounts, 25 for
	/// negative; an amount of zero is always rejected.
	/// </summary>
	private bool CheckUpdate(int nInput)
	{
		// The thresholds are the prices, so the balance never goes negative.
		if(nInput > 0 && GameManager.instance.nScore >= nIncreaseCoinAmount || nInput < 0 && GameManager.instance.nScore >= nDecreaseCoinAmount)
		{return true;}
		
		return false;
	}
}
