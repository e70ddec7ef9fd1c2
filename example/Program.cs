/*
 * Drives the game from standard input: it registers the scenes, boots into MainMenu and turns each
 * line into engine frames. A tap, press, release or key goes into one frame, and wait runs N empty
 * ones. It reports a named target that is not on screen. The show command prints each active
 * object with its world position, text and animator values, then whether a banner is up.
 */
using System;
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: starts in MainMenu and reads one command a line from standard input:
/// tap NAME, press NAME, release NAME, key Escape, wait N, show.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Boot("MainMenu");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Splitting into at most two parts keeps a name with a space whole: "tap Main Camera"
            // gives "tap" and "Main Camera". An empty line gives one empty word, which the empty
            // case skips.
            string[] words = line.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : null;
            bool onScreen = true;
            switch (words[0])
            {
                case "tap": onScreen = Engine.Frame(argument, argument); break;
                case "press": onScreen = Engine.Frame(down: argument); break;
                case "release": onScreen = Engine.Frame(up: argument); break;
                // A missing or unparsable key name fails the guard and falls through to the
                // unknown-command case.
                case "key" when Enum.TryParse(argument, out KeyCode key): Engine.Frame(key: key); break;
                case "wait" when int.TryParse(argument, out int frames):
                    // Stops early once a frame has made the game quit.
                    for (int i = 0; i < frames && !Engine.quit; i++)
                    {
                        Engine.Frame();
                    }
                    break;
                case "show": Show(); break;
                case "": break;
                default: Console.WriteLine("unknown command: " + line); break;
            }
            if (!onScreen)
            {
                Console.WriteLine(argument + " is not on screen");
            }
        }
        if (Engine.quit)
        {
            Console.WriteLine("quit");
        }
    }

    private static void Show()
    {
        Console.WriteLine("scene " + Engine.scene);
        foreach (GameObject shown in Engine.Active())
        {
            Vector3 p = shown.transform.position;
            string text = shown.GetComponent<Text>() is Text t ? " \"" + t.text + "\"" : "";
            string values = shown.GetComponent<Animator>() is Animator a
                ? " " + string.Join(" ", a.values.Select(v => v.Key + "=" + v.Value)) : "";
            Console.WriteLine($"  {shown.name} ({p.x:0.##}, {p.y:0.##}, {p.z:0.##}){text}{values}");
        }
        Console.WriteLine(BannerClient.OnScreen ? "banner shown" : "no banner");
    }
}
