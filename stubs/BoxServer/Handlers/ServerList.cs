// Stand-in for the game's web services: the game server list the app reads over http (CommonConfig mydomainURL,
// chsjmydomainURL, onlineStatusURL), made from the seed's "sections" and "servers".
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace BoxServer
{
    /// <summary>A section (region) of the server list: its key, its name and the game version it belongs to.</summary>
    class SeedSection
    {
        public int Key;
        public string Name = "";
        public int Version;
    }

    partial class SeedServer
    {
        /// <summary>The server's key in the list, and the key of its section.</summary>
        public int Key;
        public int Section;
        /// <summary>How many players it takes (the online status).</summary>
        public int Capacity = 1000;
    }

    partial class Seed
    {
        public List<SeedSection> Sections = new List<SeedSection>();
    }

    static class ServerList
    {
        /// <summary>The version whose list is chsjmydomain.xml (Data.MyXmlData reads version 3 from it); the others are in mydomain.xml.</summary>
        const int ChsjVersion = 3;

        /// <summary>The server with that key, in a section (that one, if given) of that version; else null.</summary>
        public static SeedServer Find(int version, int? section, int key)
        {
            return State.Seed.Servers.FirstOrDefault(sv => sv.Key == key && (section == null || sv.Section == section)
                && State.Seed.Sections.Any(sc => sc.Key == sv.Section && sc.Version == version));
        }

        [Http("/serverlist/mydomain.xml")]
        static void MyDomain(HttpListenerContext c)
        {
            Reply(c, State.Seed.Sections.Where(sc => sc.Version != ChsjVersion));
        }

        [Http("/serverlist/chsjmydomain.xml")]
        static void ChsjMyDomain(HttpListenerContext c)
        {
            Reply(c, State.Seed.Sections.Where(sc => sc.Version == ChsjVersion));
        }

        /// <summary>&lt;root&gt; with a MainTable per section and a SubTable per server of those sections.</summary>
        static void Reply(HttpListenerContext c, IEnumerable<SeedSection> sections)
        {
            StringBuilder xml = new StringBuilder("<root>");
            foreach (SeedSection sc in sections)
            {
                xml.AppendFormat("<MainTable><key>{0}</key><name>{1}</name><showname>{1}</showname></MainTable>", sc.Key, WebUtility.HtmlEncode(sc.Name));
                foreach (SeedServer sv in State.Seed.Servers.Where(sv => sv.Section == sc.Key))
                {
                    xml.AppendFormat("<SubTable><key>{0}</key><name>{1}</name><showname>{2}</showname><parentKey>{3}</parentKey><ip>{4}</ip><port>{5}</port><version>{6}</version></SubTable>",
                        sv.Key, WebUtility.HtmlEncode(sv.Name), WebUtility.HtmlEncode(sv.ShowName), sc.Key, Program.Host, Program.GamePortNo, sc.Version);
                }
            }
            HttpPort.Reply(c, Encoding.UTF8.GetBytes(xml.Append("</root>").ToString()), "text/xml; charset=utf-8");
        }

        /// <summary>
        /// GBK lines "name online capacity 0", one per server; online is the roles logged in on it now (the game
        /// port's connections that passed the connect).
        /// </summary>
        [Http("/serverlist/onlinestatus")]
        static void OnlineStatus(HttpListenerContext c)
        {
            StringBuilder text = new StringBuilder();
            foreach (SeedServer sv in State.Seed.Servers)
            {
                int online = GamePort.Sessions.Count(s => s.Passport != null && s.ServerName == sv.Name);
                text.AppendFormat("{0} {1} {2} 0\r\n", sv.Name, online, sv.Capacity);
            }
            HttpPort.Reply(c, Wire.Gb.GetBytes(text.ToString()), "text/plain");
        }
    }
}
