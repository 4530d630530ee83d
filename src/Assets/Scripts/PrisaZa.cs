/*
 * A singleton facade through which game code reaches the SDK: one shared instance, built on the
 * first read of Instance, forwards each public call to static helpers such as PrisaZaADCOMPONENT,
 * AnalyticsReporter, SdkManager and SessionUtility, or to ServerSelector.Instance. Init runs the
 * setup steps once per process, queues the optional game-config request, and then reports success.
 * The nested SDK_H5 object, reached through H5, groups the page-related calls, all of which go to
 * ServerSelector.Instance. Apart from the init flag, the class keeps no state, so results come
 * from the helpers at call time.
 */
using UnityEngine;
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;
namespace AdSdk
{
	/// <summary>
	/// 本模块为SDK主要实现
	/// </summary>

	#region 工具类
	[NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
	[NotObfuscatedCauseAttribute("Class: Because of some type skipping settings.")]
	[NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
	[NotObfuscatedCauseAttribute("Namespace: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
	[NotObfuscatedCauseAttribute("Class: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
	[NotObfuscatedCauseAttribute("Class: Because of some type skipping settings.")]
	[NotObfuscatedCauseAttribute("Namespace: Because of some type skipping settings.")]
	[NotObfuscatedCauseAttribute("Namespace: Because of some type skipping settings.")]
	[NotObfuscatedCauseAttribute("Namespace: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
	[NotObfuscatedCauseAttribute("Class: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [DoNotObfuscateClass]
    public class PrisaZa_Utility
    {
        /// <summary>
        /// Lazy&lt;T&gt; built from a factory uses its default thread-safe mode, so the instance is
        /// created only once even if several threads read Instance at the same moment; creation
        /// happens on the first read, not when the type loads.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        private static readonly System.Lazy<PrisaZa_Utility> LazyInstance = new System.Lazy<PrisaZa_Utility>(() => new PrisaZa_Utility());

        /// <summary>
        /// Created together with the owning instance, so H5 returns the same SDK_H5 object on every
        /// read for the life of the singleton.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        private readonly SDK_H5 _h5 = new SDK_H5();

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public static PrisaZa_Utility Instance
        {
            [NotObfuscatedCause("Because of some type skipping settings.")]
            [NotObfuscatedCause("Because of some type skipping settings.")]
            get { return LazyInstance.Value; }
        }

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public SDK_H5 H5
        {
            [NotObfuscatedCause("Because of some type skipping settings.")]
            [NotObfuscatedCause("Because of some type skipping settings.")]
            get { return _h5; }
        }

        /// <summary>
        /// Computed on each read from ValueWrapper.WrappedValue; Init places this value between the
        /// localized prefix and suffix of its start-up log line.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        #region SDK 版本
        public static string SdkVersion
        {
            [NotObfuscatedCause("Because of some type skipping settings.")]
            [NotObfuscatedCause("Because of some type skipping settings.")]
            get { return ValueWrapper.WrappedValue; }
        }

        #endregion
        /// <summary>
        /// Static rather than per instance, so the guard in Init covers the whole process; it is
        /// set only after every setup step and the initResult callback have finished.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        private static bool _isInit = false;

        #region 初始化方法
        /// <summary>
        /// 初始化方法，参数回调，游戏配置名(填写JsonObjetc中的Key)，游戏配置回调
        /// </summary>
        /// <param name="initResult"></param>
        /// <param name="gameConfigName"></param>
        /// <param name="gameConfig"></param>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void Init(System.Action<bool> initResult, string gameConfigName = null, System.Action<bool, string> gameConfig = null)
        {
            // A repeated call returns at once without invoking initResult, so a caller waiting on
            // that callback from a second Init gets no answer.
            if (_isInit) return;
			DebugLogger.LogInfoPortion(Localization.Strings2.InitLogPrefix() + SdkVersion + Localization.Strings2.InitLogSuffix());
			// Setup order: messaging setup starts first, then session and ad event handlers are
			// subscribed, then servers are requested, and only after that is the pending config
			// request stored.
			MessagingHandlers.StartFirebaseSetup();
            AnalyticsReporter.SubscribeSessionEvents();
            PrisaZaADCOMPONENT.SubscribeAdEvents();
			ServerSelector.Instance.RequestServers();
			// Only hands the config name and callback to SdkManager; both are null when the caller
			// omits them, since null is each parameter's default.
			SdkManager.SetPendingRequest(gameConfigName, gameConfig);
            // initResult always receives true here, and the null-conditional call lets callers
            // pass null. Because _isInit is set after this line, an exception thrown from the
            // callback leaves the flag false, and a later Init would repeat every setup step.
            initResult?.Invoke(true);
            _isInit = true;
        }
        #endregion

        #region 展示开屏
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void ShowSplash(System.Action hide = null)
        {
            // hide defaults to null and is passed on unchanged.
            PrisaZaADCOMPONENT.ShowSplash(hide);
        }
        #endregion

        #region 展示IdKey插屏
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void ShowAdmobInter(string ad_Id = null, System.Action hide = null)
        {
            // ad_Id and hide both default to null and are forwarded unchanged.
            PrisaZaADCOMPONENT.ShowAdmobInter(ad_Id, hide);
        }
        #endregion

		#region 聚合插屏
		[NotObfuscatedCause("Because of some type skipping settings.")]
		[NotObfuscatedCause("Because of some type skipping settings.")]
		public void ShowInter(string ad_Id = null, System.Action hide = null)
		{
			// Same argument handling as ShowAdmobInter: both parameters may be null and go through
			// as given.
			PrisaZaADCOMPONENT.ShowInterstitial(ad_Id, hide);
		}
		#endregion

	    #region SplashStatus
	    /// <summary>
	    /// 开屏广告是否已成功加载(是否能立即展示)
	    /// </summary>
	    /// <returns></returns>
	    [NotObfuscatedCause("Because of some type skipping settings.")]
	    [NotObfuscatedCause("Because of some type skipping settings.")]
	    public bool IsSplashReady()
	    {
		    // The result is read straight from PrisaZaADCOMPONENT on every call with nothing
		    // cached here, so it reflects that component's state at the moment of the call.
		    return PrisaZaADCOMPONENT.IsInterstitialLoaded();
	    }
	    #endregion

        #region  展示视频广告
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void ShowRewardVideo(string ad_Id = null, System.Action<bool> reward = null, System.Action close = null)
        {
            // ad_Id, reward and close are forwarded in that order, and any of the three may be
            // null.
            PrisaZaADCOMPONENT.ShowAppOpenAdWithTag(ad_Id, reward, close);
        }

        #region 广告加载判断

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public bool IsVideoReady()
        {
            // Read fresh from PrisaZaADCOMPONENT on each call.
            return PrisaZaADCOMPONENT.IsAppOpenReady();
        }
        #endregion
        #region 验证展示插屏
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public bool IsInterReady()
        {
            // Read fresh from PrisaZaADCOMPONENT on each call, with no local caching.
            return PrisaZaADCOMPONENT.HasRewardedFill();
        }


		#endregion

		#endregion

        #region 事件上报
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void Track(string evtName, Dictionary<string, string> evtValues)
        {
            // The event name and dictionary go to AnalyticsReporter as given; evtValues is neither
            // copied nor checked for null here.
            AnalyticsReporter.SendEvent4(evtName, evtValues);
        }

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void TrackLevelUp(int level)
        {
            // The level is passed through unchanged, with no range check in this method.
            AnalyticsReporter.ReportLevelReached(level);
        }

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void TrackH5(string ad_Id)
        {
        }
        #endregion

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public string GetCountryCode()
        {
            return SessionUtility.ModeName;
        }

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void RegistIosParam(System.Action<int> paramAction)
        {
            // Subscribes with +=, and this class never removes the handler, so registering the
            // same delegate twice makes it run twice each time ProgressChanged is raised.
            SdkManager.ProgressChanged += paramAction;
        }

        #region 提现
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void GetWithDrawConfigs(System.Action<bool, string> resultAction)
        {
            // resultAction is handed to SdkManager unchanged, and this method returns before any
            // result arrives.
            SdkManager.RequestSession(resultAction);
        }

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void GetWithDrawOrders(System.Action<bool, string> resultAction)
        {
            // resultAction is forwarded unchanged, and no result is awaited here.
            SdkManager.LoginWithDeviceId(resultAction);
        }

        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public void CreateWithDrawOrder(string sceneId, PaymentTypeCode paymentTypeCode, string paymentAccount, string accountType, string payeeName, string taxNo, System.Action<bool> resultAction)
        {
            // All seven arguments are passed in the same order they are received, with no
            // validation of the account or payee strings in this method.
            SdkManager.CreatePaymentOrder(sceneId, paymentTypeCode, paymentAccount, accountType, payeeName, taxNo, resultAction);
        }
        #endregion


		#region 打开/关闭H5页面
		/// <summary>
		/// Holds no state of its own; each method is a one-line pass-through to the shared
		/// ServerSelector.Instance, so two SDK_H5 objects would act on the same target.
		/// </summary>
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Class: Because of some type skipping settings.")]
		[DoNotObfuscateClass]
		public class SDK_H5
        {
            #region H5展示和隐藏的接口
			[NotObfuscatedCause("Because of some type skipping settings.")]
			[NotObfuscatedCause("Because of some type skipping settings.")]
			public void ShowH5(System.Action onHideCallback = null, System.Action onFailedCallback = null)

            {
                // Both callbacks default to null and are forwarded unchanged.
                ServerSelector.Instance.UnbindEvents(onHideCallback, onFailedCallback);
            }

            [NotObfuscatedCause("Because of some type skipping settings.")]
            [NotObfuscatedCause("Because of some type skipping settings.")]
            public void ShowH5(UnityEngine.RectTransform rectTransform)
            {
                // This overload takes only a RectTransform and forwards it as is.
                ServerSelector.Instance.HideLabel(rectTransform);
            }

			[NotObfuscatedCause("Because of some type skipping settings.")]
			[NotObfuscatedCause("Because of some type skipping settings.")]
			public void LoadAndShowUrl(UnityEngine.RectTransform rectTransform, string url)

            {
                // rectTransform and url are passed to ServerSelector.Instance in that order.
                ServerSelector.Instance.ShowTooltip(rectTransform, url);
            }

            [NotObfuscatedCause("Because of some type skipping settings.")]
            [NotObfuscatedCause("Because of some type skipping settings.")]
            public void HideUrl(string url)

            {
                // url is forwarded unchanged.
                ServerSelector.Instance.SetCountry(url);
            }

            [NotObfuscatedCause("Because of some type skipping settings.")]
            [NotObfuscatedCause("Because of some type skipping settings.")]
            public void HideH5()
            {
                // Takes no arguments; the call goes straight to the shared selector.
                ServerSelector.Instance.Shutdown();
            }

			[NotObfuscatedCause("Because of some type skipping settings.")]
			[NotObfuscatedCause("Because of some type skipping settings.")]
			public bool IsShowH5()
            {
                // The returned bool comes directly from ServerSelector.Instance at call time.
                return ServerSelector.Instance.IsIdle();
            }

			#endregion
        }
        #endregion
    }
	#endregion
}
