using Newtonsoft.Json;
using Strings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.iOS;
using UnityEngine.Networking;

namespace AdSdk
{
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Class: Because of compatibility component: Unity - Compatibility : Has RuntimeInitializeOnLoadMethodAttribute.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of compatibility component: Unity - Compatibility : Has RuntimeInitializeOnLoadMethodAttribute.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class MobileData
    {
        private static readonly string GuidKey = StringTable.CachedString631();

        public static string DefaultName
        {
            get
            {
                return StringTable.CachedString557();
            }
        }

        public static string DeviceUniqueId
        {
            get
            {
                return SystemInfo.deviceUniqueIdentifier;
            }
        }

        private static readonly string PairFirstKey = StringTable.CachedString632();

        private static readonly string PairSecondKey = StringTable.CachedString633();

        private static readonly string StoredValueKey = StringTable.CachedString634();

        public static string FallbackText
        {
            get
            {
                return global::CountryCodeProvider.GetCountryCode();
            }
        }

        public static string FallbackTextB
        {
            get
            {
                return global::CountryCodeProvider.GetCountryCode();
            }
        }

        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Has RuntimeInitializeOnLoadMethodAttribute.")]
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Has RuntimeInitializeOnLoadMethodAttribute.")]
        public static void Init()
        {
            MobileData.InitializeStoredId();
        }

        public static string InitializeStoredId()
        {
            if (!MobileData.IsMobilePlatform())
            {
                return StringTable.GetString10();
            }
            string value = StringTable.GetString10();
            string key = StringTable.CachedString358();
            if (PlayerPrefs.HasKey(key))
            {
                value = PlayerPrefs.GetString(key);
                if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString390()))
                {
                    return value;
                }
            }
            if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString390()))
            {
                PlayerPrefs.SetString(key, value);
            }
            return value;
        }

        public static string GetOrCreateStoredId()
        {
            if (!MobileData.IsMobilePlatform())
            {
                return StringTable.GetString10();
            }
            string value = StringTable.GetString10();
            string key = StringTable.CachedString358();
            if (PlayerPrefs.HasKey(key))
            {
                value = PlayerPrefs.GetString(key);
                if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString390()))
                {
                    return value;
                }
            }
            if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString390()))
            {
                PlayerPrefs.SetString(key, value);
            }
            return value;
        }

        public static string GetEmptyValueE()
        {
            return StringTable.GetString10();
        }

        public static System.ValueTuple<string, string> GetStoredPairOrFallbackF()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.CachedString638();
            string item2 = StringTable.CachedString639();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static string OsVersionLabel
        {
            get
            {
                return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString563() }, StringSplitOptions.RemoveEmptyEntries)[0];
            }
        }

        public static string DeviceGeneration
        {
            get
            {
                return Device.generation.ToString();
            }
        }

        public static string GetPlatformTagB()
        {
            return StringTable.CachedString580();
        }

        public static string GetPlatformTag()
        {
            return StringTable.CachedString580();
        }

        public static string GetPlatformTagD()
        {
            return StringTable.CachedString580();
        }

        public static string GetPlatformTagC()
        {
            return StringTable.CachedString580();
        }

        public static string GetStaticTextH()
        {
            return StringTable.CachedString640();
        }

        public static string GetStaticTextAF()
        {
            return StringTable.CachedString565();
        }

        public static string GetStaticTextX()
        {
            return StringTable.CachedString565();
        }

        public static string GetStaticTextAA()
        {
            return StringTable.CachedString640();
        }

        public static string AppKey
        {
            get
            {
                return StringTable.CachedString546();
            }
        }

        public static string GetStoredValueAfterFetchC()
        {
            IEnumeratorTool.RegisterCoroutine6(MobileData.FetchRemoteConfig());
            string text = MobileData.GetLocalIpAddressH();
            if (PlayerPrefs.HasKey(StringTable.CachedString544()))
            {
                return PlayerPrefs.GetString(StringTable.CachedString544(), text);
            }
            return text;
        }

        public static string GetFallbackValueD()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetStaticTextAJ()
        {
            return StringTable.CachedString549();
        }

        public static string GetStaticTextW()
        {
            return StringTable.CachedString549();
        }

        public static string GetConnectionLabelG()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString572();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString573();
            }
            return StringTable.CachedString574();
        }

        public static string GetStaticTextN()
        {
            return StringTable.CachedString554();
        }

        public static string GetStaticTextB()
        {
            return StringTable.CachedString554();
        }

        public static string GetStoredValueOrEmptyB()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.GetString10();
        }

        public static string GetLocalIpAddressG()
        {
            string result = StringTable.CachedString547();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString548() + e.Message);
            }
            return result;
        }

        public static string GetLocalIpAddressC()
        {
            string result = StringTable.CachedString547();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString548() + e.Message);
            }
            return result;
        }

        public static string GetLocalIpAddressA()
        {
            string result = StringTable.CachedString582();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString583() + e.Message);
            }
            return result;
        }

        public static string GetLocalIpAddressB()
        {
            string result = StringTable.CachedString582();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString583() + e.Message);
            }
            return result;
        }

        public static string GetLocalIpAddressI()
        {
            string result = StringTable.CachedString547();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString548() + e.Message);
            }
            return result;
        }

        public static string GetLocalIpAddressF()
        {
            string result = StringTable.CachedString547();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString548() + e.Message);
            }
            return result;
        }

        public static string GetLocalIpAddressH()
        {
            string result = StringTable.GetString10();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString564() + e.Message);
            }
            return result;
        }

        public static int GetDefaultIndex()
        {
            return 0;
        }

        public static int GetDefaultOffset()
        {
            return 0;
        }

        public static int GetDefaultLevel()
        {
            return 0;
        }

        public static int GetDefaultCountB()
        {
            return 0;
        }

        public static int GetDefaultCountC()
        {
            return 0;
        }

        public static int GetDefaultCountA()
        {
            return 0;
        }

        public static int GetDefaultCountD()
        {
            return 0;
        }

        public static int GetDefaultFlag()
        {
            return 0;
        }

        public static int GetDefaultCountE()
        {
            return 0;
        }

        public static string GetOrCreateStoredTokenC()
        {
            if (!MobileData.IsMobilePlatform())
            {
                return StringTable.CachedString558();
            }
            string value = StringTable.CachedString559();
            string key = StringTable.CachedString560();
            if (PlayerPrefs.HasKey(key))
            {
                value = PlayerPrefs.GetString(key);
                if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString561()))
                {
                    return value;
                }
            }
            if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString562()))
            {
                PlayerPrefs.SetString(key, value);
            }
            return value;
        }

        public static string GetOrCreateStoredToken()
        {
            if (!MobileData.IsMobilePlatform())
            {
                return StringTable.CachedString558();
            }
            string value = StringTable.CachedString559();
            string key = StringTable.CachedString560();
            if (PlayerPrefs.HasKey(key))
            {
                value = PlayerPrefs.GetString(key);
                if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString561()))
                {
                    return value;
                }
            }
            if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString562()))
            {
                PlayerPrefs.SetString(key, value);
            }
            return value;
        }

        public static string GetIosDeviceGenerationC()
        {
            return Device.generation.ToString();
        }

        public static string GetOrCreateStoredTokenD()
        {
            if (!MobileData.IsMobilePlatform())
            {
                return StringTable.CachedString558();
            }
            string value = StringTable.CachedString559();
            string key = StringTable.CachedString560();
            if (PlayerPrefs.HasKey(key))
            {
                value = PlayerPrefs.GetString(key);
                if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString561()))
                {
                    return value;
                }
            }
            if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString562()))
            {
                PlayerPrefs.SetString(key, value);
            }
            return value;
        }

        public static bool IsPlatformGroupC()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || (int)Application.platform == -6;
        }

        public static bool IsPlatformGroupB()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || (int)Application.platform == -50;
        }

        public static bool IsPlatformGroupH()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || (int)Application.platform == -80;
        }

        public static bool IsPlatformGroupG()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == (RuntimePlatform)71;
        }

        public static bool IsPlatformGroupD()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == (RuntimePlatform)95;
        }

        public static bool IsPlatformGroupF()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || (int)Application.platform == -57;
        }

        public static bool IsPlatformGroupE()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WSAPlayerX86;
        }

        public static bool IsPlatformGroupI()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || (int)Application.platform == -66;
        }

        public static bool IsPlatformGroupA()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == (RuntimePlatform)28;
        }

        public static bool IsPlatformGroupK()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == (RuntimePlatform)73;
        }

        public static string GetStaticTextA()
        {
            return StringTable.CachedString553();
        }

        public static string GetStaticTextAK()
        {
            return StringTable.CachedString553();
        }

        public static string GetStoredValueOrDefaultB()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString552();
        }

        public static string GetOperatingSystemFamily()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString563() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsNameShort()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString563() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabel()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString555() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsNameFullA()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString555() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelD()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString563() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelE()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString630() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelG()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString630() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelH()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString630() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelI()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString555() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelK()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString563() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelL()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString555() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetConnectionLabelC()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString624();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString625();
            }
            return StringTable.CachedString626();
        }

        public static string GetConnectionLabelD()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString624();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString625();
            }
            return StringTable.CachedString626();
        }

        public static string GetOsVersionLabelF()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString643() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelC()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString643() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOsVersionLabelB()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString643() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetStaticTextM()
        {
            return StringTable.CachedString644();
        }

        public static string GetStaticTextS()
        {
            return StringTable.CachedString644();
        }

        public static string GetStaticTextY()
        {
            return StringTable.CachedString644();
        }

        public static string GetFallbackValueL()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetIosDeviceGeneration()
        {
            return Device.generation.ToString();
        }

        public static string GetIosDeviceGenerationB()
        {
            return Device.generation.ToString();
        }

        public static string GetIosDeviceGenerationD()
        {
            return Device.generation.ToString();
        }

        public static string GetIosDeviceGenerationE()
        {
            return Device.generation.ToString();
        }

        public static string GetIosDeviceGenerationF()
        {
            return Device.generation.ToString();
        }

        public static string GetIosDeviceGenerationG()
        {
            return Device.generation.ToString();
        }

        public static string GetStoredValueOrDefaultI()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString552();
        }

        public static string GetFallbackValueK()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetEmptyValueF()
        {
            return StringTable.GetString10();
        }

        public static string GetOrCreateGuidE()
        {
            if (PlayerPrefs.HasKey(MobileData.GuidKey))
            {
                return PlayerPrefs.GetString(MobileData.GuidKey);
            }
            string text = Guid.NewGuid().ToString(StringTable.CachedString642());
            PlayerPrefs.SetString(MobileData.GuidKey, text);
            return text;
        }

        public static string GetStaticTextAC()
        {
            return StringTable.CachedString641();
        }

        public static string GetStaticTextK()
        {
            return StringTable.CachedString641();
        }

        public static string GetStaticTextAE()
        {
            return StringTable.CachedString641();
        }

        public static string GetStoredValueOrDefaultC()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString552();
        }

        public static string GetOsVersionLabelJ()
        {
            return SystemInfo.operatingSystem.Split(new string[] { StringTable.CachedString643() }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static string GetOrCreateStoredTokenB()
        {
            if (!MobileData.IsMobilePlatform())
            {
                return StringTable.CachedString567();
            }
            string value = StringTable.CachedString568();
            string key = StringTable.CachedString569();
            if (PlayerPrefs.HasKey(key))
            {
                value = PlayerPrefs.GetString(key);
                if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString570()))
                {
                    return value;
                }
            }
            if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString571()))
            {
                PlayerPrefs.SetString(key, value);
            }
            return value;
        }

        public static string GetFallbackValueB()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetFallbackValueA()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetFallbackValueC()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetFallbackValueF()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetFallbackValueG()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetFallbackValueJ()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetFallbackValueM()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetFallbackValueO()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetFallbackValueP()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetStaticTextL()
        {
            return StringTable.CachedString576();
        }

        public static string GetStaticTextE()
        {
            return StringTable.CachedString576();
        }

        public static string GetStaticTextF()
        {
            return StringTable.CachedString576();
        }

        public static string GetStaticTextO()
        {
            return StringTable.CachedString576();
        }

        public static string GetStaticTextAH()
        {
            return StringTable.CachedString576();
        }

        public static string GetFallbackValueE()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static long GetUnixSecondsOffsetN()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 9L;
        }

        public static string GetDefaultName()
        {
            return StringTable.CachedString557();
        }

        public static string GetDefaultNameB()
        {
            return StringTable.CachedString557();
        }

        public static string GetDefaultNameC()
        {
            return StringTable.CachedString557();
        }

        public static string GetStaticTextQ()
        {
            return StringTable.CachedString581();
        }

        public static string GetFallbackValueI()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static long GetUnixMillisOffsetC()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + -24L;
        }

        public static long GetUnixMillisOffsetB()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 83L;
        }

        public static string GetStaticTextG()
        {
            return StringTable.CachedString581();
        }

        public static string GetStaticTextI()
        {
            return StringTable.CachedString581();
        }

        public static string GetStaticTextP()
        {
            return StringTable.CachedString581();
        }

        public static string GetConnectionLabelB()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString624();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString625();
            }
            return StringTable.CachedString626();
        }

        public static string GetDefaultNameD()
        {
            return StringTable.CachedString557();
        }

        public static string GetOrCreateGuidD()
        {
            if (PlayerPrefs.HasKey(MobileData.GuidKey))
            {
                return PlayerPrefs.GetString(MobileData.GuidKey);
            }
            string text = Guid.NewGuid().ToString(StringTable.CachedString642());
            PlayerPrefs.SetString(MobileData.GuidKey, text);
            return text;
        }

        public static string GetAppKeyB()
        {
            return StringTable.CachedString546();
        }

        public static string GetAppKeyA()
        {
            return StringTable.CachedString546();
        }

        public static string GetOrCreateGuid()
        {
            if (PlayerPrefs.HasKey(MobileData.GuidKey))
            {
                return PlayerPrefs.GetString(MobileData.GuidKey);
            }
            string text = Guid.NewGuid().ToString(StringTable.CachedString642());
            PlayerPrefs.SetString(MobileData.GuidKey, text);
            return text;
        }

        public static string GetOrCreateGuidB()
        {
            if (PlayerPrefs.HasKey(MobileData.GuidKey))
            {
                return PlayerPrefs.GetString(MobileData.GuidKey);
            }
            string text = Guid.NewGuid().ToString(StringTable.CachedString642());
            PlayerPrefs.SetString(MobileData.GuidKey, text);
            return text;
        }

        public static string GetOrCreateGuidC()
        {
            if (PlayerPrefs.HasKey(MobileData.GuidKey))
            {
                return PlayerPrefs.GetString(MobileData.GuidKey);
            }
            string text = Guid.NewGuid().ToString(StringTable.CachedString642());
            PlayerPrefs.SetString(MobileData.GuidKey, text);
            return text;
        }

        public static string GetStoredValueOrEmptyD()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.GetString10();
        }

        public static string GetStoredValueOrEmptyC()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.GetString10();
        }

        public static string GetDeviceUniqueIdE()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static long GetUnixSecondsOffsetJ()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 92L;
        }

        public static string GetTagValueD()
        {
            return StringTable.CachedString637();
        }

        public static string GetTagValueA()
        {
            return StringTable.CachedString637();
        }

        public static string GetTagValueC()
        {
            return StringTable.CachedString637();
        }

        public static long GetUnixSecondsOffsetH()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 93L;
        }

        public static long GetUnixSecondsOffsetA()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + -91L;
        }

        public static long GetUnixSecondsOffsetE()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 33L;
        }

        public static string GetLocaleTagC()
        {
            return StringTable.CachedString646();
        }

        public static long GetUnixSecondsOffsetL()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 15L;
        }

        public static string GetEmptyValueA()
        {
            return StringTable.GetString10();
        }

        public static string GetEmptyValueB()
        {
            return StringTable.GetString10();
        }

        public static string GetEmptyValueC()
        {
            return StringTable.GetString10();
        }

        public static string GetEmptyValueD()
        {
            return StringTable.GetString10();
        }

        public static string GetEmptyValueH()
        {
            return StringTable.GetString10();
        }

        public static long GetUnixSecondsOffsetF()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 81L;
        }

        public static long GetUnixSecondsOffsetB()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + -57L;
        }

        public static long GetUnixSecondsOffsetC()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + -2L;
        }

        public static long GetUnixSecondsOffsetI()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + -17L;
        }

        public static string GetScreenResolutionKey()
        {
            return string.Format(StringTable.CachedString623(), Screen.width, Screen.width, Screen.height);
        }

        public static string GetScreenSizeText()
        {
            return string.Format(StringTable.CachedString623(), Screen.width, Screen.width, Screen.height);
        }

        public static string GetScreenResolutionLabel()
        {
            return string.Format(StringTable.CachedString623(), Screen.width, Screen.width, Screen.height);
        }

        public static string GetScreenResolutionText()
        {
            return string.Format(StringTable.CachedString623(), Screen.width, Screen.width, Screen.height);
        }

        public static int GetScreenSizeTier()
        {
            float ratio = (float)Screen.width / (float)Screen.height;
            int pixels = Screen.width * Screen.height;
            if (ratio > 0.7f && ratio < 1.4f && pixels > 2000000)
            {
                return 2;
            }
            return 1;
        }

        public static int GetScreenShapeTier()
        {
            float ratio = (float)Screen.width / (float)Screen.height;
            int pixels = Screen.width * Screen.height;
            if (ratio > 7397f && ratio < -5438f && pixels > -78)
            {
                return 2;
            }
            return 1;
        }

        public static int GetScreenShapeTierB()
        {
            float ratio = (float)Screen.width / (float)Screen.height;
            int pixels = Screen.width * Screen.height;
            if (ratio > -9353f && ratio < 3031f && pixels > -93)
            {
                return 2;
            }
            return 1;
        }

        public static int GetScreenShapeTierC()
        {
            float ratio = (float)Screen.width / (float)Screen.height;
            int pixels = Screen.width * Screen.height;
            if (ratio > 3739f && ratio < -9175f && pixels > 68)
            {
                return 2;
            }
            return 1;
        }

        public static int GetScreenShapeTierE()
        {
            float ratio = (float)Screen.width / (float)Screen.height;
            int pixels = Screen.width * Screen.height;
            if (ratio > -766f && ratio < 8649f && pixels > 0)
            {
                return 2;
            }
            return 1;
        }

        public static int GetScreenShapeTierD()
        {
            float ratio = (float)Screen.width / (float)Screen.height;
            int pixels = Screen.width * Screen.height;
            if (ratio > 4345f && ratio < 7504f && pixels > -89)
            {
                return 2;
            }
            return 1;
        }

        public static long GetUnixSecondsOffsetP()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 59L;
        }

        public static string GetConnectionTypeLabel()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString627();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString628();
            }
            return StringTable.CachedString629();
        }

        public static string GetConnectionLabelH()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString627();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString628();
            }
            return StringTable.CachedString629();
        }

        public static string GetConnectionLabelJ()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString627();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString628();
            }
            return StringTable.CachedString629();
        }

        public static long GetUnixSecondsOffsetG()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 28800L;
        }

        public static long GetUnixMillisOffsetA()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 28800000L;
        }

        public static string GetUnixMillisText()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString();
        }

        public static long GetUnixMillisOffsetF()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 97L;
        }

        public static long GetUnixMillisOffsetE()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + -24L;
        }

        public static long GetUnixMillisOffsetD()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 34L;
        }

        public static string GetConfigValueA()
        {
            return StringTable.CachedString556();
        }

        public static string GetConnectionLabelE()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString572();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString573();
            }
            return StringTable.CachedString574();
        }

        public static string GetConnectionLabelF()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString572();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString573();
            }
            return StringTable.CachedString574();
        }

        public static string GetConnectionLabelI()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString572();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString573();
            }
            return StringTable.CachedString574();
        }

        public static string GetOrCreateStoredIdB()
        {
            if (!MobileData.IsMobilePlatform())
            {
                return StringTable.GetString10();
            }
            string value = StringTable.GetString10();
            string key = StringTable.CachedString358();
            if (PlayerPrefs.HasKey(key))
            {
                value = PlayerPrefs.GetString(key);
                if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString390()))
                {
                    return value;
                }
            }
            if (!string.IsNullOrEmpty(value) && !value.Equals(StringTable.CachedString390()))
            {
                PlayerPrefs.SetString(key, value);
            }
            return value;
        }

        public static string GetStaticTextD()
        {
            return StringTable.CachedString644();
        }

        public static string GetStaticTextZ()
        {
            return StringTable.CachedString644();
        }

        public static string GetFallbackValueH()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetDeviceUniqueIdB()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static string GetDeviceUniqueIdC()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static string GetDeviceUniqueIdD()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static string GetStaticTextJ()
        {
            return StringTable.CachedString575();
        }

        public static string GetStaticTextT()
        {
            return StringTable.CachedString575();
        }

        public static string GetStaticTextU()
        {
            return StringTable.CachedString565();
        }

        public static string GetDeviceUniqueIdA()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static string GetStoredValueOrDefaultE()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString552();
        }

        public static string GetStoredValueOrDefaultJ()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString552();
        }

        public static string GetStoredValueOrDefaultD()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString647();
        }

        public static string GetLanguageCodeC()
        {
            SystemLanguage systemLanguage = Application.systemLanguage;
            switch (systemLanguage)
            {
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseSimplified:
                    return StringTable.CachedString584();

                case SystemLanguage.ChineseTraditional:
                    return StringTable.CachedString585();

                case SystemLanguage.Japanese:
                    return StringTable.CachedString586();

                case SystemLanguage.Korean:
                    return StringTable.CachedString587();

                case SystemLanguage.Thai:
                    return StringTable.CachedString588();

                case SystemLanguage.Vietnamese:
                    return StringTable.CachedString589();

                case SystemLanguage.Indonesian:
                    return StringTable.CachedString590();

                case SystemLanguage.Unknown:
                    return StringTable.CachedString591();

                case SystemLanguage.English:
                    return StringTable.CachedString592();

                case SystemLanguage.French:
                    return StringTable.CachedString593();

                case SystemLanguage.German:
                    return StringTable.CachedString594();

                case SystemLanguage.Italian:
                    return StringTable.CachedString595();

                case SystemLanguage.Spanish:
                    return StringTable.CachedString596();

                case SystemLanguage.Portuguese:
                    return StringTable.CachedString597();

                case SystemLanguage.Russian:
                    return StringTable.CachedString598();

                case SystemLanguage.Dutch:
                    return StringTable.CachedString599();

                case SystemLanguage.Swedish:
                    return StringTable.CachedString600();

                case SystemLanguage.Norwegian:
                    return StringTable.CachedString601();

                case SystemLanguage.Danish:
                    return StringTable.CachedString602();

                case SystemLanguage.Finnish:
                    return StringTable.CachedString603();

                case SystemLanguage.Polish:
                    return StringTable.CachedString604();

                case SystemLanguage.Hungarian:
                    return StringTable.CachedString605();

                case SystemLanguage.Czech:
                    return StringTable.CachedString606();

                case SystemLanguage.Slovak:
                    return StringTable.CachedString607();

                case SystemLanguage.Romanian:
                    return StringTable.CachedString608();

                case SystemLanguage.Ukrainian:
                    return StringTable.CachedString609();

                case SystemLanguage.Bulgarian:
                    return StringTable.CachedString610();

                case SystemLanguage.SerboCroatian:
                    return StringTable.CachedString611();

                case SystemLanguage.Slovenian:
                    return StringTable.CachedString612();

                case SystemLanguage.Greek:
                    return StringTable.CachedString613();

                case SystemLanguage.Arabic:
                    return StringTable.CachedString614();

                case SystemLanguage.Hebrew:
                    return StringTable.CachedString615();

                case SystemLanguage.Turkish:
                    return StringTable.CachedString616();

                case SystemLanguage.Afrikaans:
                    return StringTable.CachedString617();

                case SystemLanguage.Estonian:
                    return StringTable.CachedString618();

                case SystemLanguage.Latvian:
                    return StringTable.CachedString619();

                case SystemLanguage.Lithuanian:
                    return StringTable.CachedString620();

                case SystemLanguage.Basque:
                    return StringTable.CachedString621();

                case SystemLanguage.Catalan:
                    return StringTable.CachedString622();

                case (SystemLanguage)43:
                    try
                    {
                        return System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower();
                    }
                    catch
                    {
                        return StringTable.CachedString592();
                    }

                default:
                    return StringTable.CachedString592();
            }
        }

        public static string GetLanguageCodeB()
        {
            SystemLanguage systemLanguage = Application.systemLanguage;
            switch (systemLanguage)
            {
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseSimplified:
                    return StringTable.CachedString584();
                case SystemLanguage.ChineseTraditional:
                    return StringTable.CachedString585();
                case SystemLanguage.Japanese:
                    return StringTable.CachedString586();
                case SystemLanguage.Korean:
                    return StringTable.CachedString587();
                case SystemLanguage.Thai:
                    return StringTable.CachedString588();
                case SystemLanguage.Vietnamese:
                    return StringTable.CachedString589();
                case SystemLanguage.Indonesian:
                    return StringTable.CachedString590();
                case SystemLanguage.Unknown:
                    return StringTable.CachedString591();
                case SystemLanguage.English:
                    return StringTable.CachedString592();
                case SystemLanguage.French:
                    return StringTable.CachedString593();
                case SystemLanguage.German:
                    return StringTable.CachedString594();
                case SystemLanguage.Italian:
                    return StringTable.CachedString595();
                case SystemLanguage.Spanish:
                    return StringTable.CachedString596();
                case SystemLanguage.Portuguese:
                    return StringTable.CachedString597();
                case SystemLanguage.Russian:
                    return StringTable.CachedString598();
                case SystemLanguage.Dutch:
                    return StringTable.CachedString599();
                case SystemLanguage.Swedish:
                    return StringTable.CachedString600();
                case SystemLanguage.Norwegian:
                    return StringTable.CachedString601();
                case SystemLanguage.Danish:
                    return StringTable.CachedString602();
                case SystemLanguage.Finnish:
                    return StringTable.CachedString603();
                case SystemLanguage.Polish:
                    return StringTable.CachedString604();
                case SystemLanguage.Hungarian:
                    return StringTable.CachedString605();
                case SystemLanguage.Czech:
                    return StringTable.CachedString606();
                case SystemLanguage.Slovak:
                    return StringTable.CachedString607();
                case SystemLanguage.Romanian:
                    return StringTable.CachedString608();
                case SystemLanguage.Ukrainian:
                    return StringTable.CachedString609();
                case SystemLanguage.Bulgarian:
                    return StringTable.CachedString610();
                case SystemLanguage.SerboCroatian:
                    return StringTable.CachedString611();
                case SystemLanguage.Slovenian:
                    return StringTable.CachedString612();
                case SystemLanguage.Greek:
                    return StringTable.CachedString613();
                case SystemLanguage.Arabic:
                    return StringTable.CachedString614();
                case SystemLanguage.Hebrew:
                    return StringTable.CachedString615();
                case SystemLanguage.Turkish:
                    return StringTable.CachedString616();
                case SystemLanguage.Afrikaans:
                    return StringTable.CachedString617();
                case SystemLanguage.Estonian:
                    return StringTable.CachedString618();
                case SystemLanguage.Latvian:
                    return StringTable.CachedString619();
                case SystemLanguage.Lithuanian:
                    return StringTable.CachedString620();
                case SystemLanguage.Basque:
                    return StringTable.CachedString621();
                case SystemLanguage.Catalan:
                    return StringTable.CachedString622();
                case (SystemLanguage)43:
                    try
                    {
                        return System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower();
                    }
                    catch
                    {
                        return StringTable.CachedString592();
                    }
                default:
                    return StringTable.CachedString592();
            }
        }

        public static string GetLanguageCodeA()
        {
            SystemLanguage systemLanguage = Application.systemLanguage;
            switch (systemLanguage)
            {
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseSimplified:
                    return StringTable.CachedString584();
                case SystemLanguage.ChineseTraditional:
                    return StringTable.CachedString585();
                case SystemLanguage.Japanese:
                    return StringTable.CachedString586();
                case SystemLanguage.Korean:
                    return StringTable.CachedString587();
                case SystemLanguage.Thai:
                    return StringTable.CachedString588();
                case SystemLanguage.Vietnamese:
                    return StringTable.CachedString589();
                case SystemLanguage.Indonesian:
                    return StringTable.CachedString590();
                case SystemLanguage.Unknown:
                    return StringTable.CachedString591();
                case SystemLanguage.English:
                    return StringTable.CachedString592();
                case SystemLanguage.French:
                    return StringTable.CachedString593();
                case SystemLanguage.German:
                    return StringTable.CachedString594();
                case SystemLanguage.Italian:
                    return StringTable.CachedString595();
                case SystemLanguage.Spanish:
                    return StringTable.CachedString596();
                case SystemLanguage.Portuguese:
                    return StringTable.CachedString597();
                case SystemLanguage.Russian:
                    return StringTable.CachedString598();
                case SystemLanguage.Dutch:
                    return StringTable.CachedString599();
                case SystemLanguage.Swedish:
                    return StringTable.CachedString600();
                case SystemLanguage.Norwegian:
                    return StringTable.CachedString601();
                case SystemLanguage.Danish:
                    return StringTable.CachedString602();
                case SystemLanguage.Finnish:
                    return StringTable.CachedString603();
                case SystemLanguage.Polish:
                    return StringTable.CachedString604();
                case SystemLanguage.Hungarian:
                    return StringTable.CachedString605();
                case SystemLanguage.Czech:
                    return StringTable.CachedString606();
                case SystemLanguage.Slovak:
                    return StringTable.CachedString607();
                case SystemLanguage.Romanian:
                    return StringTable.CachedString608();
                case SystemLanguage.Ukrainian:
                    return StringTable.CachedString609();
                case SystemLanguage.Bulgarian:
                    return StringTable.CachedString610();
                case SystemLanguage.SerboCroatian:
                    return StringTable.CachedString611();
                case SystemLanguage.Slovenian:
                    return StringTable.CachedString612();
                case SystemLanguage.Greek:
                    return StringTable.CachedString613();
                case SystemLanguage.Arabic:
                    return StringTable.CachedString614();
                case SystemLanguage.Hebrew:
                    return StringTable.CachedString615();
                case SystemLanguage.Turkish:
                    return StringTable.CachedString616();
                case SystemLanguage.Afrikaans:
                    return StringTable.CachedString617();
                case SystemLanguage.Estonian:
                    return StringTable.CachedString618();
                case SystemLanguage.Latvian:
                    return StringTable.CachedString619();
                case SystemLanguage.Lithuanian:
                    return StringTable.CachedString620();
                case SystemLanguage.Basque:
                    return StringTable.CachedString621();
                case SystemLanguage.Catalan:
                    return StringTable.CachedString622();
                case (SystemLanguage)43:
                    try
                    {
                        return System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower();
                    }
                    catch
                    {
                        return StringTable.CachedString592();
                    }
                default:
                    return StringTable.CachedString592();
            }
        }

        public static long GetUnixSecondsOffsetK()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + -24L;
        }

        public static string GetLocaleTagB()
        {
            return StringTable.CachedString646();
        }

        public static string GetLocaleTag()
        {
            return StringTable.CachedString646();
        }

        public static string GetLocaleCode()
        {
            return StringTable.CachedString646();
        }

        public static string GetStaticTextAG()
        {
            return StringTable.CachedString645();
        }

        public static string GetStaticTextAB()
        {
            return StringTable.CachedString645();
        }

        public static string GetStaticTextR()
        {
            return StringTable.CachedString645();
        }

        public static long GetUnixSecondsOffsetM()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + -65L;
        }

        public static bool IsMobilePlatform()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
        }

        public static int GetDefaultCountF()
        {
            return 0;
        }

        public static int GetDefaultCountG()
        {
            return 0;
        }

        public static string GetStoredValueOrEmpty()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.GetString10();
        }

        public static string GetStoredValueOrDefaultF()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString579();
        }

        public static string GetStaticTextAI()
        {
            return StringTable.CachedString575();
        }

        public static string GetStoredValueAfterFetchD()
        {
            IEnumeratorTool.RegisterCoroutine6(MobileData.FetchRemoteConfig());
            string text = MobileData.GetLocalIpAddressH();
            if (PlayerPrefs.HasKey(StringTable.CachedString544()))
            {
                return PlayerPrefs.GetString(StringTable.CachedString544(), text);
            }
            return text;
        }

        public static string GetStoredValueAfterFetchE()
        {
            IEnumeratorTool.RegisterCoroutine6(MobileData.FetchRemoteConfig());
            string text = MobileData.GetLocalIpAddressH();
            if (PlayerPrefs.HasKey(StringTable.CachedString544()))
            {
                return PlayerPrefs.GetString(StringTable.CachedString544(), text);
            }
            return text;
        }

        public static string GetStoredValueAfterFetchB()
        {
            IEnumeratorTool.RegisterCoroutine6(MobileData.FetchRemoteConfig());
            string text = MobileData.GetLocalIpAddressH();
            if (PlayerPrefs.HasKey(StringTable.CachedString544()))
            {
                return PlayerPrefs.GetString(StringTable.CachedString544(), text);
            }
            return text;
        }

        public static string GetEmptyValueG()
        {
            return StringTable.GetString10();
        }

        public static string GetStoredValueOrDefaultG()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString566();
        }

        public static string GetStoredValueOrDefaultK()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString566();
        }

        public static string GetStoredValueOrDefaultH()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString566();
        }

        public static string GetStoredValueAfterFetch()
        {
            IEnumeratorTool.RegisterCoroutine6(MobileData.FetchRemoteConfig());
            string text = MobileData.GetLocalIpAddressH();
            if (PlayerPrefs.HasKey(StringTable.CachedString544()))
            {
                return PlayerPrefs.GetString(StringTable.CachedString544(), text);
            }
            return text;
        }

        public static string GetLocalIpAddressD()
        {
            string result = StringTable.CachedString547();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString548() + e.Message);
            }
            return result;
        }

        public static string GetLocalIpAddressE()
        {
            string result = StringTable.CachedString582();
            try
            {
                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = ipaddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                global::Logger.Log(StringTable.CachedString583() + e.Message);
            }
            return result;
        }

        public static string GetFallbackValueN()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }

        public static string GetStaticTextC()
        {
            return StringTable.CachedString640();
        }

        public static System.ValueTuple<string, string> GetStoredPairOrFallbackC()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.CachedString635();
            string item2 = StringTable.CachedString636();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static System.ValueTuple<string, string> GetStoredPairOrFallbackB()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.CachedString577();
            string item2 = StringTable.CachedString578();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static System.ValueTuple<string, string> GetStoredPairOrFallbackD()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.CachedString577();
            string item2 = StringTable.CachedString578();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static System.ValueTuple<string, string> GetStoredPairOrFallbackE()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.CachedString635();
            string item2 = StringTable.CachedString636();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static System.ValueTuple<string, string> GetStoredPairOrEmpty()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.GetString10();
            string item2 = StringTable.GetString10();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static System.ValueTuple<string, string> GetStoredPairOrEmptyB()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.GetString10();
            string item2 = StringTable.GetString10();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static System.ValueTuple<string, string> GetStoredPairOrEmptyC()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.GetString10();
            string item2 = StringTable.GetString10();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static System.ValueTuple<string, string> GetStoredPairOrFallbackA()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.CachedString638();
            string item2 = StringTable.CachedString639();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static string GetStoredValueOrDefaultA()
        {
            if (PlayerPrefs.HasKey(MobileData.StoredValueKey))
            {
                return PlayerPrefs.GetString(MobileData.StoredValueKey);
            }
            return StringTable.CachedString566();
        }

        public static System.ValueTuple<string, string> GetStoredPairOrDefault()
        {
            if (PlayerPrefs.HasKey(MobileData.PairFirstKey) && PlayerPrefs.HasKey(MobileData.PairSecondKey))
            {
                string first = PlayerPrefs.GetString(MobileData.PairFirstKey);
                string second = PlayerPrefs.GetString(MobileData.PairSecondKey);
                return new System.ValueTuple<string, string>(first, second);
            }
            string item = StringTable.GetString10();
            string item2 = StringTable.GetString10();
            return new System.ValueTuple<string, string>(item, item2);
        }

        public static long GetUnixSecondsOffsetD()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 16L;
        }

        public static long GetUnixSecondsOffsetO()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + -44L;
        }

        public static string GetConnectionTypeName()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString550();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString551();
            }
            return StringTable.CachedString390();
        }

        public static string GetConnectionLabelA()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString572();
            }
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString573();
            }
            return StringTable.CachedString574();
        }

        public static string GetStaticTextAD()
        {
            return StringTable.CachedString581();
        }

        public static string GetTagValueB()
        {
            return StringTable.CachedString637();
        }

        public static string GetStaticTextV()
        {
            return StringTable.CachedString575();
        }

        public MobileData()
        {
        }

        private static IEnumerator FetchRemoteConfig()
        {
            return new MobileData.RemoteConfigFetcher(0);
        }

        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        private sealed class RemoteConfigFetcher : IEnumerator<object>, IEnumerator, IDisposable
        {
            private int state;

            private object current;

            private UnityWebRequest request;

            [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Because of compatibility component: .Net Framework - Compatibility : Is Special.")]
            bool IEnumerator.MoveNext()
            {
                switch (this.state)
                {
                    case 0:
                        this.state = -1;
                        this.request = UnityWebRequest.Get(StringTable.CachedString541());
                        this.current = this.request.SendWebRequest();
                        this.state = 1;
                        return true;
                    case 1:
                        {
                            this.state = -1;
                            if (this.request.result == UnityWebRequest.Result.Success)
                            {
                                Dictionary<string, string> dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(this.request.downloadHandler.text);
                                string value;
                                if (dictionary != null && dictionary.TryGetValue(StringTable.CachedString542(), out value))
                                {
                                    DebugLogger.LogInfoPortion(StringTable.CachedString543() + value);
                                    PlayerPrefs.SetString(StringTable.CachedString544(), value);
                                }
                            }
                            else
                            {
                                DebugLogger.LogErrorText(StringTable.CachedString545() + this.request.error);
                            }
                            this.request.Dispose();
                            this.request = null;
                            return false;
                        }
                    default:
                        return false;
                }
            }

            object IEnumerator<object>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                if (this.request != null)
                {
                    this.request.Dispose();
                    this.request = null;
                }
            }

            [DebuggerHidden]
            public RemoteConfigFetcher(int state)
            {
                this.state = state;
            }
        }
    }
}
