// The host's part, as a game does at boot: create the engine's world, start the SDK with the name of the
// game's config, run frames until the callbacks have come, and print what they gave.
using System;
using AdSdk;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string configName = args.Length > 0 ? args[0] : "game_config";
        EngineLoop.Start(typeof(PrisaZa_Utility).Assembly);

        bool? started = null;
        bool configDone = false;
        PrisaZa_Utility.Instance.Init(ok => started = ok, configName, (ok, config) =>
        {
            configDone = true;
            Console.WriteLine("game config (" + (ok ? "ok" : "failed") + "): " + config);
        });
        Console.WriteLine("init: " + started);

        bool done = EngineLoop.RunUntil(() => configDone, 30);
        if (!done) Console.WriteLine("no game config within 30 s");
        return done ? 0 : 1;
    }
}
