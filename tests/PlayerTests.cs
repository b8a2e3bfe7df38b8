/// <summary>
/// Tests the player in the first level: walking by keys, arrow buttons, joystick and the horizontal
/// axis, jumping from the ground and from the trampoline, the strike and its reach, chasing
/// enemies, coin pickup and the following camera. Positions are set with Place and checked after
/// short waits so that the frames can run.
/// </summary>
public class PlayerTests : GameTest
{
    static Vector3 Position(string name) => Engine.Find(name).transform.position;

    [Theory]
    [InlineData("down Right", 1)]
    [InlineData("down LeftArrow", -1)]
    [InlineData("down Joystick 300 150", 1)]
    [InlineData("key Horizontal -1", -1)]
    public void EachControlWalksTurnsAndStepsThePlayer(string press, int direction)
    {
        StartLevel();
        Run(press, "wait 0.1");

        // Only the sign of x is checked, against the expected direction.
        Assert.Equal(direction, Math.Sign(Position("Player").x));
        Assert.Equal(direction < 0, Get<SpriteRenderer>("Player").flipX);
        var steps = Get<AudioSource>("Steps");
        // A time above zero shows the step sound has run past its start, so it was not restarted
        // on the last frame.
        Assert.True(steps.isPlaying && steps.time > 0, "the step plays and is not restarted every frame");
    }

    [Fact]
    public void WalkingStaysOnWhileAnArrowIsHeldAndStopsAfterRelease()
    {
        StartLevel();
        // The first wait lets the player settle before the press.
        Run("wait 1", "down Right", "wait 1");
        Assert.True(Flag("Player", "walk"));

        // By 0.4 seconds after release walking should be off, and a further 0.2 seconds must leave
        // x unchanged.
        Run("up Right", "wait 0.4");

        Assert.False(Flag("Player", "walk"));
        var x = Position("Player").x;
        Run("wait 0.2");
        Assert.Equal(x, Position("Player").x);
    }

    [Fact]
    public void JumpFromTheGroundSetsTheJumpSpeed()
    {
        StartLevel();
        Run("wait 0.1", "Player JumpPlayer");

        Assert.True(Hero.isGrounded);
        Assert.Equal(7f, Get<Rigidbody2D>("Player").velocity.y, 3);
        Assert.True(Flag("Player", "jump"));
    }

    [Fact]
    public void NoJumpInTheAirAndAHigherOneFromTheTrampoline()
    {
        StartLevel();
        // At height 3 the player is off the ground, so the jump must leave vertical velocity at 0.
        Place("Player", 0, 3);
        Run("wait 0.1", "Player JumpPlayer");
        Assert.False(Hero.isGrounded);
        Assert.Equal(0f, Get<Rigidbody2D>("Player").velocity.y);

        // The player is moved onto the trampoline at x 6, with y at its default of 0.
        Place("Player", 6);
        Run("wait 0.02");
        Assert.True(Hero.isTrampoline);
        Assert.True(Get<Rigidbody2D>("Player").velocity.y >= 15, "the trampoline throws the player up");

        Run("Player JumpPlayer");
        // From the trampoline the jump is 10.5, one and a half times the ground jump of 7.
        Assert.Equal(10.5f, Get<Rigidbody2D>("Player").velocity.y, 3);
    }

    [Fact]
    public void StrikeHitsTheEnemyInReachAndEndsAfterHalfASecond()
    {
        StartLevel();
        // At x 8.7 the Orange is in reach of the right strike, and one hit is expected to leave it
        // at health 2.
        Place("Player", 8.7f);
        Run("Player Hit");

        Assert.Equal(2, Get<EnemyOrange>("Orange").curHealthenemy);
        Assert.Equal("Redorange", Get<Animation>("Orange").played);
        Assert.True(Get<BoxCollider2D>("AttackRight").enabled && Get<SpriteRenderer>("CloudRight").enabled);

        Run("wait 0.5");

        Assert.False(Get<BoxCollider2D>("AttackRight").enabled || Get<SpriteRenderer>("CloudRight").enabled);
        Assert.False(Flag("Player", "attacking"));

        // A press mid-strike queues no reset that would cut the next strike short.
        Run("Player Hit", "wait 0.3", "Player Hit", "wait 0.3", "Player Hit", "wait 0.3");
        Assert.True(Get<BoxCollider2D>("AttackRight").enabled && Flag("Player", "attacking"));
    }

    [Fact]
    public void StrikeFacingLeftUsesTheLeftSideAndTheUpgradeKills()
    {
        // A saved Attack of 3 makes a single strike remove the Orange.
        Save("Attack", 3);
        StartLevel();
        Place("Player", 11.3f);
        // Pressing and releasing Left turns the player to face left before the strike.
        Run("down Left", "up Left", "Player Hit");

        Assert.True(Get<BoxCollider2D>("AttackLeft").enabled);
        Assert.False(Get<BoxCollider2D>("AttackRight").enabled);
        Run("wait 0.02");
        // One frame later the Orange object is gone.
        Assert.Null(Engine.Find("Orange"));
    }

    [Theory]
    [InlineData("Bird", false)]
    [InlineData("Ghost", true)]
    [InlineData("Penguin", true)]
    public void ChasersNearThePlayerTurnToItAndCloseIn(string enemy, bool flipWhenRightOfPlayer)
    {
        StartLevel();
        var start = Position(enemy).x;
        // The player is put 4 units left of the enemy, so the enemy should move left toward it.
        Place("Player", start - 4);
        Run("wait 0.1");

        Assert.True(Flag(enemy, "attack"));
        Assert.True(Position(enemy).x < start);
        // With the player to the left, Bird expects flipX false while Ghost and Penguin expect
        // true.
        Assert.Equal(flipWhenRightOfPlayer, Get<SpriteRenderer>(enemy).flipX);
        // Only the enemy near the player attacks: when the test is for Ghost, Penguin must stay
        // idle, and in every other case Ghost must.
        Assert.False(Flag("Ghost" == enemy ? "Penguin" : "Ghost", "attack"));
    }

    [Fact]
    public void CoinsAreTakenAndCounted()
    {
        StartLevel();
        Run("key Horizontal 1", "wait 0.3");

        Assert.Null(Engine.Find("Coin1"));
        Assert.Null(Engine.Find("Coin2"));
        // The level counter reads *2 with no spaces, unlike the menu's label.
        Assert.Equal("*2", Get<UnityEngine.UI.Text>("GameMaster").text);
        Assert.Equal(2, GameManager.instance.nLevelCoin);
    }

    [Fact]
    public void CameraFollowsThePlayerAndTheBackgroundScrolls()
    {
        StartLevel();
        Run("key Horizontal 1", "wait 0.5");

        var x = Position("Player").x;
        Assert.Equal(x, Position("Main Camera").x);
        // The background offset is the player's x divided by 10, compared to four decimal places.
        Assert.Equal(x / 10, Get<Renderer>("Background").material.mainTextureOffset.x, 4);
    }
}
