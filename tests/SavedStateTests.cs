using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SavedStateTests
{
    public SavedStateTests()
    {
        Engine.Reset();
    }

    static GameManager StartGameManager()
    {
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        Engine.Frame();
        return manager;
    }

    [Fact]
    public void FreshPrefsGetTheDefaultsWrittenBack()
    {
        var manager = StartGameManager();

        Assert.Equal((0, 15, 350, 1), (manager.nScore, manager.nSpeed, manager.nJump, manager.nAttack));
        Assert.Equal((15, 350, 1), (PlayerPrefs.GetInt("Speed"), PlayerPrefs.GetInt("Jump"), PlayerPrefs.GetInt("Attack")));
        Assert.Equal(1, manager.arrLevelPassed[0]);
        Assert.Equal(0, manager.arrLevelPassed[1]);
        Assert.Same(manager, GameManager.instance);
    }

    [Fact]
    public void SavedValuesLoadInsteadOfTheDefaults()
    {
        PlayerPrefs.SetInt("Coin", 120);
        PlayerPrefs.SetInt("Speed", 18);
        PlayerPrefs.SetInt("Jump", 300);
        PlayerPrefs.SetInt("Attack", 3);
        PlayerPrefs.SetInt("4", 1);

        var manager = StartGameManager();

        Assert.Equal((120, 18, 300, 3), (manager.nScore, manager.nSpeed, manager.nJump, manager.nAttack));
        Assert.Equal(1, manager.arrLevelPassed[4]);
    }
}
