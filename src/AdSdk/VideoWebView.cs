/*
 * Shows media in a web view and runs small scripts inside the page. The constructor sets the title
 * and opens the start URL, and after each page load the allowed URLs are reset to two string-table
 * entries. Every Play*, Show*, LoadVideo and LoadMedia method calls base.LoadMedia with a MIME
 * type taken from the string table and then injects a playback script carrying the escaped URL.
 * OnClose and every Open*Page method run the base close and then send one of four string-table
 * URLs to Application.OpenURL. Each Run* helper wraps an escaped value between one of three prefix
 * and suffix pairs and evaluates it through WebView.EvaluateJS.
 */
using System;
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;
using UnityEngine;

namespace AdSdk {
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class VideoWebView : WebViewBase {
        /// <summary>
        /// Every close that reaches this override first runs the base close, then opens the primary
        /// URL outside the view.
        /// </summary>
        protected override void OnClose() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetPrimaryUrl());
        }

        /// <summary>
        /// Media is loaded before the playback script runs, so the script acts on what the view has
        /// just been given. The MIME type sent to the base comes from the string table.
        /// </summary>
        public virtual void PlayVideo(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetDefaultMimeType());
            StartPlayback(url);
        }

        protected virtual void OpenHomePage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetPrimaryUrl());
        }

        /// <summary>
        /// Makes a value safe to place inside a quoted script literal. Backslashes are doubled
        /// first, because running that step later would also double the backslashes added for
        /// quotes. For example, a\'b becomes a\\\'b. Newlines and carriage returns become \n and \r
        /// so the literal stays on one line. Null or empty input comes back unchanged.
        /// </summary>
        private static string EscapeForScript(string value) {
            if (string.IsNullOrEmpty(value)) {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        /// <summary>
        /// Builds the script as prefix A, then the escaped value, then suffix A, and evaluates it.
        /// The Alt, Copy and Extra variants of this helper produce the same script.
        /// </summary>
        private void RunFirstScript(string value) {
            string script = Strings.StringTable.GetScriptPrefixA() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixA();
            WebView.EvaluateJS(script);
        }

        private void RunSecondScript(string value) {
            string script = Strings.StringTable.GetScriptPrefixB() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixB();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// A static initializer, so it is set before the constructor passes it to Open.
        /// </summary>
        private static readonly string openOptions = Strings.StringTable.GetOpenOptions();

        /// <summary>
        /// Wraps the escaped media URL in the play-script prefix and suffix; every Play* and Load*
        /// method ends here.
        /// </summary>
        private void StartPlayback(string url) {
            string script = Strings.StringTable.GetPlayScriptPrefix() + EscapeForScript(url) + Strings.StringTable.GetPlayScriptSuffix();
            WebView.EvaluateJS(script);
        }

        private void RunFirstScriptAlt(string value) {
            string script = Strings.StringTable.GetScriptPrefixA() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixA();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// The base constructor stores the callbacks before this body opens the view. The second
        /// numeric argument to Open is the screen height minus 120, so on a 1920-pixel-high screen
        /// it is 1800.
        /// </summary>
        public VideoWebView(Action onClose, Action<string> onMessage) : base(onClose, onMessage) {
            Title = Strings.StringTable.GetTitle();
            Open(Strings.StringTable.GetStartUrl(), 0, Screen.height - 120, 0, 0, openOptions);
        }

        private void RunFirstScriptCopy(string value) {
            string script = Strings.StringTable.GetScriptPrefixA() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixA();
            WebView.EvaluateJS(script);
        }

        public virtual void PlayMp4(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetDefaultMimeType());
            StartPlayback(url);
        }

        private void RunSecondScriptAlt(string value) {
            string script = Strings.StringTable.GetScriptPrefixB() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixB();
            WebView.EvaluateJS(script);
        }

        private void RunThirdScript(string value) {
            string script = Strings.StringTable.GetScriptPrefixC() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixC();
            WebView.EvaluateJS(script);
        }

        /// <summary>
        /// Runs the base close, then opens the secondary URL.
        /// </summary>
        protected virtual void OpenLegalPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetSecondaryUrl());
        }

        protected virtual void OpenStorePage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetSecondaryUrl());
        }

        protected virtual void OpenPrivacyPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetPrimaryUrl());
        }

        /// <summary>
        /// After the base handling, builds a new two-entry list of the primary and allowed URLs and
        /// passes it to SetAllowedUrls on every page load.
        /// </summary>
        protected override void OnPageLoaded(string url) {
            base.OnPageLoaded(url);
            List<string> urls = new List<string>();
            urls.Add(Strings.StringTable.GetPrimaryUrl());
            urls.Add(Strings.StringTable.GetAllowedUrl());
            SetAllowedUrls(urls);
        }

        private void RunSecondScriptCopy(string value) {
            string script = Strings.StringTable.GetScriptPrefixB() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixB();
            WebView.EvaluateJS(script);
        }

        public virtual void PlayStream(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetDefaultMimeType());
            StartPlayback(url);
        }

        protected virtual void OpenTermsPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetPrimaryUrl());
        }

        protected virtual void OpenHelpPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetTertiaryUrl());
        }

        /// <summary>
        /// Calls base.LoadMedia rather than itself, so there is no recursion. The other play
        /// methods also call the base version directly, which means StartPlayback runs once per
        /// call rather than twice.
        /// </summary>
        public override void LoadMedia(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetOverrideMimeType());
            StartPlayback(url);
        }

        protected virtual void OpenSupportPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetPrimaryUrl());
        }

        protected virtual void OpenLicensePage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetTertiaryUrl());
        }

        /// <summary>
        /// Same flow as PlayVideo, but it uses the media MIME type entry.
        /// </summary>
        public virtual void PlayMedia(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetMediaMimeType());
            StartPlayback(url);
        }

        /// <summary>
        /// Runs the base close, then opens the fourth URL.
        /// </summary>
        protected virtual void OpenContactPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetFourthUrl());
        }

        /// <summary>
        /// Same flow as PlayVideo, but it uses the video MIME type entry.
        /// </summary>
        public virtual void ShowVideo(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetVideoMimeType());
            StartPlayback(url);
        }

        protected virtual void OpenFeedbackPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetSecondaryUrl());
        }

        protected virtual void OpenRatePage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetTertiaryUrl());
        }

        protected virtual void OpenSharePage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetFourthUrl());
        }

        protected virtual void OpenBlogPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetSecondaryUrl());
        }

        private void RunFirstScriptExtra(string value) {
            string script = Strings.StringTable.GetScriptPrefixA() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixA();
            WebView.EvaluateJS(script);
        }

        private void RunSecondScriptExtra(string value) {
            string script = Strings.StringTable.GetScriptPrefixB() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixB();
            WebView.EvaluateJS(script);
        }

        protected virtual void OpenForumPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetTertiaryUrl());
        }

        protected virtual void OpenDocsPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetSecondaryUrl());
        }

        /// <summary>
        /// Builds prefix C, then the escaped value, then suffix C, the same script as
        /// RunThirdScript.
        /// </summary>
        private void RunThirdScriptAlt(string value) {
            string script = Strings.StringTable.GetScriptPrefixC() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixC();
            WebView.EvaluateJS(script);
        }

        private void RunThirdScriptCopy(string value) {
            string script = Strings.StringTable.GetScriptPrefixC() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixC();
            WebView.EvaluateJS(script);
        }

        protected virtual void OpenAboutPage() {
            base.OnClose();
            Application.OpenURL(Strings.StringTable.GetTertiaryUrl());
        }

        /// <summary>
        /// Same flow as PlayVideo, with the default MIME type entry.
        /// </summary>
        public virtual void PlayClip(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetDefaultMimeType());
            StartPlayback(url);
        }

        public virtual void LoadVideo(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetDefaultMimeType());
            StartPlayback(url);
        }

        /// <summary>
        /// Same flow as PlayMedia, with the media MIME type entry.
        /// </summary>
        public virtual void PlayRemoteVideo(string url, string mimeType = "video/mp4") {
            base.LoadMedia(url, Strings.StringTable.GetMediaMimeType());
            StartPlayback(url);
        }

        /// <summary>
        /// Builds the third-prefix script, the same as RunThirdScript.
        /// </summary>
        private void RunThirdScriptExtra(string value) {
            string script = Strings.StringTable.GetScriptPrefixC() + EscapeForScript(value) + Strings.StringTable.GetScriptSuffixC();
            WebView.EvaluateJS(script);
        }
    }
}
