/*
 * Runs one VosacoInterAd through a cycle of load, show and reload, and reports each step. A
 * DisplayRecord must first be stored through Configure or a SetAdUnit method, because every
 * Initialize variant reads its unit id to build the TextRecord and the ad object. Each variant
 * then registers the SDK listeners and loads either at once or through IEnumeratorTool after
 * LoadDelay. The SDK callbacks clear the loading flag, store the price, raise the public Action
 * events and send EventReporter events carrying placement and the sessionId of the current load.
 * Open and the TryShow methods ask IsAvailable, which itself starts a load when the ad is not
 * ready, and then either show the ad or reload. Close and the methods that take a placement add a
 * one-shot callback that runs when the ad closes, fails to play or cannot be shown.
 */
using AD.VosacoSDK;
using System;
using System.Globalization;
using Strings;

namespace AdSdk
{
    public class RewardedAdController5 : IPaymentSession, IPaymentGateway
    {

        /// <summary>
        /// Static, so every instance shares it. It is passed to the TextRecord constructor and to
        /// every report call as the type argument.
        /// </summary>
        private static string AdTypeTag = StringTable.ZN9DdnPb(); // 类型

        /// <summary>
        /// Raised from HandleAdLoaded when a load succeeds. By then record.Amount already holds the
        /// new price.
        /// </summary>
        public Action OnRewardGranted; // 加载成功
        /// <summary>
        /// Raised from HandleAdLoadFailed, after isLoading has been cleared.
        /// </summary>
        public Action OnAdFailed; // 加载失败
        /// <summary>
        /// Raised from HandleAdShown, the show callback, not from the video-end listener.
        /// </summary>
        public Action OnVideoCompleted; // 展示
        /// <summary>
        /// Raised only from HandleVideoError, before the pending close callback runs.
        /// </summary>
        public Action OnAdDismissed; // 展示失败
        /// <summary>
        /// Raised from HandleAdClosed, before the pending callback runs and the reload starts.
        /// </summary>
        public Action OnAdReset; // 关闭
        public Action OnAdClicked; // 点击

        /// <summary>
        /// Null until an Initialize variant runs. IsAvailable checks for null, while LoadAd and
        /// Open's else branch use the ad and record directly, so they must only be reached after
        /// initialization.
        /// </summary>
        private VosacoInterAd interAd;
        /// <summary>
        /// One-shot callback set by Close. HandleAdClosed, HandleVideoError and Open's not-ready
        /// branch each invoke it and then set it to null, so it runs at most once. A second Close
        /// before it fires replaces it.
        /// </summary>
        private Action closeCallback;

        /// <summary>
        /// Set by Configure or a SetAdUnit method. It must be non-null before initialization, since
        /// CreateRecord and the VosacoInterAd constructor read InterstitialUnitId from it.
        /// </summary>
        private DisplayRecord displayRecord;
        private int retryCount;

        /// <summary>
        /// Created once at initialization and then mutated: LoadAd zeroes Amount and sets Author,
        /// and HandleAdLoaded sets Amount. It is null before initialization, and the Get accessors
        /// then return a fresh record instead.
        /// </summary>
        private TextRecord record;

        /// <summary>
        /// Last placement name passed to ExecuteCommand or a RequestAd method. It stays set and
        /// goes into every later report, and it is null until one of them is called.
        /// </summary>
        private string placement;
        /// <summary>
        /// LoadAd replaces it with a new value from SessionUtility.GenerateGuidA on each load
        /// request and mirrors it into record.Author.
        /// </summary>
        private string sessionId;
        /// <summary>
        /// Set once and never cleared, so only the first call to any Initialize variant has an
        /// effect.
        /// </summary>
        private bool isInitialized = false;
        /// <summary>
        /// Set in LoadAd and cleared only by the load success and load failure callbacks. While it
        /// is true, extra LoadAd calls from IsAvailable, close or video error return without a
        /// second request.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Read only during initialization, so it must be set through LoadDelay or
        /// SetLoadDelayValue beforehand to change the first load.
        /// </summary>
        private float loadDelay;

        public float LoadDelay
        {
            get { return loadDelay; }
            set { loadDelay = value; }
        }

