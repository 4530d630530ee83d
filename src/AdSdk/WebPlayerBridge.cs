/*
 * Runs media playback inside a web view supplied by WebViewBase and turns string messages coming
 * back from it into Action callbacks. To load media, a script is built by putting a URL, a MIME
 * type and a flag-dependent suffix into a template, and the view is opened with that script.
 * Initialization runs the base setup and then evaluates a handler script and a lifecycle script.
 * Inbound messages go through one of three lookup methods, each with its own strings, that fire
 * Loaded, Playing, Paused, Seeking, Ended, Errored, Stopped, Refreshed, MessageReceived or
 * Completed. The private flag useAlternateSource changes the generated scripts, so it has to be
 * set before the load or initialize call it should affect.
 */
using System;
using OPS.Obfuscator.Attribute;
using UnityEngine;
using Debug = Logger;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class WebPlayerBridge : WebViewBase
    {
        /// <summary>
        /// Read once when the type is initialized; BuildMediaScript never changes it, because
        /// Replace returns a new string on each call.
        /// </summary>
        private static readonly string ScriptTemplate = Localization.Strings2.ZqkNH2OL();

        /// <summary>
        /// Every callback field is invoked with ?.Invoke, so any of them may be left null and that
        /// notification is then skipped.
        /// </summary>
        public Action Ended;
        
        public Action Errored;
        
        public Action Loaded;
        
        public Action Playing;
        
        public Action Paused;
        
        public Action Seeking;
        
        public Action Stopped;

        public Action Refreshed;

        /// <summary>
        /// Receives only the text after the '@' of a value message whose split gives exactly two
        /// parts; see HandleValueMessage.
        /// </summary>
        public Action<string> MessageReceived;
        
        public Action Completed;

        /// <summary>
        /// Defaults to false. Read by BuildMediaScript and InjectHandlerScript to pick one of two
        /// suffixes, returned by the property and the four Read*Flag methods, and written by the
        /// property, SetActiveFlag and SetAlternateFlag.
        /// </summary>
        private bool useAlternateSource;

        /// <summary>
        /// Both arguments go to WebViewBase unchanged; beyond that the constructor only sets Title.
        /// </summary>
        public WebPlayerBridge(Action callback, Action<string> messageCallback) : base(callback, messageCallback)
        {
            Title = Localization.Strings2.OjfhG63k();
        }

        public bool UseAlternateSource
        {
            get => useAlternateSource;
            set => useAlternateSource = value;
        }

        /// <summary>
        /// Replaces every occurrence of a placeholder in ScriptTemplate with a fragment: a fixed
        /// prefix, url, a separator, mimeType, a closing piece and one of two suffixes chosen by
        /// UseAlternateSource. url and mimeType are inserted as given, without escaping. With url
        /// "a.mp4" and the default MIME type the fragment is prefix + "a.mp4" + separator +
        /// "video/mp4" + closer + suffix. A null url adds nothing, since C# concatenation treats
        /// null as empty; if the placeholder is absent, the template comes back unchanged.
        /// </summary>
        private string BuildMediaScript(string url, string mimeType = "video/mp4")
        {
            return ScriptTemplate.Replace(Localization.Strings2.aWgNqRPp(),
                Localization.Strings2.wZOxkRrA()
                + url
                + Localization.Strings2.fJW9pgAP()
                + mimeType + Localization.Strings2.pEbAYzWP()
                + (UseAlternateSource ? Localization.Strings2.X7APIj94() : Localization.Strings2.cuo())
            );
        }

        private void InjectHandlerScript()
        {
            // Ends with the same flag-dependent suffix as BuildMediaScript, so the flag's value
            // when initialization runs is the one the handler script gets.
            string script = Localization.Strings2.b9Mr6EQx() + (UseAlternateSource ? Localization.Strings2.X7APIj94() : Localization.Strings2.cuo());
            WebView.EvaluateJS(script);
        }

        private void InjectLifecycleScript()
        {
            string script = Localization.Strings2._6jU_hBd();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// base.Initialize runs first so that the base setup is done before any script is evaluated
        /// on WebView; the handler script is then evaluated before the lifecycle script.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            InjectHandlerScript();
            InjectLifecycleScript();
        }

        /// <summary>
        /// Closes the view before Stopped fires, so subscribers are notified after OnClose has
        /// already run.
        /// </summary>
        private void HandleStopped()
        {
            OnClose();
            Stopped?.Invoke();
        }

        private void HandleRefreshed()
        {
            Refreshed?.Invoke();
        }

        private void HandleCompleted()
        {
            Completed?.Invoke();
        }

        /// <summary>
        /// Example: "x@42" splits into two parts and raises MessageReceived with "42"; "x@" raises
        /// it with an empty string; a message with no '@', or one such as "a@b@c" with three parts,
        /// is dropped silently.
        /// </summary>
        private void HandleValueMessage(string message)
        {
            string[] parts = message.Split('@');
            if (parts.Length == 2)
            {
                MessageReceived?.Invoke(parts[1]);
            }
        }

        /// <summary>
        /// Runs base.DispatchMessageOverride first. Because that call is made on base, this class's
        /// own DispatchMessageOverride and ProcessPlayerMessage are not reached from here. The
        /// checks are independent ifs rather than else-if, so a message that matches more than one
        /// test fires each matching callback. Equals is ordinal and case-sensitive, and a null
        /// message throws at the first comparison.
        /// </summary>
        protected override void DispatchMessage(string message)
        {
            base.DispatchMessageOverride(message);
            
            if (message.Equals(Localization.Strings2.XD9LLO3B()))
            {
                Debug.Log(Localization.Strings2.kniOJc2T());
                Loaded?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.vG3wTh1Z()))
            {
                Debug.Log(Localization.Strings2.M4wd7y0o());
                Playing?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.cuu()))
            {
                Debug.Log(Localization.Strings2.SJKz8sjw());
                Paused?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.IeXt8ytC()))
            {
                Debug.Log(Localization.Strings2.cuv());
                Seeking?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.zWNqk5Om()))
            {
                Debug.Log(Localization.Strings2.LXbpr5j9());
                Ended?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.Bc0J93ff()))
            {
                Debug.Log(Localization.Strings2.uGO1EmCy());
                Errored?.Invoke();
            }
            
            // Unlike the other entries, this one goes through HandleStopped, which also closes the
            // view.
            if (message.Equals(Localization.Strings2.PK4InAdL()))
            {
                Debug.Log(Localization.Strings2.nZwJ72BH());

                HandleStopped();
            }
            
            if (message.Equals(Localization.Strings2.G_lpqbW2()))
            {
                Debug.Log(Localization.Strings2.BuajrMQ7());

                HandleRefreshed();
            }
            
            // A prefix match rather than equality; the whole message is logged and passed on, and
            // the '@' split in HandleValueMessage decides whether anything fires.
            if (message.StartsWith(Localization.Strings2.LUYoEakf()))
            {
                Debug.Log(Localization.Strings2.bLCFeIA6() + message);
                HandleValueMessage(message);
            }
            
            if (message.Equals(Localization.Strings2.NxWTAtMV()))
            {
                Debug.Log(Localization.Strings2._BDcVOvl());
                
                HandleCompleted();
            }
        }

        /// <summary>
        /// The same event mapping and the same non-exclusive checks as DispatchMessage, using a
        /// second set of strings. It does not call the base itself; every caller shown calls
        /// base.DispatchMessageOverride before it.
        /// </summary>
        private void ProcessLegacyMessage(string message)
        {
            if (message.Equals(Localization.Strings2.TtYytF8t()))
            {
                Debug.Log(Localization.Strings2.Gzy7wdX4());
                Loaded?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.q2frYejd()))
            {
                Debug.Log(Localization.Strings2.fEq06cYc());
                Playing?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.cur()))
            {
                Debug.Log(Localization.Strings2.cus());
                Paused?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.Gy_fU5WA()))
            {
                Debug.Log(Localization.Strings2.TkdHwmHC());
                Seeking?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.PgwvvBa8()))
            {
                Debug.Log(Localization.Strings2.eZGwrkM4());
                Ended?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.BaAi6AQy()))
            {
                Debug.Log(Localization.Strings2.eBbHJiQt());
                Errored?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.IHt7EcmO()))
            {
                Debug.Log(Localization.Strings2.rjb1Bxr4());

                HandleStopped();
            }
            
            if (message.Equals(Localization.Strings2.DrFjQVPm()))
            {
                Debug.Log(Localization.Strings2.uuFpV5KC());

                HandleRefreshed();
            }
            
            if (message.StartsWith(Localization.Strings2.yJr4zkIG()))
            {
                Debug.Log(Localization.Strings2.S1MbsF7o() + message);
                HandleValueMessage(message);
            }
            
            if (message.Equals(Localization.Strings2.alylOv08()))
            {
                Debug.Log(Localization.Strings2.cut());
                
                HandleCompleted();
            }
        }

        /// <summary>
        /// A third set of strings with the same mapping. Here the log line for an exact match is
        /// the matched string itself.
        /// </summary>
        private void ProcessPlayerMessage(string message)
        {
            if (message.Equals(Localization.Strings2.LW4KKvbh()))
            {
                Debug.Log(Localization.Strings2.LW4KKvbh());
                Loaded?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.cul()))
            {
                Debug.Log(Localization.Strings2.cul());
                Playing?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.EXMJ7MjJ()))
            {
                Debug.Log(Localization.Strings2.EXMJ7MjJ());
                Paused?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.C4bfSCxT()))
            {
                Debug.Log(Localization.Strings2.C4bfSCxT());
                Seeking?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.ncnCwJQi()))
            {
                Debug.Log(Localization.Strings2.ncnCwJQi());
                Ended?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.qv6SbCST()))
            {
                Debug.Log(Localization.Strings2.qv6SbCST());
                Errored?.Invoke();
            }
            
            if (message.Equals(Localization.Strings2.Kzyaa5sW()))
            {
                Debug.Log(Localization.Strings2.Kzyaa5sW());

                HandleStopped();
            }
            
            if (message.Equals(Localization.Strings2.cum()))
            {
                Debug.Log(Localization.Strings2.cum());

                HandleRefreshed();
            }
            
            if (message.StartsWith(Localization.Strings2.cun()))
            {
                Debug.Log(Localization.Strings2.pXPqpFi2() + message);
                HandleValueMessage(message);
            }
            
            if (message.Equals(Localization.Strings2.JT4hxAv7()))
            {
                Debug.Log(Localization.Strings2.JT4hxAv7());
                
                HandleCompleted();
            }
        }

        /// <summary>
        /// Calls base first, then the second string set. DispatchStatusMessage,
        /// DispatchLegacyStatus and DispatchQueuedMessage do exactly the same.
        /// </summary>
        protected virtual void DispatchLegacyMessage(string message)
        {
            base.DispatchMessageOverride(message);
            ProcessLegacyMessage(message);
        }

        /// <summary>
        /// The Forward* methods all call base.ForwardMessageOverride directly, which skips this
        /// class's override; since that override also only calls base, the result is the same.
        /// </summary>
        protected virtual void ForwardMessage(string message)
        {
            base.ForwardMessageOverride(message);
        }

        protected virtual void ForwardNotice(string message)
        {
            base.ForwardMessageOverride(message);
        }

        /// <summary>
        /// Evaluates the same script that RunMuteScript evaluates.
        /// </summary>
        public void RunStopScript()
        {
            string script = Localization.Strings2._DKexT_b();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// Builds the script, logs it between two fixed strings, then calls Open with a fixed first
        /// argument, four zeros and the script. LoadMedia, LoadMediaClip, LoadMediaSource and
        /// LoadMediaBytes use the same first argument; the targetVideoURL variants use a different
        /// first argument and different log strings. The flag is read at build time, so later
        /// changes do not affect an open view.
        /// </summary>
        public virtual void PlayMediaSource(string url, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(url, mimeType);
            Debug.Log(Localization.Strings2.cHQXZuSt() + script + Localization.Strings2.xT0JsC73());
            
            Open(Localization.Strings2.vTPW_0qe(), 0, 0, 0, 0, script);
        }

        public override void LoadMedia(string url, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(url, mimeType);
            Debug.Log(Localization.Strings2.cHQXZuSt() + script + Localization.Strings2.xT0JsC73());
            
            Open(Localization.Strings2.vTPW_0qe(), 0, 0, 0, 0, script);
        }

        public virtual void LoadMediaStream(string targetVideoURL, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(targetVideoURL, mimeType);
            Debug.Log(Localization.Strings2.cup() + script + Localization.Strings2.JVKFr7Lw());
            
            Open(Localization.Strings2.XYT9wiJ6(), 0, 0, 0, 0, script);
        }

        public virtual void LoadMediaFile(string targetVideoURL, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(targetVideoURL, mimeType);
            Debug.Log(Localization.Strings2.cup() + script + Localization.Strings2.JVKFr7Lw());
            
            Open(Localization.Strings2.XYT9wiJ6(), 0, 0, 0, 0, script);
        }

        /// <summary>
        /// value goes between two fixed strings without escaping; RunPrefixedScript and
        /// RunTrackedScript build the identical script.
        /// </summary>
        public void RunWrappedScript(string value)
        {
            string script = Localization.Strings2.xFnY4VnT() + value + Localization.Strings2.WPFiQQmw();
            WebView.EvaluateJS(script);
        }

        public void RunSnapshotScript()
        {
            string script = Localization.Strings2.GNgd09x6();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// Each Reset* method calls base.OnClose directly and does nothing else, skipping this
        /// class's OnClose override, which likewise only calls base.
        /// </summary>
        protected virtual void ResetView()
        {
            base.OnClose();
        }

        protected virtual void ResetPlayer()
        {
            base.OnClose();
        }

        protected virtual void ResetState()
        {
            base.OnClose();
        }

        /// <summary>
        /// message is inserted unescaped between two fixed strings; RunQuotedScriptAlt and
        /// RunScopedScript produce the same script.
        /// </summary>
        public void RunQuotedScript(string message)
        {
            string script = Localization.Strings2.jFBfeuwm() + message + Localization.Strings2.Xu3YBCtb();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// Evaluates the same script as RunOpenScript.
        /// </summary>
        public void RunLoadScript()
        {
            string script = Localization.Strings2.Hd7tEsLv();
            WebView.EvaluateJS(script);
        }

        protected virtual void ForwardChange(string message)
        {
            base.ForwardMessageOverride(message);
        }

        public void RunMuteScript()
        {
            string script = Localization.Strings2._DKexT_b();
            WebView.EvaluateJS(script);
        }

        protected virtual void ResetLayout()
        {
            base.OnClose();
        }

        protected virtual void ForwardStatus(string message)
        {
            base.ForwardMessageOverride(message);
        }

        public virtual void LoadMediaClip(string url, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(url, mimeType);
            Debug.Log(Localization.Strings2.cHQXZuSt() + script + Localization.Strings2.xT0JsC73());

            Open(Localization.Strings2.vTPW_0qe(), 0, 0, 0, 0, script);
        }

        /// <summary>
        /// Repeats Initialize's three steps in the same order, as do ReinitializePlayer,
        /// RestartPlayback, ReinitializeMedia, ReinitializeSession and ReinitializeState. They call
        /// base.Initialize directly, so a subclass override of Initialize is not reached, and every
        /// call evaluates both injected scripts again.
        /// </summary>
        public virtual void InitializeOverride()
        {
            base.Initialize();
            InjectHandlerScript();
            InjectLifecycleScript();
        }

        /// <summary>
        /// Evaluates the same script as RunMetaScript.
        /// </summary>
        public void RunLabelScript()
        {
            string script = Localization.Strings2.DncExp_j();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// Same effect as the UseAlternateSource setter, as is SetAlternateFlag.
        /// </summary>
        public void SetActiveFlag(bool value)
        {
            useAlternateSource = value;
        }

        protected virtual void ResetCache()
        {
            base.OnClose();
        }

        public virtual void ReinitializePlayer()
        {
            base.Initialize();
            InjectHandlerScript();
            InjectLifecycleScript();
        }

        /// <summary>
        /// ReadMutedFlag, ReadPausedFlag and ReadLoopFlag return this same field.
        /// </summary>
        public bool ReadAlternateFlag()
        {
            return useAlternateSource;
        }

        protected virtual void ResetTimer()
        {
            base.OnClose();
        }

        public bool ReadMutedFlag()
        {
            return useAlternateSource;
        }

        protected virtual void ForwardAlert(string message)
        {
            base.ForwardMessageOverride(message);
        }

        /// <summary>
        /// The base method gets url, mimeType and callback first; this class keeps nothing of the
        /// callback and only builds, logs and opens with the same first Open argument as LoadMedia.
        /// </summary>
        public override void PlayMediaWithCallbackOverride(string url, string mimeType = "video/mp4", Action callback = null)
        {
            base.PlayMediaWithCallbackOverride(url, mimeType, callback);
            string script = BuildMediaScript(url, mimeType);
            Debug.Log(Localization.Strings2.cHQXZuSt() + script + Localization.Strings2.xT0JsC73());

            Open(Localization.Strings2.vTPW_0qe(), 0, 0, 0, 0, script);
        }

        public bool ReadPausedFlag()
        {
            return useAlternateSource;
        }

        protected virtual void ForwardNotification(string message)
        {
            base.ForwardMessageOverride(message);
        }

        /// <summary>
        /// Like PlayMediaWithCallbackOverride, but with a third Open argument and its own log
        /// strings; PlayMediaWithHandler is identical.
        /// </summary>
        public virtual void PlayMediaClip(string url, string mimeType = "video/mp4", Action callback = null)
        {
            base.PlayMediaWithCallbackOverride(url, mimeType, callback);
            string script = BuildMediaScript(url, mimeType);
            Debug.Log(Localization.Strings2.rnCd4k_S() + script + Localization.Strings2.cuq());

            Open(Localization.Strings2.UxIVbmIe(), 0, 0, 0, 0, script);
        }

        /// <summary>
        /// The override route: the base runs first, then the third string set. DispatchRouteMessage
        /// and DispatchPlaybackMessage do the same.
        /// </summary>
        protected override void DispatchMessageOverride(string message)
        {
            base.DispatchMessageOverride(message);
            ProcessPlayerMessage(message);
        }

        public virtual void LoadMediaSource(string url, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(url, mimeType);
            Debug.Log(Localization.Strings2.cHQXZuSt() + script + Localization.Strings2.xT0JsC73());

            Open(Localization.Strings2.vTPW_0qe(), 0, 0, 0, 0, script);
        }

        protected virtual void DispatchStatusMessage(string message)
        {
            base.DispatchMessageOverride(message);
            ProcessLegacyMessage(message);
        }

        public void RunPrefixedScript(string value)
        {
            string script = Localization.Strings2.xFnY4VnT() + value + Localization.Strings2.WPFiQQmw();
            WebView.EvaluateJS(script);
        }

        protected virtual void ResetBuffer()
        {
            base.OnClose();
        }

        protected virtual void ResetQueue()
        {
            base.OnClose();
        }

        public virtual void RestartPlayback()
        {
            base.Initialize();
            InjectHandlerScript();
            InjectLifecycleScript();
        }

        /// <summary>
        /// Uses a different pair of surrounding strings from RunWrappedScript; value is still
        /// inserted without escaping.
        /// </summary>
        public void RunBracketedScript(string value)
        {
            string script = Localization.Strings2.v1hnpo4E() + value + Localization.Strings2.dTjNcv5t();
            WebView.EvaluateJS(script);
        }

        protected virtual void DispatchRouteMessage(string message)
        {
            base.DispatchMessageOverride(message);
            ProcessPlayerMessage(message);
        }

        protected virtual void DispatchLegacyStatus(string message)
        {
            base.DispatchMessageOverride(message);
            ProcessLegacyMessage(message);
        }

        public virtual void PlayMediaWithHandler(string url, string mimeType = "video/mp4", Action callback = null)
        {
            base.PlayMediaWithCallbackOverride(url, mimeType, callback);
            string script = BuildMediaScript(url, mimeType);
            Debug.Log(Localization.Strings2.rnCd4k_S() + script + Localization.Strings2.cuq());

            Open(Localization.Strings2.UxIVbmIe(), 0, 0, 0, 0, script);
        }

        public void SetAlternateFlag(bool value)
        {
            useAlternateSource = value;
        }

        public virtual void LoadMediaUrl(string targetVideoURL, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(targetVideoURL, mimeType);
            Debug.Log(Localization.Strings2.cup() + script + Localization.Strings2.JVKFr7Lw());

            Open(Localization.Strings2.XYT9wiJ6(), 0, 0, 0, 0, script);
        }

        protected virtual void ForwardError(string message)
        {
            base.ForwardMessageOverride(message);
        }

        public virtual void ReinitializeMedia()
        {
            base.Initialize();
            InjectHandlerScript();
            InjectLifecycleScript();
        }

        public bool ReadLoopFlag()
        {
            return useAlternateSource;
        }

        public void RunTrackedScript(string value)
        {
            string script = Localization.Strings2.xFnY4VnT() + value + Localization.Strings2.WPFiQQmw();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// Passes straight to the base; this is the OnClose that HandleStopped reaches.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
        }

        public void RunOpenScript()
        {
            string script = Localization.Strings2.Hd7tEsLv();
            WebView.EvaluateJS(script);
        }

        public void RunQuotedScriptAlt(string message)
        {
            string script = Localization.Strings2.jFBfeuwm() + message + Localization.Strings2.Xu3YBCtb();
            WebView.EvaluateJS(script);
        }

        public virtual void ReinitializeSession()
        {
            base.Initialize();
            InjectHandlerScript();
            InjectLifecycleScript();
        }

        public void RunScopedScript(string message)
        {
            string script = Localization.Strings2.jFBfeuwm() + message + Localization.Strings2.Xu3YBCtb();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// Evaluates a fixed script that no other method in this class evaluates.
        /// </summary>
        public void RunExitScript()
        {
            string script = Localization.Strings2.PCN86l6F();
            WebView.EvaluateJS(script);
        }

        public virtual void LoadMediaBytes(string url, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(url, mimeType);
            Debug.Log(Localization.Strings2.cHQXZuSt() + script + Localization.Strings2.xT0JsC73());

            Open(Localization.Strings2.vTPW_0qe(), 0, 0, 0, 0, script);
        }

        public virtual void LoadMediaStreamAlt(string targetVideoURL, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(targetVideoURL, mimeType);
            Debug.Log(Localization.Strings2.cup() + script + Localization.Strings2.JVKFr7Lw());

            Open(Localization.Strings2.XYT9wiJ6(), 0, 0, 0, 0, script);
        }

        protected virtual void DispatchPlaybackMessage(string message)
        {
            base.DispatchMessageOverride(message);
            ProcessPlayerMessage(message);
        }

        public void RunMetaScript()
        {
            string script = Localization.Strings2.DncExp_j();
            WebView.EvaluateJS(script);
        }

        public virtual void ReinitializeState()
        {
            base.Initialize();
            InjectHandlerScript();
            InjectLifecycleScript();
        }

        protected virtual void DispatchQueuedMessage(string message)
        {
            base.DispatchMessageOverride(message);
            ProcessLegacyMessage(message);
        }

        /// <summary>
        /// Only calls base; the Forward* methods bypass it by calling base themselves.
        /// </summary>
        protected override void ForwardMessageOverride(string message)
        {
            base.ForwardMessageOverride(message);
        }

        public virtual void LoadMediaAsset(string targetVideoURL, string mimeType = "video/mp4")
        {
            string script = BuildMediaScript(targetVideoURL, mimeType);
            Debug.Log(Localization.Strings2.cup() + script + Localization.Strings2.JVKFr7Lw());

            Open(Localization.Strings2.XYT9wiJ6(), 0, 0, 0, 0, script);
        }

        protected virtual void ForwardWarning(string message)
        {
            base.ForwardMessageOverride(message);
        }

        protected virtual void ForwardLog(string message)
        {
            base.ForwardMessageOverride(message);
        }
    }
}
