/*
 * Parses one typed line into a command word and its argument, runs it through Host or a local
 * helper, and returns text to print, or an empty string when there is nothing besides the log. Tap
 * invokes a public method with no parameters on the first matching component of an active object
 * and logs any exception the method throws. Look aims the main camera at an object, and Show
 * prints the active hierarchy as indented text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The typed input: wait SECONDS, tap [COMPONENT.]METHOD, press KEY, look NAME, lang LANGUAGE,
/// background, foreground, load SCENE, show [NAME].
/// </summary>
public static class Commands
{
    /// <summary>Runs one command and returns what it prints besides the log.</summary>
    public static string Run(string line)
    {
        // The count of 2 keeps everything after the first word as one argument, so "load Level 1"
        // gives "load" and "Level 1"; a blank line gives an empty array and reaches the empty
        // case.
        string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words.Length > 0 ? words[0] : "")
        {
            case "": return "";
            // The invariant culture reads "0.5" the same way on any machine; an argument that
            // isn't a number throws out of Run.
            case "wait": Host.Run(float.Parse(arg, CultureInfo.InvariantCulture)); return "";
            case "tap": return Tap(arg);
            case "press":
                Host.Press(arg);
                Host.Frame(1f / 30f);
                return "";
            case "look": return Look(arg);
            case "lang":
                // An unknown name changes nothing and returns the list of valid names instead; the
                // match is case-sensitive, so "english" fails where "English" works.
                if (!Enum.TryParse(arg, out SystemLanguage language)) return "languages: " + string.Join(", ", Enum.GetNames(typeof(SystemLanguage)));
                Host.Language = language;
                return "";
            case "background": Host.SendPause(true); return "";
            case "foreground": Host.SendPause(false); return "";
            case "load":
                // A number is used directly as a build index; anything else is looked up by name,
                // and a negative result counts as not found.
                int index = int.TryParse(arg, out int number) ? number : Host.IndexOf(arg);
                if (index < 0) return "no scene " + arg;
                Host.Load(index);
                return "";
            case "show": return Show(arg);
            default: return "commands: wait SECONDS, tap [COMPONENT.]METHOD, press KEY, look NAME, lang LANGUAGE, background, foreground, load SCENE, show [NAME]";
        }
    }

    /// <summary>Calls a public method of a component on an active object, as a button's click does.</summary>
    static string Tap(string target)
    {
        int dot = target.LastIndexOf('.');
        // With no dot, LastIndexOf gives -1, so component is null and method is the whole target;
        // "A.B.C" splits into component "A.B" and method "C".
        string component = dot < 0 ? null : target.Substring(0, dot), method = target.Substring(dot + 1);
        // The first component in Host.Objects order whose type has a public instance method of
        // that name with no parameters wins; component names are compared with the bare type name.
        var found = Host.Objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.GetComponents<MonoBehaviour>())
            .Where(c => component == null || c.GetType().Name == component)
            .Select(c => (c, info: c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null)))
            .FirstOrDefault(m => m.info != null);
        if (found.info == null) return "nothing to tap: " + target;
        try
        {
            found.info.Invoke(found.c, null);
        }
        catch (TargetInvocationException e)
        {
            // The inner exception is logged, not rethrown, so one failing handler doesn't end the
            // command loop.
            Debug.Log($"Exception: {e.InnerException.GetType().Name}: {e.InnerException.Message} ({target})\n{e.InnerException.StackTrace}");
        }
        return "";
    }

    /// <summary>Turns the main camera, the player's head, toward an active object.</summary>
    static string Look(string name)
    {
        // GameObject.Find sees only active objects, so an inactive one is reported as missing.
        GameObject target = GameObject.Find(name);
        if (target == null) return "no active object " + name;
        if (Camera.main == null) return "no main camera";
        Camera.main.transform.LookAt(target.transform.position);
        return "";
    }

    /// <summary>The active objects, indented under their parents, with each Text's text.</summary>
    static string Show(string name)
    {
        var text = new StringBuilder();
        void Add(Transform t, int depth)
        {
            // Returning here skips an inactive object together with its whole subtree.
            if (!t.gameObject.activeInHierarchy) return;
            Text label = t.GetComponent<Text>();
            // Each level of depth indents two spaces, and an object with a Text shows its text in
            // quotes after the name.
            text.Append(' ', depth * 2).Append(t.gameObject.name).AppendLine(label == null ? "" : $" \"{label.text}\"");
            for (int i = 0; i < t.childCount; i++) Add(t.GetChild(i), depth + 1);
        }
        // With an empty name, every root object is listed; otherwise, every object with exactly
        // that name is listed with its subtree.
        foreach (GameObject go in Host.Objects.Where(o => name.Length > 0 ? o.name == name : o.transform.parent == null)) Add(go.transform, 0);
        // TrimEnd drops the final newline, so an empty result means nothing matched and nothing is
        // printed.
        return text.ToString().TrimEnd();
    }
}
