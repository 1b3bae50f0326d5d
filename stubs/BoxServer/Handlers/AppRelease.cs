// Stand-in for the app's release files on the resource server (Resources/ABConfig downloadUrls): the version file that
// ResManager and PackageManager read, the newest package's info and update notes, and the package itself (a blank
// placeholder: installing it is the device's part).
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace BoxServer
{
    /// <summary>The release on the resource root (seed "release").</summary>
    class Release
    {
        public string BinVersion = "1.0.0";
        public int ResVersion = 1;
        /// <summary>Whether every older app must install the package (PackageInfo ForceUpdate).</summary>
        public bool Force;
        /// <summary>An app older than this must install the package too.</summary>
        public string MinVersion = "1.0.0";
        public List<string> Notes = new List<string>();
    }

    partial class Seed
    {
        public Release Release = new Release();
    }

    static class AppRelease
    {
        /// <summary>"binVersion\tresVersion", as ResManager.TryGetVersionNumber reads it.</summary>
        [Http("/VersionConfig/Android/VersionInfo.txt")]
        static void VersionInfo(HttpListenerContext c)
        {
            Release r = State.Seed.Release;
            HttpPort.Reply(c, Encoding.UTF8.GetBytes(r.BinVersion + "\t" + r.ResVersion), "text/plain");
        }

        /// <summary>
        /// PackageInfo.txt, "name=value" lines as PackageManager.GetPackageInfo reads them: force, show the resource
        /// notes, the package's notes URL, the resources' notes URL, the package URL, the lowest version that may skip
        /// the update, the package's MD5.
        /// </summary>
        [Http("/AssetBundle/Android/PackageInfo.txt")]
        static void PackageInfo(HttpListenerContext c)
        {
            Release r = State.Seed.Release;
            string root = "http://" + c.Request.Url.Authority + "/AppPackage/";
            string[] lines =
            {
                "ForceUpdate=" + (r.Force ? 1 : 0), "ShowResDocument=0", "PackDocument=" + root + "notes.txt",
                "ResDocument=" + root + "notes.txt", "PackageUrl=" + root + PackageName(r), "MinVersion=" + r.MinVersion,
                "Md5=" + Convert.ToHexStringLower(MD5.HashData(Package(r))),
            };
            HttpPort.Reply(c, Encoding.UTF8.GetBytes(string.Join("\r\n", lines)), "text/plain");
        }

        /// <summary>The release's notes (notes.txt) and its package, from the byte a Range header asks for.</summary>
        [Http("/AppPackage/")]
        static void Files(HttpListenerContext c)
        {
            Release r = State.Seed.Release;
            string name = c.Request.Url.AbsolutePath.Substring("/AppPackage/".Length);
            if (name == "notes.txt")
            {
                HttpPort.Reply(c, Encoding.UTF8.GetBytes("版本" + r.BinVersion + "更新说明\n" + string.Join("\n", r.Notes)), "text/plain; charset=utf-8");
                return;
            }
            if (name != PackageName(r))
            {
                Program.Log("http", "no package {0}", name);
                HttpPort.Reply(c, new byte[0], "text/plain", 404);
                return;
            }
            byte[] package = Package(r);
            string range = c.Request.Headers["Range"];
            int from;
            if (range != null && range.StartsWith("bytes=") && int.TryParse(range.Substring(6).TrimEnd('-'), out from) && from < package.Length)
            {
                c.Response.AddHeader("Content-Range", string.Format("bytes {0}-{1}/{2}", from, package.Length - 1, package.Length));
                HttpPort.Reply(c, package.AsSpan(from).ToArray(), "application/vnd.android.package-archive", 206);
                return;
            }
            HttpPort.Reply(c, package, "application/vnd.android.package-archive");
        }

        static string PackageName(Release r)
        {
            return "app-" + r.BinVersion + ".apk";
        }

        /// <summary>The package: a blank placeholder of 64 KB that names its version.</summary>
        static byte[] Package(Release r)
        {
            byte[] package = new byte[65536];
            Encoding.ASCII.GetBytes("placeholder package " + r.BinVersion).CopyTo(package, 0);
            return package;
        }
    }
}
