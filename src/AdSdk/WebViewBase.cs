using System;
using System.Collections.Generic;

namespace AdSdk
{
    /// <summary>
    /// The web view the in-house ads play in, over the WebView plugin: it opens a page, runs the page's
    /// scripts, and hands what the page says back to its owner.
    /// </summary>
    public class WebViewBase
    {
        private readonly Action closed;
        private readonly Action<string> messageReceived;
        private Action mediaReady;
        private List<string> allowedUrls = new List<string>();
        private static WebViewBase front;

        public string Title;

        public bool IsOpen { get; private set; }

        public WebViewBase(Action onClose, Action<string> onMessage)
        {
            closed = onClose;
            messageReceived = onMessage;
        }

        /// <summary>Listens to the page (once).</summary>
        public virtual void Initialize()
        {
            WebView.MessageReceived -= OnPageMessage;
            WebView.MessageReceived += OnPageMessage;
        }

        /// <summary>The plugin has one page on screen: its messages are for the view that opened it last.</summary>
        private void OnPageMessage(string message)
        {
            if (front == this)
            {
                DispatchMessage(message);
            }
        }

        /// <summary>A message from the page: a player reads its own, the rest goes on to the owner.</summary>
        protected virtual void DispatchMessage(string message)
        {
            DispatchMessageOverride(message);
        }

        /// <summary>Opens the view on a page at the given place (0 = full screen) and runs the script given with it.</summary>
        public void Open(string url, int x, int y, int width, int height, string script)
        {
            if (allowedUrls.Count > 0 && !allowedUrls.Exists(url.StartsWith))
            {
                DebugLogger.LogWarningReport("[WebView] blocked: " + url);
                return;
            }
            IsOpen = true;
            front = this;
            WebView.Load(url);
            if (!string.IsNullOrEmpty(script))
            {
                WebView.EvaluateJS(script);
            }
            OnPageLoaded(url);
        }

        /// <summary>Shows a media file in the view.</summary>
        public virtual void LoadMedia(string url, string mimeType = "video/mp4")
        {
            Open(url, 0, 0, 0, 0, null);
        }

        /// <summary>Loads a media file and calls back once the page holding it is loaded.</summary>
        public virtual void PlayMediaWithCallbackOverride(string url, string mimeType = "video/mp4", Action callback = null)
        {
            mediaReady = callback;
        }

        protected virtual void OnPageLoaded(string url)
        {
            Action ready = mediaReady;
            mediaReady = null;
            ready?.Invoke();
        }

        protected void SetAllowedUrls(List<string> urls)
        {
            allowedUrls = urls ?? new List<string>();
        }

        /// <summary>A message from the page.</summary>
        protected virtual void DispatchMessageOverride(string message)
        {
            ForwardMessageOverride(message);
        }

        /// <summary>Hands a message to the view's owner.</summary>
        protected virtual void ForwardMessageOverride(string message)
        {
            messageReceived?.Invoke(message);
        }

        protected virtual void OnClose()
        {
            if (!IsOpen)
            {
                return;
            }
            IsOpen = false;
            WebView.Close();
            closed?.Invoke();
        }
    }
}
