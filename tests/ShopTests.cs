/*
 * Buys and sells upgrades in the shop scene and checks the manager, the saves and the labels. A
 * step up costs 50 coins and a step down costs 25. A step that would go past a bound, or that
 * costs more than the coins held, changes nothing.
 */
using UnityEngine.UI;

public class ShopTests : GameTest
{
    static void OpenShop(int coins, string key = null, int value = 0)
    {
        Save("Coin", coins);
        if (key != null) Save(key, value);
        StartGame();
        Run("Menu Shop");
    }

    [Fact]
    public void UpgradeCostsFiftyAndIsSavedAndShown()
    {
        OpenShop(100);

        Run("Shop UpdateSpeed 1");

        Assert.Equal(16, GameManager.instance.nSpeed);
        Assert.Equal((16, 50), (PlayerPrefs.GetInt("Speed"), PlayerPrefs.GetInt("Coin")));
        Assert.Equal("16", Get<Text>("Speed").text);
        Assert.Equal(" * 50", Get<Text>("Coins").text);
    }

    [Fact]
    public void DowngradeCostsTwentyFiveAndTooFewCoinsChangeNothing()
    {
        OpenShop(60);

        // From 60 coins and jump 350, the step down costs 25 and leaves 340 and 35 coins. The step
        // up needs 50, so it is refused.
        Run("Shop UpdateJump -10", "Shop UpdateJump 10");

        Assert.Equal((340, 35), (GameManager.instance.nJump, GameManager.instance.nScore));
        // 35 minus 25 leaves 10 coins and jump 330, and the last step down is refused because 10
        // is less than 25.
        Run("Shop UpdateJump -10", "Shop UpdateJump -10");
        Assert.Equal((330, 10), (GameManager.instance.nJump, GameManager.instance.nScore));
        Assert.Equal("330", Get<Text>("Jump").text);
    }

    [Theory]
    [InlineData("Speed", 21, 1)]
    [InlineData("Speed", 9, -1)]
    [InlineData("Jump", 401, 10)]
    [InlineData("Jump", 199, -10)]
    [InlineData("Attack", 5, 1)]
    [InlineData("Attack", 1, -1)]
    public void StepsPastTheBoundsAreRefused(string upgrade, int value, int step)
    {
        // Each row starts the stat already past its bound and steps further, so the save and the
        // 500 coins must stay as they are.
        OpenShop(500, upgrade, value);

        Run($"Shop Update{upgrade} {step}");

        Assert.Equal((value, 500), (PlayerPrefs.GetInt(upgrade), GameManager.instance.nScore));
    }

    [Fact]
    public void AttackComesDownFromFour()
    {
        OpenShop(500, "Attack", 4);

        // The step from 4 is allowed and costs 25, so 500 becomes 475.
        Run("Shop UpdateAttack -1");

        Assert.Equal((3, 475), (GameManager.instance.nAttack, GameManager.instance.nScore));
    }
}
