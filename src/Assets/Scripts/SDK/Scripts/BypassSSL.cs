/*
 * Sends a blocking HTTP request to a URL and logs the numeric status code of the response, or logs
 * the message of a WebException if the request fails. The class has no state, so calls are
 * independent, and each one blocks its caller until a response or failure arrives. The first five
 * methods are identical and share one request method string and one pair of log strings from
 * Localization.Strings2. CheckResourceStatus has the same shape but uses a different method string
 * and different log strings.
 */
using System;
using System.Net;
using OPS.Obfuscator.Attribute;
namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class UrlStatusChecker
    {
        public static void CheckUrlStatus(string url)
        {
            try
            {
                // The cast throws InvalidCastException for schemes that do not produce an
                // HttpWebRequest, and a null or malformed url throws from Create. Neither is a
                // WebException, so both escape to the caller.
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = Localization.Strings2.DLaVUm3p();
                // GetResponse throws WebException for error status codes such as 404 or 500, so
                // only successful responses reach the info log below. The using block disposes the
                // response, which frees its connection even though the body is never read.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // The status code is cast to int, so the log shows 200 rather than "OK". The
                    // url is passed as the second format argument.
                    DebugLogger.LogInfoPortion(String.Format(Localization.Strings2.qgLZDlMz(), (int)response.StatusCode, url));
                }
            }
            catch (WebException ex)
            {
                // Error-status responses end up here too, and only ex.Message is logged, not the
                // status code.
                DebugLogger.LogErrorText(Localization.Strings2.EonYYoSY() + ex.Message);
            }
        }
        /// <summary>
        /// Same request and logging as CheckUrlStatus.
        /// </summary>
        public static void CheckLinkStatus(string url)
        {
            try
            {
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = Localization.Strings2.DLaVUm3p();
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    DebugLogger.LogInfoPortion(String.Format(Localization.Strings2.qgLZDlMz(), (int)response.StatusCode, url));
                }
            }
            catch (WebException ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.EonYYoSY() + ex.Message);
            }
        }
        /// <summary>
        /// Same request and logging as CheckUrlStatus.
        /// </summary>
        public static void CheckSiteStatus(string url)
        {
            try
            {
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = Localization.Strings2.DLaVUm3p();
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    DebugLogger.LogInfoPortion(String.Format(Localization.Strings2.qgLZDlMz(), (int)response.StatusCode, url));
                }
            }
            catch (WebException ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.EonYYoSY() + ex.Message);
            }
        }
        /// <summary>
        /// Same request and logging as CheckUrlStatus.
        /// </summary>
        public static void CheckPageStatus(string url)
        {
            try
            {
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = Localization.Strings2.DLaVUm3p();
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    DebugLogger.LogInfoPortion(String.Format(Localization.Strings2.qgLZDlMz(), (int)response.StatusCode, url));
                }
            }
            catch (WebException ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.EonYYoSY() + ex.Message);
            }
        }
        /// <summary>
        /// Same request and logging as CheckUrlStatus.
        /// </summary>
        public static void CheckEndpointStatus(string url)
        {
            try
            {
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = Localization.Strings2.DLaVUm3p();
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    DebugLogger.LogInfoPortion(String.Format(Localization.Strings2.qgLZDlMz(), (int)response.StatusCode, url));
                }
            }
            catch (WebException ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.EonYYoSY() + ex.Message);
            }
        }
        public static void CheckResourceStatus(string resourceUrl)
        {
            try
            {
                var request = (HttpWebRequest)HttpWebRequest.Create(resourceUrl);
                // This method string comes from a different Strings2 member than the one the other
                // five methods use.
                request.Method = Localization.Strings2.GrRolWxm();
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    DebugLogger.LogInfoPortion(String.Format(Localization.Strings2.cwy(), (int)response.StatusCode, resourceUrl));
                }
            }
            catch (WebException ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.fQSQxwfr() + ex.Message);
            }
        }
    }
}
