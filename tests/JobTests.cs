/*
 * These xUnit tests build the example's scene anew for each test and check what the game's scripts
 * do with it: taps on the tower, the three HUD buttons, the count-down, the sprites' layers, the
 * path and the pools. Each test drives the scene through GameScene.Tap or by sending messages
 * straight to an object. It then reads the result off the objects, the static fields and the count
 * of playing sounds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests of this one class run one after another.
public class JobTests
{
    private readonly GameScene scene;

    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own scene; the statics are
    /// set before the scene is built so that nothing left by an earlier test reaches its Awake and
    /// Start.
    /// </summary>
    public JobTests()
    {
        StaticLOLDefends.isSound = true;
        StaticLOLDefends.isHelped = true;
        StaticLOLDefends.isPause = false;
        StaticLOLDefends.countIdHelp = 0;
        // The list is static and would otherwise keep growing from scene to scene; the path test
        // expects exactly one path.
        StaticLOLDefends.listPatch.Clear();
        // Resetting the screen lets AwakeSetsTheScreen prove that the new scene itself set 1280 x
        // 800.
        Screen.SetResolution(640, 480, false);
        scene = new GameScene();
    }

    // The tower stands at (2, 1): with the example's camera it is at (800, 480) on the screen.
    private static void TapTower() => GameScene.Tap(800, 480);

    // Press: one click heard and the button grown; release: back to 1.
    private static void PressAndRelease(GameObject button, float pressedScale)
    {
        // The checks are exact: a fresh scene has played nothing before, so the press must give
        // exactly one sound.
        button.SendMessage("OnMouseDown");
        Assert.Equal(pressedScale, button.transform.localScale.x);
        Assert.Equal(1, GameScene.SoundsPlayed());
        button.SendMessage("OnMouseUp");
        Assert.Equal(1f, button.transform.localScale.x);
    }

    [Fact]
    public void AwakeSetsTheScreen()
    {
        Assert.Equal((1280, 800, true), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void TapOnATowerShowsItsRangeAndASecondTapHidesIt()
    {
        TapTower();
        Assert.True(Range.instance.isView);
        Assert.True(Range.instance.gameObject.activeSelf);
        Assert.Same(scene.tower.transform, Range.instance.curentTower);
        // The marker goes to the tower's world position and is scaled by the tower's 1.5 times its
        // attack radius of 2.
        Assert.Equal(new Vector3(2, 1, 0), Range.instance.transform.position);
        Assert.Equal(1.5f * 2, Range.instance.transform.localScale.x);
        Assert.Equal(1, GameScene.SoundsPlayed());

        TapTower();
        Assert.False(Range.instance.isView);
        Assert.False(Range.instance.gameObject.activeSelf);
    }

    [Fact]
    public void TapOnNothingOrOnAnUntaggedObjectChangesNothing()
    {
        // With the 1280 x 800 screen, (100, 100) is world point (-6.75, -3.75), away from every
        // collider.
        GameScene.Tap(100, 100);
        GameObject rock = new GameObject("Rock");
        GameObject body = new GameObject("Body");
        body.transform.parent = rock.transform;
        body.AddComponent<CircleCollider2D>();
        // The screen centre is world point (0, 0), inside the untagged rock's 0.5 circle, so the
        // raycast hits something that isn't a tower and no range shows.
        GameScene.Tap(640, 400);
        Assert.False(Range.instance.isView);
        Assert.Equal(0, GameScene.SoundsPlayed());
    }

    [Fact]
    public void TapOnACharacterShowsItsRange()
    {
        // A tower tagged Character is expected to respond to a tap the same way a Tower does.
        scene.tower.tag = "Character";
        TapTower();
        Assert.True(Range.instance.isView);
    }

    [Fact]
    public void TapWhileTheBuyMenuIsOpenClosesItInstead()
    {
        // Only the flag is set; the BuyMenu object is already active from its creation.
        BuyButton.instance.isView = true;
        TapTower();
        Assert.False(BuyButton.instance.isView);
        Assert.False(scene.buy.gameObject.activeSelf);
        Assert.False(Range.instance.isView);
    }

    [Fact]
    public void BeforeTheHelpIsDoneOnlyStepThirteenShowsTheRange()
    {
        StaticLOLDefends.isHelped = false;
        // Step 12 shows nothing; step 13 shows the range and moves the count on to 14.
        StaticLOLDefends.countIdHelp = 12;
        TapTower();
        Assert.False(Range.instance.isView);

        StaticLOLDefends.countIdHelp = 13;
        TapTower();
        Assert.True(Range.instance.isView);
        Assert.Equal(14, StaticLOLDefends.countIdHelp);
    }

    [Fact]
    public void WithSoundOffNoClickIsHeard()
    {
        // With sound off the tap still works, yet neither it nor the three button presses may play
        // anything.
        StaticLOLDefends.isSound = false;
        TapTower();
        foreach (GameObject button in new[] { scene.menuButton, scene.noticeButton, scene.backButton })
        {
            button.SendMessage("OnMouseDown");
        }
        Assert.True(Range.instance.isView);
        Assert.Equal(0, GameScene.SoundsPlayed());
    }

    [Fact]
    public void MenuButtonOpensTheMenuAndPauses()
    {
        PressAndRelease(scene.menuButton, 1.2f);
        Assert.True(scene.gamePlay.menu.activeSelf);
        Assert.True(StaticLOLDefends.isPause);
    }

    [Fact]
    public void NoticeButtonHidesTheNoticeAndShowsTheLoseWinPanel()
    {
        scene.noticeButton.SendMessage("OnMouseDown");
        // These are compared to 4 decimal places, unlike the exact check in PressAndRelease.
        Assert.Equal(1.2f, scene.noticeButton.transform.localScale.x, 4);
        Assert.Equal(1, GameScene.SoundsPlayed());
        scene.noticeButton.SendMessage("OnMouseUp");
        Assert.Equal(1f, scene.noticeButton.transform.localScale.x, 4);
        Assert.False(scene.gamePlay.notice.activeSelf);
        Assert.True(scene.gamePlay.loseWin.activeSelf);
    }

    [Fact]
    public void BackButtonShowsTheFirstSelectMapView()
    {
        PressAndRelease(scene.backButton, 1.1f);
        // Back turns View 0 on and the others off, starting from View 1 being shown.
        Assert.Equal(new[] { true, false, false }, scene.views.Select(view => view.activeSelf));
    }

    [Fact]
    public void BeforeTheHelpIsDoneTheButtonsOnlySound()
    {
        // Before the help is done, the buttons play their click but keep scale 1 and change
        // nothing, so View 1 stays shown.
        StaticLOLDefends.isHelped = false;
        foreach (GameObject button in new[] { scene.menuButton, scene.backButton })
        {
            button.SendMessage("OnMouseDown");
            Assert.Equal(1f, button.transform.localScale.x);
            button.SendMessage("OnMouseUp");
        }
        Assert.Equal(2, GameScene.SoundsPlayed());
        Assert.False(scene.gamePlay.menu.activeSelf);
        Assert.False(StaticLOLDefends.isPause);
        Assert.Equal(new[] { false, true, false }, scene.views.Select(view => view.activeSelf));
    }

    [Fact]
    public void CountDownHoldsTheRoundThenStartsIt()
    {
        // isStart is not reset by the constructor, so this also checks that a new scene leaves it
        // false.
        Assert.False(StaticLOLDefends.isStart);
        scene.countDown.SendMessage("EndCountDown");
        Assert.False(scene.countDown.activeSelf);
        Assert.Equal(new Vector3(19.47f, 3.13f, -9f), scene.countDown.transform.localPosition);
        Assert.True(StaticLOLDefends.isStart);
        Assert.Equal("250", scene.menuGamePlay.coinText.text);
        Assert.Equal("1", scene.menuGamePlay.turnText.text);
        // Exactly one hero button has been made under BuyMenu.
        Assert.Equal("HeroButton", Assert.Single(scene.buy.transform.Cast<Transform>()).gameObject.name);
    }

    [Fact]
    public void SetSpriteSortsEverySpriteInactiveChildrenToo()
    {
        // The true argument includes the inactive Hidden child.
        Assert.All(scene.sprites.GetComponentsInChildren<SpriteRenderer>(true), one => Assert.Equal(122, one.sortingLayerID));
    }

    [Fact]
    public void PathIsOffsetInChildOrderWithTheSpawnSpotAtItsStart()
    {
        Vector2[] path = Assert.Single(StaticLOLDefends.listPatch).ToArray();
        // Each point, in child order, moves by +0.32 in x and -0.32 in y: (-6, 2) becomes (-5.68,
        // 1.68).
        Assert.Equal(new[] { new Vector2(-6 + 0.32f, 2 - 0.32f), new Vector2(1 + 0.32f, 2 - 0.32f), new Vector2(1 + 0.32f, -3 - 0.32f) }, path);
        Transform spawn = scene.map.transform.Cast<Transform>().Single(one => one.gameObject.name == "Spawn_Spot");
        // Converting Vector2 to Vector3 gives z 0, so the spawn spot must stand at z 0 too.
        Assert.Equal((Vector3)path[0], spawn.position);
    }

    [Fact]
    public void PoolsHandOutAnInactiveCopyAgainBeforeMakingOne()
    {
        // The first call makes a copy and plays it; with onlyPooled set, no second copy is made
        // while that one is active.
        GameObject first = SoundPool.instance.GetObjectForType("Click", false, true);
        Assert.True(first.GetComponent<AudioSource>().isPlaying);
        Assert.Null(SoundPool.instance.GetObjectForType("Click", true, false));
        first.SetActive(false);
        // Deactivating the copy gives it back: it is handed out again and reactivated.
        Assert.Same(first, SoundPool.instance.GetObjectForType("Click", true, false));
        Assert.True(first.activeSelf);
        // Without onlyPooled a second copy is made when none is free; an unknown name gives null.
        Assert.NotSame(first, SoundPool.instance.GetObjectForType("Click", false, false));
        Assert.Null(SoundPool.instance.GetObjectForType("Drum", false, false));
    }
}
