// Stand-in for the IP → region web service that the app's CommonConfig IpTranslateUrl names.
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace BoxServer
{
    /// <summary>The region of the addresses that start with Prefix (seed "ipRegions").</summary>
    class IpRegion
    {
        public string Prefix;
        public string Region;
    }

    partial class Seed
    {
        public List<IpRegion> IpRegions = new List<IpRegion>();
    }

    static class IpRegions
    {
        /// <summary>
        /// GET /iptranslate?ip=A → GBK text, the address on line 1 and its region on line 2 (an empty line when none).
        /// </summary>
        [Http("/iptranslate")]
        static void Translate(HttpListenerContext c)
        {
            string ip = c.Request.QueryString["ip"] ?? "";
            HttpPort.Reply(c, Wire.Gb.GetBytes(ip + "\n" + Of(ip) + "\n"), "text/html;charset=GBK");
        }

        /// <summary>The region of IP: the longest seeded prefix that matches, or "".</summary>
        public static string Of(string ip)
        {
            IPAddress address;
            return !IPAddress.TryParse(ip, out address) ? ""
                : State.Seed.IpRegions.Where(r => ip.StartsWith(r.Prefix)).OrderByDescending(r => r.Prefix.Length)
                    .Select(r => r.Region).FirstOrDefault() ?? "";
        }
    }
}
