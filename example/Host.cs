// The host's part of the engine for the game's scenes: builds a scene's objects and wires its scripts'
// fields as the Inspector would, runs frames, and delivers clicks, slider moves and drags from typed
// commands. Every field a scene leaves empty gets a blank placeholder object named after it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using CompleteProject;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Host
{
    /// <summary>
    /// Every number the commands parse or print goes through this culture, so "0.5" reads the same
    /// on any machine.
    /// </summary>
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
    /// <summary>
    /// DeclaredOnly makes each lookup see one class only, which is why Find climbs the base types
    /// itself; NonPublic lets Get read private fields, while Set still demands public ones.
    /// </summary>
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    /// <summary>The store's answers to a purchase: only the store calls them.</summary>
    static readonly string[] StoreAnswers = { "PurchaseNonConsumableCompleted", "PurchaseCompleted", "PurchaseFailed" };

    /// <summary>
    /// A path that starts with one of these names starts from the Type itself; Read and Set then
    /// pass a null target, so the members reached are the static ones, as in "tempVar.Level.3".
    /// </summary>
    static readonly Dictionary<string, Type> Statics = new Dictionary<string, Type>
    {
        ["tempVar"] = typeof(tempVar), ["pet"] = typeof(pet), ["Application"] = typeof(Application),
    };

    /// <summary>The components whose members a path may name on their object.</summary>
    static readonly Type[] Parts =
    {
        typeof(Transform), typeof(CanvasGroup), typeof(Image), typeof(Text), typeof(Animator), typeof(AudioSource),
        typeof(ParticleSystem), typeof(Camera), typeof(MonoBehaviour),
    };

    readonly TextWriter output;
    /// <summary>
    /// Maps a scene name to the method that builds it; Build looks names up here.
    /// </summary>
    readonly Dictionary<string, Action> scenes;
    /// <summary>
    /// Holds the scripts of the current scene in build order. Get, Set and Call take the first one
    /// that matches, so the scene's own script comes before the ones Common adds.
    /// </summary>
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    /// <summary>
    /// Parent of every placeholder of the current scene; it stays inactive until the scene is fully
    /// built.
    /// </summary>
    GameObject root;
    /// <summary>The levelMode that a load command gives a dress-up's Inspector, else none.</summary>
    string levelMode;
    /// <summary>
    /// Build raises it and Do clears it, then runs one frame, so a load started by game code inside
    /// a called method is handled like a load command.
    /// </summary>
    bool loaded;

    /// <summary>Launches the game: the scene loader is set, and the ad handler is made once and kept.</summary>
    public Host(TextWriter output)
    {
        this.output = output;
        scenes = new Dictionary<string, Action>
        {
            ["Menu"] = MenuScene, ["MenuPage"] = MenuPageScene, ["Level1"] = GymScene, ["Level2"] = SpaScene,
            ["Level3"] = Level3Scene, ["MakeOver"] = MakeOverScene, ["DressupManager"] = DressupScene,
            ["DressupManager1"] = Dressup1Scene, ["Store"] = StoreScene, ["RewardManager"] = RewardScene,
        };
        // Build becomes the loader that Application calls with a scene name, for the load command
        // and for loads the game starts.
        Application.sceneLoader = Build;
        // Awake sets Instance, so a second Host reuses the handler it finds.
        if (CG_MediationHandler.Instance == null)
        {
            var ads = new GameObject("CG_MediationHandler");
            // The object stays inactive while wiring, so its public fields are filled before Unity
            // would run Awake, which comes on activation. Those fields are a string and the video
            // ad, so Wire only sets the string to "" and needs no scene root.
            ads.SetActive(false);
            Wire(ads.AddComponent<CG_MediationHandler>());
            ads.SetActive(true);
        }
    }

    /// <summary>Runs one command line; a load, by command or by the game, is followed by one frame.</summary>
    public void Do(string line)
    {
        // Splits off the command word from the rest: "set tempVar.loadLvl 3" gives "set" and
        // "tempVar.loadLvl 3". Blank lines and lines starting with # do nothing.
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        var rest = words.Length > 1 ? words[1].Trim() : "";
        var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "load":
                // An optional second word, as in "load DressupManager1 Boy", reaches the dress-up
                // builders. The finally clears it, so loads the game starts later get their
                // default.
                levelMode = args.ElementAtOrDefault(1);
                try
                {
                    // A missing scene name becomes "", which no entry of scenes matches.
                    Application.LoadLevel(args.ElementAtOrDefault(0) ?? "");
                }
                finally
                {
                    levelMode = null;
                }
                break;
            case "mouse":
                Input.mousePosition = new Vector3(float.Parse(args[0], Invariant), float.Parse(args[1], Invariant), 0);
                break;
            case "frames":
                // "frames 0" or a negative count runs no frame.
                for (int i = int.Parse(args[0]); i > 0; i--)
                    Application.RunFrame();
                break;
            case "set":
                // The value is everything after the path, spaces included, so a text field can be
                // set to several words.
                Set(args[0], rest.Substring(args[0].Length).Trim());
                break;
            case "show":
                output.WriteLine(rest + ": " + Describe(Get(rest)));
                break;
            case "prefs":
                // A key with no string value is shown as an int. An unset key prints 0, the same
                // as an int key that holds 0.
                var text = PlayerPrefs.GetString(rest);
                output.WriteLine(rest + ": " + (text != "" ? text : PlayerPrefs.GetInt(rest, 0).ToString()));
                break;
            default:
                // Any other word is a method name: "name arg" calls that method on the first
                // script that has it.
                Call(words[0], rest);
                break;
        }
        // Gives a newly loaded scene its first frame before the next command is read.
        if (loaded)
        {
            loaded = false;
            Application.RunFrame();
        }
    }

    /// <summary>
    /// A field of a scene script, tempVar, pet, Application or else the active object of that name, then
    /// members and array indexes.
    /// </summary>
    public object Get(string path)
    {
        var names = path.Split('.');
        // Statics are tried first, then a member of any script, then an active object by name, so
        // a script field hides an object of the same name.
        object value = Statics.TryGetValue(names[0], out var type) ? type
            : scripts.FirstOrDefault(s => Find(s, names[0]) != null) is MonoBehaviour script ? Read(script, names[0])
            : GameObject.Find(names[0]) ?? throw new ArgumentException("nothing named " + names[0] + " in this scene");
        // Each further name is read from the value before it: in "tempVar.Level.3", Level is read
        // statically from the Type, then 3 indexes that array.
        return names.Skip(1).Aggregate(value, Read);
    }

    /// <summary>Sets a public field, a property with a public setter or an array entry, as the Inspector would.</summary>
    void Set(string path, string text)
    {
        // With no dot, the owner is the first script that has the member, and First throws when
        // none has it.
        int dot = path.LastIndexOf('.');
        var member = path.Substring(dot + 1);
        var owner = dot < 0 ? scripts.First(s => Find(s, member) != null) : Get(path.Substring(0, dot));
        // An array owner takes the member as an index: "set tempVar.Level.4 1" stores int 1 at
        // Level[4]. A read-only property has no SetMethod, so it fails the pattern and ends in the
        // error.
        if (owner is Array array)
            array.SetValue(Parse(text, array.GetType().GetElementType()), int.Parse(member));
        else if (Find(owner, member) is FieldInfo { IsPublic: true } field)
            field.SetValue(owner is Type ? null : owner, Parse(text, field.FieldType));
        else if (Find(owner, member) is PropertyInfo { SetMethod.IsPublic: true } property)
            property.SetValue(owner is Type ? null : owner, Parse(text, property.PropertyType));
        else
            throw new ArgumentException("no public member " + member + " to set");
    }

    static MemberInfo Find(object owner, string name)
    {
        // A Type owner means a static path, so the search covers that type's members, not those of
        // System.Type. At each level fields are checked before properties, so the most derived
        // class wins; the result is null when nothing matches.
        for (var type = owner as Type ?? owner.GetType(); type != null; type = type.BaseType)
        {
            var member = (MemberInfo)type.GetField(name, Members) ?? type.GetProperty(name, Members);
            if (member != null)
                return member;
        }
        return null;
    }

    static object Read(object owner, string name)
    {
        if (owner is Array array)
            return array.GetValue(int.Parse(name));
        // A GameObject without the member is searched through its parts in Parts order:
        // "Music.isPlaying" reads the AudioSource. MonoBehaviour comes last, so scripts on the
        // object are tried after the built-in parts. If no part matches, the object stays the
        // owner and the read throws.
        if (Find(owner, name) == null && owner is GameObject go)
            owner = Parts.Select(go.GetComponent).FirstOrDefault(c => c != null && Find(c, name) != null) ?? owner;
        var target = owner is Type ? null : owner;
        return Find(owner, name) switch
        {
            FieldInfo field => field.GetValue(target),
            PropertyInfo property => property.GetValue(target),
            _ => throw new ArgumentException("no member " + name),
        };
    }

    /// <summary>
    /// Enums are parsed by member name; anything else goes through IConvertible, as in "true", "3"
    /// or "0.25".
    /// </summary>
    static object Parse(string text, Type type)
    {
        if (type.IsEnum)
            return Enum.Parse(type, text);
        return Convert.ChangeType(text, type, Invariant);
    }

    /// <summary>Calls the method on the first script of the scene that has it, as a UI event would.</summary>
    void Call(string name, string arg)
    {
        // These names are refused as commands, so a purchase result reaches the game only through
        // the store's own listener calls.
        if (StoreAnswers.Contains(name))
            throw new ArgumentException(name + " is the store's answer to a purchase: only the store answers that");
        // GetMethod sees public methods, inherited ones included. The first script in scripts
        // order that has the name is the one called.
        var script = scripts.FirstOrDefault(s => s.GetType().GetMethod(name) != null) ?? throw new ArgumentException("no method " + name + " in this scene");
        var method = script.GetType().GetMethod(name);
        var parameters = method.GetParameters();
        // Every parameter is built from the same argument text; a method without parameters
        // ignores it.
        var values = parameters.Select(p => Argument(p.ParameterType, arg)).ToArray();
        try
        {
            method.Invoke(script, values);
        }
        catch (TargetInvocationException e)
        {
            // Rethrows the game's own exception with its stack, so Program prints the game's
            // message and not the reflection wrapper's.
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }

    object Argument(Type type, string arg)
    {
        // A slider method gets a fresh Slider holding the typed value, as when the player moves
        // it: "X 0.25" passes value 0.25.
        if (type == typeof(Slider))
            return new Slider { value = float.Parse(arg, Invariant) };
        // The event carries nothing; the argument text is ignored.
        if (type == typeof(PointerEventData))
            return new PointerEventData();
        // A GameObject parameter takes a path, read the way Get reads it.
        if (type == typeof(GameObject))
            return ObjectAt(arg);
        return Parse(arg, type);
    }

    /// <summary>The object at that path (a component stands for its object), else the active object of that name.</summary>
    GameObject ObjectAt(string path)
    {
        var found = Get(path);
        // A component that is found stands for its object; any other value fails at the cast.
        return found as GameObject ?? ((Component)found).gameObject;
    }

    /// <summary>
    /// An object or component is summed up by its object: name, activeSelf, then each part present,
    /// then position and scale. An array is described entry by entry, joined with ", ".
    /// </summary>
    static string Describe(object value)
    {
        var go = value as GameObject ?? (value as Component)?.gameObject;
        if (go == null)
            return value is Array array ? string.Join(", ", array.Cast<object>().Select(Describe)) : value == null ? "null" : Convert.ToString(value, Invariant);
        var parts = new List<string> { go.name, "active " + go.activeSelf };
        if (go.GetComponent<CanvasGroup>() is CanvasGroup group)
            parts.Add(string.Format(Invariant, "alpha {0}, interactable {1}", group.alpha, group.interactable));
        if (go.GetComponent<Image>() is Image image)
            parts.Add("sprite " + (image.sprite?.name ?? "none"));
        if (go.GetComponent<Text>() is Text text)
            parts.Add("text \"" + text.text + "\"");
        // The Animator's state is read by name through Read; a null state prints "none".
        if (go.GetComponent<Animator>() is Animator animator)
            parts.Add(string.Format(Invariant, "state {0}, speed {1}", Read(animator, "state") ?? "none", animator.speed));
        if (go.GetComponent<AudioSource>() is AudioSource audio)
            parts.Add("playing " + audio.isPlaying + ", mute " + audio.mute);
        parts.Add("position " + go.transform.position + ", scale " + go.transform.localScale);
        return string.Join(", ", parts);
    }

    // ---- scenes ----

    void Build(string scene)
    {
        // An unknown scene throws before anything is cleared, so the current scene's scripts stay.
        if (!scenes.TryGetValue(scene, out var build))
            throw new ArgumentException("no scene " + scene);
        scripts.Clear();
        root = new GameObject(scene + " scene");
        // The root is built inactive so every object and script is wired and placed before
        // anything under it is activated; activation comes in one step once build returns.
        root.SetActive(false);
        build();
        root.SetActive(true);
        // Tells Do to run the new scene's first frame.
        loaded = true;
    }

    /// <summary>A scene script on an object of its own, with its fields wired; the layout comes after.</summary>
    T Script<T>(Action<T> sizes = null) where T : MonoBehaviour, new()
    {
        // The object is named after the type, so GameObject.Find with the class name finds it.
        var script = Blank<T>(typeof(T).Name);
        // sizes runs before Wire, so the arrays it makes come out full of placeholders: Sized(m,
        // 9, "Tick") yields Tick0 to Tick8, where Wire alone would leave an empty array.
        sizes?.Invoke(script);
        Wire(script);
        // Added after wiring; the order of Script calls sets the search order of Get, Set and
        // Call.
        scripts.Add(script);
        return script;
    }

    /// <summary>The objects every scene has: music, the mute button, the mouse follower and more games.</summary>
    void Common()
    {
        var music = Blank<AudioSource>("Music");
        music.gameObject.tag = "Music";
        music.Play();
        Script<MuteSound>(m => Sized(m, 2, "SpSwap"));
        Script<MouseFollower>();
        var more = Script<MoreGamesManager>();
        // The more-games panel starts closed; MoreGamesManager.Show opens it.
        more.moreGamesPanel.SetActive(false);
        Script<MoreButtonClick>();
    }

    T Blank<T>(string name, Transform parent = null) where T : Component => (T)Blank(name, typeof(T), parent);

    /// <summary>
    /// Every placeholder except a Sprite is a GameObject under parent or the scene root. It carries
    /// a CanvasGroup, Image, Animator and AudioSource, so the pet helpers that reach for these
    /// parts work on any of them.
    /// </summary>
    Object Blank(string name, Type type, Transform parent = null)
    {
        // A Sprite is no component, so it is made bare and named after the field.
        if (type == typeof(Sprite))
            return new Sprite { name = name };
        var go = new GameObject(name);
        go.transform.SetParent(parent ?? root.transform);
        go.AddComponent<CanvasGroup>();
        go.AddComponent<Image>();
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        if (type == typeof(GameObject))
            return go;
        // A type known only at run time goes through the generic AddComponent by reflection. A
        // type already present, such as Transform or Image, is not added twice.
        if (go.GetComponent(type) == null)
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        // Cameras are moved back to z -100, off the z 0 plane where Place puts items.
        if (type == typeof(Camera))
            go.transform.position = new Vector3(0, 0, -100);
        return go.GetComponent(type);
    }

    /// <summary>Empty object fields and array entries get placeholders, strings "" and arrays no entries.</summary>
    void Wire(object script)
    {
        // Reads public instance fields only. Values that are already set, by sizes or by field
        // initializers, are kept; only nulls are filled.
        foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            var type = field.FieldType;
            var value = field.GetValue(script);
            if (type.IsArray)
            {
                // A null array becomes an empty one. Null entries of Unity object arrays get
                // placeholders named after the field plus the index, such as Tick3.
                var array = (Array)value ?? Array.CreateInstance(type.GetElementType(), 0);
                for (int i = 0; i < array.Length; i++)
                    if (array.GetValue(i) == null && typeof(Object).IsAssignableFrom(type.GetElementType()))
                        array.SetValue(Blank(field.Name + i, type.GetElementType()), i);
                field.SetValue(script, array);
            }
            else if (value == null && typeof(Object).IsAssignableFrom(type))
                field.SetValue(script, Blank(field.Name, type));
            else if (value == null && type == typeof(string))
                field.SetValue(script, "");
        }
    }

    /// <summary>
    /// Replaces each named public array field with a new array of size entries, all null for Wire
    /// to fill, so it has to run before Wire.
    /// </summary>
    static void Sized(object script, int size, params string[] names)
    {
        foreach (var name in names)
        {
            var field = script.GetType().GetField(name);
            field.SetValue(script, Array.CreateInstance(field.FieldType.GetElementType(), size));
        }
    }

    /// <summary>Unseen and not clickable, as pet.Enable(item, false) leaves it.</summary>
    static void Hide(params Transform[] items)
    {
        // The objects stay active: pet.Enable sets alpha to 0 and turns off interactable and
        // blocksRaycasts.
        foreach (var item in items)
            pet.Enable(item, false);
    }

    /// <summary>
    /// Sets the world position at z 0.
    /// </summary>
    static void Place(Component item, float x, float y) => item.transform.position = new Vector3(x, y, 0);

    /// <summary>Gives each panel count child slots side by side; only the first panel stays active.</summary>
    void Panels(GameObject[] panels, int count)
    {
        // Panel i sits at (300, -100 - 60i), with its slots at x 300 + 60j on the same row. A
        // count of 4 gives x 300, 360, 420 and 480, with names such as "setBtns0-2".
        for (int i = 0; i < panels.Length; i++)
        {
            Place(panels[i].transform, 300, -100 - 60 * i);
            for (int j = 0; j < count; j++)
                Place(Blank<Image>(panels[i].name + "-" + j, panels[i].transform), 300 + 60 * j, -100 - 60 * i);
            panels[i].SetActive(i == 0);
        }
    }

    void MenuScene()
    {
        var menu = Script<Menu>(m => Sized(m, 9, "Tick"));
        Hide(menu.Tick);
        Hide(menu.next);
        Common();
    }

    void MenuPageScene()
    {
        var page = Script<MenuPage>(m =>
        {
            Sized(m, 21, "Tick");
            Sized(m, 4, "panelsBG");
        });
        page.next.SetActive(false);
        // LeftPos and RightPos sit 800 to either side; the first background is at the centre and
        // the rest wait at the right.
        Place(page.LeftPos.transform, -800, 0);
        Place(page.RightPos.transform, 800, 0);
        for (int i = 0; i < page.panelsBG.Length; i++)
            Place(page.panelsBG[i].transform, i == 0 ? 0 : 800, 0);
        Common();
    }

    void GymScene()
    {
        var gym = Script<GymLevel>(g =>
        {
            Sized(g, 21, "GamePanel", "loader", "Tick");
            Sized(g, 7, "padSet");
            // Every public field whose name ends in "Arrow" gets two entries.
            Sized(g, 2, g.GetType().GetFields().Where(f => f.Name.EndsWith("Arrow")).Select(f => f.Name).ToArray());
        });
        foreach (var panel in gym.GamePanel)
            panel.SetActive(false);
        Hide(gym.Tick);
        Hide(gym.padSet);
        Hide(gym.next);
        // Each field whose name starts with "Slide" is taken as a Transform and starts with an x
        // scale of 0.
        foreach (var field in typeof(GymLevel).GetFields().Where(f => f.Name.StartsWith("Slide")))
            ((Transform)field.GetValue(gym)).localScale = new Vector3(0, 1, 1);
        Place(gym.hand, 0, 100);
        Common();
    }

    void SpaScene()
    {
        var spa = Script<Level2>(s =>
        {
            Sized(s, 9, "Items");
            Sized(s, 7, "HintObjects");
            Sized(s, 12, "pimp");
            Sized(s, 2, "eyeBrow", "EyeSprites", "cucum");
            Sized(s, 3, "cucumSp");
        });
        spa.slide.localScale = new Vector3(0, 1, 1);
        Hide(spa.cucum);
        Hide(spa.next1, spa.next2, spa.next3);
        // The two hit objects move under Items[4] and Items[5].
        spa.pHit.SetParent(spa.Items[4]);
        spa.pHit2.SetParent(spa.Items[5]);
        // Twelve entries in a row, 40 apart, from x -220 to 220.
        for (int i = 0; i < spa.pimp.Length; i++)
            Place(spa.pimp[i], -220 + 40 * i, 150);
        Place(spa.eyeBrow[0], -60, 220);
        Place(spa.eyeBrow[1], 60, 220);
        Place(spa.cucum[0], -40, 100);
        Place(spa.cucum[1], 40, 100);
        Common();
    }

    void Level3Scene()
    {
        var level = Script<Level3>(l =>
        {
            Sized(l, 16, "setBtns");
            Sized(l, 64, "Btns", "BtnSp");
            Sized(l, 8, "icons");
            Sized(l, 6, "makeup");
        });
        Panels(level.setBtns, 4);
        Hide(level.makeup);
        Hide(level.done);
        Common();
    }

    void MakeOverScene()
    {
        var make = Script<MakeOver>(m =>
        {
            Sized(m, 48, "Btns", "BtnSp");
            Sized(m, 6, "icons");
        });
        Panels(make.setBtns, 4);
        Hide(make.done);
        Common();
    }

    void DressupScene()
    {
        var dress = Script<DressupManager>(d =>
        {
            // A load without a mode gives "Makeup" here and "Girl" in DressupManager1; hitValue is
            // 50 in both.
            d.levelMode = levelMode ?? "Makeup";
            d.hitValue = 50;
            Sized(d, 6, "modelParts");
            Sized(d, 48, "panel3PropsSpr", "modelPropsSpr");
        });
        Props(dress.panel3G1, dress.panel3G2, 4);
        foreach (var closed in new[] { dress.Ad0, dress.Ad1, dress.doneBtn, dress.nextBtn, dress.houseAds })
            closed.SetActive(false);
        Common();
    }

    void Dressup1Scene()
    {
        var dress = Script<DressupManager1>(d =>
        {
            d.levelMode = levelMode ?? "Girl";
            d.hitValue = 50;
            Sized(d, 6, "modelParts", "makeParts");
            Sized(d, 60, "panel3PropsSpr", "modelPropsSpr");
        });
        Props(dress.panel3G1, dress.panel3G2, 5);
        foreach (var closed in new[] { dress.Ad0, dress.Ad1, dress.doneBtn, dress.nextBtn, dress.houseAds })
            closed.SetActive(false);
        Common();
    }

    /// <summary>Two prop groups of Images, apart from the model at the origin.</summary>
    void Props(GameObject first, GameObject second, int count)
    {
        // The first group sits on y -200 and the second on y -300. Items step 70 to the right from
        // x -300, so a count of 4 reaches x -90 and a count of 5 reaches -20.
        foreach (var (group, y) in new[] { (first, -200f), (second, -300f) })
        {
            Place(group.transform, -300, y);
            for (int i = 0; i < count; i++)
                Place(Blank<Image>(group.name + "-" + i, group.transform), -300 + 70 * i, y);
        }
    }

    void StoreScene()
    {
        // Made with Blank, not Script, so the object is named "Store" and both scripts share it;
        // Sized runs before each Wire, as in Script.
        var store = Blank<Purchaser>("Store");
        Sized(store, 2, "PrizeTxts");
        Wire(store);
        var coins = store.gameObject.AddComponent<PurchaseCoins>();
        Sized(coins, 2, "info_txt", "okBtn", "yesBtn", "noBtn");
        Wire(coins);
        // Purchaser is listed first, so a method name that both scripts have goes to it.
        scripts.Add(store);
        scripts.Add(coins);
        Common();
    }

    void RewardScene()
    {
        var rewards = Script<RewardManager>(r =>
        {
            Sized(r, 5, "rewardObjs");
            // These are set before Wire, which keeps non-null values.
            r.rewardName = "RewardFit";
            r.rewardOnStart = true;
        });
        // The button's Image shows a sprite named RewardBtnD.
        rewards.RewardBtnD.GetComponent<Image>().sprite = new Sprite { name = "RewardBtnD" };
        rewards.adPop1.SetActive(false);
        rewards.adPop2.SetActive(false);
        Common();
    }
}
