using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

namespace AdSdk.Tests
{
    public class LoggingTests : TestWorld
    {
        [Fact]
        public void LogLineIsShownOnlyWhenPrintLogIsOn()
        {
            bool old = SDKConfig.IsPrintLog;
            try
            {
                SDKConfig.IsPrintLog = false;
                Assert.DoesNotContain("quiet-line", Capture(() => DebugLogger.LogInfoPortion("quiet-line")));
                SDKConfig.IsPrintLog = true;
                Assert.Contains("loud-line", Capture(() => DebugLogger.LogInfoPortion("loud-line")));
            }
            finally { SDKConfig.IsPrintLog = old; }
        }
    }

    public class ConfigDataTests : TestWorld
    {
        [Fact]
        public void ChannelConfigParsesIntoSdkOptions()
        {
            var options = JsonConvert.DeserializeObject<SdkOptions>("{\"mmp_channel\":[\"tiktok\",\"google\"],\"meditation_autoinit\":1,\"must_af_callback\":0}");
            Assert.Equal(new[] { "tiktok", "google" }, options.Channels);
            Assert.Equal(1, options.MeditationAutoInit);
            Assert.Equal(0, options.MustAfCallback);
        }

        [Fact]
        public void AbVariableListParses()
        {
            var list = ConfigParser.ParseConfigList("[{\"exptId\":\"7\",\"exptGroupId\":\"2\",\"variables\":[{\"name\":\"game\",\"value\":\"{\\\"lives\\\":3}\"}]}]");
            var item = Assert.Single(list);
            Assert.Equal("7", item.ExperimentId);
            Assert.Equal("2", item.GroupId);
            var variable = Assert.Single(item.variableDatas);
            Assert.Equal("game", variable.Key);
            Assert.Equal("{\"lives\":3}", variable.Json);
        }

        [Fact]
        public void BrokenAbVariableListGivesAnEmptyList()
        {
            Assert.Empty(ConfigParser.ParseConfigList("not json"));
        }

        [Fact]
        public void AdSourcesAreFoundUnderNormalisedKeys()
        {
            var data = AdSourceLoader.LoadAdSource("{\"Max-Bidding\":{\"US\":{\"interstitial\":{\"unit-a\":1.5},\"reward\":{\"unit-b\":2.5}}}}");
            Assert.True(data.TryGetNormalizedAdData("maxbidding", "us", out var ad));
            Assert.Equal(1.5f, ad.Interstitial["unit-a"]);
            Assert.Equal(2.5f, ad.Reward["unit-b"]);
            Assert.False(data.TryGetNormalizedAdData("maxbidding", "br", out _));
            data = AdSourceLoader.LoadAdSource("{\"Max-Bidding\":{\"US\":{\"interstitial\":{\"unit-a\":1.5}}},\"maxbidding\":{\"BR\":{\"interstitial\":{\"unit-c\":3}}}}");
            Assert.True(data.TryGetNormalizedAdData("maxbidding", "us", out _) && data.TryGetNormalizedAdData("maxbidding", "br", out _));
            Assert.Null(AdSourceLoader.LoadAdSource("[1,2]"));
        }

        [Fact]
        public void AdConfigResponseReadsItsNetworks()
        {
            var response = JsonConvert.DeserializeObject<AdConfigResponse>("{\"Networks\":[{\"networkNameStr\":\"Bigo\",\"appID\":\"10\",\"videoID\":\"v1\",\"insID\":\"i1\",\"maxDisplay\":5}]}");
            var network = Assert.Single(response.Networks);
            Assert.Equal("Bigo", network.networkNameStr);
            Assert.Equal("i1", network.InstanceId);
            Assert.Equal(5, network.maxDisplay);
        }
    }

