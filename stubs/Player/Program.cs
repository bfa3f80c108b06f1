// Stand-in for the Unity player (host only, no game logic): builds the first scene, starts the stand-in server,
// runs fixed-step frames and reads commands from standard input. Written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
    public const float Step = 0.02f;

    static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        string data = Setting(args, "--data", "GAME_DATA")
            ?? (string.IsNullOrEmpty(local) ? "/tmp/game-player" : Path.Combine(local, "game-player"));
        string platform = Setting(args, "--platform", "GAME_PLATFORM") ?? "Android_Test";

        using var server = Boot(data, platform);
        Console.WriteLine("[player] data " + data + ", server " + server.Url + ", platform " + platform);
        PlayerLoop.Run(1f, Step);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var w = Words(line);
            if (w.Count == 0) continue;
            string cmd = w[0].ToLowerInvariant();
            if (cmd == "quit") break;
            try { Do(cmd, w); }
            catch (Exception e) { Console.WriteLine("[player] " + cmd + " failed: " + e); }
        }
        PlayerPrefs.Save();
        return 0;
    }

    // a fresh engine, the stand-in server on a free loopback port with the game's settings pointed at it, and the
    // first scene: NGUI's UIRoot carrying ClientRoot (its serialized platform set before Awake), with UiCamera_Mask
    public static GameServer.Server Boot(string data, string platform)
    {
        PlayerLoop.Reset(data);
        var server = new GameServer.Server(Path.Combine(data, "server"));
        server.Start();
        ClientGlobalData.ServerAddress = server.Url;
        ClientGlobalData.ConfigPath = server.Url + "config/";
        ClientGlobalData.ResetBoundleAddress(server.Url);

        var root = new GameObject("UIRoot");
        root.SetActive(false);
        new GameObject("UiCamera_Mask").transform.SetParent(root.transform, false);
        root.AddComponent<UIRoot>();
        root.AddComponent<ClientRoot>().gamePlatformType = (GamePlatformType)Enum.Parse(typeof(GamePlatformType), platform);
        UnityEngine.Object.DontDestroyOnLoad(root);
        root.SetActive(true);
        return server;
    }

    static void Do(string cmd, List<string> w)
    {
        string Arg(int i) => i < w.Count ? w[i] : throw new ArgumentException("missing argument " + i);
        switch (cmd)
        {
            case "look": Console.Write(PlayerLoop.Look()); return;
            case "wait": PlayerLoop.Run(float.Parse(Arg(1), CultureInfo.InvariantCulture), Step); return;
            case "click": Say(PlayerLoop.Click(Arg(1)), "clicked " + w[1], "no active object " + w[1] + " took the click"); break;
            case "type": Say(PlayerLoop.Type(Arg(1), string.Join(" ", w.GetRange(2, w.Count - 2))), "typed into " + w[1], "no input at " + w[1]); break;
            case "trigger": Say(PlayerLoop.Trigger(Arg(1), Arg(2)), "triggered " + w[2] + " on " + w[1], "nothing took " + w[2] + " at " + w[1]); break;
            case "key":
                var key = (KeyCode)Enum.Parse(typeof(KeyCode), Arg(1), true);
                PlayerLoop.PressKey(key);
                Console.WriteLine("[player] key " + key);
                break;
            case "drag":
                var delta = new Vector2(float.Parse(Arg(2), CultureInfo.InvariantCulture), float.Parse(Arg(3), CultureInfo.InvariantCulture));
                Say(PlayerLoop.Drag(Arg(1), delta), "dragged " + w[1], "nothing took the press at " + w[1]);
                break;
            case "open":
                var fields = new Dictionary<string, string>();
                for (int i = 2; i < w.Count; i++)
                {
                    int eq = w[i].IndexOf('=');
                    if (eq > 0) fields[w[i].Substring(0, eq)] = w[i].Substring(eq + 1); else fields[w[i]] = "";
                }
                var opened = PlayerLoop.Open(Arg(1), fields);
                if (fields.ContainsKey("@prefab")) Console.WriteLine("[player] " + w[1] + "'s prefabs hold that" + (opened != null ? ", " + opened.name + " too" : ""));
                else Say(opened != null, "opened " + w[1], "can't open " + w[1]);
                break;
            default:
                Console.WriteLine("[player] commands: look | click NAME | type NAME TEXT | key KEYCODE | trigger NAME TAG | drag NAME DX DY | wait SECONDS | open CLASS [FIELD=VALUE ...] | quit");
                return;
        }
        PlayerLoop.Run(0.1f, Step);
    }

    static void Say(bool ok, string yes, string no) => Console.WriteLine("[player] " + (ok ? yes : no));

    // words split on blanks; "double quotes" keep a name with blanks together
    static List<string> Words(string line)
    {
        var r = new List<string>();
        var sb = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char c in line.Trim())
        {
            if (c == '"') { quoted = !quoted; any = true; continue; }
            if (char.IsWhiteSpace(c) && !quoted) { if (any) r.Add(sb.ToString()); sb.Clear(); any = false; continue; }
            sb.Append(c); any = true;
        }
        if (any) r.Add(sb.ToString());
        return r;
    }

    static string Setting(string[] args, string flag, string env)
    {
        for (int i = 0; i + 1 < args.Length; i++) if (args[i] == flag) return args[i + 1];
        foreach (var a in args) if (a.StartsWith(flag + "=")) return a.Substring(flag.Length + 1);
        string v = Environment.GetEnvironmentVariable(env);
        return string.IsNullOrEmpty(v) ? null : v;
    }
}
