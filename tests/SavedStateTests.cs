/// <summary>
/// Checks what the game manager reads from saved prefs on its first frame. With nothing saved it
/// uses the defaults and writes them back; otherwise it uses the saved values.
/// </summary>
public class SavedStateTests : GameTest
{
    static GameManager StartGameManager()
    {
        Engine.Load(0);
        // One frame after scene 0 loads is enough for the manager to load, without opening the
        // menu.
        Engine.Frame();
        return GameManager.instance;
    }

    [Fact]
    public void FreshPrefsGetTheDefaultsWrittenBack()
    {
        var manager = StartGameManager();

        Assert.Equal((0, 15, 350, 1), (manager.nScore, manager.nSpeed, manager.nJump, manager.nAttack));
        Assert.Equal((15, 350, 1), (PlayerPrefs.GetInt("Speed"), PlayerPrefs.GetInt("Jump"), PlayerPrefs.GetInt("Attack")));
        // Index 0 counts as passed even with fresh prefs.
        Assert.Equal(1, manager.arrLevelPassed[0]);
        Assert.Equal(0, manager.arrLevelPassed[1]);
    }

    [Fact]
    public void SavedValuesLoadInsteadOfTheDefaults()
    {
        Save("Coin", 120);
        Save("Speed", 18);
        Save("Jump", 300);
        Save("Attack", 3);
        Save("4", 1);

        var manager = StartGameManager();

        Assert.Equal((120, 18, 300, 3), (manager.nScore, manager.nSpeed, manager.nJump, manager.nAttack));
        Assert.Equal(1, manager.arrLevelPassed[4]);
    }
}
