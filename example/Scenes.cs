/*
 * Builds each scene in code as named game objects and components, and registers the builders under
 * the names Engine boots and loads. Make places an object relative to its parent, and UIButton
 * wires a click handler to a Button. Pool and Coins wrap an inactive template object in an
 * ObjectPooler. Running uses these to lay out the camera, pause screen, player, level generators,
 * score texts and controls, filling the fields the game's scripts read.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>Builds the game's five scenes from its own scripts, in place of Unity's scene files.</summary>
public static class Scenes
{
    /// <summary>
    /// These are layer numbers, not masks: Running shifts them into masks (1 &lt;&lt; 8 = 256 for
    /// ground, 1 &lt;&lt; 9 = 512 for deadly), and Pool stores them as object layers.
    /// </summary>
    private const int GroundLayer = 8, DeadlyLayer = 9;

    public static void Register()
    {
        Engine.scenes["MainMenu"] = MainMenu;
        Engine.scenes["tutorial"] = Tutorial;
        // The three tutorial names share one builder; in the tests each language button loads its
        // own name, such as Russian giving tutorial_ru.
        Engine.scenes["tutorial_ru"] = Tutorial;
        Engine.scenes["tutorial_kr"] = Tutorial;
        Engine.scenes["Running"] = Running;
    }

    private static void MainMenu()
    {
        // In the tests, Start (button 0) loads Running and Quit (button 1) sets Engine.quit.
        Make("Start").AddComponent<MenuButtonController>().button = 0;
        Make("Quit").AddComponent<MenuButtonController>().button = 1;
        // The Tutorials button is a root object, not a child of the Canvas that holds its handler.
        UIButton("Tutorials", Make("Canvas").AddComponent<TutorialsAndBack>().ToTutorials);
    }

    private static void Tutorial()
    {
        GameObject canvas = Make("Canvas");
        LanguageChangeController language = canvas.AddComponent<LanguageChangeController>();
        UIButton("English", language.ToEnglish);
        UIButton("Russian", language.ToRussian);
        UIButton("Korean", language.ToKorean);
        UIButton("Back", canvas.AddComponent<TutorialsAndBack>().ToMainMenu);
        MenuButtonController menu = canvas.AddComponent<MenuButtonController>();
        menu.button = 2;
        UIButton("Play", menu.StartGame);
    }

    private static void Running()
    {
        // The generation and destruction points are children of the camera, so they stay 20 units
        // ahead of it and behind it: with the camera at x 4 they sit at 24 and -16.
        GameObject camera = Make("Main Camera", 4, 1);
        camera.AddComponent<CameraController>();
        GameObject generationPoint = Make("PlatformGenerationPoint", 20, 0, camera);
        Make("PlatformDestructionPoint", -20, 0, camera);

        GameObject screen = Make("PauseDeathScreen");
        PauseDeathScreen pauseDeathScreen = screen.AddComponent<PauseDeathScreen>();
        UIButton("Continue", pauseDeathScreen.ContinuePlay, screen);
        UIButton("Restart", pauseDeathScreen.RestartGame, screen);
        UIButton("Menu", pauseDeathScreen.QuitToMainMenu, screen);
        // The buttons were added while the screen was active, and switching the screen off hides
        // them too, since activeInHierarchy follows the parent. GameObject.Find cannot reach them,
        // and so cannot click them, until the screen is shown.
        screen.SetActive(false);

        GameObject player = Make("player", 0, 2);
        PlayerController controller = player.AddComponent<PlayerController>();
        controller.moveSpeed = 6;
        controller.jumpForce = 7;
        controller.jumpTime = 0.25f;
        controller.speedMultiplier = 1.2f;
        controller.speedIncreaseMilestone = 30;
        controller.speedLimit = 10;
        controller.whatIsGround = 1 << GroundLayer;
        controller.deadlyLayer = 1 << DeadlyLayer;
        controller.deathScreen = pauseDeathScreen;
        // Both colliders give a half height of 0.5, so on a platform of height 0.5 centred at y 0
        // (top 0.25) the player rests at 0.25 + 0.5 = 0.75, the height the tests expect.
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
        player.AddComponent<CircleCollider2D>().radius = 0.5f;
        player.AddComponent<Animator>();

        // The generator starts at x -4, the place the tests expect Restart to return it to.
        GameObject platforms = Make("PlatformGenerator", -4, 0);
        GameManager gameManager = Make("GameManager").AddComponent<GameManager>();
        gameManager.platformGenerator = platforms.transform;
        gameManager.player = controller;
        PlatfromGenerator generator = platforms.AddComponent<PlatfromGenerator>();
        generator.theObjectPool = Pool("platform", 4, 0.5f, GroundLayer);
        generator.thePlatform = generator.theObjectPool.pooledObject;
        generator.generationPoint = generationPoint.transform;
        generator.deadlyGrassChance = 25;
        // Width 0 gives clouds no collider, so they never hold anything up.
        ObjectPooler clouds = Pool("cloud", 0, 0, 0);
        generator.clg1 = platforms.AddComponent<CloudGenerator>();
        generator.clg2 = platforms.AddComponent<CloudGenerator>();
        generator.clg3 = platforms.AddComponent<CloudGenerator>();
        generator.clg4 = platforms.AddComponent<CloudGenerator>();
        // All four cloud generators draw from one shared pool.
        generator.clg1.cloudPool = generator.clg2.cloudPool = generator.clg3.cloudPool = generator.clg4.cloudPool = clouds;

        // Black grass is on the deadly layer, while both kinds of island share the ground layer
        // with the platforms.
        Make("BlackGrassGenerator").AddComponent<BlackGrassGenerator>().blackPool = Pool("blackGrass", 1, 0.3f, DeadlyLayer);
        Make("GreenIslandGenerator").AddComponent<GreenIslandGenerator>().greenIsland = Pool("greenIsland", 2, 0.3f, GroundLayer);
        Make("BlackIslandGenerator").AddComponent<BlackIslandGenerator>().blackIsland = Pool("blackIsland", 2, 0.3f, GroundLayer);
        CoinGenerator coins = Make("CoinGenerator").AddComponent<CoinGenerator>();
        coins.bronze = Coins("bronzeCoin", 1);
        coins.silver = Coins("silverCoin", 2);
        coins.gold = Coins("goldCoin", 5);
        coins.blue = Coins("blueCoin", 10);
        coins.green = Coins("greenCoin", 20);
        coins.purple = Coins("purpleCoin", 50);

        ScoreManager score = Make("ScoreManager").AddComponent<ScoreManager>();
        score.pointsPerSecond = 5;
        score.scoreText = Make("ScoreText").AddComponent<Text>();
        score.bestText = Make("BestText").AddComponent<Text>();
        score.addedPointsText = Make("AddedPointsText").AddComponent<Text>();
        Make("coin_pickup").AddComponent<AudioSource>();
        Make("AdMobController").AddComponent<AdMobController>();
        Make("JumpButton").AddComponent<JumpController>();
        Make("SlideButton").AddComponent<SlideController>();
        GameObject pause = Make("PauseButton");
        pause.AddComponent<MenuButtonController>().button = 3;
        pause.AddComponent<PauseBtn>().pds = pauseDeathScreen;
    }

    /// <summary>
    /// The parent is set before localPosition, so x and y are relative to it; with no parent they
    /// are the world position.
    /// </summary>
    private static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        made.transform.parent = parent?.transform;
        made.transform.localPosition = new Vector3(x, y, 0);
        return made;
    }

    /// <summary>
    /// The handler runs when the mouse is released over this object, after that frame's updates.
    /// </summary>
    private static void UIButton(string name, UnityAction onClick, GameObject parent = null) =>
        Make(name, 0, 0, parent).AddComponent<Button>().onClick.AddListener(onClick);

    /// <summary>A pool of an inactive prefab that has a box collider unless its width is 0.</summary>
    private static ObjectPooler Pool(string prefab, float width, float height, int layer)
    {
        // The template stays in the scene but switched off, so it is not found, updated or
        // collided with.
        GameObject original = Make(prefab);
        original.layer = layer;
        if (width > 0)
        {
            original.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        }
        // Every pooled object carries a PlatformDestroyer, coins and clouds included, and the
        // tests find laid pieces through it.
        original.AddComponent<PlatformDestroyer>();
        original.SetActive(false);
        ObjectPooler pool = Make(prefab + "Pool").AddComponent<ObjectPooler>();
        pool.pooledObject = original;
        pool.pooledAmount = 5;
        return pool;
    }

    /// <summary>
    /// A coin has no box, only a trigger circle of radius 0.25, so it holds nothing up and sends
    /// OnTriggerEnter2D when a body overlaps it.
    /// </summary>
    private static ObjectPooler Coins(string prefab, int points)
    {
        ObjectPooler pool = Pool(prefab, 0, 0, 0);
        CircleCollider2D circle = pool.pooledObject.AddComponent<CircleCollider2D>();
        circle.radius = 0.25f;
        circle.isTrigger = true;
        pool.pooledObject.AddComponent<PickupPoints>().scoreToGive = points;
        return pool;
    }
}
