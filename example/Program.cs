// The host: it plays the engine's part. It loads the first scene (scene001, or the one named on the
// command line), builds every scene SceneManager loads, and reads commands from standard input,
// one a line, until its input ends or the scripts call Application.Quit:
//   call OBJECT COMPONENT METHOD [ARG]     set OBJECT COMPONENT FIELD VALUE
//   get OBJECT COMPONENT FIELD             spawn NAME TAG COMPONENT [FIELD=VALUE ...]
//   frames N
// FIELD may be a path such as materials.1.mainTexture.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set by the Application.quitting handler; both the input loop and the frames loop stop once
    /// it is true.
    /// </summary>
    static bool quit;
    /// <summary>
    /// NonPublic is included, so get, set and call also reach private members such as
    /// mainScript.tS_.
    /// </summary>
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static int Main(string[] args)
    {
        // Build is subscribed before the first load, so the first scene is built too.
        SceneManager.sceneLoaded += GameScene.Build;
        Application.quitting += () => quit = true;
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "scene001");
        // The load takes effect at frame end, so the scene exists only after this call.
        Engine.EndFrame();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // A failing command prints its message and the loop goes on. For a
                // TargetInvocationException from Invoke, the invoked method's own exception is
                // shown. A command that throws also skips the EndFrame at the end of Run.
                Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
            }
        }
        return 0;
    }

    static void Run(string line)
    {
        // Empty entries are removed, so several spaces count as one; a line starting with # is
        // skipped.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#"))
            return;
        switch (w[0])
        {
            case "frames":
                // Runs N frames, and stops early once a frame sets quit.
                for (int i = int.Parse(w[1]); i > 0 && !quit; i--)
                    Engine.RunFrame();
                break;
            case "call":
                Component c = Find(w[1], w[2]);
                MethodInfo m = c.GetType().GetMethod(w[3], Members) ?? throw new ArgumentException("no method " + w[3]);
                ParameterInfo[] p = m.GetParameters();
                // The argument is everything after the fourth word, parsed to the first
                // parameter's type, so at most one argument is passed.
                object r = m.Invoke(c, p.Length == 0 ? null : new[] { Parse(Rest(line, 4), p[0].ParameterType) });
                // A coroutine such as mainScript.NoEntry is started rather than printed; other
                // non-void results, such as GetMoney's string, are printed.
                if (r is IEnumerator steps)
                    ((MonoBehaviour)c).StartCoroutine(steps);
                else if (m.ReturnType != typeof(void))
                    Print(r);
                break;
            case "set":
                Set(Find(w[1], w[2]), w[3], Rest(line, 4));
                break;
            case "get":
                Print(Resolve(Find(w[1], w[2]), w[3]));
                break;
            case "spawn":
                GameObject g = new GameObject(w[1]) { tag = w[2] };
                // The type is looked up by name in mainScript's assembly. Each later word is one
                // FIELD=VALUE pair split at its first '=', so values cannot contain spaces, and a
                // word without '=' makes Substring throw.
                Component s = g.AddComponent(typeof(mainScript).Assembly.GetType(w[3]) ?? throw new ArgumentException("no component " + w[3]));
                for (int i = 4; i < w.Length; i++)
                    Set(s, w[i].Substring(0, w[i].IndexOf('=')), w[i].Substring(w[i].IndexOf('=') + 1));
                break;
            default:
                throw new ArgumentException("unknown command " + w[0]);
        }
        // A command happens within a frame: its Destroy calls and scene load take effect at its end.
        if (w[0] != "frames")
            Engine.EndFrame();
    }

    /// <summary>
    /// Splits into at most words + 1 pieces, so the last piece keeps its inner spaces: "set Main
    /// mainScript eventString a b" with words 4 gives "a b". A literal "" stands for the empty
    /// string, and no further word gives null.
    /// </summary>
    static string Rest(string line, int words)
    {
        string[] w = line.Split(' ', words + 1, StringSplitOptions.RemoveEmptyEntries);
        return w.Length > words ? (w[words] == "\"\"" ? "" : w[words]) : null;
    }

    /// <summary>
    /// The object is found by name, and the component by its type name.
    /// </summary>
    static Component Find(string obj, string component)
    {
        GameObject g = GameObject.Find(obj) ?? throw new ArgumentException("no object " + obj);
        return g.GetComponent(component) ?? throw new ArgumentException(obj + " has no " + component);
    }

    /// <summary>
    /// Unity object types are looked up by GameObject name, giving the object itself or its
    /// component of that type. Other types go through Convert.ChangeType with the invariant
    /// culture, so 0.5 parses with a dot in any locale.
    /// </summary>
    static object Parse(string value, Type type)
    {
        if (type == typeof(string))
            return value;
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            GameObject g = GameObject.Find(value) ?? throw new ArgumentException("no object " + value);
            return type == typeof(GameObject) ? g : g.GetComponent(type);
        }
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Walks a dotted path one part at a time. A part is a list index when the value is a list and
    /// the part is a number, otherwise a field, otherwise a property. For materials.1.mainTexture
    /// this means the materials property, then item 1, then mainTexture.
    /// </summary>
    static object Resolve(object obj, string path)
    {
        foreach (string part in path.Split('.'))
        {
            if (obj is IList list && int.TryParse(part, out int i))
                obj = list[i];
            else if (obj.GetType().GetField(part, Members) is FieldInfo f)
                obj = f.GetValue(obj);
            else
                obj = (obj.GetType().GetProperty(part, Members) ?? throw new ArgumentException("no field " + part)).GetValue(obj);
        }
        return obj;
    }

    /// <summary>
    /// Resolves everything before the last dot and then sets a field, never a property; with no
    /// dot, dot is -1 and the whole path names the field.
    /// </summary>
    static void Set(object obj, string path, string value)
    {
        int dot = path.LastIndexOf('.');
        if (dot >= 0)
            obj = Resolve(obj, path.Substring(0, dot));
        FieldInfo f = obj.GetType().GetField(path.Substring(dot + 1), Members) ?? throw new ArgumentException("no field " + path);
        f.SetValue(obj, Parse(value, f.FieldType));
    }

    /// <summary>
    /// A GameObject prints its texts; any non-string sequence prints one numbered line per item,
    /// starting at 0.
    /// </summary>
    static void Print(object v)
    {
        if (v is GameObject g)
            PrintTexts(g);
        else if (v is IEnumerable list && !(v is string))
        {
            int i = 0;
            foreach (object e in list)
                Console.WriteLine(i++ + ": " + Format(e));
        }
        else
            Console.WriteLine(Format(v));
    }

    /// <summary>
    /// Depth-first: this object's text, then each child's subtree in order.
    /// </summary>
    static void PrintTexts(GameObject g)
    {
        if (g.GetComponent<Text>() is Text t)
            Console.WriteLine(t.text);
        foreach (Transform child in g.transform)
            PrintTexts(child.gameObject);
    }

    /// <summary>
    /// Component comes before UnityEngine.Object because every Component is one, so a component
    /// prints its object's name.
    /// </summary>
    static string Format(object v) => v switch
    {
        null => "null",
        Component c => c.gameObject.name,
        UnityEngine.Object o => o.name,
        _ => Convert.ToString(v, CultureInfo.InvariantCulture)
    };
}
