// 游戏服务器的替身 (stand-in for the game's server).
// 127.0.0.1 上的 HttpListener, 按客户端解析的格式回答它的每个请求(WWWForm POST, 按地址最后一段分派):
//   账号与玩家数据存于数据目录的 accounts.json; 配置 XML 与活动网页内嵌于程序集(data/*.xml, *.html), 数据目录中的同名文件优先,
//   配置中的 {server} 换成本服务器的地址;
//   付费状态是未付费 (type 0, hadPayPK 0, isTest 0), 支付查询回答未付费; 只有测试自己调用 RecordPayment 才录入一笔支付.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace GameServer
{
    public sealed class Server : IDisposable
    {
        const string DefaultPassword = "123321";    // 电视/渠道账号的密码, 客户端登陆它们时固定用它; 注册没给合格密码时也用它
        static readonly string[] ProgressFields = { "latestCompleteChapter", "renCard", "avartarID", "profileName", "HeadIcon", "lan_stages_complete", "rank", "points", "beforeAdd", "sixHeros", "bagHeros" };
        static readonly string[] PKFields = { "lan_stages_complete", "rank", "points", "beforeAdd", "sixHeros", "bagHeros" };
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        sealed class Account
        {
            public string Password { get; set; }
            public string Key { get; set; }
            public string Bind { get; set; }            // 电视或SDK平台账号
            public bool Invited { get; set; }           // 填过别人的邀请码
            public int Invites { get; set; }            // 自己的邀请码被填的次数
            public int PayID { get; set; }              // 已录入的付费档位 (只由测试的 RecordPayment 设置)
            public Dictionary<string, string> Data { get; set; } = new Dictionary<string, string>();
        }

        sealed class Store
        {
            public int Next { get; set; } = 100001;
            public Dictionary<string, Account> Accounts { get; set; } = new Dictionary<string, Account>();
        }

        readonly string dataFolder;
        readonly object gate = new object();
        readonly Store store;
        HttpListener listener;
        int port;

        public Server(string dataFolder)
        {
            this.dataFolder = dataFolder;
            Directory.CreateDirectory(dataFolder);
            string file = Path.Combine(dataFolder, "accounts.json");
            store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
        }

        /// <summary>"http://127.0.0.1:PORT/"</summary>
        public string Url { get; private set; }

        /// <summary>port 0: 这个数据目录上次用的端口(被占用时取空闲端口), 重新启动时沿用上次的端口(客户端设置不变)</summary>
        public void Start(int port = 0)
        {
            Stop();
            string saved = Path.Combine(dataFolder, "port");   // 客户端缓存的系统配置里有本服务器的地址: 同一数据目录沿用上次的端口
            bool free = port == 0 && this.port == 0;
            if (port == 0) port = !free ? this.port : File.Exists(saved) && int.TryParse(File.ReadAllText(saved), out int last) ? last : FreePort();
            for (int tries = 0; ; tries++)
            {
                listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                try { listener.Start(); break; }
                catch (HttpListenerException) when (free && tries < 5) { listener.Close(); port = FreePort(); }  // 端口被别人占用
            }
            this.port = port;
            File.WriteAllText(saved, port.ToString());
            Url = "http://127.0.0.1:" + port + "/";
            _ = Loop(listener);
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        static int FreePort()
        {
            TcpListener t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int p = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            return p;
        }

        async Task Loop(HttpListener l)
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = await l.GetContextAsync().ConfigureAwait(false); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            int code = 200;
            string body;
            try
            {
                body = Answer(ctx.Request.Url.AbsolutePath, ReadForm(ctx.Request));
                if (body == null) { code = 404; body = string.Empty; }
            }
            catch (Exception e) { code = 500; body = e.Message; }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            try
            {
                ctx.Response.StatusCode = code;
                ctx.Response.ContentType = (body.StartsWith("<") ? "text/xml" : "application/json") + "; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        string Answer(string path, Dictionary<string, string> f)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (name.EndsWith(".assetbundle")) return string.Empty;     // 资源包: 引擎替身给出占位资源
            switch (name)
            {
                case "proxy-register.php": return Register(f);
                case "proxy-login.php": return Login(f, false);
                case "proxy-userlogin.php": return Login(f, true);
                case "proxy-tvlogin.php": return Bind(Get(f, "platformID"), "tv:" + Get(f, "platformID"), false);
                case "checkLogin.php": return Bind(Get(f, "userId"), "sdk:" + Get(f, "channel") + ":" + Get(f, "userId"), true);
                case "proxy-resetPassword.php": return ResetPassword(f);
                case "proxy-updateData.php": return Update(f, ProgressFields);
                case "proxy-updatePK.php": return Update(f, PKFields);
                case "proxy-fillYaoQingMa.php": return FillInvite(f);
                case "proxy-androidPayState.php": return PayState(f);
                case "proxy-iosPaySuccess.php": return Status(101);    // 未付费: 不录入任何支付
                case "readMD5.php": return Md5List();
                case "readXML.php": name = "AssetBundleConfig.xml"; break;
            }
            if (name.EndsWith(".html")) return ReadData(name);           // 活动网页 (UIActivity)
            return ReadData(Path.GetFileNameWithoutExtension(name) + ".xml")?.Replace("{server}", Url);
        }

        #region 账号
        string Register(Dictionary<string, string> f)
        {
            string pw = Get(f, "password");
            lock (gate)
            {
                string id = NewAccount(pw.Length >= 6 && pw.Length <= 10 ? pw : DefaultPassword, null);
                return Reply(100, "userid", id);
            }
        }

        string Login(Dictionary<string, string> f, bool allowKey)
        {
            lock (gate)
            {
                Account a;
                int s = Auth(f, allowKey, out a);
                return s != 0 ? Status(s) : PlayerJson(Get(f, "userid"), a);
            }
        }

        /// 电视/SDK 平台账号: 没有就建一个
        string Bind(string platformUser, string bind, bool full)
        {
            if (platformUser.Length == 0) return Status(103);
            lock (gate)
            {
                string id = store.Accounts.Where(kv => kv.Value.Bind == bind).Select(kv => kv.Key).FirstOrDefault()
                            ?? NewAccount(DefaultPassword, bind);
                return full ? PlayerJson(id, store.Accounts[id]) : Reply(100, "userid", id);
            }
        }

        string ResetPassword(Dictionary<string, string> f)
        {
            lock (gate)
            {
                Account a;
                int s = Auth(f, true, out a);
                if (s != 0) return Status(s);
                a.Password = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
                Save();
                return Reply(100, "Number", Get(f, "userid"), "PWD", a.Password);
            }
        }

        string Update(Dictionary<string, string> f, string[] fields)
        {
            lock (gate)
            {
                Account a;
                int s = Auth(f, true, out a);
                if (s != 0) return Status(s);
                foreach (string k in fields)
                {
                    if (f.ContainsKey(k)) a.Data[k] = f[k];
                }
                Save();
                return Status(100);
            }
        }

        string FillInvite(Dictionary<string, string> f)
        {
            lock (gate)
            {
                Account a, inviter;
                int s = Auth(f, true, out a);
                if (s != 0) return Status(s);
                string code = Get(f, "yaoQingMaCode");
                if (a.Invited || code == Get(f, "userid") || !store.Accounts.TryGetValue(code, out inviter)) return Status(101);
                a.Invited = true;
                inviter.Invites++;
                Save();
                return Status(100);
            }
        }

        /// 测试自己的调用: 为账号录入一笔支付 (付费档位, 如 1 惊喜价, 2 全部)
        public void RecordPayment(string userid, int payID)
        {
            lock (gate)
            {
                store.Accounts[userid].PayID = payID;
                Save();
            }
        }

        /// 安卓支付后查询: 已录入则 100 与商品号, 否则 101 未付费
        string PayState(Dictionary<string, string> f)
        {
            lock (gate)
            {
                Account a;
                int s = Auth(f, true, out a);
                if (s != 0) return Status(s);
                return a.PayID == 0 ? Status(101) : Reply(100, "paymentID", "pay_" + a.PayID + "_rmb", "hadPayPK", "0");
            }
        }

        /// 0 通过; 103 账号格式错, 101 账号不存在, 102 密码错
        int Auth(Dictionary<string, string> f, bool allowKey, out Account a)
        {
            a = null;
            string id = Get(f, "userid"), key = Get(f, "key");
            if (id.Length == 0 || !id.All(char.IsDigit)) return 103;
            if (!store.Accounts.TryGetValue(id, out a)) return 101;
            bool ok = a.Password == Get(f, "password") || (allowKey && key.Length > 0 && key == a.Key);
            return ok ? 0 : 102;
        }

        string NewAccount(string password, string bind)
        {
            string id = (store.Next++).ToString();
            store.Accounts[id] = new Account { Password = password, Bind = bind };
            Save();
            return id;
        }

        /// 登陆成功的回答: PlayerData.CachedOrUploadClientData 读取的各键
        string PlayerJson(string id, Account a)
        {
            a.Key = Guid.NewGuid().ToString("N");
            Save();
            Dictionary<string, object> d = new Dictionary<string, object>
            {
                ["Status"] = 100, ["userid"] = id, ["key"] = a.Key,
                ["type"] = a.PayID, ["hadPayPK"] = 0, ["isTest"] = 0, ["gzWechat"] = 0,
                ["currentTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["yaoQingMaCode"] = id, ["yaoQingMa"] = a.Invites, ["beiYaoQing"] = a.Invited ? 1 : 0,
                ["latestCompleteChapter"] = 0,
            };
            foreach (KeyValuePair<string, string> kv in a.Data)
            {
                if (kv.Value.Length > 0) d[kv.Key] = kv.Value;
            }
            return JsonSerializer.Serialize(d, Json);
        }

        void Save()
        {
            File.WriteAllText(Path.Combine(dataFolder, "accounts.json"), JsonSerializer.Serialize(store, Json));
        }

        static string Status(int s)
        {
            return Reply(s);
        }

        static string Reply(int status, params string[] pairs)
        {
            Dictionary<string, object> d = new Dictionary<string, object> { ["Status"] = status };
            for (int i = 0; i + 1 < pairs.Length; i += 2) d[pairs[i]] = pairs[i + 1];
            return JsonSerializer.Serialize(d, Json);
        }
        #endregion

        #region 配置文件
        string ReadData(string file)
        {
            string local = Path.Combine(dataFolder, file);
            if (File.Exists(local)) return File.ReadAllText(local).TrimStart('\uFEFF');
            using (Stream s = typeof(Server).Assembly.GetManifestResourceStream(file))
            {
                return s == null ? null : new StreamReader(s).ReadToEnd().TrimStart('\uFEFF');
            }
        }

        /// 各配置文件的 MD5 (ModuleVisibleStateData.Add_MD5_Data)
        string Md5List()
        {
            IEnumerable<string> names = typeof(Server).Assembly.GetManifestResourceNames()
                .Concat(Directory.GetFiles(dataFolder, "*.xml").Select(Path.GetFileName)).Distinct();
            StringBuilder sb = new StringBuilder("<ConfigMD5>");
            foreach (string n in names)
            {
                string hash = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(ReadData(n))));
                sb.Append("<connItem name=\"" + n + "\" connPara=\"" + hash + "\"/>");
            }
            return sb.Append("</ConfigMD5>").ToString();
        }
        #endregion

        #region 表单
        static string Get(Dictionary<string, string> f, string key)
        {
            string v;
            return f.TryGetValue(key, out v) && v != null ? v : string.Empty;
        }

        /// WWWForm: application/x-www-form-urlencoded 或 multipart/form-data (带二进制字段时)
        static Dictionary<string, string> ReadForm(HttpListenerRequest r)
        {
            Dictionary<string, string> f = new Dictionary<string, string>();
            AddPairs(f, r.Url.Query.TrimStart('?'));
            if (!r.HasEntityBody) return f;
            MemoryStream ms = new MemoryStream();
            r.InputStream.CopyTo(ms);
            string text = Encoding.UTF8.GetString(ms.ToArray());
            Match b = Regex.Match(r.ContentType ?? string.Empty, "boundary=\"?([^\";]+)");
            if (!b.Success)
            {
                AddPairs(f, text);
                return f;
            }
            foreach (string part in text.Split("--" + b.Groups[1].Value))
            {
                int h = part.IndexOf("\r\n\r\n");
                Match n = h < 0 ? Match.Empty : Regex.Match(part.Substring(0, h), "name=\"([^\"]*)\"");
                if (!n.Success) continue;
                string v = part.Substring(h + 4);
                f[n.Groups[1].Value] = v.EndsWith("\r\n") ? v.Substring(0, v.Length - 2) : v;
            }
            return f;
        }

        static void AddPairs(Dictionary<string, string> f, string s)
        {
            foreach (string pair in s.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                string k = WebUtility.UrlDecode(i < 0 ? pair : pair.Substring(0, i));
                f[k] = i < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(i + 1));
            }
        }
        #endregion
    }
}
