// Stand-in for the novel service that the app's CommonConfig URL_NOVEL names: signed POSTs whose ACTION header names
// the request (1-1-1 titles, 1-1-2-NID chapter list, 1-1-3-NID update check, 1-1-4-NID chapter text), JSON both ways,
// in the shape the app's NovelData reads. Covers come from www/novel/img/ (ResourceRoot).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace BoxServer
{
    /// <summary>A novel (seed "novels"): its title fields as the app names them, and its episodes.</summary>
    class SeedNovel
    {
        public uint Nid;
        public ushort Type;
        public string Name;
        public string Img;
        public string Author;
        public ushort Status;
        public ushort New;
        /// <summary>Unix seconds of its last update.</summary>
        public uint Time;
        public List<SeedEpisode> Episodes = new List<SeedEpisode>();
    }

    class SeedEpisode
    {
        public uint File;
        public string Name;
        public List<SeedChapter> Chapters = new List<SeedChapter>();
    }

    class SeedChapter
    {
        public uint Chapter;
        public string Name;
        public ushort New;
        public List<string> Paragraphs = new List<string>();
    }

    partial class Seed
    {
        public List<SeedNovel> Novels = new List<SeedNovel>();
    }

    static class Novels
    {
        /// <summary>The key the app signs novel requests with (NovelRequestManager), as the app has it.</summary>
        const string AppId = "YOUR_APP_ID";

        /// <summary>
        /// POST /novel/?account=A&amp;time=T&amp;sign=S: S must be the MD5 of the app id, A and T, and A a known box account.
        /// Replies {"code":0,"datas":...}; else a code and a msg (1 unknown request or novel, 2 bad sign, 3 unknown account).
        /// </summary>
        [Http("/novel/")]
        static void Request(HttpListenerContext c)
        {
            string account = c.Request.QueryString["account"] ?? "", time = c.Request.QueryString["time"] ?? "";
            string sign = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(AppId + account + time)));
            string action = c.Request.Headers["ACTION"] ?? "";
            JsonElement body = JsonDocument.Parse(new StreamReader(c.Request.InputStream).ReadToEnd()).RootElement;
            Program.Log("http", "novel {0} of {1}: {2}", action, account, body);
            if (c.Request.QueryString["sign"] != sign)
            {
                Reply(c, 2, "sign error", null);
                return;
            }
            if (!State.Accounts.ContainsKey(account))
            {
                Reply(c, 3, "unknown account", null);
                return;
            }
            string[] parts = action.Split('-');
            uint nid = parts.Length > 3 ? uint.Parse(parts[3]) : 0;
            SeedNovel novel = State.Seed.Novels.FirstOrDefault(n => n.Nid == nid && n.Type.ToString() == Field(body, "type"));
            switch (parts.Length > 2 ? parts[2] : "")
            {
                case "1":
                    // Titles updated after the app's newest one.
                    uint after = uint.Parse(Field(body, "time"));
                    Reply(c, 0, null, State.Seed.Novels.Where(n => n.Time > after).Select(n => new Dictionary<string, object>
                    {
                        { "nid", n.Nid }, { "name", n.Name }, { "url", n.Img }, { "status", n.Status }, { "auth", n.Author },
                        { "type", n.Type }, { "time", n.Time }, { "new", n.New },
                        { "count", n.Episodes.SelectMany(e => e.Chapters).Sum(ch => ch.Paragraphs.Sum(p => p.Length)) },
                    }).ToList());
                    return;
                case "2" when novel != null:
                    Reply(c, 0, null, novel.Episodes.Select(e => new Dictionary<string, object>
                    {
                        { "file_name", e.Name }, { "file", e.File },
                        { "list", e.Chapters.Select(ch => new Dictionary<string, object> { { "name", ch.Name }, { "new", ch.New }, { "chapter", ch.Chapter } }).ToList() },
                    }).ToList());
                    return;
                case "3" when novel != null:
                    // The novel, when it changed after the app last read its chapter list; else nothing.
                    Reply(c, 0, null, novel.Time > uint.Parse(Field(body, "time")) ? new[] { new { nid = novel.Nid } } : new object[0]);
                    return;
                case "4" when novel != null:
                    SeedChapter chapter = novel.Episodes.Where(e => e.File.ToString() == Field(body, "file"))
                        .SelectMany(e => e.Chapters).FirstOrDefault(ch => ch.Chapter.ToString() == Field(body, "chapter"));
                    if (chapter == null)
                    {
                        break;
                    }
                    Reply(c, 0, null, new Dictionary<string, object>
                    {
                        { "title", chapter.Name }, { "content", string.Concat(chapter.Paragraphs.Select(p => "<p>" + p + "</p>")) },
                        { "utime", novel.Time }, { "num", novel.Episodes.Sum(e => e.Chapters.Count) }, { "type", chapter.New },
                    });
                    return;
            }
            Reply(c, 1, "unknown request " + action, null);
        }

        static string Field(JsonElement body, string name)
        {
            JsonElement value;
            return body.TryGetProperty(name, out value) ? value.ToString() : "";
        }

        static void Reply(HttpListenerContext c, int code, string msg, object datas)
        {
            object reply = code == 0 ? (object)new { code, datas } : new { code, msg };
            HttpPort.Reply(c, JsonSerializer.SerializeToUtf8Bytes(reply), "application/json");
        }
    }
}
