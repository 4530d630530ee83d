using System;
using System.Collections.Generic;

namespace GameLog
{
    /// <summary>The game's own event hook, as a host game declares it.</summary>
    public static class EventHook
    {
        public static Action<string, Dictionary<string, string>> OnTrackEvent;
    }
}
