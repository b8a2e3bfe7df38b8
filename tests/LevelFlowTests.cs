/// <summary>
/// Plays the first level's flow: damage and the heart HUD, game over and restart, knockback, pause
/// and resume, the exit portal and the win scene, and the listener pause. Every test starts from
/// StartLevel or StartGame and then drives the scenes with commands that press, hold keys and wait.
/// </summary>
public class LevelFlowTests : GameTest
{
    /// <summary>
    /// The HUD sprite name gives the health shown, for example heart2 after one point of damage
    /// from three.
    /// </summary>
    static string Heart => Get<UnityEngine.UI.Image>("HUD").sprite.name;

    [Fact]
    public void DamageTakesHeartsAndGameOverStopsTimeUntilRestart()
    {
        StartLevel();
        Run("Player Damage 1");
        Assert.Equal("heart2", Heart);
        Assert.Equal("Redflash", Get<Animation>("Player").played);

        // Two more points after one bring health from 3 to 0, which is the game over case.
        Run("Player Damage 2");
        Assert.True(Engine.Find("GameOverPanel").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Flag("Player", "dead"));

        Run("Gameover Restart");
        // Restart must reload the same level with time running again and health back at 3.
        Assert.Equal(("Level1chp1", 1f, 3), (Engine.sceneName, Time.timeScale, Hero.curHealth));
        Run("Player Damage 3", "Gameover MainMenu");
        Assert.Equal("Menu", Engine.sceneName);
    }

    [Fact]
    public void HeartsStayWithinZeroToThree()
    {
        StartLevel();
        // Negative damage is expected to stop at 3, and damage 5 is expected to stop at 0.
        Run("Player Damage -2");
        Assert.Equal((3, "heart3"), (Hero.curHealth, Heart));

        Run("Player Damage 5");
        Assert.Equal((0, "heart0"), (Hero.curHealth, Heart));
    }

    [Fact]
    public void KnockbackPushesThePlayer()
    {
        StartLevel();
        Hero.StartCoroutine(Hero.Knockback(0.1f, 5f, new Vector3(2, 0)));

        var velocity = Get<Rigidbody2D>("Player").velocity;
        // The velocity is read before any wait, so the coroutine's first step already pushes up
        // and to the right.
        Assert.True(velocity.x > 0 && velocity.y > 0);

        // The push goes on over the frames of its duration.
        Run("wait 0.06");
        // After 0.06 seconds x velocity is larger than before, so the push keeps adding.
        Assert.True(Get<Rigidbody2D>("Player").velocity.x > velocity.x);
    }

    [Fact]
    public void PauseStopsTimeAndResumeRestartsIt()
    {
        StartLevel();
        // The short wait gives the pause press a frame to be read.
        Run("press Pause", "wait 0.02");
        Assert.True(Engine.Find("PausePanel").activeSelf);
        Assert.Equal(0f, Time.timeScale);

        Run("PauseMenu Resume");
        Assert.False(Engine.Find("PausePanel").activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Run("PauseMenu Pause", "PauseMenu Quit");
        // Quit is expected to leave time stopped, as Pause set it.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ResumeLeavesTimeStoppedWhileThePlayerIsDead()
    {
        StartLevel();
        // Damage 3 kills the player, so the later Resume must not restart time, checked 0.1
        // seconds on.
        Run("Player Damage 3", "PauseMenu Pause", "PauseMenu Resume", "wait 0.1");

        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void PortalMarksTheLevelPassedAndWinBanksItsCoins()
    {
        StartLevel();
        // Holding right for four seconds walks the player over the two coins and into the portal.
        Run("key Horizontal 1", "wait 4");

        Assert.Equal("win", Engine.sceneName);
        Assert.Equal(1, GameManager.instance.arrLevelPassed[1]);
        // Key 1 saves level 1 as passed, and the two coins taken on the way are banked into Coin.
        Assert.Equal((1, 2), (PlayerPrefs.GetInt("1"), PlayerPrefs.GetInt("Coin")));
        Run("Win NewLevel", "Chapters Chapitreone");
        Assert.False(Engine.Find("Lock2").activeSelf);
    }

    [Fact]
    public void PortalRecordsTheLevelNumberOfItsChapter()
    {
        // Chapter two's first level counts as level 7, after the six that open the chapter, so its
        // portal saves key 7.
        PassLevels(1, 6);
        StartGame();
        Run("Menu Play", "Chapters Chapitretwo", "Chapter levelonechp2", "key Horizontal 1", "wait 4", "Win MainMenu");

        Assert.Equal(1, PlayerPrefs.GetInt("7"));
        Assert.Equal("Menu", Engine.sceneName);
    }

    [Fact]
    public void ListenerPauseFollowsTheSoundSettingInALevel()
    {
        StartGame();
        // Sound is switched off in the menu before the level starts, so the level should pause the
        // listener.
        Run("Menu SetSound", "Menu Play", "Chapters Chapitreone", "Chapter levelonechp1", "wait 0.1");

        Assert.True(AudioListener.pause);
    }
}
