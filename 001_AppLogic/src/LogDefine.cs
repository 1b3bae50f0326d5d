/// <summary>
/// Log levels rise in detail from none to trace, and log severities run from plain log to
/// exception.
/// </summary>
public enum LogLevel
{
    none = 0,
    error = 1,
    warn = 2,
    info = 3,
    debug = 4,
    trace = 5,
}

public enum LogSeverity
{
    Log = 0,
    LogDebug = 1,
    LogInfo = 2,
    LogWarning = 3,
    LogAssert = 4,
    LogError = 5,
    LogException = 6,
}
