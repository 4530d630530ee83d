// Stand-in for the WebView plugin that shows the in-house ads' HTML player (a renderer: not rebuilt here).
// It keeps the scripts it is asked to run, in order.
using System.Collections.Generic;

public static class WebView
{
    public static readonly List<string> Scripts = new List<string>();

    public static void EvaluateJS(string script)
    {
        lock (Scripts) Scripts.Add(script);
    }
}
