// The host's part that the Unity editor's scene files hold: every scene's objects, components and
// Inspector values, built in code and registered in build order. Art and sound are blank
// placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every scene's objects in code and registers them with Engine in build order: Firstscene
/// is index 0, Menu 1, up to win at 7, then eighteen level scenes. Each scene is a build action
/// that Engine runs on load. It creates GameObjects through New, which also puts them in the
/// engine's object list, then adds components and wires their fields to each other. LevelScene lays
/// out one playable level; levels differ only in the portal's number.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Build index 0, the scene Program loads first.
        Engine.AddScene("Firstscene", () =>
        {
            Add<Firstscene>("Splash");
            Add<GameManager>("GameManager");
            Add<AdsManager>("AdsManager");
        });
        Engine.AddScene("Menu", MenuScene);
        Engine.AddScene("Chapters", () =>
        {
            var chapters = Add<Chapitre>("Chapters");
            chapters.imgChapter2Lock = Add<Image>("Chapter2Lock");
            chapters.imgChapter3Lock = Add<Image>("Chapter3Lock");
        });
        // Each chapter scene holds one object named Chapter with five lock images, Lock2 to Lock6.
        Engine.AddScene("Chapter1", () => Add<Chapitreone>("Chapter").imgLocks = Locks());
        Engine.AddScene("Chapter2", () => Add<chapitretwo>("Chapter").imgLocks = Locks());
        Engine.AddScene("Chapter3", () => Add<chapitrethree>("Chapter").imgLocks = Locks());
        Engine.AddScene("shop", () =>
        {
            var upgrades = Add<shop>("Shop");
            upgrades.txtCoinNumber = Add<Text>("Coins");
            upgrades.txtSpeedNumber = Add<Text>("Speed");
            upgrades.txtJumpNumber = Add<Text>("Jump");
            upgrades.txtAttackNumber = Add<Text>("Attack");
        });
        Engine.AddScene("win", () => Add<Win>("Win"));
        // Chapter runs outermost, so levels take build indices 8 to 25 chapter by chapter:
        // Level1chp2 is 14 and Level6chp3 is 25.
        for (int chapter = 1; chapter <= 3; chapter++)
            for (int level = 1; level <= 6; level++)
            {
                // arrLevelPassed holds levels 0 to 17 only, so the last level's portal is 17.
                int portal = Math.Min((chapter - 1) * 6 + level, 17);
                // portal is declared inside the loop body, so each lambda captures its own copy:
                // Level3chp2 keeps 9, not the last value computed.
                Engine.AddScene($"Level{level}chp{chapter}", () => LevelScene(portal));
            }
    }

    /// <summary>
    /// x and y are set as localPosition after parenting, so for a child they are an offset from the
    /// parent.
    /// </summary>
    static GameObject New(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }

    static T Add<T>(string name) where T : Component, new() => New(name).AddComponent<T>();

    static BoxCollider2D Box(GameObject go, float width, float height, bool trigger)
    {
        var box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>
    /// length is how many seconds AudioSource.isPlaying stays true after Play: a step lasts 0.3,
    /// the menu music 60.
    /// </summary>
    static AudioClip Sound(string name, float length = 0.3f) => new AudioClip { name = name, length = length };

    /// <summary>
    /// Range(2, 5) yields 2 to 6, so the array's index 0 is Lock2.
    /// </summary>
    static Image[] Locks() => Enumerable.Range(2, 5).Select(n => Add<Image>("Lock" + n)).ToArray();

    static void MenuScene()
    {
        var menu = Add<menuscript>("Menu");
        menu.gameObject.AddComponent<AudioSource>().clip = Sound("music", 60);
        menu.imgSoundOn = Add<Image>("SoundOn");
        menu.imgSoundOff = Add<Image>("SoundOff");
        menu.pointsText = Add<Text>("Points");
        // Both components share one Text, so a write from either shows in Points.
        Add<GameMasterMenu>("GameMasterMenu").pointsText = menu.pointsText;
    }

    static GameObject Enemy(string name, float x)
    {
        // Enemies get a solid box and no Rigidbody2D, so a trigger contact with them needs the
        // player's body on the other side.
        var enemy = New(name, x, 0, tag: "Enemy");
        Box(enemy, 1, 1, false);
        enemy.AddComponent<Animator>();
        enemy.AddComponent<Animation>();
        enemy.AddComponent<SpriteRenderer>();
        return enemy;
    }

    // The player starts at x 0 on the ground and meets, walking right: the coins, the trampoline,
    // the orange enemy, the bird, the ghost, the penguin and the portal.
    static void LevelScene(int portal)
    {
        var player = New("Player", tag: "Player");
        var hero = player.AddComponent<Player>();
        hero.soundJump = Sound("jump");
        hero.soundDead = Sound("dead");
        hero.soundCoin = Sound("coin");
        var attack = player.AddComponent<PlayerAttack>();
        attack.soundRight = Sound("strike");
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        player.AddComponent<Animation>();
        player.AddComponent<AudioSource>();
        // The only Rigidbody2D in a level. Engine.Contacts finds a body by walking up parents, so
        // Feet and both attack boxes share it, and contacts between the player's own boxes never
        // count.
        var body = player.AddComponent<Rigidbody2D>();
        Box(player, 1, 1, false);
        // Feet spans y -0.6 to -0.4 and the ground's top is at -0.5. Their centres are 0.5 apart,
        // under the half-heights' sum of 0.6, so the feet touch the ground from the start.
        Box(New("Feet", 0, -0.5f, player), 0.5f, 0.2f, true).gameObject.AddComponent<isGrounded>();
        var steps = New("Steps", 0, 0, player);
        steps.AddComponent<AudioSource>().clip = Sound("step");
        steps.AddComponent<footSteps>();
        attack.attackTriggerRight = Box(New("AttackRight", 1, 0, player), 1, 1, true);
        attack.attackTriggerRight.gameObject.AddComponent<AttackTrigger>();
        attack.attackTriggerLeft = Box(New("AttackLeft", -1, 0, player), 1, 1, true);
        attack.attackTriggerLeft.gameObject.AddComponent<AttackTrigger>();
        attack.cloudright = New("CloudRight", 1, 0, player).AddComponent<SpriteRenderer>();
        attack.Cloudleft = New("CloudLeft", -1, 0, player).AddComponent<SpriteRenderer>();

        var master = New("GameMaster", tag: "GameMaster");
        master.AddComponent<gameMaster>().pointsText = master.AddComponent<Text>();
        var hud = Add<HUD>("HUD");
        hud.Hearts = hud.gameObject.AddComponent<Image>();
        hud.HeartSprites = Enumerable.Range(0, 4).Select(n => new Sprite { name = "heart" + n }).ToArray();
        var pause = Add<PauseMenu>("PauseMenu");
        pause.PauseUI = New("PausePanel", parent: pause.gameObject);
        var gameover = Add<Gameover>("Gameover");
        gameover.GameOver = New("GameOverPanel", parent: gameover.gameObject);

        // Centred at x 25 and 100 wide, the ground runs from -25 to 75, under every item up to the
        // portal at 50.
        Box(New("Ground", 25, -1), 100, 1, false);
        Box(New("Coin1", 2, 0, tag: "Coin"), 0.5f, 0.5f, true);
        Box(New("Coin2", 3, 0, tag: "Coin"), 0.5f, 0.5f, true);
        var trampoline = New("Trampoline", 6, -0.5f, tag: "Trampoline");
        Box(trampoline, 1, 0.5f, true);
        // The trampoline is handed the player's body, not one of its own.
        trampoline.AddComponent<tremplin>().rb2D = body;
        Enemy("Orange", 10).AddComponent<EnemyOrange>();
        Enemy("Bird", 20).AddComponent<enemybird>().target = player;
        Enemy("Ghost", 30).AddComponent<enemyghost>().target = player;
        Enemy("Penguin", 40).AddComponent<enemyice>().target = player;
        var end = New("Portal", 50, 0);
        Box(end, 1, 2, true);
        end.AddComponent<Portal>().nLevelNumber = portal;
        var endpoint = end.AddComponent<Endpoint>();
        endpoint.LevelToLoad = "win";
        endpoint.SoundWin = Sound("win");

        foreach (var (name, move) in new[] { ("Left", -1f), ("Right", 1f) })
        {
            var button = Add<ArrowBtnControl>(name);
            button.objPlayer = player;
            button.fMoveValue = move;
        }
        foreach (var (name, move) in new[] { ("LeftArrow", -1f), ("RightArrow", 1f) })
        {
            var button = Add<ArrowButton>(name);
            button.Player = player;
            button.fMoveValue = move;
        }
        var joystick = Add<VirtualJoystickControl>("Joystick");
        joystick.objPlayer = player;
        var pad = joystick.gameObject.AddComponent<Image>();
        // With the stub's RectTransformUtility, a pointer at screen (200, 150) lands at local (50,
        // 0) from this pad's anchored position.
        pad.rectTransform.sizeDelta = new Vector2(300, 300);
        pad.rectTransform.anchoredPosition = new Vector2(150, 150);
        New("Knob", parent: joystick.gameObject).AddComponent<Image>();

        // Last, so that they follow the player's move of the same frame.
        var view = New("Main Camera");
        view.AddComponent<Camera>();
        view.AddComponent<CameraParallax>().Player = player;
        view.AddComponent<unfreeze>();
        var background = New("Background");
        background.AddComponent<Renderer>();
        var parallax = background.AddComponent<Parallaxscript>();
        parallax.Player = player;
        parallax.speed = 10;
    }
}
