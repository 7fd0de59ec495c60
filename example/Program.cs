// The start: plays the engine's part for the game's scripts. It builds in code the objects that a
// scene of the game holds, sends them the engine's messages, and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps handles to the objects that Main and the tests inspect; the objects themselves live in the
/// static Scene.objects list, so only the latest GameScene is live.
/// </summary>
public class GameScene
{
    public GameObject map, tower, countDown, sprites, menuButton, noticeButton, backButton;
    public GameObject[] views;
    public GamePlayController gamePlay;
    public MenuGamePlay menuGamePlay;
    public BuyButton buy;

    /// <summary>A new scene of the game, sent Awake and then Start.</summary>
    public GameScene()
    {
        // Without Clear, objects of an earlier scene would still get the messages from Send and
        // would count in SoundsPlayed.
        Scene.Clear();
        GameObject camera = Add("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>().orthographicSize = 5;
        Add("Rays").AddComponent<RaysCat>();

        tower = Add("Tower");
        tower.tag = "Tower";
        tower.transform.localPosition = new Vector3(2, 1, 0);
        tower.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        // The attack circle is a trigger, which the stub's Raycast skips, so a tap can hit the
        // tower only through Body.
        CircleCollider2D attack = tower.AddComponent<CircleCollider2D>();
        attack.isTrigger = true;
        attack.radius = 2;
        // Body sits at the tower's centre (2, 1) and is scaled by the tower's 1.5, so it catches
        // taps within 0.3 x 1.5 = 0.45 units of that point.
        Add("Body", tower).AddComponent<CircleCollider2D>().radius = 0.3f;
        GameObject marker = Add("Range");
        marker.AddComponent<Range>();
        // The range marker starts hidden; the tests expect a tap on the tower to show it.
        marker.SetActive(false);

        map = Add("Map");
        GameObject path = Add("Path", Add("Paths", map));
        path.AddComponent<WayPointsController>();
        // The points are read in child order; the tests expect each one moved by (0.32, -0.32),
        // with the first one becoming the spawn spot.
        Add("Point", path).transform.localPosition = new Vector3(-6, 2, 0);
        Add("Point", path).transform.localPosition = new Vector3(1, 2, 0);
        Add("Point", path).transform.localPosition = new Vector3(1, -3, 0);
        // Spawn_Spot is made as a root object and is the monster pool's only prefab; Main and the
        // tests later look for it as a child of Map.
        Add("MonsterPool").AddComponent<MonsterPool>().objectPrefabs = new[] { Add("Spawn_Spot") };
        GameObject click = Add("Click");
        click.AddComponent<AudioSource>();
        // Click is the sound pool's only prefab; a copy that is played is a new object in
        // Scene.objects, and that is how SoundsPlayed counts it.
        Add("SoundPool").AddComponent<SoundPool>().objectPrefabs = new[] { click };

        countDown = Add("CountDown");
        countDown.AddComponent<CountDownController>();
        sprites = Add("Sprites");
        sprites.AddComponent<SetSprite>();
        sprites.AddComponent<SpriteRenderer>();
        Add("Leaf", sprites).AddComponent<SpriteRenderer>();
        GameObject hidden = Add("Hidden", sprites);
        hidden.AddComponent<SpriteRenderer>();
        // An inactive child, which Main reaches only through GetComponentsInChildren(true).
        hidden.SetActive(false);

        GameObject hud = Add("HUD");
        menuButton = Add("MenuButton", hud);
        menuButton.AddComponent<MenuButon>();
        noticeButton = Add("NoticeButton", hud);
        noticeButton.AddComponent<ButtonNoticeInGameController>();
        backButton = Add("BackButton", hud);
        backButton.AddComponent<BackButton>();

        gamePlay = Add("GamePlay").AddComponent<GamePlayController>();
        gamePlay.notice = Add("Notice");
        gamePlay.menu = Add("Menu");
        gamePlay.loseWin = Add("LoseWin");
        gamePlay.menu.SetActive(false);
        // Both panels start hidden, so any panel that shows later was opened by a script.
        gamePlay.loseWin.SetActive(false);
        views = new[] { Add("View 0"), Add("View 1"), Add("View 2") };
        views[0].SetActive(false);
        // Only View 1 starts shown, so Report prints view 1 until the back button changes it.
        views[2].SetActive(false);
        Add("MenuController").AddComponent<MenuController>().viewMemberSelectMap = views;
        Add("EffectSoundMenu").AddComponent<EffectSoundMenu>().listSound =
            new[] { Add("Menu sound 0").AddComponent<AudioSource>(), Add("Menu sound 1").AddComponent<AudioSource>() };
        menuGamePlay = Add("MenuGamePlay").AddComponent<MenuGamePlay>();
        // The starting coins; after the count-down the coin text is expected to read 250.
        menuGamePlay.coin = 250;
        menuGamePlay.coinText = Add("Coin").AddComponent<TextMesh>();
        menuGamePlay.turnText = Add("Turn").AddComponent<TextMesh>();
        buy = Add("BuyMenu").AddComponent<BuyButton>();
        // The prefab that CreateButtonOneHero copies under BuyMenu.
        buy.heroButton = Add("HeroButton");

        // Awake goes to every object before Start goes to any, so every static instance field is
        // set before the first Start runs.
        Send("Awake");
        Send("Start");
    }

    /// <summary>
    /// Every new GameObject adds itself to Scene.objects; a null parent leaves it as a root object.
    /// </summary>
    static GameObject Add(string name, GameObject parent = null)
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent?.transform;
        return obj;
    }

