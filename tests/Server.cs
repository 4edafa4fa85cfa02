using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using K_ESCOMPASS_SERVER;
using K_ESCOMPASS_SERVER.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The real host, started once in this process on a free loopback port with a fresh stand-in data folder;
    /// each test empties the folder, puts the rows it wants there and posts as a client would.
    /// </summary>
    public static class Server
    {
        private static readonly Lazy<string> started = new Lazy<string>(start);
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public static string DataFolder => Settings.Default.ConnectionString;

        private static string start()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Settings.Default.BaseAddress = "http://127.0.0.1:" + port + "/";
            Settings.Default.ConnectionString = Path.Combine(Path.GetTempPath(), "kes-tests-" + Guid.NewGuid().ToString("N"));
            Program.Start();
            return Settings.Default.BaseAddress;
        }

        /// <summary>Empties the data folder (no rows, no calls)</summary>
        public static void Reset()
        {
            _ = started.Value;
            foreach (string file in Directory.GetFiles(DataFolder))
            {
                File.Delete(file);
            }
        }

        /// <summary>Puts the rows (and return value) that the procedure answers</summary>
        public static void Rows(string procedure, object rows, int returnValue = 0)
        {
            File.WriteAllText(Path.Combine(DataFolder, procedure + ".json"),
                JsonConvert.SerializeObject(new { ReturnValue = returnValue, Rows = rows ?? new object[0] }));
        }

        /// <summary>The procedure fails with this return value and no rows</summary>
        public static void Fails(string procedure, int returnValue = 1)
        {
            Rows(procedure, null, returnValue);
        }

        /// <summary>POSTs the body (JSON, or raw bytes) to BaseAddress + path</summary>
        public static Reply Post(string path, object body, string loginId = null)
        {
            HttpContent content = body is byte[] bytes ? new ByteArrayContent(bytes) : new StringContent(body as string ?? JsonConvert.SerializeObject(body), Encoding.UTF8);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(body is byte[] ? "application/octet-stream" : "application/json");
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, started.Value + path) { Content = content };
            if (loginId != null)
            {
                request.Headers.Add("LOGIN_ID", loginId);
            }
            HttpResponseMessage response = client.SendAsync(request).Result;
            IEnumerable<string> status;
            return new Reply
            {
                Code = (int)response.StatusCode,
                Status = response.Headers.TryGetValues("ServiceStatus", out status) ? Uri.UnescapeDataString(status.First()) : null,
                Bytes = response.Content.ReadAsByteArrayAsync().Result,
            };
        }

        /// <summary>The calls the stand-in received, in order (optionally of one procedure)</summary>
        public static List<JObject> Calls(string procedure = null)
        {
            string file = Path.Combine(DataFolder, "calls.jsonl");
            if (!File.Exists(file))
            {
                return new List<JObject>();
            }
            return File.ReadAllLines(file).Where(l => l.Length > 0).Select(JObject.Parse)
                .Where(c => procedure == null || (string)c["Procedure"] == procedure).ToList();
        }

        /// <summary>The parameters of the one call of the procedure</summary>
        public static JObject Params(string procedure)
        {
            return (JObject)Assert.Single(Calls(procedure))["Params"];
        }
    }

    public class Reply
    {
        public int Code { get; set; }
        public string Status { get; set; }
        public byte[] Bytes { get; set; }
        public string Body => Encoding.UTF8.GetString(Bytes);
        public JToken Json => Bytes.Length == 0 ? null : JToken.Parse(Body);
    }
}
