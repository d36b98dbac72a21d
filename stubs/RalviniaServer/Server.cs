// Stand-in for the RalviNia server used by the add-in on this machine: plain http on 127.0.0.1
// (HttpListener). Users, groups, sessions, messages and topics are kept in memory, seeded from a
// small JSON file; every answer is made from that state.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalviniaServer
{
    public class User
    {
        public string Uid { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string NickName { get; set; }
        public string CompanyName { get; set; }
        public string WorkPhone { get; set; }
        public string WorkPhoneExtn { get; set; }
        public string Mobile { get; set; }
        public string Department { get; set; }
        public string JobDescr { get; set; }
        public string CareerInterest { get; set; }
        public string Expertise { get; set; }
        public string YearsOfExp { get; set; }
        public string LargeThumbFilePath { get; set; }
    }

    public class Group
    {
        public int GroupId { get; set; }
        public string NickName { get; set; }
        public string Url { get; set; }
        public List<string> Members { get; set; }
    }

    public class Message
    {
        public int MessageId { get; set; }
        public int GroupId { get; set; }
        public string Uid { get; set; }
        public string Descr { get; set; }
        public string DateTime { get; set; }
    }

    public class TopicTarget
    {
        public int TargetScope { get; set; }
        public int Type { get; set; }
    }

    public class Topic
    {
        public int Id { get; set; }
        public string UserEmail { get; set; }
        public string Title { get; set; }
        public string Descr { get; set; }
        public List<string> Emails { get; set; }
        public List<TopicTarget> Targets { get; set; }
        public string TagText { get; set; }
    }

    class Seed
    {
        public List<User> Users { get; set; }
        public List<Group> Groups { get; set; }
        public List<Message> Messages { get; set; }
    }

    class Session
    {
        public string Uid;
        // Group id -> highest message id this session has fetched for that group.
        public Dictionary<int, int> LastSeen = new Dictionary<int, int>();
    }

    public class Server
    {
        const string LogoutPage = "<html>\n<head><title>Logged out</title></head>\n<body>You are logged out</body>\n</html>";

        readonly object sync = new object();
        readonly List<User> users;
        readonly List<Group> groups;
        readonly List<Message> messages;
        readonly List<Topic> topics = new List<Topic>();
        readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        readonly Dictionary<string, Func<Session, string, string, JObject>> routes;
        HttpListener listener;

        public Server(string seedPath)
        {
            Seed seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedPath, Encoding.UTF8));
            users = seed.Users ?? new List<User>();
            groups = seed.Groups ?? new List<Group>();
            messages = seed.Messages ?? new List<Message>();
            foreach (Group g in groups)
            {
                if (g.Members == null) g.Members = new List<string>();
            }
            routes = new Dictionary<string, Func<Session, string, string, JObject>>
            {
                { "/cit/platform/mygroups.htm", MyGroups },
                { "/cit/smalltalk/fetchmessageslistview.htm", FetchMessages },
                { "/cit/smalltalk/getnewmesscount.htm", NewMessageCount },
                { "/cit/smalltalk/submitmessage.htm", SubmitMessage },
                { "/cit/smalltalk/messageboard.htm", (s, q, b) => new JObject { { "isSuccess", true } } },
                { "/cit/platform/getuid.htm", GetUid },
                { "/cit/platform/outlookprofile.htm", Profile },
                { "/cit/platform/searchuser.htm", SearchUser },
                { "/cit/smalltalk/setnickname.htm", SetNickName },
                { "/cit/discussion/topicdraftsubmit.htm", SubmitTopic },
            };
        }

        /// <summary>A copy of the topics posted so far.</summary>
        public List<Topic> Topics
        {
            get { lock (sync) return new List<Topic>(topics); }
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            HttpListener l = listener;
            Thread t = new Thread(() => Serve(l));
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        void Serve(HttpListener l)
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = l.GetContext();
                }
                catch (Exception)
                {
                    return; // listener stopped
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            HttpListenerResponse res = ctx.Response;
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                string query = ctx.Request.Url.Query.TrimStart('?');
                string body;
                using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = r.ReadToEnd();
                }
                string sid = SessionIdOf(ctx.Request);

                int status = 200;
                string type = "application/json; charset=utf-8";
                string text;
                byte[] picture = null;
                lock (sync)
                {
                    Session s = null;
                    if (sid != null) sessions.TryGetValue(sid, out s);
                    Func<Session, string, string, JObject> route;
                    if (path == "/cit/j_acegi_security_check")
                    {
                        text = Login(body, res).ToString(Formatting.None);
                    }
                    else if (path == "/cit/j_acegi_logout")
                    {
                        if (s != null) sessions.Remove(sid);
                        type = "text/html; charset=utf-8";
                        text = LogoutPage;
                    }
                    else if (routes.TryGetValue(path, out route))
                    {
                        text = (s == null ? Fail() : route(s, query, body)).ToString(Formatting.None);
                    }
                    else if (users.Any(u => u.LargeThumbFilePath == path))
                    {
                        // Every user's profile picture is the same blank placeholder beside the exe.
                        picture = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profile.jpg"));
                        type = "image/jpeg";
                        text = null;
                    }
                    else
                    {
                        status = 404;
                        type = "text/plain; charset=utf-8";
                        text = "Not found: " + path;
                    }
                }
                Write(res, status, type, picture ?? new UTF8Encoding(false).GetBytes(text));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("request failed: " + e);
                try
                {
                    Write(res, 500, "text/plain; charset=utf-8", Encoding.ASCII.GetBytes("Server error"));
                }
                catch (Exception)
                {
                }
            }
        }

        static void Write(HttpListenerResponse res, int status, string type, byte[] bytes)
        {
            res.StatusCode = status;
            res.ContentType = type;
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes, 0, bytes.Length);
            res.Close();
        }

        static string SessionIdOf(HttpListenerRequest req)
        {
            string header = req.Headers["Cookie"];
            if (header == null) return null;
            foreach (string part in header.Split(';', ','))
            {
                string p = part.Trim();
                if (p.StartsWith("JSESSIONID=", StringComparison.Ordinal)) return p.Substring(11).Trim('"');
            }
            return null;
        }

        static JObject Fail()
        {
            return new JObject { { "isSuccess", false } };
        }

        static JObject Ok()
        {
            return new JObject { { "isSuccess", true }, { "errorString", "" } };
        }

        User UserByUid(string uid)
        {
            return users.FirstOrDefault(u => u.Uid == uid);
        }

        User UserByEmail(string email)
        {
            return users.FirstOrDefault(u => string.Equals(u.Email, email.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        Group GroupByUrl(string url)
        {
            return groups.FirstOrDefault(g => g.Url == url);
        }

        static bool IsMember(Group g, string uid)
        {
            return g.GroupId == 0 || g.Members.Contains(uid);
        }

        static string ShownName(User u)
        {
            return string.IsNullOrEmpty(u.NickName) ? u.Name : u.NickName;
        }

        static int IntOr(string text, int fallback)
        {
            int n;
            return int.TryParse(text, out n) ? n : fallback;
        }

        // First segment of the query: the bare group url token.
        static string TokenOf(string query)
        {
            return Uri.UnescapeDataString(query.Split('&')[0]);
        }

        JObject Login(string body, HttpListenerResponse res)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(body);
            string email = form["j_username"] ?? "";
            string password = form["j_password"] ?? "";
            User u = UserByEmail(email);
            if (u == null || u.Password != password) return Fail();

            byte[] bytes = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            string sid = BitConverter.ToString(bytes).Replace("-", "");
            sessions[sid] = new Session { Uid = u.Uid };
            res.AppendHeader("Set-Cookie", "JSESSIONID=" + sid + "; Path=/");
            return new JObject { { "isSuccess", true } };
        }

        JObject MyGroups(Session s, string query, string body)
        {
            JArray list = new JArray();
            foreach (Group g in groups.Where(g => g.GroupId != 0 && g.Members.Contains(s.Uid)))
            {
                list.Add(new JObject { { "groupId", g.GroupId }, { "nickName", g.NickName }, { "url", g.Url } });
            }
            return new JObject { { "groupList", list }, { "isSuccess", true } };
        }

        JObject FetchMessages(Session s, string query, string body)
        {
            Group g = GroupByUrl(TokenOf(query));
            if (g == null || !IsMember(g, s.Uid)) return Fail();
            NameValueCollection q = HttpUtility.ParseQueryString(query);
            int start = Math.Max(0, IntOr(q["start"], 0));
            int limit = Math.Max(0, IntOr(q["limit"], 10));

            List<Message> all = messages.Where(m => m.GroupId == g.GroupId).OrderByDescending(m => m.MessageId).ToList();
            JArray list = new JArray();
            foreach (Message m in all.Skip(start).Take(limit))
            {
                User author = UserByUid(m.Uid);
                list.Add(new JObject
                {
                    { "messageId", m.MessageId },
                    { "uid", m.Uid },
                    { "nickName", author == null ? "" : ShownName(author) },
                    { "descr", m.Descr },
                    { "dateTime", m.DateTime },
                    { "totalReplyCount", 0 },
                    { "lastUpdateDateTime", m.DateTime },
                });
            }
            s.LastSeen[g.GroupId] = all.Count > 0 ? all[0].MessageId : 0;
            return new JObject { { "isSuccess", true }, { "errorString", "" }, { "messageList", list } };
        }

        JObject NewMessageCount(Session s, string query, string body)
        {
            Group g = GroupByUrl(TokenOf(query));
            if (g == null || !IsMember(g, s.Uid)) return Fail();
            int seen;
            s.LastSeen.TryGetValue(g.GroupId, out seen);
            int count = messages.Count(m => m.GroupId == g.GroupId && m.MessageId > seen);
            return new JObject { { "messageCount", count }, { "isSuccess", true } };
        }

        JObject SubmitMessage(Session s, string query, string body)
        {
            string json = HttpUtility.ParseQueryString(body)["jsonRequest"];
            if (json == null) return Fail();
            string descr;
            int? scope;
            try
            {
                JToken draft = JObject.Parse(json)["submitMessageRequest"]["messageDraft"];
                descr = (string)draft["messageDescr"];
                scope = (int?)draft["messageSentTo"]["targetScope"];
            }
            catch (Exception)
            {
                return Fail();
            }
            Group g = scope == null ? null : groups.FirstOrDefault(x => x.GroupId == scope.Value);
            if (descr == null || g == null || !IsMember(g, s.Uid)) return Fail();

            messages.Add(new Message
            {
                MessageId = messages.Count == 0 ? 1 : messages.Max(m => m.MessageId) + 1,
                GroupId = g.GroupId,
                Uid = s.Uid,
                Descr = descr,
                DateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture),
            });
            return Ok();
        }

        JObject GetUid(Session s, string query, string body)
        {
            User u = UserByEmail(HttpUtility.ParseQueryString(query)["emailId"] ?? "");
            return new JObject { { "uid", u == null ? "" : u.Uid }, { "isSuccess", u != null } };
        }

        JObject Profile(Session s, string query, string body)
        {
            User u = UserByUid(HttpUtility.ParseQueryString(query)["userId"]);
            if (u == null) return Fail();
            return new JObject
            {
                { "name", u.Name ?? "" },
                { "nickName", u.NickName ?? "" },
                { "loginId", u.Email ?? "" },
                { "companyName", u.CompanyName ?? "" },
                { "workphone", u.WorkPhone ?? "" },
                { "careerinterest", u.CareerInterest ?? "" },
                { "expertise", u.Expertise ?? "" },
                { "yearsofexp", u.YearsOfExp ?? "" },
                { "department", u.Department ?? "" },
                { "jobDescr", u.JobDescr ?? "" },
                { "workphoneextn", u.WorkPhoneExtn ?? "" },
                { "mobile", u.Mobile ?? "" },
                { "largeThumbFilePath", u.LargeThumbFilePath ?? "" },
                { "isSuccess", true },
            };
        }

        JObject SearchUser(Session s, string query, string body)
        {
            NameValueCollection q = HttpUtility.ParseQueryString(query);
            string text = (q["contactSearchText"] ?? "").Trim();
            int start = Math.Max(0, IntOr(q["start"], 0));
            int limit = Math.Max(0, IntOr(q["limit"], 10));
            JArray list = new JArray();
            if (text != "")
            {
                Func<string, bool> has = f => f != null && f.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
                foreach (User u in users.Where(u => has(u.Name) || has(u.NickName) || has(u.Email)).Skip(start).Take(limit))
                {
                    list.Add(new JObject { { "contactId", u.Uid }, { "contactName", u.Name } });
                }
            }
            return new JObject { { "contactList", list }, { "errorString", "" }, { "isSuccess", true } };
        }

        JObject SetNickName(Session s, string query, string body)
        {
            string nick = (HttpUtility.ParseQueryString(query)["nickname"] ?? "").Trim();
            if (nick == "") return new JObject { { "isSuccess", false }, { "errorString", "Nickname cannot be empty" } };
            UserByUid(s.Uid).NickName = nick;
            return Ok();
        }

        JObject SubmitTopic(Session s, string query, string body)
        {
            // The client URL-encodes the strings inside the JSON, so decoding the form once
            // yields the JSON text.
            Topic t = new Topic { Id = topics.Count + 1, UserEmail = UserByUid(s.Uid).Email, Emails = new List<string>(), Targets = new List<TopicTarget>() };
            try
            {
                JToken draft = JObject.Parse(HttpUtility.ParseQueryString(body)["jsonRequest"])["topicDraftSubmitRequest"]["topicDraft"];
                t.Title = (string)draft["title"] ?? "";
                t.Descr = (string)draft["descr"] ?? "";
                t.TagText = (string)draft["tagText"] ?? "";
                JArray emails = draft["emailIdList"]?["emailId"] as JArray;
                foreach (JToken e in emails ?? new JArray())
                {
                    string address = e is JObject ? (string)e["emailId"] : (string)e;
                    if (!string.IsNullOrEmpty(address)) t.Emails.Add(address);
                }
                JArray targets = draft["sentTo"]?["topicSentTo"] as JArray;
                foreach (JToken x in targets ?? new JArray())
                {
                    t.Targets.Add(new TopicTarget { TargetScope = (int)x["targetScope"], Type = (int)x["type"] });
                }
            }
            catch (Exception)
            {
                return Fail();
            }
            topics.Add(t);

            Console.WriteLine("topic " + t.Id + " from " + t.UserEmail + ": " + JsonConvert.ToString(t.Title)
                + " to [" + string.Join(", ", t.Emails) + "]"
                + " groups [" + string.Join(", ", t.Targets.Select(x => x.TargetScope + "/" + x.Type)) + "]"
                + " tags " + JsonConvert.ToString(t.TagText)
                + " descr " + JsonConvert.ToString(t.Descr));
            Console.Out.Flush();
            return new JObject { { "topicId", t.Id }, { "isSuccess", true } };
        }
    }
}
