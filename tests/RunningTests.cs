/*
 * Plays the Running scene frame by frame and checks its rules: speed milestones and the camera,
 * pooled level pieces, jumping, sliding, coins, score and best score, death, pause, menu and
 * restart. The helpers boot the scene, find components among active objects and run frames.
 * FlatRun leaves only plain platforms underfoot, and Die drops black grass on the player.
 */
using System.IO;
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

public class RunningTests
{
    /// <summary>
    /// This equals Engine's frame time, so expected values follow Time.deltaTime while the time
    /// scale is 1.
    /// </summary>
    private const float Frame = 1f / 60f;

    public RunningTests()
    {
        Scenes.Register();
        BannerClient.banners.Clear();
    }

    private static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    private static PlayerController Player => Find<PlayerController>();

    private static void Wait(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    private static void Tap(string name) => Assert.True(Engine.Frame(name, name));

    /// <summary>Running with no black grass, and clouds where the islands would be.</summary>
    private static PlayerController FlatRun()
    {
        Engine.Boot("Running");
        ObjectPooler clouds = Find<CloudGenerator>().cloudPool;
        Find<PlatfromGenerator>().deadlyGrassChance = 0;
        // Pointing both island generators at the cloud pool lays clouds, which have no collider,
        // in place of islands.
        Find<GreenIslandGenerator>().greenIsland = clouds;
        Find<BlackIslandGenerator>().blackIsland = clouds;
        Wait(40);
        return Player;
    }

    private static void Die()
    {
        // The grass overlaps the player, and one frame is enough for the tests to see the player
        // dead.
        Find<BlackGrassGenerator>().SpawnBlack(Player.transform.position);
        Engine.Frame();
    }

    private static bool Active(string name) => GameObject.Find(name) != null;

    [Fact]
    public void PlayerRunsFasterAtMilestonesUpToTheLimitAndTheCameraFollows()
    {
        PlayerController player = FlatRun();
        Transform camera = GameObject.Find("Main Camera").transform;
        float x = player.transform.position.x, offset = camera.position.x - x;
        Assert.Equal(6 * 1.2f, player.moveSpeed, 3);
        // One second at 7.2 units a second moves the player 7.2 units; y 0.75 is the platform top
        // 0.25 plus the player's half height 0.5.
        Wait(60);
        Assert.Equal(x + 6 * 1.2f, player.transform.position.x, 2);
        Assert.Equal(0.75f, player.transform.position.y, 3);

        while (player.transform.position.x < 31)
        {
            Engine.Frame();
        }
        // Once the player is past the 30 milestone, one more frame lets the speed rise: 7.2 x 1.2
        // = 8.64.
        Engine.Frame();
        Assert.Equal(6 * 1.2f * 1.2f, player.moveSpeed, 3);
        while (player.transform.position.x < 120)
        {
            Engine.Frame();
        }
        Assert.Equal(player.speedLimit, player.moveSpeed);
        Engine.Frame();
        Assert.Equal(offset, camera.position.x - player.transform.position.x, 0.1);
    }

    [Fact]
    public void LevelIsLaidAheadFromPoolsAndHandedBackBehind()
    {
        Engine.Boot("Running");
        // With no deadly layer the player lives through 900 frames, 15 seconds, of generation.
        Player.deadlyLayer = 0;
        Wait(900);
        float ahead = GameObject.Find("PlatformGenerationPoint").transform.position.x;
        float behind = GameObject.Find("PlatformDestructionPoint").transform.position.x;
        Assert.True(Find<PlatfromGenerator>().transform.position.x > ahead - 1);

        GameObject[] laid = Object.FindObjectsOfType<PlatformDestroyer>().Select(d => d.gameObject).ToArray();
        string[] names = laid.Select(o => o.name).Distinct().ToArray();
        Assert.Contains("platform(Clone)", names);
        Assert.Contains("blackGrass(Clone)", names);
        Assert.Contains("cloud(Clone)", names);
        Assert.Contains(names, n => n.EndsWith("Island(Clone)"));
        Assert.Contains(names, n => n.EndsWith("Coin(Clone)"));
        Assert.All(laid.Where(o => o.name == "cloud(Clone)"), c => Assert.InRange(c.transform.position.z, 2, 5));
        // Nothing behind the destruction point is still active, so those pieces have gone back to
        // their pools.
        Assert.All(laid, o => Assert.True(o.transform.position.x > behind - 1));
        // Platforms are 4 wide and the generator starts at -4, so this estimates how many were
        // laid (at x 396, 100). Fewer than half as many clones exist, so platforms are reused.
        float platformsLaid = (Find<PlatfromGenerator>().transform.position.x + 4) / 4;
        Assert.True(Engine.objects.Count(o => o.name == "platform(Clone)") < platformsLaid / 2);
    }

    [Fact]
    public void JumpRisesJumpsOnceMoreInTheAirAndLands()
    {
        PlayerController player = FlatRun();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Assert.True(player.grounded);
        // The jump velocity after one physics step of gravity: 7 - 9.81 / 60 ≈ 6.836.
        float afterJump = player.jumpForce + -9.81f * Frame;

        Tap("JumpButton");
        Assert.Equal(afterJump, body.velocity.y, 3);
        Wait(10);
        Assert.True(player.transform.position.y > 1.5f);
        // A second tap in the air jumps again and sets doubleJump, but a third tap does not
        // restore the velocity.
        Tap("JumpButton");
        Assert.Equal(afterJump, body.velocity.y, 3);
        Assert.True(player.doubleJump);
        Wait(10);
        Tap("JumpButton");
        Assert.True(body.velocity.y < afterJump - 1);

        Wait(120);
        Assert.True(player.grounded);
        Assert.False(player.doubleJump);
        Assert.Equal(0.75f, player.transform.position.y, 3);

        // Holding the button keeps the jump velocity for a while: it is still at its start value
        // after 10 frames but has fallen by 30 frames, with jumpTime 0.25 s being 15 frames.
        Engine.Frame(down: "JumpButton");
        Wait(10);
        Assert.Equal(afterJump, body.velocity.y, 3);
        Wait(20);
        Assert.True(body.velocity.y < afterJump - 1);
        Engine.Frame(up: "JumpButton");
    }

    [Fact]
    public void SlideButtonSetsSliding()
    {
        Animator animator = FlatRun().GetComponent<Animator>();
        Engine.Frame(down: "SlideButton");
        Assert.True((bool)animator.values["Sliding"]);
        Engine.Frame(up: "SlideButton");
        Assert.False((bool)animator.values["Sliding"]);
    }

    [Fact]
    public void OnlyThePlayerPicksUpCoins()
    {
        Engine.Boot("Running");
        Engine.Frame();
        ScoreManager score = Find<ScoreManager>();
        // A body that is not the player sits far off at (50, 50) with a gold coin on it, and its
        // coin must stay active.
        GameObject stranger = new GameObject("box");
        stranger.AddComponent<Rigidbody2D>();
        stranger.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
        stranger.transform.position = new Vector3(50, 50, 0);
        GameObject strangersCoin = Find<CoinGenerator>().gold.GetPooledObject();
        strangersCoin.transform.position = stranger.transform.position;
        strangersCoin.SetActive(true);
        GameObject coin = Find<CoinGenerator>().gold.GetPooledObject();
        coin.transform.position = Player.transform.position;
        coin.SetActive(true);

        Engine.Frame();
        // This is 5 points for the gold coin plus two frames at 5 points a second: 5 + 10 / 60 ≈
        // 5.167.
        Assert.Equal(5 + 2 * 5 * Frame, score.scoreCount, 3);
        Assert.Equal("+5", score.addedPointsText.text);
        Assert.True(GameObject.Find("coin_pickup").GetComponent<AudioSource>().isPlaying);
        Assert.False(coin.activeSelf);
        Assert.True(strangersCoin.activeSelf);
    }

    [Fact]
    public void ScoreRisesAndTheBestIsKeptForTheNextStart()
    {
        File.Delete(PlayerPrefs.path);
        Engine.Boot("Running");
        Wait(12);
        ScoreManager score = Find<ScoreManager>();
        // 12 frames at 5 points a second make 1 point, shown as Score: 1 and already the best.
        Assert.Equal(12 * 5 * Frame, score.scoreCount, 3);
        Assert.Equal("Score: 1", score.scoreText.text);
        Assert.Equal("Best: 1", score.bestText.text);

        // The new boot keeps the best score through the PlayerPrefs file but starts the score
        // again.
        Engine.Boot("Running");
        Engine.Frame();
        Assert.Equal("Score: 0", Find<ScoreManager>().scoreText.text);
        Assert.Equal("Best: 1", Find<ScoreManager>().bestText.text);
    }

    [Fact]
    public void BlackGrassKillsStopsTheScoreAndFreezesTime()
    {
        FlatRun();
        Die();
        ScoreManager score = Find<ScoreManager>();
        float scored = score.scoreCount, x = Player.transform.position.x;
        Assert.True(Player.isDead);
        Assert.True(Active("PauseDeathScreen"));
        Assert.True(BannerClient.OnScreen);
        // With timeScale 0, deltaTime is 0, so the score and the player's position stay put below.
        Assert.Equal(0f, Time.timeScale);

        Tap("JumpButton");
        Wait(30);
        Assert.False(Player.jumpBtn);
        Assert.Equal(scored, score.scoreCount);
        Assert.Equal(x, Player.transform.position.x);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PauseFreezesAndContinueRuns(bool byEscape)
    {
        FlatRun();
        Assert.NotEmpty(BannerClient.banners);
        Assert.False(BannerClient.OnScreen);
        if (byEscape)
        {
            // Escape counts for this one frame only, because Engine clears the key once the frame
            // ends.
            Engine.Frame(key: KeyCode.Escape);
        }
        else
        {
            Tap("PauseButton");
        }
        float x = Player.transform.position.x;
        Wait(10);
        Assert.True(Active("PauseDeathScreen"));
        Assert.True(BannerClient.OnScreen);
        Assert.Equal(x, Player.transform.position.x);

        Tap("Continue");
        Engine.Frame();
        Assert.False(Active("PauseDeathScreen"));
        Assert.False(BannerClient.OnScreen);
        Assert.True(Player.transform.position.x > x);
    }

    [Fact]
    public void MenuGoesToTheMainMenuWithTimeRunning()
    {
        FlatRun();
        Die();
        Tap("Menu");
        // The scene is built at the start of this frame, and building a scene leaves timeScale
        // alone, so the 1 here comes from the menu action.
        Engine.Frame();
        Assert.Equal("MainMenu", Engine.scene);
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void RestartGoesBackToTheStart(bool afterDeath)
    {
        PlayerController player = FlatRun();
        // Running past x 35 crosses the first milestone, so the restart has a raised speed and
        // milestone to reset.
        while (player.transform.position.x < 35)
        {
            Engine.Frame();
        }
        if (afterDeath)
        {
            Die();
        }
        else
        {
            Tap("PauseButton");
        }

        Tap("Restart");
        Assert.False(Active("PauseDeathScreen"));
        Assert.Equal(1f, Time.timeScale);
        // The click runs after the frame's updates but before physics, so the player can move a
        // little after the reset; hence the 0.2 allowance.
        Assert.Equal(0f, player.transform.position.x, 0.2);
        Assert.Equal(-4f, Find<PlatfromGenerator>().transform.position.x);
        Assert.Empty(Object.FindObjectsOfType<PlatformDestroyer>());
        Assert.True(Find<ScoreManager>().scoreCount < 0.1f);
        Wait(5);
        Assert.Equal(6 * 1.2f, player.moveSpeed, 3);
        Assert.Equal(30f, player.speedMilestoneCount, 3);
        Assert.Equal(30 * 1.2f, player.speedIncreaseMilestone, 3);
        Assert.False(BannerClient.OnScreen);
        // Five frames at 5 points a second make about 0.42, so the score is counting again.
        Assert.True(Find<ScoreManager>().scoreCount > 0.3f);
    }
}
