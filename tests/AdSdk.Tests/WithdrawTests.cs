using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AdSdk.Tests
{
    /// <summary>The game's cash-out calls through PrisaZa_Utility after Init, against the server stand-in.</summary>
    public class WithdrawTests : ServerWorld
    {
        private readonly PrisaZa_Utility sdk = PrisaZa_Utility.Instance;

        private (bool ok, string text) Call(System.Action<System.Action<bool, string>> call)
        {
            bool? ok = null;
            string text = null;
            call((success, value) => { ok = success; text = value; });
            Assert.True(UnityEngine.EngineLoop.RunUntil(() => ok != null, 20), "no callback");
            return (ok.Value, text);
        }

        private bool Create(string sceneId)
        {
            bool? ok = null;
            sdk.CreateWithDrawOrder(sceneId, PaymentTypeCode.PIX, "11999990000", "phone", "Ana Souza", "12345678900", r => ok = r);
            Assert.True(UnityEngine.EngineLoop.RunUntil(() => ok != null, 20), "no callback");
            return ok.Value;
        }

        [Fact]
        public void TheGameGetsTheOffersAsTheServerHoldsThem()
        {
            Relaunch();
            Start("game_config");
            var configs = Call(sdk.GetWithDrawConfigs);
            Assert.True(configs.ok);
            Assert.True(JToken.DeepEquals(Server.Replies["withdraw"]["configs"], JToken.Parse(configs.text)));
        }

        [Fact]
        public void AnOrderCreatedIsKeptPendingForThisDevice()
        {
            Relaunch();
            Start("game_config");
            Assert.True(Create("cash_1"));
            var order = Assert.Single(Server.Replies["withdraw"]["orders"]);
            Assert.Equal("pending", (string)order["status"]);
            Assert.Equal("PIX", (string)order["paymentTypeCode"]);
            Assert.Equal(MobileData.InitializeStoredId(), (string)order["deviceId"]);
            var orders = Call(sdk.GetWithDrawOrders);
            Assert.True(orders.ok);
            var listed = Server.ReceivedCopy().Last(r => r.Api != null && (string)r.Api["params"]["name"] == "withdraw_orders");
            Assert.Equal(MobileData.InitializeStoredId(), (string)listed.Api["data"]["deviceId"]);
        }

        [Fact]
        public void ARefusedRequestGivesTheGameFalse()
        {
            Relaunch();
            Start("game_config");
            int answers = 0;
            sdk.CreateWithDrawOrder("no_such_scene", PaymentTypeCode.PIX, "11999990000", "phone", "Ana Souza", "12345678900", r => answers++);
            Assert.True(UnityEngine.EngineLoop.RunUntil(() => answers > 0, 20));
            UnityEngine.EngineLoop.RunFor(1);
            Assert.Equal(1, answers);
            Assert.Empty(Server.Replies["withdraw"]["orders"]);
            string old = SDKConfig.AppSecret;
            try
            {
                SDKConfig.AppSecret = "0123456789abcdef0123456789abcdef";
                Relaunch();
                Assert.False(Call(sdk.GetWithDrawConfigs).ok);
                Assert.False(Call(sdk.GetWithDrawOrders).ok);
            }
            finally { SDKConfig.AppSecret = old; }
        }
    }
}
