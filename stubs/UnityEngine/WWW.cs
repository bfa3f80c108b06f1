// Stand-in for Unity's engine API (WWW, WWWForm): real HTTP on a background thread, local files read at once; written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        internal readonly List<KeyValuePair<string, byte[]>> files = new List<KeyValuePair<string, byte[]>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public void AddBinaryData(string fieldName, byte[] contents) => files.Add(new KeyValuePair<string, byte[]>(fieldName, contents));

        internal HttpContent Content()
        {
            if (files.Count == 0) return new FormUrlEncodedContent(fields);
            var m = new MultipartFormDataContent();
            foreach (var f in fields) m.Add(new StringContent(f.Value, Encoding.UTF8), f.Key);
            foreach (var f in files) m.Add(new ByteArrayContent(f.Value ?? new byte[0]), f.Key, f.Key + ".dat");
            return m;
        }
    }

    public sealed class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        static int inFlight;
        // a frame starts once the requests in flight have been answered (the server is local: its answer comes within a frame)
        internal static void Settle()
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (Volatile.Read(ref inFlight) > 0 && DateTime.UtcNow < until) Thread.Sleep(1);
        }
        volatile bool done;
        byte[] data;
        string err;

        public string url { get; }
        public bool isDone => done;
        public float progress => done ? 1 : 0;
        public string error => done ? err : null;
        public string text => done ? Assets.Text(data) ?? "" : "";
        public AssetBundle assetBundle => done && err == null ? new AssetBundle { name = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath) } : null;

        public WWW(string url) : this(url, (WWWForm)null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            string file = LocalFile(url);
            if (file != null)
            {
                // local files are read at once (some callers busy-wait on isDone)
                try { data = File.ReadAllBytes(file); }
                catch (Exception e) { err = "Couldn't open file " + file + ": " + e.Message; }
                done = true;
                return;
            }
            Interlocked.Increment(ref inFlight);
            Task.Run(async () =>
            {
                try
                {
                    using (var resp = form == null ? await http.GetAsync(url) : await http.PostAsync(url, form.Content()))
                    {
                        data = await resp.Content.ReadAsByteArrayAsync();
                        if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
                catch (Exception e) { err = e.GetBaseException().Message; }
                finally { done = true; Interlocked.Decrement(ref inFlight); }
            });
        }

        // file://PATH, and jar:file://<dataPath>!/assets/REL (Android's streaming assets) read from streamingAssetsPath
        static string LocalFile(string url)
        {
            if (url.StartsWith("jar:file://"))
            {
                int i = url.IndexOf("!/assets/", StringComparison.Ordinal);
                return i < 0 ? url.Substring(11) : Path.Combine(Application.streamingAssetsPath, Uri.UnescapeDataString(url.Substring(i + 9)));
            }
            if (url.StartsWith("file://")) return Uri.UnescapeDataString(url.Substring(7));
            return url.StartsWith("http://") || url.StartsWith("https://") ? null : url;
        }

        public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW(url);
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) => new WWW(url);
        public void Dispose() { }
    }
}
