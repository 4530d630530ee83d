// Stand-in for the SDK's own servers (config API, tracker, in-house ads, files, public-IP service), which
// can't be had here. A small HTTP server on localhost: it answers from replies.json, which ships with it,
// serves files/ (HEAD and Range honoured), and records every request it gets (Received).
// The config API: the body is base64(nonce12 | AES-GCM ciphertext | tag16) keyed with the app secret, the
// Authorization token the same sealing of "AppKey:AppSecret" keyed with the signing key; a request whose
// token or body does not open is refused with 401. It is routed on the body's "type" and params "name".
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AdSdk.Server
{
    public class StandInServer : IDisposable
    {
        public class Request
        {
            public string Method;
            public string Path;
            public string Query;
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
            public string Body;
            /// <summary>For the config API: the opened body; else null.</summary>
            public JObject Api;
        }

        public string AppKey = "adsdk-demo-app";
        public string AppSecret = "c2f1a8e07b9d4e6fa1c3b5d7e9f02468";
        public string SigningKey = "AdSdkSigningKey-7c1e9a4b6d8053aa";
        public string ApiPath = "/api";
        public readonly JObject Replies;
        public readonly string FilesFolder;
        public readonly List<Request> Received = new List<Request>();
        public int Port { get; private set; }
        public string BaseUrl => "http://localhost:" + Port;

        private readonly HttpListener listener = new HttpListener();
        private Thread thread;

        public StandInServer(string repliesFile = null, string filesFolder = null)
        {
            string here = AppContext.BaseDirectory;
            Replies = JObject.Parse(File.ReadAllText(repliesFile ?? Path.Combine(here, "replies.json")));
            FilesFolder = filesFolder ?? Path.Combine(here, "files");
        }

        /// <summary>Starts on the port (0: a free one) and returns it.</summary>
        public int Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true };
            thread.Start();
            return port;
        }

        public List<Request> ReceivedCopy()
        {
            lock (Received) return new List<Request>(Received);
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(context); }
                catch (Exception e)
                {
                    Console.WriteLine("[server] " + e.Message);
                    try { context.Response.StatusCode = 500; context.Response.Close(); } catch (Exception) { }
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var req = context.Request;
            var res = context.Response;
            var record = new Request { Method = req.HttpMethod, Path = req.Url.AbsolutePath, Query = req.Url.Query };
            foreach (string name in req.Headers.AllKeys) record.Headers[name] = req.Headers[name];
            using (var reader = new StreamReader(req.InputStream, Encoding.UTF8)) record.Body = reader.ReadToEnd();
            Console.WriteLine("[server] " + record.Method + " " + record.Path);

            if (record.Path.StartsWith("/files/"))
            {
                Record(record);
                ServeFile(record, req, res);
                return;
            }
            if (record.Path == ApiPath)
            {
                int status = OpenApi(record);
                Record(record);
                Console.WriteLine("[server]   " + (record.Api?.ToString(Formatting.None) ?? "refused"));
                if (status != 200)
                {
                    Reply(res, status, "{\"code\":" + status + ",\"msg\":\"refused\"}");
                    return;
                }
                JToken reply = Withdraw(record.Api, ref status) ?? FindApiReply(record.Api);
                Reply(res, reply == null ? 404 : status, reply == null ? "{\"code\":404,\"msg\":\"unknown request\"}" : AsText(reply));
                return;
            }
            Record(record);
            JToken route = Replies["routes"]?[record.Path];
            Reply(res, route == null ? 404 : 200, route == null ? "{\"code\":404}" : AsText(route));
        }

        private void Record(Request record)
        {
            lock (Received) Received.Add(record);
        }

        private static string AsText(JToken token) => token.Type == JTokenType.String ? token.ToString() : token.ToString(Formatting.None);

        private int OpenApi(Request record)
        {
            record.Headers.TryGetValue("Authorization", out string auth);
            string token = auth != null && auth.StartsWith("Bearer ") ? auth.Substring(7) : null;
            byte[] credentials = token == null ? null : Open(Encoding.UTF8.GetBytes(SigningKey), token);
            if (credentials == null || Encoding.UTF8.GetString(credentials) != AppKey + ":" + AppSecret) return 401;
            byte[] body = Open(Encoding.UTF8.GetBytes(AppSecret), record.Body);
            if (body == null) return 401;
            try { record.Api = JObject.Parse(Encoding.UTF8.GetString(body)); }
            catch (JsonException) { return 400; }
            return 200;
        }

        /// <summary>The reply for an API request: "api" holds replies under "type/name", then under "name".</summary>
        private JToken FindApiReply(JObject api)
        {
            string type = (string)api["type"];
            string name = (string)api["params"]?["name"];
            JToken replies = Replies["api"];
            return replies?[type + "/" + name] ?? replies?[name ?? ""];
        }

        /// <summary>The withdraw routes from "withdraw": the offers, the device's orders, and a new order, kept pending.</summary>
        private JToken Withdraw(JObject api, ref int status)
        {
            string name = (string)api["params"]?["name"];
            var store = Replies["withdraw"] as JObject;
            JToken data = api["data"];
            if (store == null) return null;
            lock (store)
            {
                switch (name)
                {
                    case "withdraw_config":
                        return new JObject { ["code"] = 0, ["data"] = store["configs"] };
                    case "withdraw_orders":
                        return new JObject { ["code"] = 0, ["data"] = new JArray(store["orders"].Where(o => (string)o["deviceId"] == (string)data?["deviceId"])) };
                    case "withdraw_create":
                        JToken scene = store["configs"].FirstOrDefault(c => (string)c["sceneId"] == (string)data?["sceneId"]);
                        if (scene == null)
                        {
                            status = 400;
                            return new JObject { ["code"] = 400, ["msg"] = "unknown scene" };
                        }
                        var order = new JObject
                        {
                            ["id"] = Guid.NewGuid().ToString("N"), ["sceneId"] = scene["sceneId"], ["amount"] = scene["amount"],
                            ["paymentTypeCode"] = data["paymentTypeCode"], ["deviceId"] = data["deviceId"], ["status"] = "pending",
                            ["ts"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds()
                        };
                        ((JArray)store["orders"]).Add(order);
                        return new JObject { ["code"] = 0, ["data"] = order };
                }
            }
            return null;
        }

        /// <summary>Marks an order paid: only a test's own call does.</summary>
        public void MarkPaid(string orderId)
        {
            lock (Replies["withdraw"]) Replies["withdraw"]["orders"].First(o => (string)o["id"] == orderId)["status"] = "paid";
        }

        /// <summary>Opens base64(nonce12 | ciphertext | tag16) sealed with AES-GCM; null when it does not open.</summary>
        public static byte[] Open(byte[] key, string sealedText)
        {
            try
            {
                byte[] all = Convert.FromBase64String(sealedText);
                byte[] nonce = all.AsSpan(0, 12).ToArray();
                byte[] tag = all.AsSpan(all.Length - 16).ToArray();
                byte[] cipher = all.AsSpan(12, all.Length - 28).ToArray();
                byte[] plain = new byte[cipher.Length];
                using (var gcm = new AesGcm(key, 16)) gcm.Decrypt(nonce, cipher, tag, plain);
                return plain;
            }
            catch (Exception) { return null; }
        }

        private void ServeFile(Request record, HttpListenerRequest req, HttpListenerResponse res)
        {
            string path = Path.Combine(FilesFolder, Path.GetFileName(record.Path));
            if (!File.Exists(path)) { Reply(res, 404, ""); return; }
            byte[] data = File.ReadAllBytes(path);
            long start = 0, end = data.Length - 1;
            string range = req.Headers["Range"];
            res.AddHeader("Accept-Ranges", "bytes");
            if (range != null && range.StartsWith("bytes="))
            {
                string[] parts = range.Substring(6).Split('-');
                start = long.Parse(parts[0]);
                if (parts.Length > 1 && parts[1].Length > 0) end = Math.Min(long.Parse(parts[1]), data.Length - 1);
                if (start >= data.Length)
                {
                    res.AddHeader("Content-Range", "bytes */" + data.Length);
                    Reply(res, 416, "");
                    return;
                }
                res.StatusCode = 206;
                res.AddHeader("Content-Range", "bytes " + start + "-" + end + "/" + data.Length);
            }
            res.ContentType = "application/octet-stream";
            res.ContentLength64 = end - start + 1;
            if (req.HttpMethod != "HEAD") res.OutputStream.Write(data, (int)start, (int)(end - start + 1));
            res.Close();
        }

        private static void Reply(HttpListenerResponse res, int status, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            res.StatusCode = status;
            res.ContentType = "application/json";
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes, 0, bytes.Length);
            res.Close();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }
    }
}
