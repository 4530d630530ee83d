using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace AdSdk.Tests
{
    public class StorageTests : TestWorld
    {
        private class Note { public string Text; }

        [Fact]
        public void EncryptedValueIsReadBackAndAnExpiredOneIsGone()
        {
            var store = new SecureStore<Note>("1234");
            Assert.True(store.Save("greeting", new Note { Text = "hello" }));
            string file = Directory.GetFiles(store.GetDataPath()).Single(f => !File.ReadAllBytes(f).SequenceEqual(new byte[0]) && f.Contains("greeting"));
            Assert.DoesNotContain("hello", File.ReadAllText(file));
            Assert.True(store.TryLoadData("greeting", out Note note));
            Assert.Equal("hello", note.Text);

            File.SetLastWriteTime(file, DateTime.Now.AddHours(-25));
            Assert.False(store.TryGet("greeting", out _));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void KeyedListIsAddedToAndRead()
        {
            var store = new KeyedListStore<CacheItem>("lists");
            Assert.False(store.TryGetAll("queue", out var empty));
            Assert.Empty(empty);
            store.AddItem("queue", new CacheItem { Key = "a", Value = "1" });
            store.AddItem("queue", new CacheItem { Key = "b", Value = "2" });
            Assert.True(store.TryGetAll("queue", out var items));
            Assert.Equal(new[] { "a", "b" }, items.Select(i => i.Key));
        }

        [Fact]
        public void OfflineEventIsQueuedAndKept()
        {
            CacheStore.ResetCache();
            CCTxData.SendJson("level_up", new Dictionary<string, object> { { "level", 3 } });
            CacheStore.ResetCache();
            var item = Assert.Single(CacheStore.GetAllItems());
            Assert.Equal("level_up", item.Key);
            Assert.Equal("{\"level\":3}", item.Value);
        }
    }

    public class HttpTests : ServerWorld
    {
        [Fact]
        public void GetAndPostGoThroughHttpRequestTool()
        {
            string got = null, posted = null;
            HttpRequestTool.Instance.SendTextRequest1(Server.BaseUrl + "/ip", callback: (ok, text) => got = ok + " " + text);
            HttpRequestTool.Instance.SendTextRequest1(Server.BaseUrl + "/ip", HttpRequestTool.HttpMethod.Post, "{\"a\":1}", (ok, text) => posted = ok + " " + text);
            Assert.True(EngineLoop.RunUntil(() => got != null && posted != null));
            Assert.Equal("True {\"ip\":\"127.0.0.1\"}", got);
            Assert.StartsWith("True", posted);
            Assert.Contains(Server.ReceivedCopy(), r => r.Method == "POST" && r.Body == "{\"a\":1}");
        }

        [Fact]
        public void UnreachableRequestIsRetriedThenReportedAsFailed()
        {
            string result = null;
            var tool = HttpRequestTool.Instance;
            tool.SendTextRequest1("http://localhost:1/none", callback: (ok, text) => result = ok + "|" + text);
            Assert.True(EngineLoop.RunUntil(() => result != null, 20));
            Assert.Equal("False|", result);
        }

        [Fact]
        public void ACancelledRequestIsNeitherAnsweredNorSentAgain()
        {
            var tool = HttpRequestTool.Instance;
            string cancelled = null, next = null;
            tool.CancelRequest1(tool.SendTextRequest1(Server.BaseUrl + "/ip", callback: (ok, text) => cancelled = ok + text));
            tool.SendTextRequest1(Server.BaseUrl + "/ip", callback: (ok, text) => next = ok + text);
            Assert.True(EngineLoop.RunUntil(() => next != null));
            EngineLoop.RunFor(2);
            Assert.Null(cancelled);
            Assert.Single(Server.ReceivedCopy(), r => r.Path == "/ip");
        }

        [Fact]
        public void DownloadResumesFromAPartialFileWithRange()
        {
            string target = Path.Combine(Application.persistentDataPath, "sample.bin");
            File.WriteAllBytes(target, new byte[1000]);
            bool done = false;
            string error = null;
            var downloader = new ResumableDownloader();
            downloader.Initialize(Server.BaseUrl + "/files/sample.bin", target, ApiEnvironment.Sandbox, null, () => done = true, null, e => error = e);
            Assert.True(EngineLoop.RunUntil(() => done || error != null));
            Assert.Null(error);
            Assert.Equal(4096, new FileInfo(target).Length);
            Assert.Contains(Server.ReceivedCopy(), r => r.Method == "GET" && r.Headers.TryGetValue("Range", out var range) && range == "bytes=1000-4095");
        }

        [Fact]
        public void AMutedDownloadDoesNotReportItFinished()
        {
            string target = Path.Combine(Application.persistentDataPath, "sample.bin");
            File.WriteAllBytes(target, new byte[1000]);
            bool done = false;
            var downloader = new ResumableDownloader();
            downloader.Initialize(Server.BaseUrl + "/files/sample.bin", target, ApiEnvironment.Sandbox, null, () => done = true, null, e => { });
            downloader.IsMuted = true;
            EngineLoop.RunFor(1);
            Assert.False(done);
        }
    }
}
