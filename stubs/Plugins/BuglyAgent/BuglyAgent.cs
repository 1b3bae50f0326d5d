// Stand-in for the Bugly crash-reporting agent: a crash-reporting service is not rebuilt, so the reports are only logged.
using System;
using UnityEngine;

public static class BuglyAgent
{
    static int s_Scene;
    static bool s_DebugMode;

    public static void ConfigDebugMode(bool enable)
    {
        s_DebugMode = enable;
    }

    public static void SetScene(int sceneId)
    {
        s_Scene = sceneId;
        if (s_DebugMode)
            Debug.Log("BuglyAgent scene " + sceneId);
    }

    /// <summary>
    /// Reports the exceptions that nothing catches.
    /// </summary>
    public static void EnableExceptionHandler()
    {
        AppDomain.CurrentDomain.UnhandledException += (sender, e) => ReportException(e.ExceptionObject as Exception, "Unhandled");
    }

    public static void ReportException(string name, string message, string stackTrace)
    {
        Debug.LogError(string.Format("BuglyAgent report (scene {0}): {1}: {2}\n{3}", s_Scene, name, message, stackTrace));
    }

    public static void ReportException(Exception e, string message)
    {
        ReportException(e == null ? "Exception" : e.GetType().Name, message + " " + (e == null ? "" : e.Message), e == null ? "" : e.StackTrace);
    }
}
