// The example: plays Unity's part for the game (see Host), reads commands from standard input, one a line,
// and after each prints what changed: the scene loaded, the URL opened, and each public member of the scene's components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Invariant culture makes float.Parse read "0.5" and Show print a dot as the decimal sign on any
// machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Dictionary<string, string> before = new Dictionary<string, string>();
int urls = 0;
// A new scene's objects as built become the baseline, so they are not all printed as changes; the
// '*' statics keep their earlier values, so changes to them across the load still show.
Host.SceneBuilt = name =>
{
    Console.WriteLine("scene: " + name);
    Dictionary<string, string> now = Snapshot();
    foreach (string k in before.Keys.Where(k => k.StartsWith("*"))) now[k] = before[k];
    before = now;
};
Host.Build("main_menu");
Host.Step();
Report();
const string usage = "usage: tap NAME | hold NAME FRAMES | touch NAME | key W|S|LeftArrow|RightArrow FRAMES | tilt X FRAMES | wait FRAMES | hitch-zone in|out | crash NAME | wheels RPM SLIP";
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0 || w[0].StartsWith("#")) continue;
    Console.WriteLine("> " + line);
    try
    {
        switch (w[0])
        {
            case "tap": Host.Tap(w[1]); break;
            case "hold": Host.Hold(w[1], int.Parse(w[2])); break;
            case "touch": Host.Touch(w[1]); break;
            case "key": Host.Key(Enum.Parse<KeyCode>(w[1]), int.Parse(w[2])); break;
            case "tilt": Host.Tilt(float.Parse(w[1]), int.Parse(w[2])); break;
            case "wait": Host.Step(int.Parse(w[1])); break;
            // A missing argument throws IndexOutOfRangeException in the when clause itself, and it
            // is caught below like any other.
            case "hitch-zone" when w[1] == "in" || w[1] == "out": Host.HitchZone(w[1] == "in"); break;
            case "crash": Host.Crash(w[1]); break;
            case "wheels": Host.Wheels(float.Parse(w[1]), float.Parse(w[2])); break;
            default: Console.WriteLine(usage); continue;
        }
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
    {
        // Bad numbers and missing words print the usage; an ArgumentException prints its message,
        // such as Host's "no object NAME" or Enum.Parse's for an unknown key. Any other exception
        // ends the program.
        Console.WriteLine(e is ArgumentException ? e.Message : usage);
        continue;
    }
    Report();
}

// Prints URLs opened since the last report, then each new or changed entry with the index prefix
// cut: "2|Level1 LoadLevelButton.levelToLoad" prints as "Level1 LoadLevelButton.levelToLoad".
// Entries that vanished are not printed.
void Report()
{
    foreach (string url in Application.openedURLs.Skip(urls)) Console.WriteLine("url: " + url);
    urls = Application.openedURLs.Count;
    Dictionary<string, string> now = Snapshot();
    foreach (var (k, v) in now.Where(p => !before.TryGetValue(p.Key, out string old) || old != p.Value))
        Console.WriteLine("  " + k.Substring(k.IndexOf('|') + 1) + " = " + v);
    before = now;
}

// Every public member of every component, keyed by the object's place in the scene; the game's statics under '*'.
static Dictionary<string, string> Snapshot()
{
    Dictionary<string, string> d = new Dictionary<string, string>
    {
        ["*|GameManager.levelToLoad"] = Show(GameManager.levelToLoad),
        ["*|LevelManager.gameEnded"] = Show(LevelManager.gameEnded),
        ["*|Time.timeScale"] = Show(Time.timeScale),
    };
    // The index keeps same-named objects apart; objects made mid-run, such as the HOTween runner,
    // are appended and take the next index.
    List<GameObject> objects = PlayerLoop.objects.ToList();
    for (int i = 0; i < objects.Count; i++)
    {
        GameObject g = objects[i];
        string name = (g.transform.parent ? g.transform.parent.name + "/" : "") + g.name;
        d[i + "|" + name + " active"] = Show(g.activeInHierarchy);
        foreach (Component c in g.GetComponents(typeof(Component)))
        {
            Type t = c.GetType();
            foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                // Skips what every component inherits from Component and Object, and any member
                // named rotation or parent; methods fall through both tests below.
                if (m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(UnityEngine.Object) || m.Name == "rotation" || m.Name == "parent") continue;
                string key = i + "|" + name + " " + t.Name + "." + m.Name;
                // Fields always; properties only when writable, so a Transform gives position,
                // eulerAngles and localScale.
                if (m is FieldInfo f) d[key] = Show(f.GetValue(c));
                else if (m is PropertyInfo p && p.CanWrite) d[key] = Show(p.GetValue(c));
            }
        }
    }
    return d;
}

// Strings come before IEnumerable so they aren't split into characters, and enums before
// IFormattable, which rejects "0.##" for them. Numbers keep at most two decimals, 2.5f as "2.5";
// engine objects print their name.
static string Show(object v) => v switch
{
    null => "null",
    UnityEngine.Object o => o.name,
    string s => s,
    Enum e => e.ToString(),
    IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]",
    IFormattable f => f.ToString("0.##", null),
    _ => v.ToString(),
};
