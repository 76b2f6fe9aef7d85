/*
 * Base class for the game tests. Its constructor clears saved prefs and resets the static game
 * fields, so each test starts from the same state. Tests then send command lines to a host one at
 * a time and read back objects by dotted path. The small helpers wrap Get to read a found object's
 * alpha, interactable flag, active flag or sprite name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps static state (tempVar, pet, saves, the ad handler): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh and drives it through the example's host.</summary>
public abstract class Play
{
    /// <summary>
    /// The host is given TextWriter.Null, so its own output is discarded.
    /// </summary>
    readonly Host host = new Host(TextWriter.Null);

    protected Play()
    {
        // Saves from earlier tests would otherwise carry over, because the tests share one
        // process.
        PlayerPrefs.DeleteAll();
        tempVar.loadLvl = 0;
        tempVar.levelCount = 0;
        tempVar.Level = new int[21];
        tempVar.makeup = new Sprite[6];
        tempVar.makeup1 = new Sprite[6];
        pet.makeup = new Sprite[6];
        pet.musicStat = true;
        // The platform starts as LinuxPlayer; the store test expects exactly this name in its
        // restore log.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Input.mousePosition = new Vector3(0, 0, 0);
    }

    protected void Do(params string[] lines)
    {
        foreach (var line in lines)
            host.Do(line);
    }

    protected void Repeat(int times, params string[] lines)
    {
        for (int i = 0; i < times; i++)
            Do(lines);
    }

    protected object Get(string path) => host.Get(path);

    /// <summary>
    /// Accepts either a GameObject or a Component; any other result makes the cast throw.
    /// </summary>
    protected GameObject Obj(string path) => Get(path) as GameObject ?? ((Component)Get(path)).gameObject;

    protected float Alpha(string path) => Obj(path).GetComponent<CanvasGroup>().alpha;

    protected bool Clickable(string path) => Obj(path).GetComponent<CanvasGroup>().interactable;

    protected bool Active(string path) => Obj(path).activeSelf;

    /// <summary>
    /// Gives null when the Image has no sprite.
    /// </summary>
    protected string Sprite(string path) => Obj(path).GetComponent<UnityEngine.UI.Image>().sprite?.name;

    protected string Prefs(string key) => PlayerPrefs.GetString(key);

    /// <summary>
    /// For count 3 with alphas 1, 0.5 and 1, this returns [0, 2], because only an exact 1 counts.
    /// </summary>
    protected int[] Ticked(string path, int count) => Enumerable.Range(0, count).Where(i => Alpha(path + "." + i) == 1).ToArray();
}