    public static void Send(string message)
    {
        // A copy of the list is needed because a handler that makes objects adds to Scene.objects,
        // and changing a List during foreach throws; objects made during a Send don't get that
        // message.
        foreach (GameObject obj in Scene.objects.ToArray())
        {
            // The stub delivers to inactive objects too, so Update also reaches hidden ones.
            obj.SendMessage(message);
        }
    }

    /// <summary>One frame with mouse button 0 pressed down at the screen point.</summary>
    public static void Tap(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        // Button 0 is down for this one Update round only; resetting it to -1 keeps later rounds
        // from seeing a second press.
        Input.buttonDown = 0;
        Send("Update");
        Input.buttonDown = -1;
    }

    /// <summary>
    /// Counts the objects whose first AudioSource is playing; the stub never stops a sound, so
    /// within one scene the count only grows. Objects without an AudioSource give null, which ==
    /// true turns into false.
    /// </summary>
    public static int SoundsPlayed() => Scene.objects.Count(obj => obj.GetComponent<AudioSource>()?.isPlaying == true);

    void Report(string step, GameObject button = null)
    {
        Range range = Range.instance;
        // FindIndex gives -1 when no view is shown.
        Console.WriteLine($"{step}:" + (button == null ? "" : $" {button.name} scale {button.transform.localScale.x:0.0},")
            + (range.isView ? $" range at {range.transform.position} size {range.transform.localScale.x}," : " range hidden,")
            + $" menu {gamePlay.menu.activeSelf}, notice {gamePlay.notice.activeSelf}, lose/win {gamePlay.loseWin.activeSelf}"
            + $", view {Array.FindIndex(views, view => view.activeSelf)}, isStart {StaticLOLDefends.isStart}, isPause {StaticLOLDefends.isPause},"
            + $" coins '{menuGamePlay.coinText.text}', turn '{menuGamePlay.turnText.text}', sounds {SoundsPlayed()}");
    }

    /// <summary>
    /// Sends the mouse messages straight to the button, so no raycast or tap position is involved,
    /// and reports after each one.
    /// </summary>
    void Click(GameObject button)
    {
        button.SendMessage("OnMouseDown");
        Report("  press", button);
        button.SendMessage("OnMouseUp");
        Report("  release", button);
    }

    static void Main()
    {
        GameScene scene = new GameScene();
        // The scene's Awake changes the screen; the tests expect 1280 x 800, full screen.
        Console.WriteLine($"screen {Screen.width} x {Screen.height}, full screen {Screen.fullScreen}");
        // listPatch holds the path the scene built; the map's last child is expected to be the
        // spawn spot.
        Console.WriteLine("path " + string.Join(" ", StaticLOLDefends.listPatch[0])
            + ", spawn spot at " + scene.map.transform.Cast<Transform>().Last().position);
        // Lists the sorting layers of Sprites and all its children, including the inactive Hidden
        // one.
        Console.WriteLine("sorting layers " + string.Join(" ", scene.sprites.GetComponentsInChildren<SpriteRenderer>(true).Select(one => one.sortingLayerID)));
        scene.Report("after Start");
        // The count-down's end is sent straight to its object instead of waiting for it.
        scene.countDown.SendMessage("EndCountDown");
        scene.Report($"count-down ends (at {scene.countDown.transform.localPosition}, shown {scene.countDown.activeSelf}, hero buttons {scene.buy.transform.Cast<Transform>().Count()})");
        // The camera is at (0, 0) with size 5 on a 1280 x 800 screen: the tower at (2, 1) is at (800, 480).
        Tap(800, 480);
        scene.Report("tap on the tower");
        // Taps the same point again. With Screen at 1280 x 800, ScreenToWorldPoint uses 2 x 5 /
        // 800 = 0.0125 units per pixel: (800 - 640) x 0.0125 = 2 and (480 - 400) x 0.0125 = 1.
        Tap(800, 480);
        scene.Report("second tap");
        Console.WriteLine("menu button");
        // The buttons are pressed and released in turn on the same scene, so the effects of one
        // stay in place for the next.
        scene.Click(scene.menuButton);
        Console.WriteLine("notice button");
        scene.Click(scene.noticeButton);
        Console.WriteLine("back button");
        scene.Click(scene.backButton);
    }
}
