// The start: builds scene 0 (or the scene index given as its argument), then runs the frame loop on
// commands typed on standard input, one a line.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using XInputDotNetPure;

public static class Program
{
    const string Help = @"commands, one a line:
  axis NAME VALUE        set an input axis (A_j1 .. A_j4 are the pads' A buttons in the menus)
  key NAME               send a key, down for one frame
  press PAD BUTTON       press A, B, X, Y or RB on pad 1..4
  release PAD BUTTON     release it
  trigger PAD LEFT RIGHT set the pad's triggers, 0..1
  stick PAD X Y          set the pad's left stick, -1..1
  run SECONDS            run the game for that long
  show                   print what the scene shows
  print NAME             print an object by name
  static CLASS.FIELD     print a static field of a script
  help, quit";

    /// <summary>Starts at scene 0, or at the scene index given as the first argument.</summary>
    public static void Main(string[] args)
    {
        // Both the default and the current thread culture are set invariant, so numbers parse and
        // print with '.' whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.RegisterAll();
        // A non-numeric argument throws here, before the command loop and outside its catch.
        int first = args.Length > 0 ? int.Parse(args[0]) : 0;
        if (first >= 2)
        {
            // The menu is skipped: the match gets the settings that GestionMenu.Start gives.
            GestionDeLaGame.KillAFair = 5;
            GestionDeLaGame.TimerMax = 60;
        }
        Engine.LoadLevel(first);
        Console.WriteLine("scene " + first + " loaded; type help for the commands");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A null separator splits on any whitespace; RemoveEmptyEntries drops the empty words
            // that runs of spaces would give.
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            // quit is checked before the try; end of input also ends the loop.
            if (w[0] == "quit") break;
            try
            {
                if (!Execute(w, Console.Out)) Console.WriteLine("cannot read: " + line);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException || e is System.Collections.Generic.KeyNotFoundException)
            {
                Console.WriteLine("cannot read: " + line);
            }
        }
    }

    /// <summary>Runs one command; false when it is not one.</summary>
    public static bool Execute(string[] w, TextWriter o)
    {
        switch (w[0])
        {
            case "help": o.WriteLine(Help); return true;
            case "axis": Input.SetAxis(w[1], Number(w[2])); return true;
            case "key": Input.SendKey(w[1]); return true;
            case "press":
            case "release":
                // RB becomes RightShoulder; any other button name is passed upper-cased, so a and
                // A both work. press sets the button down, release sets it up.
                GamePad.SetButton(Pad(w[1]), w[2].ToUpperInvariant() == "RB" ? "RightShoulder" : w[2].ToUpperInvariant(), w[0] == "press");
                return true;
            case "trigger": GamePad.SetTriggers(Pad(w[1]), Number(w[2]), Number(w[3])); return true;
            case "stick": GamePad.SetStick(Pad(w[1]), Number(w[2]), Number(w[3])); return true;
            case "run": Engine.Run(Number(w[1])); o.WriteLine("time " + Time.time.ToString("F2") + " s"); return true;
            case "show": Show(o); return true;
            // PrintObject always answers true; PrintStatic gives false for a path without a dot,
            // which the loop reports as unreadable.
            case "print": return PrintObject(w[1], o);
            case "static": return PrintStatic(w[1], o);
        }
        return false;
    }

    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static PlayerIndex Pad(string s)
    {
        // Pads are numbered 1..4 on the command line and 0..3 as PlayerIndex, so pad 2 is
        // (PlayerIndex)1. Out of range throws FormatException, which the loop reports.
        int n = int.Parse(s);
        if (n < 1 || n > 4) throw new FormatException();
        return (PlayerIndex)(n - 1);
    }

    // Each player's car script, and where it keeps the car's speed and life.
    static readonly (Type script, Func<float> speed, Func<int> life)[] CarStats =
    {
        (typeof(CarControl), () => CarControl.MagnitudeVoiture, () => CarControl.Life_Gestion),
        (typeof(CarControl2), () => CarControl2.MagnitudeVoiture, () => CarControl2.Life_Gestion),
        (typeof(CarControlj3), () => CarControlj3.MagnitudeVoiture, () => CarControlj3.Life_Gestion),
        (typeof(CarControlj4), () => CarControlj4.MagnitudeVoiture, () => CarControlj4.Life_Gestion),
    };

