// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scenes through its commands, from a fresh engine and fresh saves.
public abstract class GameTest
{
    static GameTest() => Scenes.Register();

    protected GameTest() => Engine.Reset();

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    protected static T Get<T>(string name) => Engine.Find(name).GetComponent<T>();

    protected static Player Hero => Get<Player>("Player");

    protected static bool Flag(string name, string parameter) => Get<Animator>(name).parameters.GetValueOrDefault(parameter);

    protected static void Place(string name, float x, float y = 0) => Engine.Find(name).transform.position = new Vector3(x, y);

    protected static void Save(string key, int value) => PlayerPrefs.SetInt(key, value);

    protected static void PassLevels(int first, int last)
    {
        for (int level = first; level <= last; level++) Save(level.ToString(), 1);
    }

    // Scene 0, then the menu it opens after three seconds.
    protected static void StartGame()
    {
        Engine.Load(0);
        Run("wait 3.1");
    }

    protected static void StartLevel()
    {
        StartGame();
        Run("Menu Play", "Chapters Chapitreone", "Chapter levelonechp1");
    }
}
