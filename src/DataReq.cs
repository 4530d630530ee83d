/*
 * Builds the JSON payloads for ad-event and generic-event reports, serialized with Newtonsoft.Json
 * under the short keys in the JsonProperty attributes. Both request constructors take a DeviceInfo
 * snapshot from Unity's Application and SystemInfo plus DeviceHelper, attach their event data,
 * stamp the current UTC time in milliseconds and sign that time together with the device id.
 * AdEventRequest and EventRequest use the same four outer keys, so both produce the same envelope
 * and differ only in the event object under "mama2". EventRequest also unpacks a JSON object of
 * parameters into up to eight fixed slots.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using Strings;

namespace AdSdk
{
    /// <summary>
    /// Envelope for one ad event; all fields are filled once in the constructor, at the moment it
    /// is built.
    /// </summary>
    [Serializable]
    public class AdEventRequest
    {
        [JsonProperty("hehe1")]
        public DeviceInfo UserData;

        [JsonProperty("mama2")] 
        public AdEventInfo EvtData;

        [JsonProperty("titi3")] 
        public string TimeStamp;

        [JsonProperty("toto4")] 
        public string Sign;

        /// <summary>
        /// The four arguments are copied unchecked into AdEventInfo, so nulls are kept and
        /// serialized as they are.
        /// </summary>
        public AdEventRequest(string Placement, string AdName, string AdId, string CampaignId)
        {
            // Device values are read on each construction rather than cached, so each request
            // reflects the device and network state at creation time.
            UserData = new DeviceInfo
            {
                AndroidId = DeviceHelper.device_id(),
                PackageName = Application.identifier,
                AppVersion = "" + DeviceHelper.app_version_code(),
                AppVersionName = Application.version,
                AndroidVersion = DeviceHelper.android_version(),
                AndroidVersionName = SystemInfo.operatingSystem,
                PhoneBrand = SystemInfo.deviceModel,
                PhoneModel = SystemInfo.deviceModel,
                AdId = StringTable.GetString10(),
                NetWorkType = DeviceHelper.network_type(),
                UserID = DeviceHelper.adjust_id(),
            };
            EvtData = new AdEventInfo
            {
                Placement = Placement, AdName = AdName, AdId = AdId, CampaignId = CampaignId,
            };
            TimeStamp = DeviceHelper.utc_millis();
            // Must run after both AndroidId and TimeStamp are set, since the signature is computed
            // from those two values.
            Sign = DeviceHelper.sign(UserData.AndroidId, TimeStamp);
        }
    }

    /// <summary>
    /// Carries the four strings passed to the AdEventRequest constructor, each under its own key.
    /// </summary>
    [Serializable]
    public class AdEventInfo
    {
        [JsonProperty("Dwg1Md")]
        public string Placement;

        [JsonProperty("DwgCamp2")]
        public string AdName;

        [JsonProperty("DwgCamp3Id")]
        public string AdId;

        [JsonProperty("DwgA4id")]
        public string CampaignId;
    }

    /// <summary>
    /// Same envelope and key names as AdEventRequest, but carrying an EventDetails built from loose
    /// string arguments.
    /// </summary>
    [Serializable]
    public class EventRequest
    {
        [JsonProperty("hehe1")]
        public DeviceInfo UserData;

        [JsonProperty("mama2")] 
        public EventDetails EvtData;

        [JsonProperty("titi3")] 
        public string TimeStamp;

        [JsonProperty("toto4")] 
        public string Sign;

        /// <summary>
        /// evtData[0] is the event code and evtData[1] a JSON object of parameter names to values;
        /// any later arguments are ignored. With no arguments Code and every Param stay null.
        /// </summary>
        public EventRequest(params string[] evtData)
        {
            UserData = new DeviceInfo
            {
                AndroidId = DeviceHelper.device_id(),
                PackageName = Application.identifier,
                AppVersion = "" + DeviceHelper.app_version_code(),
                AppVersionName = Application.version,
                AndroidVersion = DeviceHelper.android_version(),
                AndroidVersionName = SystemInfo.operatingSystem,
                PhoneBrand = SystemInfo.deviceModel,
                PhoneModel = SystemInfo.deviceModel,
                AdId = StringTable.GetString10(),
                NetWorkType = DeviceHelper.network_type(),
                UserID = DeviceHelper.adjust_id(),
            };
            EvtData = new EventDetails();
            if (evtData.Length > 0)
            {
                EvtData.Code = evtData[0];
                if (evtData.Length > 1)
                {
                    // Malformed JSON throws out of the constructor; the JSON literal null yields a
                    // null dictionary and leaves all parameters unset.
                    var dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(evtData[1]);
                    if (dic != null)
                    {
                        var index = 0;
                        // Entries fill Param1 to Param8 in the dictionary's enumeration order,
                        // each as name, separator, value. For {"level":"3","mode":"hard"}, Param1
                        // becomes "level" + separator + "3", Param2 "mode" + separator + "hard",
                        // and Param3 to Param8 stay null.
                        foreach (var VARIABLE in dic)
                        {
                            var data = VARIABLE.Key + StringTable.GetParamSeparator() + VARIABLE.Value;
                            if (index == 0)
                            {
                                EvtData.Param1 = data;
                            }

                            if (index == 1)
                            {
                                EvtData.Param2 = data;
                            }

                            if (index == 2)
                            {
                                EvtData.Param3 = data;
                            }

                            if (index == 3)
                            {
                                EvtData.Param4 = data;
                            }

                            if (index == 4)
                            {
                                EvtData.Param5 = data;
                            }

                            if (index == 5)
                            {
                                EvtData.Param6 = data;
                            }

                            if (index == 6)
                            {
                                EvtData.Param7 = data;
                            }

                            if (index == 7)
                            {
                                EvtData.Param8 = data;
                            }

                            // The index keeps growing past 7, so a ninth or later entry matches no
                            // branch and is dropped.
                            index++;
                        }
                    }
                }
            }

            TimeStamp = DeviceHelper.utc_millis();
            // Signed after the timestamp is taken, as in AdEventRequest, so the signature matches
            // the TimeStamp field that is sent.
            Sign = DeviceHelper.sign(UserData.AndroidId, TimeStamp);
        }
    }

    /// <summary>
    /// Filled identically by both request constructors; PhoneBrand and PhoneModel both receive
    /// SystemInfo.deviceModel.
    /// </summary>
    [Serializable]
    public class DeviceInfo
    {
        [JsonProperty("dwgidaid")]
        public string AndroidId;

        [JsonProperty("dwgidpkgs")]
        public string PackageName;

        [JsonProperty("dwgappv")]
        public string AppVersion;

        [JsonProperty("dwgappvn")]
        public string AppVersionName;

        [JsonProperty("dwgsssv")]
        public string AndroidVersion;

        [JsonProperty("dwgsssvn")]
        public string AndroidVersionName;

        [JsonProperty("dwgrrm1")]
        public string PhoneBrand;

        [JsonProperty("dwgmll2")]
        public string PhoneModel;

        [JsonProperty("dwgAid3")]
        public string AdId;

        [JsonProperty("dwgNttp4")]
        public string NetWorkType;

        [JsonProperty("dwguidd5")]
        public string UserID;
    }

    /// <summary>
    /// Each Param holds one entry already joined with the separator from StringTable, not a
    /// separate name and value.
    /// </summary>
    [Serializable]
    public class EventDetails
    {
        /// <summary>
        /// 事件ID（必填）
        /// </summary>
        [JsonProperty("dcC1")]
        public string Code;

        /// <summary>
        /// 事件参数1名称&参数1取值
        /// </summary>
        [JsonProperty("dppM1")]
        public string Param1;

        /// <summary>
        /// 事件参数2名称&参数2取值
        /// </summary>
        [JsonProperty("dpp2M")]
        public string Param2;

        /// <summary>
        /// 事件参数3名称&参数3取值
        /// </summary>
        [JsonProperty("dp3pM")]
        public string Param3;

        /// <summary>
        /// 事件参数4名称&参数4取值
        /// </summary>
        [JsonProperty("dppM4")]
        public string Param4;

        /// <summary>
        /// 事件参数5名称&参数5取值
        /// </summary>
        [JsonProperty("d5ppM")]
        public string Param5;

        /// <summary>
        /// 事件参数6名称&参数6取值
        /// </summary>
        [JsonProperty("dpp6M")]
        public string Param6;

        /// <summary>
        /// 事件参数7名称&参数7取值
        /// </summary>
        [JsonProperty("dppM7")]
        public string Param7;

        /// <summary>
        /// 事件参数8名称&参数8取值
        /// </summary>
        [JsonProperty("d8ppM")]
        public string Param8;
    }
}
