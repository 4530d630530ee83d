using UnityEngine;

/// <summary>The SDK's plain logger (also used as `Debug` in some files): debug texts only in debug mode, errors always.</summary>
public static class Logger
{
    private static bool debugMode;

    public static void SetDebugMode(bool enabled)
    {
        debugMode = enabled;
    }

    public static void Log(string message)
    {
        if (debugMode) UnityEngine.Debug.Log(message);
    }

    public static void LogError(string message)
    {
        UnityEngine.Debug.LogError(message);
    }

    public static void Info(string message) => Log(message);
    public static void Dump(string message) => Log(message);
    public static void Error(string message) => LogError(message);
}
