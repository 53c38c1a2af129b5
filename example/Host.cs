/*
 * The host example: plays Unity's part for the game's scripts. It fills the build list with the
 * scenes laid out in Scenes, loads scene 0 and runs the frames, taking one typed command a line
 * in place of a finger:
 *   tap NAME                              press and release on the active collider named NAME
 *   click OBJECT Component.Method [number] what an on-screen button or slider does
 *   wait SECONDS                          run the frames
 *   back | background | resume            the back button; OnApplicationPause(true / false)
 *   look NAME                             whether NAME is active and its renderer shown
 *   quit                                  quit (also at the end of input)
 * Options: --lang Japanese|English, --platform Android|IPhonePlayer|WindowsPlayer, --prefs FILE
 */
using System;
using System.Globalization;
using UnityEngine;

public class Host
{
    public Host(string prefsPath, SystemLanguage language = SystemLanguage.English, RuntimePlatform platform = RuntimePlatform.Android)
    {
        Player.Reset(prefsPath);
        Player.Language = language;
        Player.Platform = platform;
        Scenes.Register();
        Player.Start();
    }

    /// <summary>Runs one command line; false for a line it does not know.</summary>
    public bool Do(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "tap": Tap(arg); break;
            case "click" when words.Length > 2: Click(arg, words[2], words.Length > 3 ? words[3] : null); break;
            case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "back": Input.Back(); Player.Frame(); break;
            case "background": Player.SendToAll("OnApplicationPause", true); break;
            case "resume": Player.SendToAll("OnApplicationPause", false); Player.Frame(); break;
            case "look": Look(arg); break;
            case "quit": Application.Quit(); break;
            default: Console.WriteLine("unknown command: " + line); return false;
        }
        return true;
    }

    public void Wait(float seconds)
    {
        for (int frames = (int)Math.Round(seconds * 60f); frames > 0; frames--) Player.Frame();
    }

    void Tap(string name)
    {
        GameObject target = GameObject.Find(name);
        BoxCollider2D box = target ? target.GetComponent<BoxCollider2D>() : null;
        if (!box || !box.enabled)
        {
            Console.WriteLine("tap: no active collider named " + name);
            return;
        }
        Input.Press(Camera.main.WorldToScreenPoint(target.transform.position));
        Player.Frame();
        Input.Release();
        Player.Frame();
    }

    void Click(string objectName, string call, string number)
    {
        GameObject target = GameObject.Find(objectName);
        string[] parts = call.Split('.');
        Component component = target && parts.Length == 2 ? target.GetComponent(parts[0]) : null;
        var method = component?.GetType().GetMethod(parts[1]);
        if (method == null)
        {
            Console.WriteLine("click: no active " + objectName + " with " + call);
            return;
        }
        method.Invoke(component, number == null ? null : new object[] { float.Parse(number, CultureInfo.InvariantCulture) });
        Player.Frame();
    }

    void Look(string name)
    {
        GameObject target = Player.FindAny(name);
        if (!target)
        {
            Console.WriteLine("look: nothing named " + name);
            return;
        }
        Renderer renderer = target.GetComponent<Renderer>();
        string shown = renderer == null ? "no renderer" : renderer.enabled ? "shown" : "hidden";
        string sprite = renderer is SpriteRenderer sr && sr.sprite ? ", sprite " + sr.sprite.name : "";
        Console.WriteLine("look " + name + ": " + (target.activeInHierarchy ? "active" : "inactive") + ", " + shown + sprite);
    }

    static void Main(string[] args)
    {
        string prefs = "player.prefs";
        SystemLanguage language = SystemLanguage.English;
        RuntimePlatform platform = RuntimePlatform.Android;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--prefs") prefs = args[i + 1];
            else if (args[i] == "--lang") language = Enum.Parse<SystemLanguage>(args[i + 1]);
            else if (args[i] == "--platform") platform = Enum.Parse<RuntimePlatform>(args[i + 1]);
        }
        Host host = new Host(prefs, language, platform);
        string line;
        while (!Player.QuitRequested && (line = Console.ReadLine()) != null)
        {
            host.Do(line);
        }
        Application.Quit();
    }
}
