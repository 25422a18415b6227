// The start: a console player that does Unity's part for the scripts in src/. It holds the scenes'
// objects, as no Unity scene files exist (blank art, named), opens scene 0, then reads one command a
// line from standard input and runs a frame after each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// One clip shared by every button that Build makes; Button puts it in each script's AudioClip
    /// field, and a played clip prints "sound click".
    /// </summary>
    static readonly AudioClip click = new AudioClip { name = "click" };
    /// <summary>
    /// Holds the objects that have already had Start; Frame clears it when a scene opens, because
    /// the old objects are destroyed then.
    /// </summary>
    static readonly HashSet<GameObject> started = new HashSet<GameObject>();
    /// <summary>
    /// Holds the object that took the last accepted mouse-down until MouseUp or a scene switch
    /// clears it; while it is null, a release sends no mouse messages.
    /// </summary>
    static GameObject pressed;

    public static void Main()
    {
        Open();
        string line;
        // quitRequested is checked before each read, so Application.Quit in a command's frame ends
        // the loop without waiting for another line.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    // The build settings' scene list, then scene 0, as a build starts.
    public static void Open()
    {
        // The list index is the level number: Menu is 0 and the 30 levels follow from index 4, so
        // w110 is 13 and w21 is 14.
        var levels = new List<string> { "Menu", "WorldSelection", "LevelSelection", "Credits" };
        for (var world = 1; world <= 3; world++)
        {
            for (var level = 1; level <= 10; level++)
            {
                // The world and level digits join with no separator, so level 10 of world 1 is
                // "w110".
                levels.Add("w" + world + level);
            }
        }
        Application.levels = levels.ToArray();
        // LoadLevel only marks the switch; the Frame call builds scene 0 and sends OnEnable and
        // Start.
        Application.LoadLevel(0);
        Frame();
    }

    public static void Command(string line)
    {
        // Splitting on single spaces means a doubled space gives an empty word, which then becomes
        // the argument.
        var words = line.Trim().Split(' ');
        var arg = words.Length > 1 ? words[1] : "";
        // show searches every scene object, hidden ones too, so a hidden menu can be revealed; the
        // other commands see only active objects.
        var target = words[0] == "show" ? GameObject.scene.Find(o => o.name == arg) : GameObject.Find(arg);
        if (new[] { "down", "up", "click", "show" }.Contains(words[0]) && !target)
        {
            Console.WriteLine("no active object " + arg);
            return;
        }
        KeyCode key;
        int height;
        float x, y;
        switch (words[0])
        {
            case "load":
                Application.LoadLevel(arg);
                break;
            // A guarded case whose argument fails to parse drops to default, so "screen tall" is
            // reported as unknown and runs no frame.
            case "screen" when int.TryParse(arg, out height):
                Screen.height = height;
                break;
            case "down":
                MouseDown(target);
                break;
            case "up":
                MouseUp(target);
                break;
            // Press and release fall in separate frames, so Update and OnGUI see the pressed state
            // once before the release.
            case "click":
                MouseDown(target);
                Frame();
                MouseUp(target);
                break;
            // The key is down for one frame and up in the next, since Frame clears both fields
            // after every frame.
            case "key" when Enum.TryParse(arg, out key):
                Input.keyDown = key;
                Frame();
                Input.keyUp = key;
                break;
            // The coordinates come from the top left and y is flipped to Input's bottom left: "gui
            // 20 80" at height 800 stores y 720, which GUI.Button turns back into 80. No OnMouse
            // message is sent.
            case "gui" when words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y):
                Input.mousePosition = new Vector3(x, Screen.height - y, 0f);
                Input.mouseUp = true;
                break;
            case "show":
                // SetActive sends OnEnable to the object and to every child it makes active.
                target.SetActive(true);
                break;
            case "look":
                Look();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                // An unknown command returns before Frame, so it runs no frame.
                return;
        }
        Frame();
    }

    // Only objects that show a GUITexture or have an enabled collider take clicks.
    static void MouseDown(GameObject target)
    {
        // A rejected press leaves pressed unchanged; for example, a level sprite whose collider a
        // script has turned off takes no click.
        if (target.GetComponent<GUITexture>() || (target.collider && target.collider.enabled))
        {
            pressed = target;
            target.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
        }
    }

    // The pressed object hears the release wherever it is, and as a button only over it.
    static void MouseUp(GameObject target)
    {
        // mouseUp is set even when nothing was pressed, so GUI.Button in the following frame still
        // sees the release.
        Input.mouseUp = true;
        if (pressed)
        {
            // When the release lands on another object, the pressed one gets OnMouseUp but not
            // OnMouseUpAsButton.
            if (pressed == target)
            {
                pressed.SendMessage("OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver);
            }
            pressed.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
            pressed = null;
        }
    }

    // Update and OnGUI for the objects active at the frame's start and still active; a scene that
    // was loaded opens at the end.
    static void Frame()
    {
        StartScripts();
        // Takes a snapshot first: objects created during the frame wait for the next one, and the
        // check below skips any object a script hid earlier in this frame.
        var live = GameObject.scene.Where(o => o.active).ToList();
        // Every Update runs before any OnGUI.
        foreach (var message in new[] { "Update", "OnGUI" })
        {
            foreach (var o in live)
            {
                if (o.active)
                {
                    o.SendMessage(message, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        // Clearing here makes each key and release last exactly one round of Update and OnGUI.
        Input.keyDown = Input.keyUp = KeyCode.None;
        Input.mouseUp = false;
        Input.mousePosition = new Vector3();
        // The switch comes after the messages, so the old scene finishes its frame; if LoadLevel
        // runs twice in one frame, only the last level is built.
        if (Application.isLoadingLevel)
        {
            Application.isLoadingLevel = false;
            // The list is copied because Destroy removes each object from scene.
            foreach (var o in GameObject.scene.ToList())
            {
                UnityEngine.Object.Destroy(o);
            }
            started.Clear();
            pressed = null;
            Console.WriteLine("scene " + Application.loadedLevelName);
            Build(Application.loadedLevelName);
            // Only objects that are active at the start get OnEnable; menus Build leaves hidden
            // get it later, from SetActive.
            foreach (var o in GameObject.scene.Where(o => o.active).ToList())
            {
                o.SendMessage("OnEnable", SendMessageOptions.DontRequireReceiver);
            }
            // Start runs now, so the new scene is started before the next command; its first
            // Update comes in the next frame.
            StartScripts();
        }
    }

    static void StartScripts()
    {
        foreach (var o in GameObject.scene.ToList())
        {
            // HashSet.Add returns false for an object it already holds, so the same call both
            // checks and records, and each object gets Start only once per scene.
            if (o.active && started.Add(o))
            {
                o.SendMessage("Start", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    static void Look()
    {
        foreach (var o in GameObject.scene.Where(o => o.active))
        {
            // GUITexture art comes before the renderer's material.
            var texture = o.GetComponent<GUITexture>() ? o.GetComponent<GUITexture>().texture : o.renderer ? o.renderer.material.mainTexture : null;
            Console.WriteLine(o.name + (texture ? ": " + texture.name : "") + (o.collider && !o.collider.enabled ? ", collider off" : ""));
        }
        Console.WriteLine("timeScale " + Time.timeScale + ", pause " + AudioListener.pause + ", "
            + string.Join(", ", new[] { "world", "w1", "w2", "w3" }.Select(key => key + " " + PlayerPrefs.GetInt(key))));
    }

    static void Build(string scene)
    {
        switch (scene)
        {
            case "Menu":
                Button<MenuPlay>("Play");
                Button<Credits>("Credits");
                Button<Rate>("Rate");
                var moreGames = Panel("MoreGames");
                moreGames.SetActive(false);
                // MoreGames is hidden before the More button is given it as linkAd.
                Button<More>("More").linkAd = moreGames;
                // The texture array is [SPEAKER, MUTE], and SPEAKER is also the art shown at
                // first.
                Button<Sound>("Sound", null, "SPEAKER", "MUTE");
                Button<Resolution>("Background");
                var playServices = new GameObject("PlayServices");
                playServices.AddComponent<JSUseExample>();
                // Both scripts share one object because PlayServices answers by SendMessage on its
                // own gameObject.
                playServices.AddComponent<PlayServices>();
                break;
            case "WorldSelection":
                var worlds = Sprites("World", 3);
                var worldUnlock = new GameObject("Worlds").AddComponent<WorldUnlock>();
                worldUnlock.worldArray = worldUnlock.worldArrayMain = worlds;
                worldUnlock.worldArray_tex = worlds.Select(w => Art(w.name)).ToArray();
                // The locked art is each world's name plus " locked", for example "World3 locked".
                worldUnlock.locked = worlds.Select(w => Art(w.name + " locked")).ToArray();
                Button<WBack>("Back");
                break;
            case "LevelSelection":
                // With an empty prefix the levels are named "1" to "10", which is what "click 1"
                // finds.
                var levels = Sprites("", 10);
                foreach (var level in levels)
                {
                    level.AddComponent<PlaySelectedLevel>();
                }
                var levelUnlock = new GameObject("Levels").AddComponent<LevelUnlock1>();
                levelUnlock.levelArray = levelUnlock.LevelButtonMain = levels;
                levelUnlock.levelArray_tex = levels.Select(l => Art("level " + l.name)).ToArray();
                levelUnlock.locked = Art("locked");
                Button<LBack>("Back");
                break;
            case "Credits":
                Button<WBack>("Back");
                break;
            // Every name not listed above, that is every level, gets the in-game menus.
            default:
                var pauseMenu = Panel("PauseMenu");
                var pauseButton = Button<pauseButton>("pauseBtn");
                pauseButton.pauseMenu = pauseMenu.GetComponent<GUITexture>();
                // Resume, Replay and home are children of pauseMenu, so hiding the panel makes
                // them inactive as well.
                Button<Resume>("Resume", pauseMenu).pauseMenu = pauseButton.pauseMenu;
                Button<Replay>("Replay", pauseMenu);
                Button<home>("home", pauseMenu);
                var gameWonMenu = Panel("GameWonMenu");
                gameWonMenu.AddComponent<LevelComplete>();
                // loadedLevel + 1 is the next entry in Open's list: w15 is index 8, so Next gets
                // 9, which is w16.
                Button<Next>("Next", gameWonMenu).levelnum = Application.loadedLevel + 1;
                Button<home>("WonHome", gameWonMenu);
                var gameOverMenu = Panel("GameOverMenu");
                Button<home>("OverHome", gameOverMenu);
                foreach (var menu in new[] { pauseMenu, gameWonMenu, gameOverMenu })
                {
                    // The menus are hidden only after their children exist, so the children start
                    // inactive through their parent.
                    menu.SetActive(false);
                }
                break;
        }
    }

    static Texture2D Art(string name)
    {
        // A texture is known only by its name, and Look and the tests compare those names.
        return new Texture2D { name = name };
    }

    static GameObject Panel(string name, GameObject parent = null, string art = null)
    {
        var o = new GameObject(name);
        if (parent)
        {
            o.transform.parent = parent.transform;
        }
        // The art defaults to the object's name; for example, Panel("Play") shows "Play".
        o.AddComponent<GUITexture>().texture = Art(art ?? name);
        return o;
    }

    // Clickable art with a collider, named prefix1, prefix2...; its script sets the art.
    static GameObject[] Sprites(string prefix, int count)
    {
        return Enumerable.Range(1, count).Select(i =>
        {
            var o = new GameObject(prefix + i);
            o.AddComponent<Renderer>();
            o.AddComponent<Collider>();
            return o;
        }).ToArray();
    }

    // A GUITexture button with an AudioSource and script T, given the inspector's values: its first
    // GUITexture field this one, its Texture2D[] the art [released, pressed], its AudioClip the click.
    static T Button<T>(string name, GameObject parent = null, string released = null, string pressedArt = null) where T : MonoBehaviour, new()
    {
        var o = Panel(name, parent, released);
        o.AddComponent<AudioSource>();
        var script = o.AddComponent<T>();
        var texture = o.GetComponent<GUITexture>();
        // Only the first GUITexture field gets this button's texture; any later ones stay unset
        // here.
        typeof(T).GetFields().FirstOrDefault(f => f.FieldType == typeof(GUITexture))?.SetValue(script, texture);
        foreach (var field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(Texture2D[]))
            {
                // For example, Button<MenuPlay>("Play") gives ["Play", "Play pressed"].
                field.SetValue(script, new[] { (Texture2D)texture.texture, Art(pressedArt ?? name + " pressed") });
            }
            else if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(script, click);
            }
        }
        return script;
    }
}
