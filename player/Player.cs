// The start: does Unity's part for the game's scripts, and no more. It builds the "Start" scene (the
// Start object with the game's managers), registers the level names, runs 30 frames a second and,
// between frames, stands in for the screen and the touch with commands read from standard input.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>The "Start" scene: its root is the Start object that Globals.Init looks for.</summary>
public class StartLevel : MonoBehaviour
{
    void Awake()
    {
        // Added while inactive, the managers wake together in this order, so StartScript.Awake
        // (and with it Globals.Init) runs before GUIManager.Awake; GUIManager also updates before
        // the net managers, so a window that asks the server in its Awake is listed before the
        // reply is handled.
        gameObject.SetActive(false);
        foreach (Type t in new[] { typeof(StartScript), typeof(SceneLoadManager), typeof(GUIManager),
                     typeof(LSNetManager), typeof(GSNetManager), typeof(EffectManager) })
            Host.AddSceneComponent(gameObject, t);
        foreach (Type t in new[] { typeof(NetworkState), typeof(AudioManager) })
        {
            GameObject child = new GameObject(t.Name);
            child.transform.parent = transform;
            Host.AddSceneComponent(child, t);
        }
        // The parts of the Start scene that the scripts read: the cover quads' renderers, the
        // version label's anchor, the global tip's sprite and label, and the UI camera.
        StartScript start = GetComponent<StartScript>();
        foreach (GameObject cover in new[] { start.CoverBG, start.CoverLeft, start.CoverRight, start.CoverLogo })
            cover.AddComponent<MeshRenderer>();
        GameObject anchor = new GameObject("VersionAnchor");
        anchor.AddComponent<UIAnchor>().transform.parent = transform;
        start.VersionLabel.transform.parent = anchor.transform;
        GUIManager gui = GetComponent<GUIManager>();
        gui.GlobalTips.AddComponent<UISprite>();
        gui.GlobalTips.AddComponent<UILabel>();
        // The UI panels sit under a UI root's camera, where the scripts look them up.
        GameObject root = new GameObject("UI Root");
        root.AddComponent<UIRoot>().transform.parent = transform;
        GameObject camera = new GameObject("UI Camera");
        camera.AddComponent<Camera>().transform.parent = root.transform;
        foreach (Component part in new Component[] { gui.MOverlayPanel, gui.MaxTopPanel, gui.MUIHeaderPanel, gui.GlobalTips.transform })
            part.transform.parent = camera.transform;
        gameObject.SetActive(true);
    }
}

/// <summary>The "MainLevel" scene: the map's camera above the ground, a castle for each copy of the main line
/// (its hero and elite copies beside it, as the copy ids number them) and the special buildings, apart on
/// the ground, with colliders on the castle layer that taps reach; then MainScene.</summary>
public class MainLevel : MonoBehaviour
{
    const int CastleLayer = 12;

    void Awake()
    {
        gameObject.SetActive(false);
        Camera.main.transform.position = new Vector3(0f, 400f, -400f);
        Camera.main.transform.eulerAngles = new Vector3(45f, 0f, 0f);
        List<Transform> sites = new List<Transform>();
        foreach (int id in ConfigBase.GetConfigList<CopyConfig>().Keys)
        {
            if (id >= 100) continue;
            CastleAttr castle = (CastleAttr)Host.AddSceneComponent(Host.AddSceneObject(transform, "Castle" + id), typeof(CastleAttr));
            castle.CastleCopyID = id;
            castle.CastleHeroCopyID = 100 + id;
            castle.CastleIronCopyID = 200 + id;
            sites.Add(castle.transform);
        }
        MainScene scene = (MainScene)Host.AddSceneComponent(gameObject, typeof(MainScene));
        sites.AddRange(new[] { scene.ChestCastle.transform, scene.UnionFight.transform, scene.DuelField.transform });
        for (int i = 0; i < sites.Count; i++)
        {
            sites[i].position = new Vector3(-500f + 150f * (i % 8), 0f, 150f * (i / 8));
            sites[i].localScale = Vector3.one * 60f;
            sites[i].gameObject.layer = CastleLayer;
            sites[i].gameObject.AddComponent<BoxCollider>();
        }
        gameObject.SetActive(true);
    }
}

public static class Player
{
    public const string Commands = "tap NAME | drag NAME OBJECT | type NAME TEXT | key NAME | press | show | wait N | quit";
    static GameObject s_lastTap;
    static float s_lastTapTime;

