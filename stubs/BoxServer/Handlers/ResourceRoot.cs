// Stand-in for the app's resource server (Resources/ABConfig downloadUrls) and image server (CommonConfig
// RemoteImageURL): the files under www/ beside the program.
using System;
using System.IO;
using System.Net;

namespace BoxServer
{
    static class ResourceRoot
    {
        /// <summary>GET a released file: www/VersionConfig/..., www/AssetBundle/... (the version file and package info: AppRelease.cs), a novel cover www/novel/img/..., www/images/... (404 when absent).</summary>
        [Http("/VersionConfig/")]
        [Http("/AssetBundle/")]
        [Http("/novel/img/")]
        [Http("/images/")]
        static void File(HttpListenerContext c)
        {
            string root = Path.Combine(AppContext.BaseDirectory, "www") + Path.DirectorySeparatorChar;
            string path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(c.Request.Url.AbsolutePath).TrimStart('/')));
            if (!path.StartsWith(root) || !System.IO.File.Exists(path))
            {
                Program.Log("http", "no file {0}", c.Request.Url.AbsolutePath);
                HttpPort.Reply(c, new byte[0], "text/plain", 404);
                return;
            }
            HttpPort.Reply(c, System.IO.File.ReadAllBytes(path), "application/octet-stream");
        }
    }
}