        /// <summary>
        /// Builds the record before the ad, because both need displayRecord. It registers the
        /// listeners before any load starts, so the callbacks of the first load are caught. For
        /// example, LoadDelay 2 hands LoadAd to IEnumeratorTool.InvokeAfterDelay2, while LoadDelay
        /// 0 or below loads at once.
        /// </summary>
        public void Initialize()
        {
            // 已经加载广告
            if (isInitialized)
            {
                return;
            }
            // The flag is set before the steps that can throw. If displayRecord is null, later
            // calls still return early and initialization is not retried.
            isInitialized = true;

            // 开始初始化
            DebugLogger.LogInfoPortion(StringTable.TFSWeN39());

            // 获取打印信息
            record = CreateRecord();

            // 打印配置信息
            DebugLogger.LogInfoPortion(StringTable.OqdbVXPY() + AdTypeTag + StringTable.AKYaWrN0() + record.Header);

            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);

            #region 添加监听
            RegisterAdListeners();
            #endregion

            // 判断是否大于0
            if (LoadDelay > 0f)
            {
                // 延时加载
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Same steps, log strings and threshold of 0 as Initialize.
        /// </summary>
        public void InitializeAd()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            DebugLogger.LogInfoPortion(StringTable.TFSWeN39());
            record = CreateRecord();
            DebugLogger.LogInfoPortion(StringTable.OqdbVXPY() + AdTypeTag + StringTable.AKYaWrN0() + record.Header);
            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);
            RegisterAdListeners();
            if (LoadDelay > 0f)
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Uses other log strings and defers only when LoadDelay is above 3307. A LoadDelay of 5
        /// therefore loads at once.
        /// </summary>
        public void InitializeAdWithDelay()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            DebugLogger.LogInfoPortion(StringTable.qyD9PF9Q());
            record = CreateRecord();
            DebugLogger.LogInfoPortion(StringTable.biX_p3SG() + AdTypeTag + StringTable.cyi() + record.Header);
            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);
            RegisterAdListeners();
            if (LoadDelay > 3307f)
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Threshold is -8373, so a LoadDelay of 0 passes (0 &gt; -8373) and goes through
        /// InvokeAfterDelay2 with a delay of 0 instead of a direct call.
        /// </summary>
        public void InitializeAdWithCheck()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            DebugLogger.LogInfoPortion(StringTable.qyD9PF9Q());
            record = CreateRecord();
            DebugLogger.LogInfoPortion(StringTable.biX_p3SG() + AdTypeTag + StringTable.cyi() + record.Header);
            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);
            RegisterAdListeners();
            if (LoadDelay > -8373f)
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Same log strings as Initialize, but it defers only when LoadDelay is above 5851.
        /// </summary>
        public void InitializeRewardedAd()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            DebugLogger.LogInfoPortion(StringTable.TFSWeN39());
            record = CreateRecord();
            DebugLogger.LogInfoPortion(StringTable.OqdbVXPY() + AdTypeTag + StringTable.AKYaWrN0() + record.Header);
            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);
            RegisterAdListeners();
            if (LoadDelay > 5851f)
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Own log strings; it defers only when LoadDelay is above 8341.
        /// </summary>
        public void InitializeAdWithDelayAlt()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            DebugLogger.LogInfoPortion(StringTable.Q9NBMpaN());
            record = CreateRecord();
            DebugLogger.LogInfoPortion(StringTable.cyo() + AdTypeTag + StringTable.DiLOv90x() + record.Header);
            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);
            RegisterAdListeners();
            if (LoadDelay > 8341f)
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Threshold -3040. A LoadDelay of -5000 loads directly, while 0 is routed through
        /// InvokeAfterDelay2.
        /// </summary>
        public void InitializeAdWithNegativeDelay()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            DebugLogger.LogInfoPortion(StringTable.KhCtOx_o());
            record = CreateRecord();
            DebugLogger.LogInfoPortion(StringTable.jqyXYadk() + AdTypeTag + StringTable.akQsZ0mX() + record.Header);
            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);
            RegisterAdListeners();
            if (LoadDelay > -3040f)
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Same as InitializeAdWithCheck except for the threshold of -8048.
        /// </summary>
        public void InitializeAdWithCheckAlt()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            DebugLogger.LogInfoPortion(StringTable.qyD9PF9Q());
            record = CreateRecord();
            DebugLogger.LogInfoPortion(StringTable.biX_p3SG() + AdTypeTag + StringTable.cyi() + record.Header);
            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);
            RegisterAdListeners();
            if (LoadDelay > -8048f)
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Same as InitializeAdWithCheck except for the threshold of -7399.
        /// </summary>
        public void InitializeAdWithDelayCheck()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            DebugLogger.LogInfoPortion(StringTable.qyD9PF9Q());
            record = CreateRecord();
            DebugLogger.LogInfoPortion(StringTable.biX_p3SG() + AdTypeTag + StringTable.cyi() + record.Header);
            interAd = new VosacoInterAd(displayRecord.InterstitialUnitId);
            RegisterAdListeners();
            if (LoadDelay > -7399f)
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Runs once per instance, behind the isInitialized guard. Of the three video listeners,
        /// only the error one changes state. The start and end listeners only log.
        /// </summary>
        private void RegisterAdListeners()
        {
            interAd.AddLoadedListener(HandleAdLoaded); // 加载成功
            interAd.AddLoadFailedListener(HandleAdLoadFailed); // 加载失败
            interAd.AddClickedListener(HandleAdClicked); // 点击
            interAd.AddShowListener(HandleAdShown); // 展示
            interAd.AddCloseListener(HandleAdClosed); // 关闭
            interAd.AddVideoStartListener(HandleVideoStarted); // 视频广告播放（开始）
            interAd.AddVideoEndListener(HandleVideoEnded); // 视频广告播放（结束）
            interAd.AddVideoErrorListener(HandleVideoError); // 视频广告播放（错误）
        }

        /// <summary>
        /// Clears isLoading before raising OnRewardGranted, so a subscriber may start a new load.
        /// retryCount is reset after the event.
        /// </summary>
        private void HandleAdLoaded()
        {
            isLoading = false;
            // The SDK price is divided by 1000 and stored as a double, so a price of 2500 becomes
            // an Amount of 2.5.
            record.Amount = interAd.GetAdPrice() / 1000d;
            OnRewardGranted?.Invoke();
            retryCount = 0;
            DebugLogger.LogInfoPortion(string.Format(StringTable.jNfUt_bs(), GetReference(), record.Title, record.Amount));
            // InvariantCulture keeps the decimal point fixed in the report, so 2.5 is sent as
            // "2.5" on every device locale.
            EventReporter.SendDetailedEventB(record.Notes, placement, sessionId, AdTypeTag, record.Amount.ToString(CultureInfo.InvariantCulture), displayRecord.InterstitialUnitId, record.Summary, record.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Does not retry by itself. The next load comes from IsAvailable, Open or a later close.
        /// Amount stays at the 0 that LoadAd set.
        /// </summary>
        private void HandleAdLoadFailed()
        {
            isLoading = false;
            DebugLogger.LogInfoPortion(GetReference() + StringTable.cye() + record.Title);
            OnAdFailed?.Invoke();
            EventReporter.SendDeckEvent(record.Notes, placement, sessionId, AdTypeTag, record.Amount.ToString(CultureInfo.InvariantCulture), StringTable.GetString10(), displayRecord.InterstitialUnitId, record.Summary, record.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Logs, raises OnAdClicked and reports the click with the price stored at load time.
        /// </summary>
        private void HandleAdClicked()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.NkIzMSxO());
            OnAdClicked?.Invoke();
            EventReporter.SendVideoEventB(record.Notes, placement, sessionId, AdTypeTag, displayRecord.InterstitialUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary);
        }

        /// <summary>
        /// Reports the show twice, once as a string amount to EventReporter and once as the raw
        /// double to AnalyticsReporter.TrackRevenue. Both use the price from the last successful
        /// load.
        /// </summary>
        private void HandleAdShown()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.YXj5Ronp());
            OnVideoCompleted?.Invoke();
            EventReporter.SendMissionEventB(record.Notes, placement, sessionId, AdTypeTag, displayRecord.InterstitialUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary, record.Category, StringTable.GetString10());
            AnalyticsReporter.TrackRevenue(record.Notes, placement, sessionId, AdTypeTag, displayRecord.InterstitialUnitId, record.Amount, record.Summary, record.Category, StringTable.GetString10());
            AdController2.LogVersionInfoFourth();
        }

        /// <summary>
        /// The pending callback runs before LoadAd zeroes Amount, so during the callback
        /// record.Amount still holds the price of the ad just closed.
        /// </summary>
        private void HandleAdClosed()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.tnh3DfSP());
            OnAdReset?.Invoke();

            closeCallback?.Invoke();
            closeCallback = null;

            // LoadAd below overwrites this with a new id unless a load is already in flight. In
            // that case the id stays at the StringTable value.
            sessionId = StringTable.GetString10();
            record.Author = sessionId;
            LoadAd();
        }

        /// <summary>
        /// Only logs; no state or event depends on video start.
        /// </summary>
        private void HandleVideoStarted()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.K3ijZew_());
        }

        /// <summary>
        /// Only logs; no state or event depends on video end.
        /// </summary>
        private void HandleVideoEnded()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.qlJR9Ccw());
        }

        /// <summary>
        /// Handles a failed video play like a close: it raises OnAdDismissed, reports, runs and
        /// clears the pending callback, and reloads. Unlike HandleAdClosed, it does not reset
        /// sessionId first.
        /// </summary>
        private void HandleVideoError()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.cyf());
            OnAdDismissed?.Invoke();
            EventReporter.SendDetailedEventC(record.Notes, placement, sessionId, StringTable.GetString10(), AdTypeTag, displayRecord.InterstitialUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary, record.Category, StringTable.GetString10());
            closeCallback?.Invoke();
            closeCallback = null;
            LoadAd();
        }

        /// <summary>
        /// The isLoading guard makes repeated calls harmless while a request is pending. Amount is
        /// zeroed before the request, so GetAmount returns 0 until the next load succeeds.
        /// </summary>
        private void LoadAd()
        {
            if (isLoading)
            {
                return;
            }
            isLoading = true;
            DebugLogger.LogInfoPortion(GetReference() + StringTable.TBhHqg6z() + record.Title);
            record.Amount = 0d;
            interAd.LoadAd();
            // Each load request gets a fresh id, copied into record.Author so that later reports
            // in this cycle carry it.
            sessionId = SessionUtility.GenerateGuidA();
            record.Author = sessionId;
            EventReporter.SendSeasonEvent(record.Notes, placement, sessionId, record.Summary, record.Title, record.Category, record.Header, StringTable.GetString10());
        }

        /// <summary>
        /// Builds a record tagged with AdTypeTag, with the unit id as Title and the reporter keys
        /// as Summary, Notes and Category. It throws if displayRecord is null.
        /// </summary>
        private TextRecord CreateRecord()
        {
            return new TextRecord(AdTypeTag)
            {
                Title = displayRecord.InterstitialUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
        }

        /// <summary>
        /// Fixed prefix put in front of every log message of this class.
        /// </summary>
        public string GetReference()
        {
            return StringTable.qRz28L1L();
        }

        public string GetAdTag()
        {
            return StringTable.kEGQ25xL();
        }

        public string GetAdCategory()
        {
            return StringTable.cyj();
        }

        /// <summary>
        /// After initialization it returns the live record. Before that it builds a new record on
        /// each call without storing it, so changes to it are lost.
        /// </summary>
        public TextRecord GetSessionData()
        {
            if (record != null)
            {
                return record;
            }
            return CreateRecord();
        }

        /// <summary>
        /// Identical to GetSessionData.
        /// </summary>
        public TextRecord GetSession()
        {
            if (record != null)
            {
                return record;
            }
            return CreateRecord();
        }

        /// <summary>
        /// Identical to GetSessionData.
        /// </summary>
        public TextRecord GetSessionOrCreate()
        {
            if (record != null)
            {
                return record;
            }
            return CreateRecord();
        }

        /// <summary>
        /// Identical to GetSessionData.
        /// </summary>
        public TextRecord GetStatus()
        {
            if (record != null)
            {
                return record;
            }
            return CreateRecord();
        }

        /// <summary>
        /// Reads the same field as the LoadDelay getter.
        /// </summary>
        public float GetLoadDelayRaw()
        {
            return loadDelay;
        }

        /// <summary>
        /// Writes the same field as the LoadDelay setter. It only matters before initialization.
        /// </summary>
        public void SetLoadDelayValue(float value)
        {
            loadDelay = value;
        }

        /// <summary>
        /// Not a pure query: when the ad exists but is not ready, it also starts a load, which the
        /// isLoading guard collapses into one request. With no ad object it returns false and loads
        /// nothing. IsAdReady is asked twice, and the first answer is returned.
        /// </summary>
        public bool IsAvailable()
        {
            // 判断是否加载
            var isReady = interAd != null && interAd.IsAdReady();
            DebugLogger.LogInfoPortion(string.Format(StringTable.cnc(), GetReference(), isReady));
            if (interAd != null && !interAd.IsAdReady())
            {
                LoadAd();
            }
            return isReady;
        }

        /// <summary>
        /// Identical to IsAvailable.
        /// </summary>
        public bool IsAdReadyAlt()
        {
            var isReady = interAd != null && interAd.IsAdReady();
            DebugLogger.LogInfoPortion(string.Format(StringTable.cnc(), GetReference(), isReady));
            if (interAd != null && !interAd.IsAdReady())
            {
                LoadAd();
            }
            return isReady;
        }

        /// <summary>
        /// Returns 0 with a warning when AdController2 reports the platform not ready, and 0 when
        /// record is null. Amount is read before IsAvailable because a reload zeroes it. For
        /// example, Amount 2.5 with no ready ad returns 2.5 and leaves Amount at 0.
        /// </summary>
        public double GetAmount()
        {
            if (!AdController2.IsAdPlatformReady())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.npokL0_6());
                return 0d;
            }
            double amount = 0d;
            if (record != null)
            {
                amount = record.Amount;
            }
            IsAvailable();
            return amount;
        }

        /// <summary>
        /// Same flow as GetAmount, but it returns -6864 when the platform is not ready and -8781
        /// when record is null.
        /// </summary>
        public double GetRevenueFallback()
        {
            if (!AdController2.IsAdPlatformReady())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.npokL0_6());
                return -6864d;
            }
            double amount = -8781d;
            if (record != null)
            {
                amount = record.Amount;
            }
            IsAvailable();
            return amount;
        }

        /// <summary>
        /// When the ad is ready, the pending callback waits for HandleAdClosed or HandleVideoError.
        /// Otherwise it is invoked and cleared at once, so a caller of Close is still called back
        /// when nothing is shown.
        /// </summary>
        public void Open()
        {
            // 判断是否已加载
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.HmQcsPn2());
                interAd.ShowAd();
            }
            else
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.hYpqz7W0());
                LoadAd();
                EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable.GetString46());
                closeCallback?.Invoke();
                closeCallback = null;
            }
        }

        /// <summary>
        /// Same shape as Open, but it never touches closeCallback, so a callback set earlier stays
        /// pending. It also uses its own log and report strings.
        /// </summary>
        public void TryShowAd()
        {
            // 判断是否已加载
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable._JT6kGDm());
                interAd.ShowAd();
            }
            else
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.LMHyCdSP());
                LoadAd();
                EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable._hE8_vVW());
            }
        }

        /// <summary>
        /// Identical to TryShowAd.
        /// </summary>
        public void TryShowAdLogged()
        {
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable._JT6kGDm());
                interAd.ShowAd();
            }
            else
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.LMHyCdSP());
                LoadAd();
                EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable._hE8_vVW());
            }
        }

        /// <summary>
        /// Identical to TryShowAd.
        /// </summary>
        public void TryShowAdWithRetry()
        {
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable._JT6kGDm());
                interAd.ShowAd();
            }
            else
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.LMHyCdSP());
                LoadAd();
                EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable._hE8_vVW());
            }
        }

        /// <summary>
        /// Same shape as TryShowAd, with different log and report strings.
        /// </summary>
        public void TryShowAdOrFallback()
        {
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.ekBRROok());
                interAd.ShowAd();
            }
            else
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.OcvH7qr_());
                LoadAd();
                EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable._cof44Sl());
            }
        }

        /// <summary>
        /// Same shape as TryShowAd, with its own log and report strings.
        /// </summary>
        public void TryShowAdFallback()
        {
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.ep6oRbN2());
                interAd.ShowAd();
            }
            else
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.ImPh5t8j());
                LoadAd();
                EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable.D6ga9WLd());
            }
        }

        /// <summary>
        /// Identical to TryShowAdFallback.
        /// </summary>
        public void ShowOrRetryAd()
        {
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.ep6oRbN2());
                interAd.ShowAd();
            }
            else
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.ImPh5t8j());
                LoadAd();
                EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable.D6ga9WLd());
            }
        }

        /// <summary>
        /// Stores the callback as the one-shot pending callback, replacing any earlier one, and
        /// then runs Open.
        /// </summary>
        public void Close(Action callback)
        {
            closeCallback = callback;
            Open();
        }

        /// <summary>
        /// Placement is stored before Close, so the show or not-ready report already carries it. It
        /// also stays for all later reports.
        /// </summary>
        public void ExecuteCommand(string placementName, Action callback)
        {
            placement = placementName;
            Close(callback);
        }

        /// <summary>
        /// Identical to ExecuteCommand.
        /// </summary>
        public void RequestAdWithName(string placementName, Action callback)
        {
            placement = placementName;
            Close(callback);
        }

        /// <summary>
        /// Identical to ExecuteCommand.
        /// </summary>
        public void RequestAdWithCallback(string placementName, Action callback)
        {
            placement = placementName;
            Close(callback);
        }

        /// <summary>
        /// Identical to ExecuteCommand.
        /// </summary>
        public void RequestAdWithLabel(string placementName, Action callback)
        {
            placement = placementName;
            Close(callback);
        }

        /// <summary>
        /// Identical to ExecuteCommand.
        /// </summary>
        public void RequestAdWithTag(string placementName, Action callback)
        {
            placement = placementName;
            Close(callback);
        }

        /// <summary>
        /// Identical to ExecuteCommand.
        /// </summary>
        public void RequestAdWithNotify(string placementName, Action callback)
        {
            placement = placementName;
            Close(callback);
        }

        /// <summary>
        /// a must be non-null, because Summarize is called on it before it is stored. Replacing it
        /// after initialization does not rebuild interAd or record. It only changes the unit id
        /// read later in reports.
        /// </summary>
        public void Configure(DisplayRecord a)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.chy() + a.Summarize());
            displayRecord = a;
        }

        /// <summary>
        /// Identical to Configure.
        /// </summary>
        public void SetAdUnit(DisplayRecord a)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.chy() + a.Summarize());
            displayRecord = a;
        }

        /// <summary>
        /// Identical to Configure.
        /// </summary>
        public void SetAdUnitAlt(DisplayRecord a)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.chy() + a.Summarize());
            displayRecord = a;
        }

        /// <summary>
        /// Identical to Configure, including the log line.
        /// </summary>
        public void SetAdUnitSilent(DisplayRecord a)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.chy() + a.Summarize());
            displayRecord = a;
        }

        /// <summary>
        /// Identical to Configure, including the log line.
        /// </summary>
        public void SetAdUnitQuiet(DisplayRecord a)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.chy() + a.Summarize());
            displayRecord = a;
        }

        /// <summary>
        /// Ignores the measurement argument and only logs. The same holds for every Measurement
        /// method below.
        /// </summary>
        public void RegisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.bn7z2YI8());
        }

        public void UnregisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.xmYN5Nku());
        }

        /// <summary>
        /// Logs the same string as UnregisterListener.
        /// </summary>
        public void HandleRewardReport(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.xmYN5Nku());
        }

        public void HandleRewardLog(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.bn7z2YI8());
        }

        /// <summary>
        /// Logs the same string as HandleRewardEventLog.
        /// </summary>
        public void HandleAdShowEvent(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.B3eWVszv());
        }

        public void HandleRewardEventLog(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.B3eWVszv());
        }

        /// <summary>
        /// Logs the same string as HandleRewardDetail.
        /// </summary>
        public void HandleRewardTrace(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.TdUu5b3A());
        }

        public void HandleRewardDetail(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.TdUu5b3A());
        }

        /// <summary>
        /// Logs the same string as HandleRewardNotify.
        /// </summary>
        public void HandleRewardEvent(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.KyQldlCn());
        }

        public void HandleRewardNotify(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.KyQldlCn());
        }
    }
}