    /// <summary>Sets the folders, registers the levels and loads the Start scene.</summary>
    public static void Boot(string dataDir)
    {
        Host.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        Host.PersistentDataPath = dataDir;
        Directory.CreateDirectory(dataDir);
        // the rank window's tabs and pages, the union war's pages, the duel's teams and their rows, as their scenes hold them
        foreach (string field in new[] { "GUIRank.PageBtns", "GUIRank.Tiles", "GUIUnionFight.RadioPages", "DuelHeroList.OwnHeroes" }) Host.WireCount(field, 4);
        // the duel window's teams; the smith's embed slots: the equipment's and its two skill slots
        Host.WireCount("GUIDuelHero.Formation", 3);
        Host.WireCount("GUISmith.EmbedItemSlots", 3);
        // the chest window's chests by chest type: the honor chest, then the gold chest
        Host.WireCount("GUIChest.Chest", 2);
        Host.WireValue("ChestData.HonorOrGoldChest", "Chest0", true);
        Host.RegisterLevel("Start", typeof(StartLevel));
        Host.RegisterLevel("MainLevel", typeof(MainLevel));
        Host.RegisterLevel("ArenaLevel", typeof(ArenaLevel));
        Host.RegisterLevel("DuelLevel", typeof(ArenaLevel));
        Host.RegisterLevel("FakePKLevel", typeof(FakePKLevel));
        for (int i = 1; i <= 3; i++) Host.RegisterLevel("UnionFLevel" + i, typeof(UnionFScene));
        foreach (CopyConfig copy in ConfigBase.GetConfigList<CopyConfig>().Values)
            if (!string.IsNullOrEmpty(copy.loadLevel))
                Host.RegisterLevel(copy.loadLevel, typeof(CopyLevel));
        foreach (string folder in new[] { "MiniMapBG", "ShortCopyPicBG", "HeroBodyMat" }) Host.RegisterResourceFolder(folder, typeof(Texture2D));
        // skill weapons hit (the fight code casts them to HitWeapon)
        Host.RegisterResourceFolder("SkillWeapon", typeof(HitWeapon));
        Application.LoadLevel("Start");
        Host.RunFrame();
    }

