/*
 * Covers the splash and menu scenes: the three-second hand-off to the menu with the manager
 * objects kept, the coin label, the scene buttons, the sound switch and the rewarded ad. The ad's
 * outcome is taken from Engine.adResult.
 */
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashOpensTheMenuAfterThreeSecondsAndKeepsTheManagers()
    {
        // Scene 0 is loaded directly rather than through StartGame, so the wait can be split on
        // either side of three seconds.
        Engine.Load(0);
        Run("wait 2.9");
        Assert.Equal("Firstscene", Engine.sceneName);

        Run("wait 0.2");

        Assert.Equal("Menu", Engine.sceneName);
        Assert.NotNull(Engine.Find("GameManager"));
        Assert.NotNull(Engine.Find("AdsManager"));
    }

    [Fact]
    public void MenuShowsTheCoinsAndOpensChaptersShopAndQuit()
    {
        Save("Coin", 40);
        StartGame();
        // The label is a space, a star, a space and then the count.
        Assert.Equal(" * 40", Get<Text>("Points").text);

        Run("Menu Play");
        Assert.Equal("Chapters", Engine.sceneName);
        Run("Chapters Menu", "Menu Shop");
        Assert.Equal("shop", Engine.sceneName);
        Run("Shop MainMenu", "Menu Exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void SoundSwitchFlipsTheSettingTheIconsAndTheMusic()
    {
        StartGame();

        Run("Menu SetSound");

        Assert.False(GameManager.instance.bSound);
        Assert.False(Engine.Find("SoundOn").activeSelf);
        Assert.True(Engine.Find("SoundOff").activeSelf);
        // The menu music is paused rather than stopped, so the second switch resumes it.
        Assert.True(Get<AudioSource>("Menu").paused);

        Run("Menu SetSound");

        Assert.True(Engine.Find("SoundOn").activeSelf);
        Assert.False(Get<AudioSource>("Menu").paused);
    }

    [Fact]
    public void WatchedAdAddsTenSavedAndShownCoins()
    {
        Save("Coin", 5);
        StartGame();

        // With the ad result left at its reset value the ad counts as watched, so 5 saved coins
        // plus 10 gives 15.
        Run("Menu ShowAds");

        Assert.Equal(15, GameManager.instance.nScore);
        Assert.Equal(15, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(" * 15", Get<Text>("Points").text);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void SkippedOrFailedAdAddsNothing(ShowResult result)
    {
        Save("Coin", 5);
        StartGame();
        // The result is set after the menu is up and before the ad is shown.
        Engine.adResult = result;

        Run("Menu ShowAds");

        Assert.Equal(5, GameManager.instance.nScore);
        Assert.Equal(" * 5", Get<Text>("Points").text);
    }
}
