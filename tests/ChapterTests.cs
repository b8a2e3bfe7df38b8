/// <summary>
/// Checks that chapter and level locks follow the saved pass flags. Each test writes those flags
/// with PassLevels or Save before StartGame, presses buttons in the Chapters scene by command, and
/// then checks which lock objects are active and which scene has loaded.
/// </summary>
public class ChapterTests : GameTest
{
    /// <summary>
    /// A lock object that is active means its chapter or level is still closed.
    /// </summary>
    static bool Locked(string name) => Engine.Find(name).activeSelf;

    [Theory]
    [InlineData(6, "Chapitretwo", "Chapter2Lock", "Chapter2")]
    [InlineData(12, "Chapitrethree", "Chapter3Lock", "Chapter3")]
    public void ChapterOpensOnlyOnceEveryEarlierLevelIsPassed(int last, string button, string lockName, string chapter)
    {
        // With last 6, levels 1 to 5 are passed, one short of what the second half passes.
        PassLevels(1, last - 1);
        StartGame();
        Run("Menu Play", "Chapters " + button);
        Assert.Equal("Chapters", Engine.sceneName);
        Assert.True(Locked(lockName));

        // The reset gives a fresh engine and fresh saves, so the second half starts with nothing
        // passed.
        Engine.Reset();
        PassLevels(1, last);
        StartGame();
        Run("Menu Play");
        Assert.False(Locked(lockName));
        Run("Chapters " + button);
        Assert.Equal(chapter, Engine.sceneName);
    }

    [Fact]
    public void ChapterOneOpensTheLevelsAfterThePassedOnes()
    {
        PassLevels(1, 2);
        StartGame();
        Run("Menu Play", "Chapters Chapitreone");

        // With levels 1 and 2 passed, Lock2 and Lock3 open and Lock4 stays shut, so the lock after
        // each passed level opens.
        Assert.False(Locked("Lock2"));
        Assert.False(Locked("Lock3"));
        Assert.True(Locked("Lock4"));
        // Pressing a closed level's button leaves the scene on Chapter1.
        Run("Chapter levelfourchp1");
        Assert.Equal("Chapter1", Engine.sceneName);
        Run("Chapter levelthreechp1");
        Assert.Equal("Level3chp1", Engine.sceneName);
    }

    [Theory]
    [InlineData(6, 7, "Chapitretwo", "Lock2", "Lock3", "leveltwochp2", "Level2chp2")]
    [InlineData(12, 17, "Chapitrethree", "Lock6", "Lock5", "levelsixchp3", "Level6chp3")]
    public void LaterChaptersReadTheirOwnLevelNumbers(int earlier, int passed, string chapter, string open, string closed, string button, string level)
    {
        PassLevels(1, earlier);
        // The first row passes 1 to 6 and then saves key 7, so chapter two reads its level 1 from
        // key 7: Lock2 opens and Lock3 stays shut.
        Save(passed.ToString(), 1);
        StartGame();
        Run("Menu Play", "Chapters " + chapter);
        Assert.False(Locked(open));
        Assert.True(Locked(closed));

        Run("Chapter " + button);

        Assert.Equal(level, Engine.sceneName);
    }
}