    /// <summary>Runs n frames at 30 a second, so that replies from the network have time to come.</summary>
    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Host.RunFrame();
            Thread.Sleep(1000 / 30);
        }
    }

    /// <summary>Runs one command; returns what it prints, or null for quit.</summary>
    public static string Run(string line)
    {
        string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        switch (words[0])
        {
            case "quit": return null;
            case "wait":
                Frames(words.Length > 1 ? int.Parse(words[1]) : 1);
                return "";
            case "show": return Show();
            case "press":
                Host.Touch();
                return "";
            case "key":
                KeyCode key;
                if (words.Length < 2 || !Enum.TryParse(words[1], true, out key)) return "keys: " + string.Join(", ", Enum.GetNames(typeof(KeyCode))) + "\n";
                Host.PressKey(key);
                return "";
            case "drag":
                // pressed on a button, dragged, and let go over a map object, at its point on the screen
                GameObject from = words.Length < 3 ? null : Named(words[1]);
                GameObject to = words.Length < 3 ? null : Named(words[2]);
                if (from == null || to == null || to.GetComponent<Collider>() == null) return "drag NAME OBJECT: a button, then a map object\n";
                from.SendMessage("OnPress", true);
                from.SendMessage("OnDrag", new Vector2(1f, 1f));
                Host.Release(Camera.main.WorldToScreenPoint(to.GetComponent<Collider>().bounds.center),
                    () => from.SendMessage("OnPress", false));
                return "";
            case "tap":
            case "type":
                GameObject go = words.Length < 2 ? null : Named(words[1]);
                if (go == null) return "no active object named " + (words.Length > 1 ? words[1] : "") + "\n";
                if (words[0] == "tap")
                {
                    Collider collider = go.GetComponent<Collider>();
                    AbsScene scene = AbsScene.GetInstance<AbsScene>();
                    // A scene object without an OnClick receiver is tapped on the map, at its point on the screen.
                    if (collider != null && scene != null && !Host.Receives(go, "OnClick"))
                        scene.gameObject.SendMessage("OnTap", new TapGesture { Position = Camera.main.WorldToScreenPoint(collider.bounds.center) });
                    else
                    {
                        // the pointer comes up over it as its click goes out
                        Host.Release(GUIManager.GetUIScreenPos(go.transform), () => go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver));
                        // a second tap on it within a quarter second is NGUI's double click
                        if (go == s_lastTap && Time.time - s_lastTapTime < 0.25f) go.SendMessage("OnDoubleClick", SendMessageOptions.DontRequireReceiver);
                    }
                    s_lastTap = go;
                    s_lastTapTime = Time.time;
                    return "";
                }
                UIInput input = go.GetComponentInChildren<UIInput>();
                if (input == null) return words[1] + " is no input\n";
                input.text = words.Length > 2 ? words[2] : "";
                return "";
        }
        return "commands: " + Commands + "\n";
    }

    // The active object of that name or path; NAME#N is the Nth button of that name in show's list.
    static GameObject Named(string _name)
    {
        return _name.Contains("#") ? Host.Peek(Buttons).Find(b => b.Key == _name).Value : Host.Peek(() => GameObject.Find(_name));
    }

    /// <summary>The open windows with their active labels' text and buttons, then the prompts.</summary>
    public static string Show() { return Host.Peek(ShowNow); }
    static string ShowNow()
    {
        StringBuilder sb = new StringBuilder();
        GUIManager gui = Singleton<Globals>.Instance.MGUIManager;
        if (gui == null) return "";
        List<KeyValuePair<string, GameObject>> buttons = Buttons();
        foreach (GUIWindow w in gui.GetGUIWindowList())
        {
            if (w == null || !w.gameObject.activeInHierarchy) continue;
            sb.Append("window ").Append(w.GetType().Name).Append('\n');
            foreach (UILabel l in w.GetComponentsInChildren<UILabel>())
                if (!string.IsNullOrEmpty(l.text)) sb.Append("  label ").Append(l.name).Append(": ").Append(l.text).Append('\n');
            foreach (KeyValuePair<string, GameObject> b in buttons)
            {
                if (b.Value.GetComponentInParent<GUIWindow>() != w) continue;
                sb.Append("  button ").Append(b.Key);
                // the picture the game put on the button (a toggle's state)
                UISprite sprite = b.Value.GetComponent<UISprite>();
                if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) sb.Append(" sprite ").Append(sprite.spriteName);
                sb.Append('\n');
            }
        }
        foreach (GameObject o in Host.Objects())
        {
            Collider c = o.GetComponent<Collider>();
            if (c != null && c.enabled && o.activeInHierarchy && o.GetComponentInParent<GUIWindow>() == null)
                sb.Append("object ").Append(o.name).Append(" layer ").Append(o.layer).Append('\n');
        }
        foreach (CenterTextPrompt p in gui.GetComponentsInChildren<CenterTextPrompt>())
            if (p.Text != null) sb.Append("prompt ").Append(p.Text.text).Append('\n');
        return sb.ToString();
    }

    // The open windows' buttons in the order show lists them; a name met again is NAME#2, NAME#3, ...
    static List<KeyValuePair<string, GameObject>> Buttons()
    {
        List<KeyValuePair<string, GameObject>> list = new List<KeyValuePair<string, GameObject>>();
        Dictionary<string, int> seen = new Dictionary<string, int>();
        foreach (GUIWindow w in Singleton<Globals>.Instance.MGUIManager.GetGUIWindowList())
        {
            if (w == null || !w.gameObject.activeInHierarchy) continue;
            List<GameObject> found = new List<GameObject>();
            foreach (UIButton b in w.GetComponentsInChildren<UIButton>()) found.Add(b.gameObject);
            foreach (UIEventListener e in w.GetComponentsInChildren<UIEventListener>())
                if (e.onClick != null && !found.Contains(e.gameObject)) found.Add(e.gameObject);
            foreach (GameObject b in found)
            {
                int n;
                seen[b.name] = n = seen.TryGetValue(b.name, out n) ? n + 1 : 1;
                list.Add(new KeyValuePair<string, GameObject>(n == 1 ? b.name : b.name + "#" + n, b));
            }
        }
        return list;
    }

    public static void Main(string[] args)
    {
        string dataDir = args.Length > 1 && args[0] == "--data" ? args[1] : Path.Combine(AppContext.BaseDirectory, "data");
        BlockingCollection<string> lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string l;
            while ((l = Console.ReadLine()) != null) lines.Add(l);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();
        Boot(dataDir);
        Console.WriteLine("ZALROVIA started; commands: " + Commands);
        while (!Host.QuitRequested)
        {
            string line;
            if (lines.TryTake(out line))
            {
                string output = Run(line);
                if (output == null) break;
                Console.Write(output);
            }
            else if (lines.IsCompleted) break;
            Frames(1);
        }
        if (!Host.QuitRequested) Singleton<Globals>.Instance.QuitGame();
    }
}
