using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdSdk.Tests
{
    /// <summary>A fresh engine world for each test: its own persistent data folder and no live objects.</summary>
    public abstract class TestWorld : IDisposable
    {
        protected TestWorld()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "AdSdkTests", Guid.NewGuid().ToString("N"));
            EngineLoop.Reset();
        }

        /// <summary>Runs the action and returns what it wrote to the console.</summary>
        protected static string Capture(Action action)
        {
            var old = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { action(); } finally { Console.SetOut(old); }
            return writer.ToString();
        }

        public virtual void Dispose() => EngineLoop.Reset();
    }
}

namespace AdSdk.Tests
{
    /// <summary>The server stand-in, in-process on a port of this machine.</summary>
    public abstract class ServerWorld : TestWorld
    {
        protected readonly AdSdk.Server.StandInServer Server;

        /// <summary>Port 0 takes a free one; the tracker and public-IP URLs of the string tables name 8931.</summary>
        protected ServerWorld(int port = 0)
        {
            Server = new AdSdk.Server.StandInServer();
            Server.Start(port);
            SDKConfig.LogReportUrl = Server.BaseUrl + Server.ApiPath;
        }

        public override void Dispose()
        {
            Server.Dispose();
            base.Dispose();
        }
    }
}
