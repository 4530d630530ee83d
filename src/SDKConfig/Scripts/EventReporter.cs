/*
 * Turns loose string and float arguments into analytics events. Public static entry points each
 * forward to one of a set of private form builders. Each builder fills a Dictionary<string,
 * string> with keys and a type marker taken from StringTable, and hands it, with an event name
 * also taken from StringTable, to AnalyticsReporter.SendEvent5. Many entry points first swap every
 * occurrence of one character in one argument for another via string.Replace, so several public
 * methods can end up sending the same event with the same keys. Two integer counters kept in
 * PlayerPrefs are the only shared state. The purchase, error and inventory builders and three
 * reward-form senders also follow their event with a throttled checkpoint event, while BuildJson
 * returns a serialized form instead of sending it.
 */
using Newtonsoft.Json;
using Strings;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// Every member is static, so the class is used without an instance. No builder catches
    /// exceptions: a null argument that gets dereferenced, or a key added twice to one dictionary,
    /// throws at the caller and nothing is sent. PlayerPrefs calls must run on Unity's main thread,
    /// so any entry point that reaches a counter has the same requirement.
    /// </summary>
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class EventReporter
    {
        /// <summary>
        /// PlayerPrefs key for the counter that SendAdCheckpoint reads, bumps and saves. It is read
        /// once from StringTable during static initialization, and every checkpoint caller shares
        /// this one count whatever threshold it passes, so a purchase, an inventory event and a
        /// direct SendCheckpointEvent call all move the same number.
        /// </summary>
        private static readonly string USE_AD_KEY = StringTable.GetCheckpointCounterKey();
        /// <summary>
        /// PlayerPrefs key for the counter that only IncrementSavedTimes touches; none of the forms
        /// in this class carries its value in an event.
        /// </summary>
        private static readonly string AD_SAVE_TIMES_KEY = StringTable.GetCounterKey();

        /// <summary>
        /// Passes all eight arguments unchanged to SendRevenueForm, exactly like SendSessionEvent,
        /// SendSessionEventB, SendMailEvent and SendLobbyEvent, so identical input yields identical
        /// events from all five. country_code and currency must not be null, because the builder
        /// calls ToString on them.
        /// </summary>
        public static void SendSessionStart(string country_code, string ad_platform, string ad_source, string currency, string ad_value_micros, string ad_unit_id, string ad_unit_name, string ad_type = "")
        {
            SendRevenueForm(country_code, ad_platform, ad_source, currency, ad_value_micros, ad_unit_id, ad_unit_name, ad_type);
        }

        /// <summary>
        /// Forwards unchanged to SendShortForm, as SendCartEventB, SendTrialEvent and SendHelpEvent
        /// also do. A null ad_platform throws inside the builder before anything is sent.
        /// </summary>
        public static void SendShortEvent(string ad_platform, string imei, string channelname, string uid)
        {
            SendShortForm(ad_platform, imei, channelname, uid);
        }

        /// <summary>
        /// Swaps every '0' in ad_appid for another character before handing all ten arguments to
        /// SendDeviceDetailForm. A null ad_appid throws here at Replace. userid and deviceinfo must
        /// also be non-null, because the builder calls ToString on them.
        /// </summary>
        public static void SendDetailedEventA(string userid, string appChannel, string appApplicationid, string version_name, string appAppversioncode, string version_code, string ad_appid, string deviceinfo, string configInfo, string device_id = "")
        {
            SendDeviceDetailForm(userid, appChannel, appApplicationid, version_name, appAppversioncode, version_code, ad_appid.Replace('0', '\u0010'), deviceinfo, configInfo, device_id);
        }

        /// <summary>
        /// Builds its own ten-entry form instead of using a helper. It is sent under the same event
        /// name as SendDeviceForm, but it carries the GetString197 type value rather than
        /// GetAltTypeValue, and it has a different mapping of arguments to keys.
        /// </summary>
        public static void SendDetailedEventB(string country_code, string index_platform, string ad_source, string currency, string ad_value_micros, string ad_unit_id, string ad_unit_name, string ad_type, string device_type = "")
        {
            // Normalizes decimal commas to points. "1234,5" becomes "1234.5". Every comma is
            // replaced, not just the first, so "1,234,5" becomes "1.234.5". A null ad_value_micros
            // throws here.
            string value = ad_value_micros.Replace(',', '.');
            Dictionary<string, string> eventForm = new Dictionary<string, string>();
            // The type marker goes in first under the shared CachedString648 key, which the
            // generic-key forms all use. The keys StringTable returns must be distinct, since
            // Dictionary.Add throws ArgumentException on a duplicate.
            eventForm.Add(StringTable.CachedString648(), StringTable.GetString197());
            // country_code and ad_unit_name are dereferenced with ToString, so null there throws.
            // The other values may be null, because Dictionary accepts null values.
            eventForm.Add(StringTable.GetString686(), country_code.ToString());
            eventForm.Add(StringTable.GetString691(), ad_source);
            // index_platform goes under GetString690 and ad_source under GetString691, so the
            // insertion order does not follow the parameter order. Keep this mapping if arguments
            // are reordered.
            eventForm.Add(StringTable.GetString690(), index_platform);
            eventForm.Add(StringTable.GetString688(), currency);
            eventForm.Add(StringTable.GetValueKey(), value);
            eventForm.Add(StringTable.GetString692(), ad_unit_id);
            eventForm.Add(StringTable.GetString694(), ad_unit_name.ToString());
            eventForm.Add(StringTable.GetString732(), ad_type);
            eventForm.Add(StringTable.GetString733(), device_type);
            AnalyticsReporter.SendEvent5(StringTable.GetDeviceEventName(), eventForm);
        }

        /// <summary>
        /// Replaces one character in apps, then goes through SendPurchaseForm. After sending the
        /// purchase event, that builder calls SendCheckpointEvent with ad_platform, so every call
        /// here also advances the shared checkpoint counter.
        /// </summary>
        public static void SendPurchaseEvent(string acc_id, string sid, string appAuthor, string appApplicationid, string media, string apps, string ad_platform, string device_id, string deviceinfo = "")
        {
            SendPurchaseForm(acc_id, sid, appAuthor, appApplicationid, media, apps.Replace('\uFFB5', '3'), ad_platform, device_id, deviceinfo);
        }

        /// <summary>
        /// Bumps the single saved-times counter that IncrementRetryCounter, IncrementRateCounter
        /// and IncrementCounterD through IncrementCounterG also bump. The counts are not kept apart
        /// per caller, and no event is sent.
        /// </summary>
        public static void IncrementLaunchCounter()
        {
            IncrementSavedTimes();
        }

        /// <summary>
        /// Forwards unchanged to SendStageForm, which also serves SendStageEvent, SendShortEventC,
        /// SendQuitEvent and SendPopupEvent. All five produce an identical event for identical
        /// input, so the event content does not reveal which entry point ran.
        /// </summary>
        public static void SendLevelEvent(string acc_id, string user_first_date, string active_channel, string login_type)
        {
            SendStageForm(acc_id, user_first_date, active_channel, login_type);
        }

        /// <summary>
        /// Same shared counter as IncrementLaunchCounter; each call adds one.
        /// </summary>
        public static void IncrementRetryCounter()
        {
            IncrementSavedTimes();
        }

        /// <summary>
        /// Goes through SendErrorForm, as SendPushEvent does, with a different character swapped in
        /// apps first. The error event is followed by a checkpoint for ad_platform, and apps must
        /// not be null.
        /// </summary>
        public static void SendErrorEvent(string acc_id, string sid, string appAuthor, string appApplicationid, string media, string apps, string ad_platform, string device_id, string deviceinfo = "")
        {
            SendErrorForm(acc_id, sid, appAuthor, appApplicationid, media, apps.Replace('\uFFAA', '\u0011'), ad_platform, device_id, deviceinfo);
        }

        /// <summary>
        /// Same path as SendDetailedEventA, except that every comma in ad_appid becomes a point
        /// first. For example, "1,2" reaches SendDeviceDetailForm as "1.2".
        /// </summary>
        public static void SendDetailedEventC(string userid, string appChannel, string appApplicationid, string version_name, string appAppversioncode, string version_code, string ad_appid, string deviceinfo, string configInfo, string device_id = "")
        {
            SendDeviceDetailForm(userid, appChannel, appApplicationid, version_name, appAppversioncode, version_code, ad_appid.Replace(',', '.'), deviceinfo, configInfo, device_id);
        }

        /// <summary>
        /// Swaps every null character in deviceinfo for another character and forwards to
        /// SendStoreForm. SendStoreEvent and SendFriendEventB take the same path with a different
        /// replacement, so a deviceinfo containing no null character produces the same event from
        /// all three.
        /// </summary>
        public static void SendAdEvent(string acc_id, string appApplicationid, string appAuthor, string media, string deviceinfo, string sid, string ad_appid, string device_id, string apps = "")
        {
            SendStoreForm(acc_id, appApplicationid, appAuthor, media, deviceinfo.Replace('\0', '\uFFEB'), sid, ad_appid, device_id, apps);
        }

        /// <summary>
        /// Swaps one control character in placement before SendProgressForm. The B, C and D
        /// variants and SendDropEvent differ only in the replacement character, so a placement
        /// without that character yields the same event from all five.
        /// </summary>
        public static void SendProgressEventA(string live_Id, string op_url, string failUrl, string clickedInterval, string adId, string try_count, string placement, string userId, string status_code, string placement_param = "")
        {
            SendProgressForm(live_Id, op_url, failUrl, clickedInterval, adId, try_count, placement.Replace('\u0002', '\uFFB3'), userId, status_code, placement_param);
        }

        /// <summary>
        /// Same as SendProgressEventA with 'T' as the replacement.
        /// </summary>
        public static void SendProgressEventB(string live_Id, string op_url, string failUrl, string clickedInterval, string adId, string try_count, string placement, string userId, string status_code, string placement_param = "")
        {
            SendProgressForm(live_Id, op_url, failUrl, clickedInterval, adId, try_count, placement.Replace('\u0002', 'T'), userId, status_code, placement_param);
        }

        /// <summary>
        /// Same as SendProgressEventA with another replacement character.
        /// </summary>
        public static void SendProgressEventC(string live_Id, string op_url, string failUrl, string clickedInterval, string adId, string try_count, string placement, string userId, string status_code, string placement_param = "")
        {
            SendProgressForm(live_Id, op_url, failUrl, clickedInterval, adId, try_count, placement.Replace('\u0002', '\uFFA1'), userId, status_code, placement_param);
        }

        /// <summary>
        /// Replaces one character in value and forwards to SendScoreForm, the path shared with
        /// SendScoreEventB, SendHintEvent and SendAchievementEvent. acc_id and goods_count are
        /// dereferenced there, so neither may be null.
        /// </summary>
        public static void SendScoreEvent(string acc_id, string user_first_date, string active_channel, string login_type, string value, string country_code, string store_code, string goods_count, string goods_price, string extra = "")
        {
            SendScoreForm(acc_id, user_first_date, active_channel, login_type, value.Replace('\uFFD5', '\\'), country_code, store_code, goods_count, goods_price, extra);
        }

        /// <summary>
        /// Replaces every 'b' in first_open_os_language before SendPlayerForm. A string such as
        /// "bab" has both 'b' characters swapped, since Replace covers all occurrences.
        /// first_open_channel and configIntervalTime must be non-null for the builder's ToString
        /// calls.
        /// </summary>
        public static void SendPlayerEvent(string first_open_channel, string first_use_http_x_requested_with, string first_use_http_referrer, string first_open_app, string first_open_os_language, string country_code, string first_use_web_site, string configIntervalTime, string format_of_displayed_ad, string chargDay = "")
        {
            SendPlayerForm(first_open_channel, first_use_http_x_requested_with, first_use_http_referrer, first_open_app, first_open_os_language.Replace('b', '\uFFB0'), country_code, first_use_web_site, configIntervalTime, format_of_displayed_ad, chargDay);
        }

        /// <summary>
        /// Identical to SendLevelEvent; both go straight to SendStageForm.
        /// </summary>
        public static void SendStageEvent(string acc_id, string user_first_date, string active_channel, string login_type)
        {
            SendStageForm(acc_id, user_first_date, active_channel, login_type);
        }

        /// <summary>
        /// Swaps one control character in ad_format before SendTimingForm. The B, C and E variants
        /// and SendTutorialEventB differ only in the replacement. impressionId and ad_unit_name
        /// must be non-null.
        /// </summary>
        public static void SendTimingEventA(string impressionId, string user_first_date, string active_channel, string ad_platform, string ad_source, string ad_format, string ad_unit_name)
        {
            SendTimingForm(impressionId, user_first_date, active_channel, ad_platform, ad_source, ad_format.Replace('\u0006', '\uFFE6'), ad_unit_name);
        }

        /// <summary>
        /// Same as SendTimingEventA with a different replacement character.
        /// </summary>
        public static void SendTimingEventB(string impressionId, string user_first_date, string active_channel, string ad_platform, string ad_source, string ad_format, string ad_unit_name)
        {
            SendTimingForm(impressionId, user_first_date, active_channel, ad_platform, ad_source, ad_format.Replace('\u0006', '\uFFFC'), ad_unit_name);
        }

        /// <summary>
        /// Passes straight to SendSocialForm, like SendSocialEvent and SendSocialEventB, so the
        /// three emit identical events for identical input.
        /// </summary>
        public static void SendTutorialEvent(string userId, string channel, string action, string result)
        {
            SendSocialForm(userId, channel, action, result);
        }

        /// <summary>
        /// Same shared saved-times counter as IncrementLaunchCounter.
        /// </summary>
        public static void IncrementRateCounter()
        {
            IncrementSavedTimes();
        }

        /// <summary>
        /// Despite its name, this uses SendStageForm rather than SendShortForm, so it sends the
        /// four-field stage event.
        /// </summary>
        public static void SendShortEventC(string acc_id, string user_first_date, string active_channel, string login_type)
        {
            SendStageForm(acc_id, user_first_date, active_channel, login_type);
        }

        /// <summary>
        /// Same as SendScoreEvent with a different pair of characters swapped in value.
        /// </summary>
        public static void SendScoreEventB(string acc_id, string user_first_date, string active_channel, string login_type, string value, string country_code, string store_code, string goods_count, string goods_price, string extra = "")
        {
            SendScoreForm(acc_id, user_first_date, active_channel, login_type, value.Replace('\uFFFA', '\uFFC0'), country_code, store_code, goods_count, goods_price, extra);
        }

        /// <summary>
        /// Builds the install event inline rather than through a helper. It makes one replacement
        /// in media_source and then adds eleven entries, the type marker plus ten values, sent
        /// under the install event name.
        /// </summary>
        public static void SendInstallEvent(string install_id, string referrer, string channel, string campaign, string media_source, string country_code, string app_version, string install_time, string device_id, string extra = "")
        {
            string source = media_source.Replace('\uFFAC', '\uFFF0');
            Dictionary<string, string> eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetInstallTypeKey(), StringTable.GetInstallTypeValue());
            // install_id and install_time are dereferenced with ToString, so neither may be null.
            // channel is inserted before referrer even though the parameter list puts referrer
            // first.
            eventForm.Add(StringTable.GetInstallKey1(), install_id.ToString());
            eventForm.Add(StringTable.GetInstallKey2(), channel);
            eventForm.Add(StringTable.GetInstallKey3(), referrer);
            eventForm.Add(StringTable.GetInstallKey4(), source);
            eventForm.Add(StringTable.GetInstallKey5(), country_code);
            eventForm.Add(StringTable.GetInstallKey6(), app_version);
            eventForm.Add(StringTable.GetInstallKey7(), campaign);
            eventForm.Add(StringTable.GetInstallKey8(), install_time.ToString());
            eventForm.Add(StringTable.GetInstallKey9(), device_id);
            eventForm.Add(StringTable.GetInstallKey10(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetInstallEventName(), eventForm);
        }

        /// <summary>
        /// Same as SendProgressEventA, but the control character becomes a newline.
        /// </summary>
        public static void SendProgressEventD(string live_Id, string op_url, string failUrl, string clickedInterval, string adId, string try_count, string placement, string userId, string status_code, string placement_param = "")
        {
            SendProgressForm(live_Id, op_url, failUrl, clickedInterval, adId, try_count, placement.Replace('\u0002', '\n'), userId, status_code, placement_param);
        }

        /// <summary>
        /// Same revenue path as SendSessionStart, with arguments unchanged.
        /// </summary>
        public static void SendSessionEvent(string country_code, string ad_platform, string ad_source, string currency, string ad_value_micros, string ad_unit_id, string ad_unit_name, string ad_type = "")
        {
            SendRevenueForm(country_code, ad_platform, ad_source, currency, ad_value_micros, ad_unit_id, ad_unit_name, ad_type);
        }

        /// <summary>
        /// Builds the pause event inline. Every space in state is swapped for another character
        /// first, so "on hold" reaches the form with its space replaced.
        /// </summary>
        public static void SendPauseEvent(string session_id, string scene, string reason, string duration, string state, string level, string ad_platform, string device_id, string extra = "")
        {
            string value = state.Replace(' ', '\uFFD6');
            Dictionary<string, string> eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetPauseTypeKey(), StringTable.GetPauseTypeValue());
            // session_id and ad_platform are dereferenced with ToString and must not be null.
            // reason is inserted before scene, the reverse of the parameter order.
            eventForm.Add(StringTable.GetPauseKey1(), session_id.ToString());
            eventForm.Add(StringTable.GetPauseKey2(), reason);
            eventForm.Add(StringTable.GetPauseKey3(), scene);
            eventForm.Add(StringTable.GetPauseKey4(), duration);
            eventForm.Add(StringTable.GetPauseKey5(), value);
            eventForm.Add(StringTable.GetPauseKey6(), level);
            eventForm.Add(StringTable.GetPauseKey7(), ad_platform.ToString());
            eventForm.Add(StringTable.GetPauseKey8(), device_id);
            eventForm.Add(StringTable.GetPauseKey9(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetPauseEventName(), eventForm);
        }

        /// <summary>
        /// Normalizes commas in ad_value to points, builds the form with BuildRewardForm, and sends
        /// it under the reward event name. Unlike SendSkipEvent, it sends no checkpoint afterwards.
        /// </summary>
        public static void SendRewardEvent(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string ad_value, string ad_source, string system_language, string appversioncode = "")
        {
            Dictionary<string, string> eventForm = BuildRewardForm(ad_platform, imei, channelname, applicationid, ad_appid, ad_value.Replace(',', '.'), ad_source, system_language, appversioncode);
            AnalyticsReporter.SendEvent5(StringTable.GetRewardEventName(), eventForm);
        }

        /// <summary>
        /// Advances the shared checkpoint counter with threshold 44. Counts 1 through 44 each send
        /// an event; after that only multiples of 5 do, namely 45, 50, 55 and so on.
        /// </summary>
        public static void SendSaveCounterEvent(string ad_platform)
        {
            SendAdCheckpoint(ad_platform, 44);
        }

        /// <summary>
        /// Adds the type marker to the caller's own dictionary, which stays changed after the call.
        /// If that key is already present, Add throws ArgumentException, so passing the same
        /// dictionary twice fails on the second call, and a null dictionary throws at once. The D,
        /// E, F and H variants behave identically.
        /// </summary>
        public static void SendDictionaryEvent(Dictionary<string, string> parameters)
        {
            parameters.Add(StringTable.GetDictionaryTypeKey(), StringTable.GetDictionaryTypeValue());
            AnalyticsReporter.SendEvent5(StringTable.GetDictionaryEventNameB(), parameters);
        }

        /// <summary>
        /// Same revenue path as SendSessionStart.
        /// </summary>
        public static void SendSessionEventB(string country_code, string ad_platform, string ad_source, string currency, string ad_value_micros, string ad_unit_id, string ad_unit_name, string ad_type = "")
        {
            SendRevenueForm(country_code, ad_platform, ad_source, currency, ad_value_micros, ad_unit_id, ad_unit_name, ad_type);
        }

        /// <summary>
        /// The only caller of SendCostRange. min, max and their difference go out as
        /// invariant-culture strings under the cost keys.
        /// </summary>
        public static void SendFloatEventA(string ad_platform, float min, float max, string type)
        {
            SendCostRange(ad_platform, min, max, type);
        }

        public static void SendFloatEventB(string ad_platform, float min, float max, string type)
        {
            SendGeneralRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Swaps every null character in uid for the digit '0' before SendGeneralDetailForm.
        /// ad_platform and country_code must be non-null for the builder's ToString calls.
        /// </summary>
        public static void SendCharFixedEvent(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string uid, string country_code, string system_language, string appversioncode = "")
        {
            SendGeneralDetailForm(ad_platform, imei, channelname, applicationid, ad_appid, uid.Replace('\0', '0'), country_code, system_language, appversioncode);
        }

        /// <summary>
        /// Returns a JSON string instead of sending anything. One character in ad_value_micros is
        /// swapped first. The B, C and D variants differ only in that replacement, and B is the one
        /// that turns decimal commas into points.
        /// </summary>
        public static string BuildEventJson(string country_code, string ad_platform, string ad_source, string ad_format, string ad_value_micros, bool shown, string ad_unit_name)
        {
            return BuildJson(country_code, ad_platform, ad_source, ad_format, ad_value_micros.Replace('\uFF9D', '\uFFDC'), shown, ad_unit_name);
        }

        /// <summary>
        /// Swaps every 'K' in currency_code before SendOrderForm, which sends the order event
        /// without any checkpoint.
        /// </summary>
        public static void SendPurchaseEventB(string acc_id, string transaction_id, string transaction_timestamp, string country_code, string cash_revenue, string currency_code, string goods_code, string goods_count, string goods_price = "")
        {
            SendOrderForm(acc_id, transaction_id, transaction_timestamp, country_code, cash_revenue, currency_code.Replace('K', '\uFFFE'), goods_code, goods_count, goods_price);
        }

        /// <summary>
        /// Same order path as SendPurchaseEventB, but each double quote in currency_code becomes a
        /// hyphen, so "\"USD\"" arrives as "-USD-".
        /// </summary>
        public static void SendPurchaseEventC(string acc_id, string transaction_id, string transaction_timestamp, string country_code, string cash_revenue, string currency_code, string goods_code, string goods_count, string goods_price = "")
        {
            SendOrderForm(acc_id, transaction_id, transaction_timestamp, country_code, cash_revenue, currency_code.Replace('"', '-'), goods_code, goods_count, goods_price);
        }

        /// <summary>
        /// Builds a five-entry form inline. It reuses generic keys shared with the device forms,
        /// takes its type marker from GetAltTypeValue, and puts type under GetExtraKey. volume must
        /// not be null.
        /// </summary>
        public static void SendSettingsEvent(string volume, string music, string augmented_time, string type)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(StringTable.CachedString648(), StringTable.GetAltTypeValue());
            parameters.Add(StringTable.GetString686(), volume.ToString());
            parameters.Add(StringTable.GetString691(), augmented_time);
            parameters.Add(StringTable.GetString690(), music);
            parameters.Add(StringTable.GetExtraKey(), type);
            AnalyticsReporter.SendEvent5(StringTable.GetSettingsEventName(), parameters);
        }

        /// <summary>
        /// Despite the name, this sends through SendAdCheckpoint with threshold -56. Any count of
        /// -55 or more exceeds that threshold, so after the first increment from the default of 0,
        /// only multiples of 5 produce an event: 5, 10, 15 and so on.
        /// </summary>
        public static void IncrementSaveCounterB(string ad_platform)
        {
            SendAdCheckpoint(ad_platform, -56);
        }

        /// <summary>
        /// Replaces one character in config_request_failed_time and forwards to SendConfigForm, the
        /// path shared with SendCartEvent, SendCartEventD and SendBundleEventB. total_upload and
        /// device_id must not be null.
        /// </summary>
        public static void SendConfigEvent(string total_upload, string last_open_app, string last_use_overtime, string first_open_app, string use_overtime, string screen_value, string config_request_failed_time, string device_id, string clickadvertisinginterval, string extra = "")
        {
            SendConfigForm(total_upload, last_open_app, last_use_overtime, first_open_app, use_overtime, screen_value, config_request_failed_time.Replace('\uFFD9', 'a'), device_id, clickadvertisinginterval, extra);
        }

        /// <summary>
        /// Same in-place addition as SendDictionaryEvent, but it uses the CachedString648 key with
        /// the GetString197 value and sends under the other dictionary event name.
        /// SendDictionaryEventC and SendDictionaryEventG do the same.
        /// </summary>
        public static void SendDictionaryEventB(Dictionary<string, string> parameters)
        {
            parameters.Add(StringTable.CachedString648(), StringTable.GetString197());
            AnalyticsReporter.SendEvent5(StringTable.GetDictionaryEventName(), parameters);
        }

        /// <summary>
        /// Same as SendPlayerEvent with a different character swapped in first_open_os_language.
        /// </summary>
        public static void SendPlayerEventB(string first_open_channel, string first_use_http_x_requested_with, string first_use_http_referrer, string first_open_app, string first_open_os_language, string country_code, string first_use_web_site, string configIntervalTime, string format_of_displayed_ad, string chargDay = "")
        {
            SendPlayerForm(first_open_channel, first_use_http_x_requested_with, first_use_http_referrer, first_open_app, first_open_os_language.Replace('\uFFD1', 'P'), country_code, first_use_web_site, configIntervalTime, format_of_displayed_ad, chargDay);
        }

        /// <summary>
        /// Comma-to-point variant of BuildEventJson: "0,75" becomes "0.75" before BuildJson stores
        /// it under the value key.
        /// </summary>
        public static string BuildEventJsonB(string country_code, string ad_platform, string ad_source, string ad_format, string ad_value_micros, bool shown, string ad_unit_name)
        {
            return BuildJson(country_code, ad_platform, ad_source, ad_format, ad_value_micros.Replace(',', '.'), shown, ad_unit_name);
        }

        /// <summary>
        /// Replaces one character in buid and forwards to SendLoginForm, the path shared with
        /// SendExperimentEventB and SendCraftEvent. login_type and advertising_id must be non-null.
        /// </summary>
        public static void SendLoginEvent(string login_type, string country_code, string http_referrer, string http_x_requested_with, string ad_platform, string db_ads_Txt, string buid, string advertising_id, string placement, string extra = "")
        {
            SendLoginForm(login_type, country_code, http_referrer, http_x_requested_with, ad_platform, db_ads_Txt, buid.Replace('\uFFF2', '\uFFA1'), advertising_id, placement, extra);
        }

        /// <summary>
        /// Swaps carriage returns in ad_from for another control character before SendBannerForm.
        /// SendTrackEvent and SendRankEvent take the same path with other replacements.
        /// </summary>
        public static void SendBannerEvent(string ad_image_index, string ad_creative_id, string ad_template_id, string ad_tracking_id, string ad_from, string ad_style, string ad_show, string ad_method, string device_type = "")
        {
            SendBannerForm(ad_image_index, ad_creative_id, ad_template_id, ad_tracking_id, ad_from.Replace('\r', '\u0006'), ad_style, ad_show, ad_method, device_type);
        }

        /// <summary>
        /// Uses SendDeviceForm, whose parameter list puts appAppversioncode and ad_appid before
        /// version_name, unlike SendDeviceDetailForm. Every 'P' in ad_appid becomes '.' first, so
        /// "1P0" arrives as "1.0".
        /// </summary>
        public static void SendChatEvent(string userid, string appChannel, string appApplicationid, string appAppversioncode, string ad_appid, string version_name, string version_code, string deviceinfo, string configInfo, string device_id = "")
        {
            SendDeviceForm(userid, appChannel, appApplicationid, appAppversioncode, ad_appid.Replace('P', '.'), version_name, version_code, deviceinfo, configInfo, device_id);
        }

        /// <summary>
        /// Despite the name, this goes through SendLevelForm, not SendStageForm. Every underscore
        /// in apps becomes 'M', so "a_b" arrives as "aMb".
        /// </summary>
        public static void SendLevelEventB(string sid, string siteid, string appAuthor, string userid, string media, string apps, string ad_appid, string device_id, string deviceinfo = "")
        {
            SendLevelForm(sid, siteid, appAuthor, userid, media, apps.Replace('_', 'M'), ad_appid, device_id, deviceinfo);
        }

        /// <summary>
        /// Goes to SendRange, shared with SendFloatEventF and SendFloatEventL.
        /// </summary>
        public static void SendFloatEventC(string ad_platform, float min, float max, string type)
        {
            SendRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Same path as SendChatEvent, but every 'b' in ad_appid is turned into '5'.
        /// </summary>
        public static void SendBadgeEvent(string userid, string appChannel, string appApplicationid, string appAppversioncode, string ad_appid, string version_name, string version_code, string deviceinfo, string configInfo, string device_id = "")
        {
            SendDeviceForm(userid, appChannel, appApplicationid, appAppversioncode, ad_appid.Replace('b', '5'), version_name, version_code, deviceinfo, configInfo, device_id);
        }

        /// <summary>
        /// Same as BuildEventJson with another pair of characters swapped in ad_value_micros.
        /// </summary>
        public static string BuildEventJsonC(string country_code, string ad_platform, string ad_source, string ad_format, string ad_value_micros, bool shown, string ad_unit_name)
        {
            return BuildJson(country_code, ad_platform, ad_source, ad_format, ad_value_micros.Replace('\u0004', '\uFFB5'), shown, ad_unit_name);
        }

        /// <summary>
        /// Threshold -78 has the same effect as -56 in IncrementSaveCounterB: for positive counts,
        /// only multiples of 5 send an event.
        /// </summary>
        public static void IncrementSaveCounterC(string ad_platform)
        {
            SendAdCheckpoint(ad_platform, -78);
        }

        /// <summary>
        /// Same SendGeneralRange path as SendFloatEventB.
        /// </summary>
        public static void SendFloatEventD(string ad_platform, float min, float max, string type)
        {
            SendGeneralRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Goes to SendSpanRange, shared with SendFloatEventG and SendFloatEventK.
        /// </summary>
        public static void SendFloatEventE(string ad_platform, float min, float max, string type)
        {
            SendSpanRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Replaces '$' with '[' in appChannel before SendMenuForm, the path shared with
        /// SendBetEvent and SendCartEventC. ad_platform and ad_appid must be non-null.
        /// </summary>
        public static void SendMenuEvent(string ad_platform, string applicationid, string country_code, string channelname, string system_language, string appChannel, string ad_appid, string uid, string extra = "")
        {
            SendMenuForm(ad_platform, applicationid, country_code, channelname, system_language, appChannel.Replace('$', '['), ad_appid, uid, extra);
        }

        /// <summary>
        /// Another entry point onto SendStageForm, with arguments unchanged.
        /// </summary>
        public static void SendQuitEvent(string acc_id, string user_first_date, string active_channel, string login_type)
        {
            SendStageForm(acc_id, user_first_date, active_channel, login_type);
        }

        public static void ObserveEventA(string first, string second, string third, string fourth, string fifth, string sixth)
        {
        }

        public static void ObserveEventB(string first, string second, string third, string fourth, string fifth, string sixth)
        {
        }

        /// <summary>
        /// Same SendRange path as SendFloatEventC.
        /// </summary>
        public static void SendFloatEventF(string ad_platform, float min, float max, string type)
        {
            SendRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Same banner path as SendBannerEvent with a different replacement in ad_from.
        /// </summary>
        public static void SendTrackEvent(string ad_image_index, string ad_creative_id, string ad_template_id, string ad_tracking_id, string ad_from, string ad_style, string ad_show, string ad_method, string device_type = "")
        {
            SendBannerForm(ad_image_index, ad_creative_id, ad_template_id, ad_tracking_id, ad_from.Replace('\uFFF5', '\uFFCB'), ad_style, ad_show, ad_method, device_type);
        }

        /// <summary>
        /// Same shared saved-times counter as IncrementLaunchCounter.
        /// </summary>
        public static void IncrementCounterD()
        {
            IncrementSavedTimes();
        }

        /// <summary>
        /// Builds the same form as SendRewardEvent but sends it under the GetString697 event name.
        /// It then calls SendCheckpointEvent with ad_source rather than ad_platform, so the
        /// checkpoint form carries the ad source in its GetString694 field. The reward-named event
        /// goes out before the checkpoint.
        /// </summary>
        public static void SendSkipEvent(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string ad_value, string ad_source, string system_language, string appversioncode = "")
        {
            Dictionary<string, string> eventForm = BuildRewardForm(ad_platform, imei, channelname, applicationid, ad_appid, ad_value.Replace(',', '.'), ad_source, system_language, appversioncode);
            AnalyticsReporter.SendEvent5(StringTable.GetString697(), eventForm);
            SendCheckpointEvent(ad_source);
        }

        /// <summary>
        /// Same SendLevelForm path as SendLevelEventB with a different replacement in apps.
        /// </summary>
        public static void SendLevelEventC(string sid, string siteid, string appAuthor, string userid, string media, string apps, string ad_appid, string device_id, string deviceinfo = "")
        {
            SendLevelForm(sid, siteid, appAuthor, userid, media, apps.Replace('\uFFB6', '\uFFB2'), ad_appid, device_id, deviceinfo);
        }

        public static void SendStoreEvent(string acc_id, string appApplicationid, string appAuthor, string media, string deviceinfo, string sid, string ad_appid, string device_id, string apps = "")
        {
            SendStoreForm(acc_id, appApplicationid, appAuthor, media, deviceinfo.Replace('\0', '\u0001'), sid, ad_appid, device_id, apps);
        }

        /// <summary>
        /// Same as SendDictionaryEventB: it changes the caller's dictionary and throws if the key
        /// is already there.
        /// </summary>
        public static void SendDictionaryEventC(Dictionary<string, string> parameters)
        {
            parameters.Add(StringTable.CachedString648(), StringTable.GetString197());
            AnalyticsReporter.SendEvent5(StringTable.GetDictionaryEventName(), parameters);
        }

        /// <summary>
        /// Same steps as SendSkipEvent, including the trailing checkpoint for ad_source, but with a
        /// different character swap in ad_value instead of the comma normalization.
        /// </summary>
        public static void SendSkipEventB(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string ad_value, string ad_source, string system_language, string appversioncode = "")
        {
            Dictionary<string, string> eventForm = BuildRewardForm(ad_platform, imei, channelname, applicationid, ad_appid, ad_value.Replace('\u001F', '\uFFBA'), ad_source, system_language, appversioncode);
            AnalyticsReporter.SendEvent5(StringTable.GetString697(), eventForm);
            SendCheckpointEvent(ad_source);
        }

        /// <summary>
        /// Builds the game event inline. Every ';' in state is swapped first, so "a;b" reaches the
        /// form without its semicolon. game_id and ad_platform must be non-null, and level is
        /// inserted before mode.
        /// </summary>
        public static void SendGameEvent(string game_id, string mode, string level, string score, string duration, string state, string ad_platform, string device_id, string extra = "")
        {
            string value = state.Replace(';', '\uFFB4');
            Dictionary<string, string> eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetGameTypeKey(), StringTable.GetGameTypeValue());
            eventForm.Add(StringTable.GetGameKey1(), game_id.ToString());
            eventForm.Add(StringTable.GetGameKey2(), level);
            eventForm.Add(StringTable.GetGameKey3(), mode);
            eventForm.Add(StringTable.GetGameKey4(), score);
            eventForm.Add(StringTable.GetGameKey5(), duration);
            eventForm.Add(StringTable.GetGameKey6(), value);
            eventForm.Add(StringTable.GetGameKey7(), ad_platform.ToString());
            eventForm.Add(StringTable.GetGameKey8(), device_id);
            eventForm.Add(StringTable.GetGameKey9(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetGameEventName(), eventForm);
        }

        /// <summary>
        /// Swaps double quotes in template_type for 'N' before SendVideoForm, the path shared with
        /// SendVideoEventB, SendFriendEvent and SendBoostEventD.
        /// </summary>
        public static void SendVideoEvent(string format_of_displayed_ad, string isHasVideo, string adformite, string video_status, string album_flow, string template_type, string click_status)
        {
            SendVideoForm(format_of_displayed_ad, isHasVideo, adformite, video_status, album_flow, template_type.Replace('"', 'N'), click_status);
        }

        /// <summary>
        /// Same in-place addition and duplicate-key rule as SendDictionaryEvent.
        /// </summary>
        public static void SendDictionaryEventD(Dictionary<string, string> parameters)
        {
            parameters.Add(StringTable.GetDictionaryTypeKey(), StringTable.GetDictionaryTypeValue());
            AnalyticsReporter.SendEvent5(StringTable.GetDictionaryEventNameB(), parameters);
        }

        /// <summary>
        /// Same player path as SendPlayerEvent with another character swap.
        /// </summary>
        public static void SendItemEvent(string first_open_channel, string first_use_http_x_requested_with, string first_use_http_referrer, string first_open_app, string first_open_os_language, string country_code, string first_use_web_site, string configIntervalTime, string format_of_displayed_ad, string chargDay = "")
        {
            SendPlayerForm(first_open_channel, first_use_http_x_requested_with, first_use_http_referrer, first_open_app, first_open_os_language.Replace('\uFFD4', '\uFFD9'), country_code, first_use_web_site, configIntervalTime, format_of_displayed_ad, chargDay);
        }

        /// <summary>
        /// Same in-place addition and duplicate-key rule as SendDictionaryEvent.
        /// </summary>
        public static void SendDictionaryEventE(Dictionary<string, string> parameters)
        {
            parameters.Add(StringTable.GetDictionaryTypeKey(), StringTable.GetDictionaryTypeValue());
            AnalyticsReporter.SendEvent5(StringTable.GetDictionaryEventNameB(), parameters);
        }

        /// <summary>
        /// Same player path as SendPlayerEvent; a specific character in first_open_os_language
        /// becomes 'Y'.
        /// </summary>
        public static void SendCoinEvent(string first_open_channel, string first_use_http_x_requested_with, string first_use_http_referrer, string first_open_app, string first_open_os_language, string country_code, string first_use_web_site, string configIntervalTime, string format_of_displayed_ad, string chargDay = "")
        {
            SendPlayerForm(first_open_channel, first_use_http_x_requested_with, first_use_http_referrer, first_open_app, first_open_os_language.Replace('\uFFFD', 'Y'), country_code, first_use_web_site, configIntervalTime, format_of_displayed_ad, chargDay);
        }

        /// <summary>
        /// Comma-to-point version of the video path: "1,5" in template_type arrives as "1.5".
        /// </summary>
        public static void SendVideoEventB(string format_of_displayed_ad, string isHasVideo, string adformite, string video_status, string album_flow, string template_type, string click_status)
        {
            SendVideoForm(format_of_displayed_ad, isHasVideo, adformite, video_status, album_flow, template_type.Replace(',', '.'), click_status);
        }

        /// <summary>
        /// Same general detail path as SendCharFixedEvent with a different swap in uid.
        /// </summary>
        public static void SendChestEvent(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string uid, string country_code, string system_language, string appversioncode = "")
        {
            SendGeneralDetailForm(ad_platform, imei, channelname, applicationid, ad_appid, uid.Replace('\uFFA9', '\uFFC1'), country_code, system_language, appversioncode);
        }

        /// <summary>
        /// Same SendSpanRange path as SendFloatEventE.
        /// </summary>
        public static void SendFloatEventG(string ad_platform, float min, float max, string type)
        {
            SendSpanRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Same detailed path as SendDetailedEventA with a different swap in ad_appid.
        /// </summary>
        public static void SendRoundEvent(string userid, string appChannel, string appApplicationid, string version_name, string appAppversioncode, string version_code, string ad_appid, string deviceinfo, string configInfo, string device_id = "")
        {
            SendDeviceDetailForm(userid, appChannel, appApplicationid, version_name, appAppversioncode, version_code, ad_appid.Replace('\uFFD1', '\uFFE7'), deviceinfo, configInfo, device_id);
        }

        /// <summary>
        /// Another entry point onto SendStageForm, with arguments unchanged.
        /// </summary>
        public static void SendPopupEvent(string acc_id, string user_first_date, string active_channel, string login_type)
        {
            SendStageForm(acc_id, user_first_date, active_channel, login_type);
        }

        /// <summary>
        /// Same as SendTutorialEvent; both go directly to SendSocialForm.
        /// </summary>
        public static void SendSocialEvent(string userId, string channel, string action, string result)
        {
            SendSocialForm(userId, channel, action, result);
        }

        /// <summary>
        /// Forwards to SendProfileForm, as SendLeaderEvent and SendHelpEventB do. The builder
        /// inserts time_1 before time_2, the reverse of the parameter order.
        /// </summary>
        public static void SendProfileEvent(string volume, string time_2, string time_1, string sent)
        {
            SendProfileForm(volume, time_2, time_1, sent);
        }

        /// <summary>
        /// Same score path as SendScoreEvent with a different replacement in value.
        /// </summary>
        public static void SendHintEvent(string acc_id, string user_first_date, string active_channel, string login_type, string value, string country_code, string store_code, string goods_count, string goods_price, string extra = "")
        {
            SendScoreForm(acc_id, user_first_date, active_channel, login_type, value.Replace('\uFFA8', '\uFFB3'), country_code, store_code, goods_count, goods_price, extra);
        }

        /// <summary>
        /// Threshold 15 for the shared checkpoint counter: counts 1 to 15 each send an event, then
        /// only 20, 25, 30 and so on. The purchase, error and inventory builders and the three
        /// reward-form senders using the GetString697 name also call this, so all of them advance
        /// the same count.
        /// </summary>
        public static void SendCheckpointEvent(string ad_platform)
        {
            SendAdCheckpoint(ad_platform, 15);
        }

        /// <summary>
        /// Builds the crash event inline after swapping one character in stack. crash_id and
        /// ad_platform must be non-null, and device_model is inserted before platform, unlike their
        /// parameter order.
        /// </summary>
        public static void SendCrashEvent(string crash_id, string platform, string version, string device_model, string os_version, string stack, string ad_platform, string device_id, string extra = "")
        {
            string value = stack.Replace('\uFFA7', '\uFFEF');
            Dictionary<string, string> eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetCrashTypeKey(), StringTable.GetCrashTypeValue());
            eventForm.Add(StringTable.GetCrashKey1(), crash_id.ToString());
            eventForm.Add(StringTable.GetCrashKey2(), device_model);
            eventForm.Add(StringTable.GetCrashKey3(), platform);
            eventForm.Add(StringTable.GetCrashKey4(), version);
            eventForm.Add(StringTable.GetCrashKey5(), os_version);
            eventForm.Add(StringTable.GetCrashKey6(), value);
            eventForm.Add(StringTable.GetCrashKey7(), ad_platform.ToString());
            eventForm.Add(StringTable.GetCrashKey8(), device_id);
            eventForm.Add(StringTable.GetCrashKey9(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetCrashEventName(), eventForm);
        }

        /// <summary>
        /// Same score path as SendScoreEvent with a different replacement in value.
        /// </summary>
        public static void SendAchievementEvent(string acc_id, string user_first_date, string active_channel, string login_type, string value, string country_code, string store_code, string goods_count, string goods_price, string extra = "")
        {
            SendScoreForm(acc_id, user_first_date, active_channel, login_type, value.Replace('\u0007', '\uFFE4'), country_code, store_code, goods_count, goods_price, extra);
        }

        /// <summary>
        /// Same SendGeneralRange path as SendFloatEventB.
        /// </summary>
        public static void SendFloatEventH(string ad_platform, float min, float max, string type)
        {
            SendGeneralRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Same banner path as SendBannerEvent; a specific character in ad_from becomes '/'.
        /// </summary>
        public static void SendRankEvent(string ad_image_index, string ad_creative_id, string ad_template_id, string ad_tracking_id, string ad_from, string ad_style, string ad_show, string ad_method, string device_type = "")
        {
            SendBannerForm(ad_image_index, ad_creative_id, ad_template_id, ad_tracking_id, ad_from.Replace('\uFFF4', '/'), ad_style, ad_show, ad_method, device_type);
        }

        /// <summary>
        /// Swaps one character in detail and goes through SendInventoryForm, which sends a
        /// checkpoint for ad_platform afterwards. SendReplayEvent and SendBundleEvent share this
        /// path, and SendBundleEvent turns every ';' in detail into the same control character.
        /// </summary>
        public static void SendInventoryEvent(string item_id, string category, string count, string price, string currency, string detail, string ad_platform, string device_id, string extra = "")
        {
            SendInventoryForm(item_id, category, count, price, currency, detail.Replace('\uFFA3', '\u0006'), ad_platform, device_id, extra);
        }

        /// <summary>
        /// Same as SendRewardEvent, with a different swap in ad_value and no checkpoint afterwards.
        /// </summary>
        public static void SendQuestEvent(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string ad_value, string ad_source, string system_language, string appversioncode = "")
        {
            Dictionary<string, string> eventForm = BuildRewardForm(ad_platform, imei, channelname, applicationid, ad_appid, ad_value.Replace('\uFFA5', '\uFFD2'), ad_source, system_language, appversioncode);
            AnalyticsReporter.SendEvent5(StringTable.GetRewardEventName(), eventForm);
        }

        /// <summary>
        /// Goes to SendBoostForm, shared with SendBoostEvent, SendBoostEventB, SendRetryEvent and
        /// SendSurveyEvent. One character in backup_ad is replaced first.
        /// </summary>
        public static void SendEventTrackB(string format_of_displayed_ad, string app_version_code, string app_language, string app_version, string ad_platform, string backup_ad, string os, string os_version_code, string os_version = "")
        {
            SendBoostForm(format_of_displayed_ad, app_version_code, app_language, app_version, ad_platform, backup_ad.Replace('\u0007', '\u0014'), os, os_version_code, os_version);
        }

        /// <summary>
        /// Third entry point onto SendSocialForm, with arguments unchanged.
        /// </summary>
        public static void SendSocialEventB(string userId, string channel, string action, string result)
        {
            SendSocialForm(userId, channel, action, result);
        }

        /// <summary>
        /// Same timing path as SendTimingEventA with another replacement.
        /// </summary>
        public static void SendTimingEventC(string impressionId, string user_first_date, string active_channel, string ad_platform, string ad_source, string ad_format, string ad_unit_name)
        {
            SendTimingForm(impressionId, user_first_date, active_channel, ad_platform, ad_source, ad_format.Replace('\u0006', '\uFFE8'), ad_unit_name);
        }

        /// <summary>
        /// Same SendLevelForm path as SendLevelEventB; a specific character in apps becomes '0'.
        /// </summary>
        public static void SendBonusEvent(string sid, string siteid, string appAuthor, string userid, string media, string apps, string ad_appid, string device_id, string deviceinfo = "")
        {
            SendLevelForm(sid, siteid, appAuthor, userid, media, apps.Replace('\uFFF9', '0'), ad_appid, device_id, deviceinfo);
        }

        /// <summary>
        /// Despite its name, this is a reward-form sender. It follows the same steps as
        /// SendSkipEvent, including the GetString697 event name and the trailing checkpoint for
        /// ad_source, with a different replacement in ad_value.
        /// </summary>
        public static void SendTimingEventD(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string ad_value, string ad_source, string system_language, string appversioncode = "")
        {
            Dictionary<string, string> eventForm = BuildRewardForm(ad_platform, imei, channelname, applicationid, ad_appid, ad_value.Replace('\uFFDF', '\uFF9F'), ad_source, system_language, appversioncode);
            AnalyticsReporter.SendEvent5(StringTable.GetString697(), eventForm);
            SendCheckpointEvent(ad_source);
        }

        /// <summary>
        /// Same error path as SendErrorEvent, so it also ends with a checkpoint for ad_platform.
        /// </summary>
        public static void SendPushEvent(string acc_id, string sid, string appAuthor, string appApplicationid, string media, string apps, string ad_platform, string device_id, string deviceinfo = "")
        {
            SendErrorForm(acc_id, sid, appAuthor, appApplicationid, media, apps.Replace('\u0019', '\u0014'), ad_platform, device_id, deviceinfo);
        }

        /// <summary>
        /// Same revenue path as SendSessionStart.
        /// </summary>
        public static void SendMailEvent(string country_code, string ad_platform, string ad_source, string currency, string ad_value_micros, string ad_unit_id, string ad_unit_name, string ad_type = "")
        {
            SendRevenueForm(country_code, ad_platform, ad_source, currency, ad_value_micros, ad_unit_id, ad_unit_name, ad_type);
        }

        /// <summary>
        /// Same timing path and replacement as SendTimingEventC.
        /// </summary>
        public static void SendTimingEventE(string impressionId, string user_first_date, string active_channel, string ad_platform, string ad_source, string ad_format, string ad_unit_name)
        {
            SendTimingForm(impressionId, user_first_date, active_channel, ad_platform, ad_source, ad_format.Replace('\u0006', '\uFFE8'), ad_unit_name);
        }

        /// <summary>
        /// Builds the experiment event inline with eleven entries after swapping one character in
        /// state. experiment_id and ad_platform must be non-null, and variant is inserted before
        /// group.
        /// </summary>
        public static void SendExperimentEvent(string experiment_id, string group, string variant, string country_code, string app_version, string user_type, string state, string ad_platform, string device_id, string extra = "")
        {
            string value = state.Replace('\uFFD6', '\uFFC6');
            Dictionary<string, string> eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetExperimentTypeKey(), StringTable.GetExperimentTypeValue());
            eventForm.Add(StringTable.GetExperimentKey1(), experiment_id.ToString());
            eventForm.Add(StringTable.GetExperimentKey2(), variant);
            eventForm.Add(StringTable.GetExperimentKey3(), group);
            eventForm.Add(StringTable.GetExperimentKey4(), country_code);
            eventForm.Add(StringTable.GetExperimentKey5(), app_version);
            eventForm.Add(StringTable.GetExperimentKey6(), user_type);
            eventForm.Add(StringTable.GetExperimentKey7(), value);
            eventForm.Add(StringTable.GetExperimentKey8(), ad_platform.ToString());
            eventForm.Add(StringTable.GetExperimentKey9(), device_id);
            eventForm.Add(StringTable.GetExperimentKey10(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetExperimentEventName(), eventForm);
        }

        /// <summary>
        /// Despite the name, this goes through SendLoginForm. Every 'X' in buid is replaced first.
        /// </summary>
        public static void SendExperimentEventB(string login_type, string country_code, string http_referrer, string http_x_requested_with, string ad_platform, string db_ads_Txt, string buid, string advertising_id, string placement, string extra = "")
        {
            SendLoginForm(login_type, country_code, http_referrer, http_x_requested_with, ad_platform, db_ads_Txt, buid.Replace('X', '\u0014'), advertising_id, placement, extra);
        }

        /// <summary>
        /// Same purchase path as SendPurchaseEvent, so it is followed by a checkpoint for
        /// ad_platform.
        /// </summary>
        public static void SendMissionEvent(string acc_id, string sid, string appAuthor, string appApplicationid, string media, string apps, string ad_platform, string device_id, string deviceinfo = "")
        {
            SendPurchaseForm(acc_id, sid, appAuthor, appApplicationid, media, apps.Replace('\uFFA2', '\uFFCC'), ad_platform, device_id, deviceinfo);
        }

        /// <summary>
        /// Comma-to-point version of the general detail path, applied to uid.
        /// </summary>
        public static void SendMissionEventB(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string uid, string country_code, string system_language, string appversioncode = "")
        {
            SendGeneralDetailForm(ad_platform, imei, channelname, applicationid, ad_appid, uid.Replace(',', '.'), country_code, system_language, appversioncode);
        }

        /// <summary>
        /// Same device path as SendChatEvent with a different swap in ad_appid.
        /// </summary>
        public static void SendSpinEvent(string userid, string appChannel, string appApplicationid, string appAppversioncode, string ad_appid, string version_name, string version_code, string deviceinfo, string configInfo, string device_id = "")
        {
            SendDeviceForm(userid, appChannel, appApplicationid, appAppversioncode, ad_appid.Replace('\uFFFF', '\uFFA7'), version_name, version_code, deviceinfo, configInfo, device_id);
        }

        /// <summary>
        /// Same shared saved-times counter as IncrementLaunchCounter.
        /// </summary>
        public static void IncrementCounterE()
        {
            IncrementSavedTimes();
        }

        /// <summary>
        /// Same menu path as SendMenuEvent; every 'H' in appChannel is replaced.
        /// </summary>
        public static void SendBetEvent(string ad_platform, string applicationid, string country_code, string channelname, string system_language, string appChannel, string ad_appid, string uid, string extra = "")
        {
            SendMenuForm(ad_platform, applicationid, country_code, channelname, system_language, appChannel.Replace('H', '\u000F'), ad_appid, uid, extra);
        }

        /// <summary>
        /// Same video path as SendVideoEvent with another replacement in template_type.
        /// </summary>
        public static void SendFriendEvent(string format_of_displayed_ad, string isHasVideo, string adformite, string video_status, string album_flow, string template_type, string click_status)
        {
            SendVideoForm(format_of_displayed_ad, isHasVideo, adformite, video_status, album_flow, template_type.Replace('\uFFB2', '\u0002'), click_status);
        }

        /// <summary>
        /// Same store path as SendAdEvent, but null characters in deviceinfo become 'O'.
        /// </summary>
        public static void SendFriendEventB(string acc_id, string appApplicationid, string appAuthor, string media, string deviceinfo, string sid, string ad_appid, string device_id, string apps = "")
        {
            SendStoreForm(acc_id, appApplicationid, appAuthor, media, deviceinfo.Replace('\0', 'O'), sid, ad_appid, device_id, apps);
        }

        /// <summary>
        /// Same shared saved-times counter as IncrementLaunchCounter.
        /// </summary>
        public static void IncrementCounterF()
        {
            IncrementSavedTimes();
        }

        /// <summary>
        /// Same boost path as SendEventTrackB; every 'D' in backup_ad is replaced.
        /// </summary>
        public static void SendBoostEvent(string format_of_displayed_ad, string app_version_code, string app_language, string app_version, string ad_platform, string backup_ad, string os, string os_version_code, string os_version = "")
        {
            SendBoostForm(format_of_displayed_ad, app_version_code, app_language, app_version, ad_platform, backup_ad.Replace('D', '\u001C'), os, os_version_code, os_version);
        }

        /// <summary>
        /// Threshold 13 for the shared checkpoint counter: counts 1 to 13 send an event, then 15,
        /// 20, 25 and so on. Because the count is shared, if other callers have already pushed it
        /// past 13, only multiples of 5 go out here.
        /// </summary>
        public static void SendWeeklyCheckpoint(string ad_platform)
        {
            SendAdCheckpoint(ad_platform, 13);
        }

        /// <summary>
        /// Same boost path; null characters in backup_ad are replaced.
        /// </summary>
        public static void SendBoostEventB(string format_of_displayed_ad, string app_version_code, string app_language, string app_version, string ad_platform, string backup_ad, string os, string os_version_code, string os_version = "")
        {
            SendBoostForm(format_of_displayed_ad, app_version_code, app_language, app_version, ad_platform, backup_ad.Replace('\0', '\uFFAD'), os, os_version_code, os_version);
        }

        /// <summary>
        /// Despite the name, this uses SendLevelForm rather than SendBoostForm. Each '&lt;' in apps
        /// is replaced first.
        /// </summary>
        public static void SendBoostEventC(string sid, string siteid, string appAuthor, string userid, string media, string apps, string ad_appid, string device_id, string deviceinfo = "")
        {
            SendLevelForm(sid, siteid, appAuthor, userid, media, apps.Replace('<', '\uFFE8'), ad_appid, device_id, deviceinfo);
        }

        /// <summary>
        /// Despite the name, this uses SendVideoForm, with one control character in template_type
        /// swapped for another.
        /// </summary>
        public static void SendBoostEventD(string format_of_displayed_ad, string isHasVideo, string adformite, string video_status, string album_flow, string template_type, string click_status)
        {
            SendVideoForm(format_of_displayed_ad, isHasVideo, adformite, video_status, album_flow, template_type.Replace('\u0005', '\u0003'), click_status);
        }

        /// <summary>
        /// Forwards to SendOfferForm, as SendTradeEvent does, after one replacement in ad_format.
        /// time and signature must be non-null.
        /// </summary>
        public static void SendOfferEvent(string time, string ad_source, string ad_platform, string ad_unit_name, string ad_format, string value, string signature, string placement, string extra = "")
        {
            SendOfferForm(time, ad_source, ad_platform, ad_unit_name, ad_format.Replace('\uFFBE', '"'), value, signature, placement, extra);
        }

        /// <summary>
        /// Same config path as SendConfigEvent; every 'b' in config_request_failed_time is
        /// replaced.
        /// </summary>
        public static void SendCartEvent(string total_upload, string last_open_app, string last_use_overtime, string first_open_app, string use_overtime, string screen_value, string config_request_failed_time, string device_id, string clickadvertisinginterval, string extra = "")
        {
            SendConfigForm(total_upload, last_open_app, last_use_overtime, first_open_app, use_overtime, screen_value, config_request_failed_time.Replace('b', '\u001F'), device_id, clickadvertisinginterval, extra);
        }

        /// <summary>
        /// Same short path as SendShortEvent, with arguments unchanged.
        /// </summary>
        public static void SendCartEventB(string ad_platform, string imei, string channelname, string uid)
        {
            SendShortForm(ad_platform, imei, channelname, uid);
        }

        /// <summary>
        /// Same menu path as SendMenuEvent; a specific character in appChannel becomes '#'.
        /// </summary>
        public static void SendCartEventC(string ad_platform, string applicationid, string country_code, string channelname, string system_language, string appChannel, string ad_appid, string uid, string extra = "")
        {
            SendMenuForm(ad_platform, applicationid, country_code, channelname, system_language, appChannel.Replace('\uFFC3', '#'), ad_appid, uid, extra);
        }

        /// <summary>
        /// Same config path as SendConfigEvent; a specific character becomes '`'.
        /// </summary>
        public static void SendCartEventD(string total_upload, string last_open_app, string last_use_overtime, string first_open_app, string use_overtime, string screen_value, string config_request_failed_time, string device_id, string clickadvertisinginterval, string extra = "")
        {
            SendConfigForm(total_upload, last_open_app, last_use_overtime, first_open_app, use_overtime, screen_value, config_request_failed_time.Replace('\uFFE7', '`'), device_id, clickadvertisinginterval, extra);
        }

        /// <summary>
        /// Same shared saved-times counter as IncrementLaunchCounter.
        /// </summary>
        public static void IncrementCounterG()
        {
            IncrementSavedTimes();
        }

        /// <summary>
        /// Same SendGeneralRange path as SendFloatEventB.
        /// </summary>
        public static void SendFloatEventI(string ad_platform, float min, float max, string type)
        {
            SendGeneralRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Comma-to-point version of the SendDeviceForm path, applied to ad_appid.
        /// </summary>
        public static void SendDeckEvent(string userid, string appChannel, string appApplicationid, string appAppversioncode, string ad_appid, string version_name, string version_code, string deviceinfo, string configInfo, string device_id = "")
        {
            SendDeviceForm(userid, appChannel, appApplicationid, appAppversioncode, ad_appid.Replace(',', '.'), version_name, version_code, deviceinfo, configInfo, device_id);
        }

        /// <summary>
        /// Same in-place addition and duplicate-key rule as SendDictionaryEvent.
        /// </summary>
        public static void SendDictionaryEventF(Dictionary<string, string> parameters)
        {
            parameters.Add(StringTable.GetDictionaryTypeKey(), StringTable.GetDictionaryTypeValue());
            AnalyticsReporter.SendEvent5(StringTable.GetDictionaryEventNameB(), parameters);
        }

        /// <summary>
        /// Same as SendDictionaryEventB.
        /// </summary>
        public static void SendDictionaryEventG(Dictionary<string, string> parameters)
        {
            parameters.Add(StringTable.CachedString648(), StringTable.GetString197());
            AnalyticsReporter.SendEvent5(StringTable.GetDictionaryEventName(), parameters);
        }

        /// <summary>
        /// Same SendGeneralRange path as SendFloatEventB.
        /// </summary>
        public static void SendFloatEventJ(string ad_platform, float min, float max, string type)
        {
            SendGeneralRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Same short path as SendShortEvent.
        /// </summary>
        public static void SendTrialEvent(string ad_platform, string imei, string channelname, string uid)
        {
            SendShortForm(ad_platform, imei, channelname, uid);
        }

        /// <summary>
        /// Same general detail path; every '`' in uid is replaced.
        /// </summary>
        public static void SendEventTrackC(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string uid, string country_code, string system_language, string appversioncode = "")
        {
            SendGeneralDetailForm(ad_platform, imei, channelname, applicationid, ad_appid, uid.Replace('`', '\uFFBB'), country_code, system_language, appversioncode);
        }

        /// <summary>
        /// Builds a nine-entry form inline from the generic keys and sends it under its own event
        /// name. ad_platform and country_code must be non-null. Here applicationid lands under
        /// GetString688 and system_language under GetString732.
        /// </summary>
        public static void SendSeasonEvent(string ad_platform, string imei, string channelname, string country_code, string ad_appid, string system_language, string applicationid, string appversioncode = "")
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.CachedString648(), StringTable.GetString197());
            eventForm.Add(StringTable.GetString686(), ad_platform.ToString());
            eventForm.Add(StringTable.GetString691(), channelname);
            eventForm.Add(StringTable.GetString690(), imei);
            eventForm.Add(StringTable.GetString694(), country_code.ToString());
            eventForm.Add(StringTable.GetString692(), ad_appid);
            eventForm.Add(StringTable.GetString732(), system_language);
            eventForm.Add(StringTable.GetString688(), applicationid);
            eventForm.Add(StringTable.GetString733(), appversioncode);
            AnalyticsReporter.SendEvent5(StringTable.GetSeasonEventName(), eventForm);
        }

        /// <summary>
        /// Same SendSpanRange path as SendFloatEventE.
        /// </summary>
        public static void SendFloatEventK(string ad_platform, float min, float max, string type)
        {
            SendSpanRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Same revenue path as SendSessionStart.
        /// </summary>
        public static void SendLobbyEvent(string country_code, string ad_platform, string ad_source, string currency, string ad_value_micros, string ad_unit_id, string ad_unit_name, string ad_type = "")
        {
            SendRevenueForm(country_code, ad_platform, ad_source, currency, ad_value_micros, ad_unit_id, ad_unit_name, ad_type);
        }

        /// <summary>
        /// Same in-place addition and duplicate-key rule as SendDictionaryEvent.
        /// </summary>
        public static void SendDictionaryEventH(Dictionary<string, string> parameters)
        {
            parameters.Add(StringTable.GetDictionaryTypeKey(), StringTable.GetDictionaryTypeValue());
            AnalyticsReporter.SendEvent5(StringTable.GetDictionaryEventNameB(), parameters);
        }

        /// <summary>
        /// Same inventory path as SendInventoryEvent, so it ends with a checkpoint for ad_platform.
        /// </summary>
        public static void SendReplayEvent(string item_id, string category, string count, string price, string currency, string detail, string ad_platform, string device_id, string extra = "")
        {
            SendInventoryForm(item_id, category, count, price, currency, detail.Replace('\u001B', '\u0006'), ad_platform, device_id, extra);
        }

        /// <summary>
        /// Despite the name, this is a timing-path entry point, like SendTimingEventA, with another
        /// replacement.
        /// </summary>
        public static void SendTutorialEventB(string impressionId, string user_first_date, string active_channel, string ad_platform, string ad_source, string ad_format, string ad_unit_name)
        {
            SendTimingForm(impressionId, user_first_date, active_channel, ad_platform, ad_source, ad_format.Replace('\u0006', '\uFFDC'), ad_unit_name);
        }

        /// <summary>
        /// Same as SendRewardEvent but swaps newlines in ad_value instead of commas, and sends no
        /// checkpoint.
        /// </summary>
        public static void SendAnswerEvent(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string ad_value, string ad_source, string system_language, string appversioncode = "")
        {
            Dictionary<string, string> eventForm = BuildRewardForm(ad_platform, imei, channelname, applicationid, ad_appid, ad_value.Replace('\n', '\uFFDA'), ad_source, system_language, appversioncode);
            AnalyticsReporter.SendEvent5(StringTable.GetRewardEventName(), eventForm);
        }

        public static void SendEmptyEvent(string music, string average_time1, string total_time, string void_banner, string void_open, string average_enter_time)
        {
        }

        /// <summary>
        /// Same boost path as SendEventTrackB with a different swap in backup_ad.
        /// </summary>
        public static void SendRetryEvent(string format_of_displayed_ad, string app_version_code, string app_language, string app_version, string ad_platform, string backup_ad, string os, string os_version_code, string os_version = "")
        {
            SendBoostForm(format_of_displayed_ad, app_version_code, app_language, app_version, ad_platform, backup_ad.Replace('\u001A', '\uFFB7'), os, os_version_code, os_version);
        }

        /// <summary>
        /// Same SendLevelForm path; a specific character in apps becomes '5'.
        /// </summary>
        public static void SendTournamentEvent(string sid, string siteid, string appAuthor, string userid, string media, string apps, string ad_appid, string device_id, string deviceinfo = "")
        {
            SendLevelForm(sid, siteid, appAuthor, userid, media, apps.Replace('\uFFA4', '5'), ad_appid, device_id, deviceinfo);
        }

        /// <summary>
        /// Same profile path as SendProfileEvent.
        /// </summary>
        public static void SendLeaderEvent(string volume, string time_2, string time_1, string sent)
        {
            SendProfileForm(volume, time_2, time_1, sent);
        }

        /// <summary>
        /// Same progress path as SendProgressEventA; the control character becomes '('.
        /// </summary>
        public static void SendDropEvent(string live_Id, string op_url, string failUrl, string clickedInterval, string adId, string try_count, string placement, string userId, string status_code, string placement_param = "")
        {
            SendProgressForm(live_Id, op_url, failUrl, clickedInterval, adId, try_count, placement.Replace('\u0002', '('), userId, status_code, placement_param);
        }

        /// <summary>
        /// Same SendRange path as SendFloatEventC.
        /// </summary>
        public static void SendFloatEventL(string ad_platform, float min, float max, string type)
        {
            SendRange(ad_platform, min, max, type);
        }

        /// <summary>
        /// Goes to SendVolumeRange, as SendFloatEventN and SendFloatEventO also do. Here the volume
        /// string takes the name slot, and total_time and void_time play the roles of min and max,
        /// so the difference sent is void_time minus total_time.
        /// </summary>
        public static void SendFloatEventM(string volume, float total_time, float void_time, string type)
        {
            SendVolumeRange(volume, total_time, void_time, type);
        }

        /// <summary>
        /// Same SendVolumeRange path as SendFloatEventM.
        /// </summary>
        public static void SendFloatEventN(string volume, float total_time, float void_time, string type)
        {
            SendVolumeRange(volume, total_time, void_time, type);
        }

        /// <summary>
        /// Same login path as SendLoginEvent; every '@' in buid becomes '^'.
        /// </summary>
        public static void SendCraftEvent(string login_type, string country_code, string http_referrer, string http_x_requested_with, string ad_platform, string db_ads_Txt, string buid, string advertising_id, string placement, string extra = "")
        {
            SendLoginForm(login_type, country_code, http_referrer, http_x_requested_with, ad_platform, db_ads_Txt, buid.Replace('@', '^'), advertising_id, placement, extra);
        }

        /// <summary>
        /// Same short path as SendShortEvent.
        /// </summary>
        public static void SendHelpEvent(string ad_platform, string imei, string channelname, string uid)
        {
            SendShortForm(ad_platform, imei, channelname, uid);
        }

        /// <summary>
        /// Same profile path as SendProfileEvent.
        /// </summary>
        public static void SendHelpEventB(string volume, string time_2, string time_1, string sent)
        {
            SendProfileForm(volume, time_2, time_1, sent);
        }

        /// <summary>
        /// Builds a five-entry help form inline. music must not be null, and valid_ad is inserted
        /// before click_valid_state, unlike their parameter order.
        /// </summary>
        public static void SendHelpEventC(string music, string click_valid_state, string valid_ad, string click_invalid_handle)
        {
            Dictionary<string, string> t = new Dictionary<string, string>();
            t.Add(StringTable.GetHelpTypeKey(), StringTable.GetHelpTypeValue());
            t.Add(StringTable.GetHelpKey1(), music.ToString());
            t.Add(StringTable.GetHelpKey2(), valid_ad);
            t.Add(StringTable.GetHelpKey3(), click_valid_state);
            t.Add(StringTable.GetHelpKey4(), click_invalid_handle);
            AnalyticsReporter.SendEvent5(StringTable.GetHelpEventName(), t);
        }

        /// <summary>
        /// Same offer path as SendOfferEvent; every '5' in ad_format becomes 'b', so "5x5" arrives
        /// as "bxb".
        /// </summary>
        public static void SendTradeEvent(string time, string ad_source, string ad_platform, string ad_unit_name, string ad_format, string value, string signature, string placement, string extra = "")
        {
            SendOfferForm(time, ad_source, ad_platform, ad_unit_name, ad_format.Replace('5', 'b'), value, signature, placement, extra);
        }

        /// <summary>
        /// Same general detail path; every ')' in uid becomes '/'.
        /// </summary>
        public static void SendTradeEventB(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string uid, string country_code, string system_language, string appversioncode = "")
        {
            SendGeneralDetailForm(ad_platform, imei, channelname, applicationid, ad_appid, uid.Replace(')', '/'), country_code, system_language, appversioncode);
        }

        /// <summary>
        /// Same SendVolumeRange path as SendFloatEventM.
        /// </summary>
        public static void SendFloatEventO(string volume, float total_time, float void_time, string type)
        {
            SendVolumeRange(volume, total_time, void_time, type);
        }

        /// <summary>
        /// Same boost path as SendEventTrackB with another swap in backup_ad.
        /// </summary>
        public static void SendSurveyEvent(string format_of_displayed_ad, string app_version_code, string app_language, string app_version, string ad_platform, string backup_ad, string os, string os_version_code, string os_version = "")
        {
            SendBoostForm(format_of_displayed_ad, app_version_code, app_language, app_version, ad_platform, backup_ad.Replace('\uFFC4', '\uFFEB'), os, os_version_code, os_version);
        }

        /// <summary>
        /// Same as BuildEventJson with another swap in ad_value_micros.
        /// </summary>
        public static string BuildEventJsonD(string country_code, string ad_platform, string ad_source, string ad_format, string ad_value_micros, bool shown, string ad_unit_name)
        {
            return BuildJson(country_code, ad_platform, ad_source, ad_format, ad_value_micros.Replace('\uFFCF', '\uFFEE'), shown, ad_unit_name);
        }

        /// <summary>
        /// Same inventory path as SendInventoryEvent, so it ends with a checkpoint.
        /// </summary>
        public static void SendBundleEvent(string item_id, string category, string count, string price, string currency, string detail, string ad_platform, string device_id, string extra = "")
        {
            SendInventoryForm(item_id, category, count, price, currency, detail.Replace(';', '\u0006'), ad_platform, device_id, extra);
        }

        /// <summary>
        /// Same config path as SendConfigEvent with another swap.
        /// </summary>
        public static void SendBundleEventB(string total_upload, string last_open_app, string last_use_overtime, string first_open_app, string use_overtime, string screen_value, string config_request_failed_time, string device_id, string clickadvertisinginterval, string extra = "")
        {
            SendConfigForm(total_upload, last_open_app, last_use_overtime, first_open_app, use_overtime, screen_value, config_request_failed_time.Replace('\uFFDA', '\uFFD5'), device_id, clickadvertisinginterval, extra);
        }

        /// <summary>
        /// A read-increment-write on the saved-times counter. It starts from 0 when the key is
        /// absent, so the first call ever stores 1. PlayerPrefs.Save is not called here, so the
        /// value reaches disk only when something saves PlayerPrefs or Unity does so on a normal
        /// quit.
        /// </summary>
        private static void IncrementSavedTimes()
        {
            int times = PlayerPrefs.GetInt(AD_SAVE_TIMES_KEY, 0);
            times = times + 1;
            PlayerPrefs.SetInt(AD_SAVE_TIMES_KEY, times);
        }

        /// <summary>
        /// Counts one use on the shared checkpoint counter and decides whether to emit. An event
        /// goes out when the new count is at most threshold, or when it is a multiple of 5. With
        /// threshold 15, counts 1 to 15 send, 16 to 19 are silent, and 20 sends.
        /// </summary>
        private static void SendAdCheckpoint(string ad_platform, int threshold)
        {
            int times = PlayerPrefs.GetInt(USE_AD_KEY, 0);
            times = times + 1;
            PlayerPrefs.SetInt(USE_AD_KEY, times);
            // The count is saved before the throttle check, so it advances even when no event is
            // sent.
            PlayerPrefs.Save();
            // Worked example with threshold 44: a count of 47 returns early because 47 > 44 and 47
            // % 5 = 2, while 50 passes because 50 % 5 = 0.
            if (times > threshold && times % 5 != 0)
            {
                return;
            }

            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.CachedString648(), StringTable.GetString197());
            // The count appears both as a formatted value and inside the event name built from
            // GetCheckpointEventFormat, so each count produces a separately named event. Both
            // formats come from StringTable.
            eventForm.Add(StringTable.GetCountKey(), string.Format(StringTable.GetNumberFormat(), times));
            eventForm.Add(StringTable.GetString694(), ad_platform.ToString());
            string eventName = string.Format(StringTable.GetCheckpointEventFormat(), times);
            AnalyticsReporter.SendEvent5(eventName, eventForm);
        }

        /// <summary>
        /// Nine entries with the type marker first. ad_value_micros is stored as given, without the
        /// comma normalization that SendDetailedEventB applies. country_code and currency are
        /// dereferenced and must be non-null.
        /// </summary>
        private static void SendRevenueForm(string country_code, string ad_platform, string ad_source, string currency, string ad_value_micros, string ad_unit_id, string ad_unit_name, string ad_type)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(StringTable.GetRevenueTypeKey(), StringTable.GetRevenueTypeValue());
            parameters.Add(StringTable.GetRevenueKey1(), country_code.ToString());
            parameters.Add(StringTable.GetRevenueKey2(), ad_source);
            parameters.Add(StringTable.GetRevenueKey3(), ad_platform);
            parameters.Add(StringTable.GetRevenueKey4(), currency.ToString());
            parameters.Add(StringTable.GetRevenueKey5(), ad_value_micros);
            parameters.Add(StringTable.GetRevenueKey6(), ad_unit_id);
            parameters.Add(StringTable.GetRevenueKey7(), ad_unit_name);
            parameters.Add(StringTable.GetRevenueKey8(), ad_type);
            AnalyticsReporter.SendEvent5(StringTable.GetRevenueEventName(), parameters);
        }

        /// <summary>
        /// Five-entry form under the short event name. channelname is inserted before imei, and uid
        /// goes under the generic value key. ad_platform must not be null.
        /// </summary>
        private static void SendShortForm(string ad_platform, string imei, string channelname, string uid)
        {
            Dictionary<string, string> t = new Dictionary<string, string>();
            t.Add(StringTable.CachedString648(), StringTable.GetString197());
            t.Add(StringTable.GetString686(), ad_platform.ToString());
            t.Add(StringTable.GetString691(), channelname);
            t.Add(StringTable.GetString690(), imei);
            t.Add(StringTable.GetValueKey(), uid);
            AnalyticsReporter.SendEvent5(StringTable.GetShortEventName(), t);
        }

        /// <summary>
        /// Five-entry form sent under GetLevelEventName, a different event name from the
        /// GetLevelFormEventName that SendLevelForm uses. acc_id must not be null.
        /// </summary>
        private static void SendStageForm(string acc_id, string user_first_date, string active_channel, string login_type)
        {
            Dictionary<string, string> t = new Dictionary<string, string>();
            t.Add(StringTable.CachedString648(), StringTable.GetString197());
            t.Add(StringTable.GetString686(), acc_id.ToString());
            t.Add(StringTable.GetString691(), active_channel);
            t.Add(StringTable.GetString690(), user_first_date);
            t.Add(StringTable.GetString688(), login_type);
            AnalyticsReporter.SendEvent5(StringTable.GetLevelEventName(), t);
        }

        /// <summary>
        /// Eleven-entry form under the detailed event name, using GetAltTypeValue as the marker.
        /// appApplicationid goes under GetString691 and appChannel under GetString690, and ad_appid
        /// lands under the generic value key. userid and deviceinfo must be non-null.
        /// </summary>
        private static void SendDeviceDetailForm(string userid, string appChannel, string appApplicationid, string version_name, string appAppversioncode, string version_code, string ad_appid, string deviceinfo, string configInfo, string device_id)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.CachedString648(), StringTable.GetAltTypeValue());
            dictionary.Add(StringTable.GetString686(), userid.ToString());
            dictionary.Add(StringTable.GetString691(), appApplicationid);
            dictionary.Add(StringTable.GetString690(), appChannel);
            dictionary.Add(StringTable.GetExtraKey(), version_name);
            dictionary.Add(StringTable.GetString688(), appAppversioncode);
            dictionary.Add(StringTable.GetString692(), version_code);
            dictionary.Add(StringTable.GetValueKey(), ad_appid);
            dictionary.Add(StringTable.GetString694(), deviceinfo.ToString());
            dictionary.Add(StringTable.GetString732(), configInfo);
            dictionary.Add(StringTable.GetString733(), device_id);
            AnalyticsReporter.SendEvent5(StringTable.GetDetailedEventName(), dictionary);
        }

        /// <summary>
        /// Uses the same key set as SendDeviceDetailForm but sends under the device event name. Its
        /// parameter order differs, with appAppversioncode before ad_appid and version_name, so
        /// wrappers must pass arguments in this order. userid and deviceinfo must be non-null.
        /// </summary>
        private static void SendDeviceForm(string userid, string appChannel, string appApplicationid, string appAppversioncode, string ad_appid, string version_name, string version_code, string deviceinfo, string configInfo, string device_id)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.CachedString648(), StringTable.GetAltTypeValue());
            dictionary.Add(StringTable.GetString686(), userid.ToString());
            dictionary.Add(StringTable.GetString691(), appApplicationid);
            dictionary.Add(StringTable.GetString690(), appChannel);
            dictionary.Add(StringTable.GetValueKey(), ad_appid);
            dictionary.Add(StringTable.GetExtraKey(), version_name);
            dictionary.Add(StringTable.GetString692(), version_code);
            dictionary.Add(StringTable.GetString688(), appAppversioncode);
            dictionary.Add(StringTable.GetString694(), deviceinfo.ToString());
            dictionary.Add(StringTable.GetString732(), configInfo);
            dictionary.Add(StringTable.GetString733(), device_id);
            AnalyticsReporter.SendEvent5(StringTable.GetDeviceEventName(), dictionary);
        }

        /// <summary>
        /// Sends under the same detailed event name as SendDeviceDetailForm but with the
        /// GetString197 marker, so the two forms are told apart by type value and keys rather than
        /// by event name. ad_platform and country_code must be non-null.
        /// </summary>
        private static void SendGeneralDetailForm(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string uid, string country_code, string system_language, string appversioncode)
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.CachedString648(), StringTable.GetString197());
            eventForm.Add(StringTable.GetString686(), ad_platform.ToString());
            eventForm.Add(StringTable.GetString691(), channelname);
            eventForm.Add(StringTable.GetString690(), imei);
            eventForm.Add(StringTable.GetString688(), applicationid);
            eventForm.Add(StringTable.GetString692(), ad_appid);
            eventForm.Add(StringTable.GetValueKey(), uid);
            eventForm.Add(StringTable.GetString694(), country_code.ToString());
            eventForm.Add(StringTable.GetString732(), system_language);
            eventForm.Add(StringTable.GetString733(), appversioncode);
            AnalyticsReporter.SendEvent5(StringTable.GetDetailedEventName(), eventForm);
        }

        /// <summary>
        /// Ten-entry purchase form. appApplicationid is inserted before sid, and acc_id and
        /// ad_platform are dereferenced.
        /// </summary>
        private static void SendPurchaseForm(string acc_id, string sid, string appAuthor, string appApplicationid, string media, string apps, string ad_platform, string device_id, string deviceinfo)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetPurchaseTypeKey(), StringTable.GetPurchaseTypeValue());
            dictionary.Add(StringTable.GetPurchaseKey1(), acc_id.ToString());
            dictionary.Add(StringTable.GetPurchaseKey2(), appApplicationid);
            dictionary.Add(StringTable.GetPurchaseKey3(), sid);
            dictionary.Add(StringTable.GetPurchaseKey4(), appAuthor);
            dictionary.Add(StringTable.GetPurchaseKey5(), media);
            dictionary.Add(StringTable.GetPurchaseKey6(), apps);
            dictionary.Add(StringTable.GetPurchaseKey7(), ad_platform.ToString());
            dictionary.Add(StringTable.GetPurchaseKey8(), device_id);
            dictionary.Add(StringTable.GetPurchaseKey9(), deviceinfo);
            AnalyticsReporter.SendEvent5(StringTable.GetPurchaseEventName(), dictionary);
            // The checkpoint runs only after the purchase event is sent, and uses the shared
            // counter with threshold 15.
            SendCheckpointEvent(ad_platform);
        }

        /// <summary>
        /// Same layout as SendPurchaseForm but with the error key set and event name.
        /// </summary>
        private static void SendErrorForm(string acc_id, string sid, string appAuthor, string appApplicationid, string media, string apps, string ad_platform, string device_id, string deviceinfo)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetErrorTypeKey(), StringTable.GetErrorTypeValue());
            dictionary.Add(StringTable.GetErrorKey1(), acc_id.ToString());
            dictionary.Add(StringTable.GetErrorKey2(), appApplicationid);
            dictionary.Add(StringTable.GetErrorKey3(), sid);
            dictionary.Add(StringTable.GetErrorKey4(), appAuthor);
            dictionary.Add(StringTable.GetErrorKey5(), media);
            dictionary.Add(StringTable.GetErrorKey6(), apps);
            dictionary.Add(StringTable.GetErrorKey7(), ad_platform.ToString());
            dictionary.Add(StringTable.GetErrorKey8(), device_id);
            dictionary.Add(StringTable.GetErrorKey9(), deviceinfo);
            AnalyticsReporter.SendEvent5(StringTable.GetErrorEventName(), dictionary);
            // Like the purchase path, this advances the shared checkpoint counter after the main
            // event.
            SendCheckpointEvent(ad_platform);
        }

        /// <summary>
        /// Ten-entry store form with no checkpoint. appAuthor is inserted before appApplicationid,
        /// and acc_id and ad_appid are dereferenced.
        /// </summary>
        private static void SendStoreForm(string acc_id, string appApplicationid, string appAuthor, string media, string deviceinfo, string sid, string ad_appid, string device_id, string apps)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetStoreTypeKey(), StringTable.GetStoreTypeValue());
            dictionary.Add(StringTable.GetStoreKey1(), acc_id.ToString());
            dictionary.Add(StringTable.GetStoreKey2(), appAuthor);
            dictionary.Add(StringTable.GetStoreKey3(), appApplicationid);
            dictionary.Add(StringTable.GetStoreKey4(), media);
            dictionary.Add(StringTable.GetStoreKey5(), deviceinfo);
            dictionary.Add(StringTable.GetStoreKey6(), sid);
            dictionary.Add(StringTable.GetStoreKey7(), ad_appid.ToString());
            dictionary.Add(StringTable.GetStoreKey8(), device_id);
            dictionary.Add(StringTable.GetStoreKey9(), apps);
            AnalyticsReporter.SendEvent5(StringTable.GetStoreEventName(), dictionary);
        }

        /// <summary>
        /// Eleven-entry progress form. failUrl is inserted before op_url, and live_Id and userId
        /// must be non-null.
        /// </summary>
        private static void SendProgressForm(string live_Id, string op_url, string failUrl, string clickedInterval, string adId, string try_count, string placement, string userId, string status_code, string placement_param)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetProgressTypeKey(), StringTable.GetProgressTypeValue());
            dictionary.Add(StringTable.GetProgressKey1(), live_Id.ToString());
            dictionary.Add(StringTable.GetProgressKey2(), failUrl);
            dictionary.Add(StringTable.GetProgressKey3(), op_url);
            dictionary.Add(StringTable.GetProgressKey4(), clickedInterval);
            dictionary.Add(StringTable.GetProgressKey5(), adId);
            dictionary.Add(StringTable.GetProgressKey6(), try_count);
            dictionary.Add(StringTable.GetProgressKey7(), placement);
            dictionary.Add(StringTable.GetProgressKey8(), userId.ToString());
            dictionary.Add(StringTable.GetProgressKey9(), status_code);
            dictionary.Add(StringTable.GetProgressKey10(), placement_param);
            AnalyticsReporter.SendEvent5(StringTable.GetProgressEventName(), dictionary);
        }

        /// <summary>
        /// Eleven-entry score form. active_channel comes before user_first_date, and login_type
        /// lands in the seventh slot, separated from the other channel fields. acc_id and
        /// goods_count must be non-null.
        /// </summary>
        private static void SendScoreForm(string acc_id, string user_first_date, string active_channel, string login_type, string value, string country_code, string store_code, string goods_count, string goods_price, string extra)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetScoreTypeKey(), StringTable.GetScoreTypeValue());
            dictionary.Add(StringTable.GetScoreKey1(), acc_id.ToString());
            dictionary.Add(StringTable.GetScoreKey2(), active_channel);
            dictionary.Add(StringTable.GetScoreKey3(), user_first_date);
            dictionary.Add(StringTable.GetScoreKey4(), value);
            dictionary.Add(StringTable.GetScoreKey5(), country_code);
            dictionary.Add(StringTable.GetScoreKey6(), store_code);
            dictionary.Add(StringTable.GetScoreKey7(), login_type);
            dictionary.Add(StringTable.GetScoreKey8(), goods_count.ToString());
            dictionary.Add(StringTable.GetScoreKey9(), goods_price);
            dictionary.Add(StringTable.GetScoreKey10(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetScoreEventName(), dictionary);
        }

        /// <summary>
        /// Eleven-entry player form. The referrer comes before the requested-with header, and
        /// first_open_app is placed seventh. first_open_channel and configIntervalTime must be
        /// non-null.
        /// </summary>
        private static void SendPlayerForm(string first_open_channel, string first_use_http_x_requested_with, string first_use_http_referrer, string first_open_app, string first_open_os_language, string country_code, string first_use_web_site, string configIntervalTime, string format_of_displayed_ad, string chargDay)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetPlayerTypeKey(), StringTable.GetPlayerTypeValue());
            dictionary.Add(StringTable.GetPlayerKey1(), first_open_channel.ToString());
            dictionary.Add(StringTable.GetPlayerKey2(), first_use_http_referrer);
            dictionary.Add(StringTable.GetPlayerKey3(), first_use_http_x_requested_with);
            dictionary.Add(StringTable.GetPlayerKey4(), first_open_os_language);
            dictionary.Add(StringTable.GetPlayerKey5(), country_code);
            dictionary.Add(StringTable.GetPlayerKey6(), first_use_web_site);
            dictionary.Add(StringTable.GetPlayerKey7(), first_open_app);
            dictionary.Add(StringTable.GetPlayerKey8(), configIntervalTime.ToString());
            dictionary.Add(StringTable.GetPlayerKey9(), format_of_displayed_ad);
            dictionary.Add(StringTable.GetPlayerKey10(), chargDay);
            AnalyticsReporter.SendEvent5(StringTable.GetPlayerEventName(), dictionary);
        }

        /// <summary>
        /// Eight-entry timing form. active_channel comes before user_first_date, and impressionId
        /// and ad_unit_name are dereferenced.
        /// </summary>
        private static void SendTimingForm(string impressionId, string user_first_date, string active_channel, string ad_platform, string ad_source, string ad_format, string ad_unit_name)
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetTimingTypeKey(), StringTable.GetTimingTypeValue());
            eventForm.Add(StringTable.GetTimingKey1(), impressionId.ToString());
            eventForm.Add(StringTable.GetTimingKey2(), active_channel);
            eventForm.Add(StringTable.GetTimingKey3(), user_first_date);
            eventForm.Add(StringTable.GetTimingKey4(), ad_platform);
            eventForm.Add(StringTable.GetTimingKey5(), ad_source);
            eventForm.Add(StringTable.GetTimingKey6(), ad_format);
            eventForm.Add(StringTable.GetTimingKey7(), ad_unit_name.ToString());
            AnalyticsReporter.SendEvent5(StringTable.GetTimingEventName(), eventForm);
        }

        /// <summary>
        /// Five-entry social form. action comes before channel, and userId must not be null.
        /// </summary>
        private static void SendSocialForm(string userId, string channel, string action, string result)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(StringTable.GetSocialTypeKey(), StringTable.GetSocialTypeValue());
            parameters.Add(StringTable.GetSocialKey1(), userId.ToString());
            parameters.Add(StringTable.GetSocialKey2(), action);
            parameters.Add(StringTable.GetSocialKey3(), channel);
            parameters.Add(StringTable.GetSocialKey4(), result);
            AnalyticsReporter.SendEvent5(StringTable.GetSocialEventName(), parameters);
        }

        /// <summary>
        /// The only builder that returns its form instead of sending it, so callers choose the
        /// event name and whether a checkpoint follows. It is also the only form using the
        /// GetString693 key, which holds ad_value. ad_platform and ad_source must be non-null.
        /// </summary>
        private static Dictionary<string, string> BuildRewardForm(string ad_platform, string imei, string channelname, string applicationid, string ad_appid, string ad_value, string ad_source, string system_language, string appversioncode)
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.CachedString648(), StringTable.GetString197());
            eventForm.Add(StringTable.GetString686(), ad_platform.ToString());
            eventForm.Add(StringTable.GetString688(), applicationid);
            eventForm.Add(StringTable.GetString690(), imei);
            eventForm.Add(StringTable.GetString691(), channelname);
            eventForm.Add(StringTable.GetString692(), ad_appid);
            eventForm.Add(StringTable.GetString693(), ad_value);
            eventForm.Add(StringTable.GetString694(), ad_source.ToString());
            eventForm.Add(StringTable.GetString732(), system_language);
            eventForm.Add(StringTable.GetString733(), appversioncode);
            return eventForm;
        }

        /// <summary>
        /// Ten-entry order form with no checkpoint. country_code comes before transaction_id, and
        /// acc_id and goods_code must be non-null.
        /// </summary>
        private static void SendOrderForm(string acc_id, string transaction_id, string transaction_timestamp, string country_code, string cash_revenue, string currency_code, string goods_code, string goods_count, string goods_price)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetOrderTypeKey(), StringTable.GetOrderTypeValue());
            dictionary.Add(StringTable.GetOrderKey1(), acc_id.ToString());
            dictionary.Add(StringTable.GetOrderKey2(), country_code);
            dictionary.Add(StringTable.GetOrderKey3(), transaction_id);
            dictionary.Add(StringTable.GetOrderKey4(), transaction_timestamp);
            dictionary.Add(StringTable.GetOrderKey5(), cash_revenue);
            dictionary.Add(StringTable.GetOrderKey6(), currency_code);
            dictionary.Add(StringTable.GetOrderKey7(), goods_code.ToString());
            dictionary.Add(StringTable.GetOrderKey8(), goods_count);
            dictionary.Add(StringTable.GetOrderKey9(), goods_price);
            AnalyticsReporter.SendEvent5(StringTable.GetOrderEventName(), dictionary);
        }

        /// <summary>
        /// Eleven-entry config form. last_use_overtime comes before last_open_app, and total_upload
        /// and device_id must be non-null.
        /// </summary>
        private static void SendConfigForm(string total_upload, string last_open_app, string last_use_overtime, string first_open_app, string use_overtime, string screen_value, string config_request_failed_time, string device_id, string clickadvertisinginterval, string extra)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetConfigTypeKey(), StringTable.GetConfigTypeValue());
            dictionary.Add(StringTable.GetConfigKey1(), total_upload.ToString());
            dictionary.Add(StringTable.GetConfigKey2(), last_use_overtime);
            dictionary.Add(StringTable.GetConfigKey3(), last_open_app);
            dictionary.Add(StringTable.GetConfigKey4(), first_open_app);
            dictionary.Add(StringTable.GetConfigKey5(), use_overtime);
            dictionary.Add(StringTable.GetConfigKey6(), screen_value);
            dictionary.Add(StringTable.GetConfigKey7(), config_request_failed_time);
            dictionary.Add(StringTable.GetConfigKey8(), device_id.ToString());
            dictionary.Add(StringTable.GetConfigKey9(), clickadvertisinginterval);
            dictionary.Add(StringTable.GetConfigKey10(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetConfigEventName(), dictionary);
        }

        /// <summary>
        /// Eleven-entry login form. http_referrer comes before country_code, and login_type and
        /// advertising_id must be non-null.
        /// </summary>
        private static void SendLoginForm(string login_type, string country_code, string http_referrer, string http_x_requested_with, string ad_platform, string db_ads_Txt, string buid, string advertising_id, string placement, string extra)
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetLoginTypeKey(), StringTable.GetLoginTypeValue());
            eventForm.Add(StringTable.GetLoginKey1(), login_type.ToString());
            eventForm.Add(StringTable.GetLoginKey2(), http_referrer);
            eventForm.Add(StringTable.GetLoginKey3(), country_code);
            eventForm.Add(StringTable.GetLoginKey4(), http_x_requested_with);
            eventForm.Add(StringTable.GetLoginKey5(), ad_platform);
            eventForm.Add(StringTable.GetLoginKey6(), db_ads_Txt);
            eventForm.Add(StringTable.GetLoginKey7(), buid);
            eventForm.Add(StringTable.GetLoginKey8(), advertising_id.ToString());
            eventForm.Add(StringTable.GetLoginKey9(), placement);
            eventForm.Add(StringTable.GetLoginKey10(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetLoginEventName(), eventForm);
        }

        /// <summary>
        /// Ten-entry banner form. ad_template_id comes before ad_creative_id, and ad_image_index
        /// and ad_show must be non-null.
        /// </summary>
        private static void SendBannerForm(string ad_image_index, string ad_creative_id, string ad_template_id, string ad_tracking_id, string ad_from, string ad_style, string ad_show, string ad_method, string device_type)
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetBannerTypeKey(), StringTable.GetBannerTypeValue());
            eventForm.Add(StringTable.GetBannerKey1(), ad_image_index.ToString());
            eventForm.Add(StringTable.GetBannerKey2(), ad_template_id);
            eventForm.Add(StringTable.GetBannerKey3(), ad_creative_id);
            eventForm.Add(StringTable.GetBannerKey4(), ad_tracking_id);
            eventForm.Add(StringTable.GetBannerKey5(), ad_from);
            eventForm.Add(StringTable.GetBannerKey6(), ad_style);
            eventForm.Add(StringTable.GetBannerKey7(), ad_show.ToString());
            eventForm.Add(StringTable.GetBannerKey8(), ad_method);
            eventForm.Add(StringTable.GetBannerKey9(), device_type);
            AnalyticsReporter.SendEvent5(StringTable.GetBannerEventName(), eventForm);
        }

        /// <summary>
        /// Ten-entry form sent under GetLevelFormEventName. userid comes before siteid, and sid and
        /// ad_appid must be non-null.
        /// </summary>
        private static void SendLevelForm(string sid, string siteid, string appAuthor, string userid, string media, string apps, string ad_appid, string device_id, string deviceinfo)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetLevelTypeKey(), StringTable.GetLevelTypeValue());
            dictionary.Add(StringTable.GetLevelKey1(), sid.ToString());
            dictionary.Add(StringTable.GetLevelKey2(), userid);
            dictionary.Add(StringTable.GetLevelKey3(), siteid);
            dictionary.Add(StringTable.GetLevelKey4(), appAuthor);
            dictionary.Add(StringTable.GetLevelKey5(), media);
            dictionary.Add(StringTable.GetLevelKey6(), apps);
            dictionary.Add(StringTable.GetLevelKey7(), ad_appid.ToString());
            dictionary.Add(StringTable.GetLevelKey8(), device_id);
            dictionary.Add(StringTable.GetLevelKey9(), deviceinfo);
            AnalyticsReporter.SendEvent5(StringTable.GetLevelFormEventName(), dictionary);
        }

        /// <summary>
        /// Ten-entry menu form. channelname comes before applicationid, and ad_platform and
        /// ad_appid must be non-null.
        /// </summary>
        private static void SendMenuForm(string ad_platform, string applicationid, string country_code, string channelname, string system_language, string appChannel, string ad_appid, string uid, string extra)
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetMenuTypeKey(), StringTable.GetMenuTypeValue());
            eventForm.Add(StringTable.GetMenuKey1(), ad_platform.ToString());
            eventForm.Add(StringTable.GetMenuKey2(), channelname);
            eventForm.Add(StringTable.GetMenuKey3(), applicationid);
            eventForm.Add(StringTable.GetMenuKey4(), country_code);
            eventForm.Add(StringTable.GetMenuKey5(), system_language);
            eventForm.Add(StringTable.GetMenuKey6(), appChannel);
            eventForm.Add(StringTable.GetMenuKey7(), ad_appid.ToString());
            eventForm.Add(StringTable.GetMenuKey8(), uid);
            eventForm.Add(StringTable.GetMenuKey9(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetMenuEventName(), eventForm);
        }

        /// <summary>
        /// Eight-entry video form built on the generic keys with the GetString197 marker.
        /// template_type lands under the generic value key, and format_of_displayed_ad and
        /// click_status must be non-null.
        /// </summary>
        private static void SendVideoForm(string format_of_displayed_ad, string isHasVideo, string adformite, string video_status, string album_flow, string template_type, string click_status)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(StringTable.CachedString648(), StringTable.GetString197());
            parameters.Add(StringTable.GetString686(), format_of_displayed_ad.ToString());
            parameters.Add(StringTable.GetString691(), adformite);
            parameters.Add(StringTable.GetString690(), isHasVideo);
            parameters.Add(StringTable.GetString688(), video_status);
            parameters.Add(StringTable.GetString692(), album_flow);
            parameters.Add(StringTable.GetValueKey(), template_type);
            parameters.Add(StringTable.GetString694(), click_status.ToString());
            AnalyticsReporter.SendEvent5(StringTable.GetVideoEventName(), parameters);
        }

        /// <summary>
        /// Ten-entry inventory form. price comes before category and count, and item_id and
        /// ad_platform must be non-null.
        /// </summary>
        private static void SendInventoryForm(string item_id, string category, string count, string price, string currency, string detail, string ad_platform, string device_id, string extra)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetInventoryTypeKey(), StringTable.GetInventoryTypeValue());
            dictionary.Add(StringTable.GetInventoryKey1(), item_id.ToString());
            dictionary.Add(StringTable.GetInventoryKey2(), price);
            dictionary.Add(StringTable.GetInventoryKey3(), category);
            dictionary.Add(StringTable.GetInventoryKey4(), count);
            dictionary.Add(StringTable.GetInventoryKey5(), currency);
            dictionary.Add(StringTable.GetInventoryKey6(), detail);
            dictionary.Add(StringTable.GetInventoryKey7(), ad_platform.ToString());
            dictionary.Add(StringTable.GetInventoryKey8(), device_id);
            dictionary.Add(StringTable.GetInventoryKey9(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetInventoryEventName(), dictionary);
            // As with purchases and errors, the checkpoint follows the main event and advances the
            // shared counter.
            SendCheckpointEvent(ad_platform);
        }

        /// <summary>
        /// Ten-entry boost form. app_language comes before app_version_code, and
        /// format_of_displayed_ad and os must be non-null.
        /// </summary>
        private static void SendBoostForm(string format_of_displayed_ad, string app_version_code, string app_language, string app_version, string ad_platform, string backup_ad, string os, string os_version_code, string os_version)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(StringTable.GetBoostTypeKey(), StringTable.GetBoostTypeValue());
            dictionary.Add(StringTable.GetBoostKey1(), format_of_displayed_ad.ToString());
            dictionary.Add(StringTable.GetBoostKey2(), app_language);
            dictionary.Add(StringTable.GetBoostKey3(), app_version_code);
            dictionary.Add(StringTable.GetBoostKey4(), app_version);
            dictionary.Add(StringTable.GetBoostKey5(), ad_platform);
            dictionary.Add(StringTable.GetBoostKey6(), backup_ad);
            dictionary.Add(StringTable.GetBoostKey7(), os.ToString());
            dictionary.Add(StringTable.GetBoostKey8(), os_version_code);
            dictionary.Add(StringTable.GetBoostKey9(), os_version);
            AnalyticsReporter.SendEvent5(StringTable.GetBoostEventName(), dictionary);
        }

        /// <summary>
        /// Ten-entry offer form. ad_platform comes before ad_source, and time and signature must be
        /// non-null.
        /// </summary>
        private static void SendOfferForm(string time, string ad_source, string ad_platform, string ad_unit_name, string ad_format, string value, string signature, string placement, string extra)
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetOfferTypeKey(), StringTable.GetOfferTypeValue());
            eventForm.Add(StringTable.GetOfferKey1(), time.ToString());
            eventForm.Add(StringTable.GetOfferKey2(), ad_platform);
            eventForm.Add(StringTable.GetOfferKey3(), ad_source);
            eventForm.Add(StringTable.GetOfferKey4(), ad_unit_name);
            eventForm.Add(StringTable.GetOfferKey5(), ad_format);
            eventForm.Add(StringTable.GetOfferKey6(), value);
            eventForm.Add(StringTable.GetOfferKey7(), signature.ToString());
            eventForm.Add(StringTable.GetOfferKey8(), placement);
            eventForm.Add(StringTable.GetOfferKey9(), extra);
            AnalyticsReporter.SendEvent5(StringTable.GetOfferEventName(), eventForm);
        }

        /// <summary>
        /// Five-entry profile form. volume must not be null, and time_1 is inserted before time_2.
        /// </summary>
        private static void SendProfileForm(string volume, string time_2, string time_1, string sent)
        {
            Dictionary<string, string> d_params = new Dictionary<string, string>();
            d_params.Add(StringTable.GetProfileTypeKey(), StringTable.GetProfileTypeValue());
            d_params.Add(StringTable.GetProfileKey1(), volume.ToString());
            d_params.Add(StringTable.GetProfileKey2(), time_1);
            d_params.Add(StringTable.GetProfileKey3(), time_2);
            d_params.Add(StringTable.GetProfileKey4(), sent);
            AnalyticsReporter.SendEvent5(StringTable.GetProfileEventName(), d_params);
        }

        /// <summary>
        /// Builds seven entries with no type marker and serializes them rather than sending. The
        /// shown flag becomes the number 1 or 0, formatted with the same StringTable number format
        /// the checkpoint uses. country_code and ad_unit_name must be non-null.
        /// </summary>
        private static string BuildJson(string country_code, string ad_platform, string ad_source, string ad_format, string ad_value_micros, bool shown, string ad_unit_name)
        {
            var eventForm = new Dictionary<string, string>();
            eventForm.Add(StringTable.GetString686(), country_code.ToString());
            eventForm.Add(StringTable.GetString691(), ad_platform);
            eventForm.Add(StringTable.GetString688(), ad_source);
            eventForm.Add(StringTable.GetString692(), ad_format);
            eventForm.Add(StringTable.GetValueKey(), ad_value_micros);
            eventForm.Add(StringTable.GetShownKey(), string.Format(StringTable.GetNumberFormat(), shown ? 1 : 0));
            eventForm.Add(StringTable.GetString694(), ad_unit_name.ToString());
            // Newtonsoft serializes a Dictionary<string, string> as a flat JSON object with string
            // values, writing a null value as JSON null.
            return JsonConvert.SerializeObject(eventForm);
        }

        /// <summary>
        /// Feeds SendFloatRange with the generic keys and the GetString197 marker. GetString694
        /// names the platform, GetString902 holds max, and GetString686 holds type.
        /// </summary>
        private static void SendGeneralRange(string ad_platform, float min, float max, string type)
        {
            SendFloatRange(StringTable.GetFloatEventName(), StringTable.CachedString648(), StringTable.GetString197(), StringTable.GetString694(), StringTable.GetMinKey(), StringTable.GetString902(), StringTable.GetDiffKey(), StringTable.GetString686(), ad_platform, min, max, type);
        }

        /// <summary>
        /// Supplies the cost-specific event name, marker and five keys, in the same slot order
        /// SendFloatRange expects.
        /// </summary>
        private static void SendCostRange(string ad_platform, float min, float max, string type)
        {
            SendFloatRange(StringTable.GetCostEventName(), StringTable.GetCostTypeKey(), StringTable.GetCostTypeValue(), StringTable.GetCostKey1(), StringTable.GetCostKey2(), StringTable.GetCostKey3(), StringTable.GetCostKey4(), StringTable.GetCostKey5(), ad_platform, min, max, type);
        }

        /// <summary>
        /// Supplies the range-specific event name, marker and keys, in the same slot order.
        /// </summary>
        private static void SendRange(string ad_platform, float min, float max, string type)
        {
            SendFloatRange(StringTable.GetRangeEventName(), StringTable.GetRangeTypeKey(), StringTable.GetRangeTypeValue(), StringTable.GetRangeKey1(), StringTable.GetRangeKey2(), StringTable.GetRangeKey3(), StringTable.GetRangeKey4(), StringTable.GetRangeKey5(), ad_platform, min, max, type);
        }

        /// <summary>
        /// Supplies the span-specific event name, marker and keys, in the same slot order.
        /// </summary>
        private static void SendSpanRange(string ad_platform, float min, float max, string type)
        {
            SendFloatRange(StringTable.GetSpanEventName(), StringTable.GetSpanTypeKey(), StringTable.GetSpanTypeValue(), StringTable.GetSpanKey1(), StringTable.GetSpanKey2(), StringTable.GetSpanKey3(), StringTable.GetSpanKey4(), StringTable.GetSpanKey5(), ad_platform, min, max, type);
        }

        /// <summary>
        /// Supplies the volume-specific keys. The volume string fills the name slot, total_time the
        /// min slot and void_time the max slot.
        /// </summary>
        private static void SendVolumeRange(string volume, float total_time, float void_time, string type)
        {
            SendFloatRange(StringTable.GetVolumeEventName(), StringTable.GetVolumeTypeKey(), StringTable.GetVolumeTypeValue(), StringTable.GetVolumeKey1(), StringTable.GetVolumeKey2(), StringTable.GetVolumeKey3(), StringTable.GetVolumeKey4(), StringTable.GetVolumeKey5(), volume, total_time, void_time, type);
        }

        /// <summary>
        /// Shared sender for all the float events. It stores min, max and max minus min as
        /// invariant-culture strings, so a device in a comma-decimal locale still sends "1.5"
        /// rather than "1,5". For min 1.5 and max 4 the values are "1.5", "4" and "2.5". If max is
        /// below min the difference is negative: 5 and 2 give "-3".
        /// </summary>
        private static void SendFloatRange(string eventName, string typeKey, string typeValue, string nameKey, string minKey, string maxKey, string diffKey, string kindKey, string name, float min, float max, string type)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(typeKey, typeValue);
            parameters.Add(nameKey, name);
            parameters.Add(minKey, min.ToString(CultureInfo.InvariantCulture));
            parameters.Add(maxKey, max.ToString(CultureInfo.InvariantCulture));
            parameters.Add(diffKey, (max - min).ToString(CultureInfo.InvariantCulture));
            parameters.Add(kindKey, type);
            AnalyticsReporter.SendEvent5(eventName, parameters);
        }

        /// <summary>
        /// Public readonly key strings read from StringTable once, when this nested class is first
        /// accessed. Callers can use them as dictionary keys without going through StringTable
        /// themselves.
        /// </summary>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        public static class EventKeys
        {
            public static readonly string ActionKey = StringTable.GetActionKey();
            public static readonly string LabelKey = StringTable.GetLabelKey();
            public static readonly string CategoryKey = StringTable.CachedString386();
            public static readonly string ValueKey = StringTable.GetEventValueKey();
        }

        /// <summary>
        /// Like EventKeys, each value is fetched from StringTable once on first access and stays
        /// fixed for the process.
        /// </summary>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        public static class UserKeys
        {
            public static readonly string SessionKey = StringTable.GetSessionKey();
            public static readonly string UserKey = StringTable.GetUserKey();
            public static readonly string DeviceKey = StringTable.GetDeviceKey();
        }

        /// <summary>
        /// Holds two more fixed key strings, loaded from StringTable on first access like the other
        /// nested key classes.
        /// </summary>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        public static class AppKeys
        {
            public static readonly string AppKey = StringTable.GetAppKey();
            public static readonly string RegionKey = StringTable.GetRegionKey();
        }
    }
}
