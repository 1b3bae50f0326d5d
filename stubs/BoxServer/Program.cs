// Stand-in for the game's servers: starts the app (box) port, the game port and the http port on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace BoxServer
{
    /// <summary>
    /// Usage: BoxServer [appPort gamePort httpPort [seed file]]. The defaults match the app's shipped
    /// DataConfigs/BoxServer.bytes and CommonConfig URLs; the seed is seed.json beside the program.
    /// </summary>
    static class Program
    {
        public const string Host = "127.0.0.1";
        public static int AppPortNo = 17301;
        public static int GamePortNo = 17302;
        public static int HttpPortNo = 17303;

        static void Main(string[] args)
        {
            if (args.Length >= 3)
            {
                AppPortNo = int.Parse(args[0]);
                GamePortNo = int.Parse(args[1]);
                HttpPortNo = int.Parse(args[2]);
            }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            State.Load(args.Length >= 4 ? args[3] : Path.Combine(AppContext.BaseDirectory, "seed.json"));

            AppPort.Start(AppPortNo);
            GamePort.Start(GamePortNo);
            HttpPort.Start(HttpPortNo);
            Log("server", "listening on {0}: app {1}, game {2}, http {3}", Host, AppPortNo, GamePortNo, HttpPortNo);

            // The operator's console (Handlers/Operator.cs) until stdin ends.
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Operator.Run(line);
            }
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Log(string area, string format, params object[] args)
        {
            string line = string.Format("[{0}] {1}", area, string.Format(format, args));
            lock (Console.Out)
            {
                Console.WriteLine(line);
            }
        }

        /// <summary>
        /// The static methods of this program that carry attribute T: how the ports find the
        /// handlers in Handlers/*.cs.
        /// </summary>
        public static IEnumerable<KeyValuePair<T, MethodInfo>> Handlers<T>() where T : Attribute
        {
            return typeof(Program).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .SelectMany(m => m.GetCustomAttributes<T>().Select(a => new KeyValuePair<T, MethodInfo>(a, m)));
        }
    }
}