    public class RuleTests : TestWorld
    {
        [Fact]
        public void DailyUsageLimitConsumesToTheLimitAndANewDayResetsIt()
        {
            string key = "limit-" + Guid.NewGuid().ToString("N");
            Assert.True(DailyUsageLimiter.TryConsume(key, 2));
            Assert.True(DailyUsageLimiter.TryConsume(key));
            Assert.False(DailyUsageLimiter.TryConsume(key));
            Assert.False(DailyUsageLimiter.IsAvailable(key));
            Assert.All(new Func<string, bool>[] { DailyUsageLimiter.IsBlocked, DailyUsageLimiter.IsDisabled, DailyUsageLimiter.IsLocked, DailyUsageLimiter.IsSuspended }, blocked => Assert.True(blocked(key)));

            var entries = (System.Collections.IDictionary)typeof(DailyUsageLimiter).GetField("_entries", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var entry = entries[key];
            entry.GetType().GetField("Day").SetValue(entry, DateTime.Today.AddDays(-1));
            Assert.True(DailyUsageLimiter.IsAvailable(key));
            Assert.False(DailyUsageLimiter.IsBlocked(key));
        }

        [Fact]
        public void DailyUsageLimitOfMinusOneIsUnlimited()
        {
            string key = "unlimited-" + Guid.NewGuid().ToString("N");
            DailyUsageLimiter.SetThreshold(key, -1);
            for (int i = 0; i < 5; i++) Assert.True(DailyUsageLimiter.TryConsume(key));
            Assert.False(DailyUsageLimiter.IsBlocked(key));
            Assert.Throws<ArgumentException>(() => DailyUsageLimiter.SetThreshold(key, -2));
            Assert.Throws<ArgumentException>(() => DailyUsageLimiter.IsAvailable(""));
        }

        [Fact]
        public void DailyStreakGrowsOverConsecutiveDaysAndNotTwiceADay()
        {
            var seen = new List<int>();
            DailyStreakTracker.TrackDailyStreakVariant2(seen.Add);
            DailyStreakTracker.TrackDailyStreakVariant2(seen.Add);
            Assert.Equal(new[] { 1 }, seen);

            string dateKey = Strings.StringTable.CachedString489();
            string format = Strings.StringTable.CachedString509();
            PlayerPrefs.SetString(dateKey, DateTime.Today.AddDays(-1).ToString(format));
            DailyStreakTracker.TrackDailyStreakVariant2(seen.Add);
            Assert.Equal(new[] { 1, 2 }, seen);
        }

        [Fact]
        public void GcmRoundTripsAndRefusesATamperedCipherText()
        {
            byte[] key = Encoding.UTF8.GetBytes(SDKConfig.AppSecret);
            string sealedText = GcmCipherHelper.EncryptGcmTag128(key, Encoding.UTF8.GetBytes("{\"type\":\"bizconfig\"}"));
            Assert.Equal("{\"type\":\"bizconfig\"}", Encoding.UTF8.GetString(GcmCipherHelper.DecryptGcmTag128(key, sealedText)));

            byte[] raw = Convert.FromBase64String(sealedText);
            raw[raw.Length - 1] ^= 1;
            Assert.Null(GcmCipherHelper.DecryptGcmTag128(key, Convert.ToBase64String(raw)));

            // Every variant seals, and opens a text sealed with its own nonce length and a 128-bit tag.
            byte[] plain = Encoding.UTF8.GetBytes("{\"type\":\"bizconfig\"}");
            var nonceLengths = new Dictionary<string, int> { { "DecryptGcmTag49", 66 }, { "DecryptGcmTag69", 57 }, { "DecryptGcmTag87", 65 }, { "DecryptGcmTag42", 93 } };
            foreach (var method in typeof(GcmCipherHelper).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                if (method.Name.StartsWith("Encrypt")) Assert.NotEmpty((string)method.Invoke(null, new object[] { key, plain }));
                if (!method.Name.StartsWith("Decrypt")) continue;
                byte[] nonce = new byte[nonceLengths.GetValueOrDefault(method.Name, 12)];
                var gcm = new Org.BouncyCastle.Crypto.Modes.GcmBlockCipher(new Org.BouncyCastle.Crypto.Engines.AesEngine());
                gcm.Init(true, new Org.BouncyCastle.Crypto.Parameters.AeadParameters(new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key), 128, nonce));
                byte[] body = new byte[gcm.GetOutputSize(plain.Length)];
                gcm.DoFinal(body, gcm.ProcessBytes(plain, 0, plain.Length, body, 0));
                Assert.Equal(plain, (byte[])method.Invoke(null, new object[] { key, Convert.ToBase64String(nonce.Concat(body).ToArray()) }));
            }
        }
    }

    public class EventBusTests : TestWorld
    {
        private class Ping : EventTarget { public int Value; }

        public override void Dispose() { EventBus.Instance.Clear(); base.Dispose(); }

        [Fact]
        public void PublishReachesSubscribersAndStickyOnesOnlyOnce()
        {
            var got = new List<string>();
            var owner = new object();
            owner.SubscribeHandler<Ping>(p => got.Add("plain" + p.Value));
            owner.SubscribeWithPriority<Ping>(p => got.Add("sticky" + p.Value), 5);
            new Ping { Value = 1 }.RegisterTarget();
            new Ping { Value = 2 }.RegisterTarget();
            Assert.Equal(new[] { "sticky1", "plain1", "plain2" }, got);
        }

        [Fact]
        public void DeferredMessageArrivesOnTheNextFrame()
        {
            var got = new List<int>();
            new object().SubscribeHandler<Ping>(p => { got.Add(p.Value); if (p.Value == 7) new Ping { Value = 8 }.AttachTarget(); });
            new Ping { Value = 7 }.AttachTarget();
            Assert.Empty(got);
            EngineLoop.Frame();
            Assert.Equal(new[] { 7 }, got);
            EngineLoop.Frame();
            Assert.Equal(new[] { 7, 8 }, got);
        }
    }
}
