// Stand-in for the WebView plugin that shows the in-house ads' HTML player (a renderer: not rebuilt here).
// It keeps the pages it is asked to load and the scripts it is asked to run, in order; what the page says
// back reaches MessageReceived, and Send plays the page's part (the host or a test calls it).
using System;
using System.Collections.Generic;

public static class WebView
{
    public static readonly List<string> Scripts = new List<string>();
    public static readonly List<string> Pages = new List<string>();
    public static bool IsOpen { get; private set; }
    public static event Action<string> MessageReceived;

    public static void Load(string url)
    {
        IsOpen = true;
        lock (Pages) Pages.Add(url);
    }

    public static void EvaluateJS(string script)
    {
        lock (Scripts) Scripts.Add(script);
    }

    public static void Close() { IsOpen = false; }

    /// <summary>The page sends a message to the app.</summary>
    public static void Send(string message) => MessageReceived?.Invoke(message);
}
