using System;
using System.Collections.Generic;

namespace SDKConfig
{
}

namespace AdSdk
{
    /// <summary>
    /// The SDK's settings: the app's keys and the ad units of each network. The remote config fills the
    /// unit ids at run time; LogReportUrl points at the SDK's server (ADSDK_SERVER_URL, this machine by default).
    /// </summary>
    public class SDKConfig
    {
        public static readonly SDKConfig Instance = new SDKConfig();

        public bool isDebug = Environment.GetEnvironmentVariable("ADSDK_DEBUG") == "1";
        public bool isPrintLog = Environment.GetEnvironmentVariable("ADSDK_PRINT_LOG") == "1";
        public string toponAppId = "";
        public string toponAppkey = "";
        public string toponVideoUnitId = "";
        public string toponInterUnitId = "";
        public string videoUnitId = "";
        public string interUnitId = "";

        public static bool IsDebug { get => Instance.isDebug; set => Instance.isDebug = value; }
        public static bool IsPrintLog { get => Instance.isPrintLog; set => Instance.isPrintLog = value; }

        public static string AppKey = "adsdk-demo-app";
        public static string AppSecret = "c2f1a8e07b9d4e6fa1c3b5d7e9f02468";
        public static string LogReportUrl = Environment.GetEnvironmentVariable("ADSDK_SERVER_URL") ?? "http://localhost:8931/api";

        public static string AppsFlyerDevKey = "adsdk-af-dev-key";
        public static string AppsFlyerIosAppleAppId = "1234567890";
        public static string MaxAppKey = "adsdk-max-sdk-key";

        public static string SplashUnitID = "";
        public static string InterUnitId = "";
        public static string VideoUnitId = "";
        public static string BannerUnitId = "";

        public static string AdmobAppId = "";
        public static string AdmobInterUnitId = "";
        public static string AdmobVideoUnitId = "";
        public static string AdmobSplashUnitId = "";

        public static string BigoAppId = "";
        public static string BigoSplashUnitId = "";
        public static List<string> BigoInterUnitId = new List<string>();
        public static List<string> BigoVideoUnitId = new List<string>();

        public static string KwaiAppId = "";
        public static List<string> KwaiInterUnitId = new List<string>();
        public static List<string> KwaiVideoUnitId = new List<string>();
    }
}
