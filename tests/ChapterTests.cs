public class ChapterTests : GameTest
{
    static bool Locked(string name) => Engine.Find(name).activeSelf;

    [Fact]
    public void ChapterTwoOpensOnceEveryChapterOneLevelIsPassed()
    {
        StartGame();
        Run("Menu Play", "Chapters Chapitretwo");
        Assert.Equal("Chapters", Engine.sceneName);
        Assert.True(Locked("Chapter2Lock"));

        Engine.Reset();
        PassLevels(1, 6);
        StartGame();
        Run("Menu Play");
        Assert.False(Locked("Chapter2Lock"));
        Assert.True(Locked("Chapter3Lock"));
        Run("Chapters Chapitretwo");
        Assert.Equal("Chapter2", Engine.sceneName);
    }

    [Fact]
    public void ChapterThreeStaysLockedWhileAnyEarlierLevelIsNotPassed()
    {
        PassLevels(1, 8);
        PassLevels(10, 12);
        StartGame();
        Run("Menu Play", "Chapters Chapitrethree");
        Assert.Equal("Chapters", Engine.sceneName);
        Assert.True(Locked("Chapter3Lock"));

        Engine.Reset();
        PassLevels(1, 12);
        StartGame();
        Run("Menu Play");
        Assert.False(Locked("Chapter3Lock"));
        Run("Chapters Chapitrethree");
        Assert.Equal("Chapter3", Engine.sceneName);
    }

    [Fact]
    public void ChapterOneOpensTheLevelsAfterThePassedOnes()
    {
        PassLevels(1, 2);
        StartGame();
        Run("Menu Play", "Chapters Chapitreone");

        Assert.False(Locked("Lock2"));
        Assert.False(Locked("Lock3"));
        Assert.True(Locked("Lock4"));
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
        Save(passed.ToString(), 1);
        StartGame();
        Run("Menu Play", "Chapters " + chapter);
        Assert.False(Locked(open));
        Assert.True(Locked(closed));

        Run("Chapter " + button);

        Assert.Equal(level, Engine.sceneName);
    }
}
