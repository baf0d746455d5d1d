// The player: does the Unity host's part and no more. It creates one GameObject holding the
// named start component (as the Unity scene would), runs the engine stand-in's frame loop until
// Application.Quit or the frame limit, then sends OnApplicationQuit and OnDestroy.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: Player <StartClass> [--frames N] [--frame-time S] [--data DIR] [--assets DIR] [--width W] [--height H]");
            return 2;
        }
        int frames = 0;
        float frameTime = 1f / 30f;
        for (int i = 1; i + 1 < args.Length; i += 2)
        {
            string v = args[i + 1];
            switch (args[i])
            {
                case "--frames": frames = int.Parse(v, CultureInfo.InvariantCulture); break;
                case "--frame-time": frameTime = float.Parse(v, CultureInfo.InvariantCulture); break;
                case "--data": StandInSettings.PersistentDataPath = System.IO.Path.GetFullPath(v); break;
                case "--assets": StandInSettings.AssetsPath = System.IO.Path.GetFullPath(v); break;
                case "--width": StandInSettings.ScreenWidth = int.Parse(v, CultureInfo.InvariantCulture); break;
                case "--height": StandInSettings.ScreenHeight = int.Parse(v, CultureInfo.InvariantCulture); break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        Assembly game = Assembly.Load("Calrivio");
        Type type = game.GetType(args[0]) ?? game.GetType("calrivio." + args[0]);
        if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            Console.Error.WriteLine("no start component named " + args[0]);
            return 2;
        }
        var go = new GameObject(type.Name);
        go.AddComponent(type);
        int ran = EngineLoop.Run(frames, frameTime, true);
        EngineLoop.Shutdown();
        Console.WriteLine("player: ran " + ran + " frames");
        return 0;
    }
}