    /// <summary>The scene index, the objects that are on, every active Text, and each car's position, speed and life.</summary>
    public static void Show(TextWriter o)
    {
        o.WriteLine("scene " + Engine.LoadedLevel + ", time " + Time.time.ToString("F2") + " s");
        // Active objects sharing a name are counted on one entry: three active objects named Wheel
        // print as Wheel x3.
        var on = Engine.Objects.Where(g => g.activeInHierarchy).GroupBy(g => g.name)
            .Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key);
        o.WriteLine("on: " + string.Join(", ", on));
        foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            Text t = g.GetComponent<Text>();
            if (t != null && t.enabled) o.WriteLine("text " + g.name + ": " + t.text);
        }
        for (int i = 0; i < CarStats.Length; i++)
        {
            Type script = CarStats[i].script;
            // The search also covers inactive objects and matches the exact script type, not
            // subclasses. A car with no object is left out of the output.
            GameObject car = Engine.Objects.FirstOrDefault(g => g.GetComponents<Component>().Any(c => c.GetType() == script));
            if (car != null)
                o.WriteLine("car " + (i + 1) + " " + car.name + ": at " + car.transform.position + ", speed "
                    + CarStats[i].speed().ToString("F2") + ", life " + CarStats[i].life());
        }
    }

    public static bool PrintObject(string name, TextWriter o)
    {
        GameObject g = Engine.Find(name);
        if (g == null) { o.WriteLine("no object " + name); return true; }
        o.WriteLine(g.name + (g.activeInHierarchy ? " on" : " off") + ", tag " + g.tag + ", at " + g.transform.position
            + ", angles " + g.transform.eulerAngles);
        // Transform is skipped since its position and angles are printed on the line above.
        foreach (Component c in g.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            // Only public instance fields are listed; properties and private fields are not.
            var fields = c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
                .Select(f => f.Name + "=" + Value(f.GetValue(c)));
            o.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields));
        }
        return true;
    }

    public static bool PrintStatic(string path, TextWriter o)
    {
        // The last dot splits type from field, so a namespaced type keeps its inner dots: A.B.C
        // reads field C of type A.B. The type must live in the same assembly as GestionIntro.
        int dot = path.LastIndexOf('.');
        if (dot < 0) return false;
        Type t = typeof(GestionIntro).Assembly.GetType(path.Substring(0, dot));
        FieldInfo f = t?.GetField(path.Substring(dot + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        if (f == null) { o.WriteLine("no static " + path); return true; }
        o.WriteLine(path + " = " + Value(f.GetValue(null)));
        return true;
    }

    static string Value(object v)
    {
        if (v == null) return "null";
        // Material and MovieTexture are tested before the general engine-object case, which would
        // print only a name.
        if (v is Material m) return "material(" + m.color + ", " + Value(m.mainTexture) + ")";
        if (v is MovieTexture movie) return movie.name + (movie.isPlaying ? " playing" : " stopped");
        // A destroyed engine object converts to false, so it prints as null.
        if (v is UnityEngine.Object u) return u ? u.name : "null";
        // Strings must be tested before IEnumerable, or they would print as a list of characters.
        if (v is string s) return "\"" + s + "\"";
        if (v is IEnumerable e) return "[" + string.Join(", ", e.Cast<object>().Select(Value)) + "]";
        if (v is float f) return f.ToString(CultureInfo.InvariantCulture);
        Type t = v.GetType();
        // Structs of the game's own assembly are expanded field by field; primitives, enums and
        // other structs fall through to Convert.ToString.
        if (t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.Assembly == typeof(GestionIntro).Assembly)
            return "{" + string.Join(", ", t.GetFields().Select(x => x.Name + "=" + Value(x.GetValue(v)))) + "}";
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}
