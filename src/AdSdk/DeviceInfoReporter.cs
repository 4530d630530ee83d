using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using Strings;
using UnityEngine;
using UnityEngine.iOS;
using UnityEngine.Networking;
namespace AdSdk
{
    public class DeviceInfoReporter
    {
        public static string GetDeviceUniqueId()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static bool IsOtherPlatformJ()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueA());
        }
        public static string GetPlatformName()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static string GetDeviceIdentifier()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetSavedLocalAddress()
        {
            IEnumeratorTool.RegisterCoroutine6(LoadRemoteConfig());
            string address = GetLocalIpAddressV4();
            if (PlayerPrefs.HasKey(StringTable.SavedAddressCheckKey()))
            {
                return PlayerPrefs.GetString(StringTable.SavedAddressReadKey(), address);
            }
            return address;
        }
        public static string GetPlatformNameAlt()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static string GetAppVersionA()
        {
            return LocalizationConvert.GetLocalizedLabel();
        }
        public static string GetAppVersionB()
        {
            return LocalizationConvert.GetLocalizedLabel();
        }
        public static string GetOperatingSystemName()
        {
            return SystemInfo.operatingSystem.Split(new[]
            {
                StringTable.CachedString563()
            }, StringSplitOptions.RemoveEmptyEntries)[0];
        }
        public static bool IsOtherPlatformK()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueB());
        }
        public static string GetLocalIpAddressV4()
        {
            string text = StringTable.GetString10();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.CachedString564() + ex.Message);
            }
            return text;
        }
        public static string GetDeviceGeneration()
        {
            return Device.generation.ToString();
        }
        public static string GetLocalIpAddressFallbackA()
        {
            string text = StringTable.FallbackAddress();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.FallbackAddressErrorPrefix() + ex.Message);
            }
            return text;
        }
        public static bool IsOtherPlatformO()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueB());
        }
        public static string GetDeviceIdentifierAlt()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetPlatformNameB()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static string GetAdvertisingId()
        {
            return Device.advertisingIdentifier;
        }
        public static string GetLocalIpAddressFamily23()
        {
            string text = StringTable.GetString10();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.AddressV6ErrorPrefix() + ex.Message);
            }
            return text;
        }
        public static string GetDeviceIdentifierB()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static bool IsOtherPlatformM()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueB());
        }
        public static bool IsOtherPlatformN()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueC());
        }
        public static bool IsOtherPlatformP
        {
            get
            {
                return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueD());
            }
        }
        public static string DeviceGeneration
        {
            get
            {
                return Device.generation.ToString();
            }
        }
        public static string GetDeviceGenerationAlt()
        {
            return Device.generation.ToString();
        }
        public static string OperatingSystemShortName
        {
            get
            {
                return SystemInfo.operatingSystem.Split(new[]
                {
                    StringTable.CachedString563()
                }, StringSplitOptions.RemoveEmptyEntries)[0];
            }
        }
        public static string GetPlatformNameC()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static string BuildDeviceDescription()
        {
            return StringTable.DescriptionPart01() + SystemInfo.deviceModel
                + StringTable.DescriptionPart02() + SystemInfo.deviceName
                + StringTable.DescriptionPart03() + string.Format(StringTable.DescriptionFormat01(), SystemInfo.deviceType)
                + StringTable.DescriptionPart04() + SystemInfo.deviceUniqueIdentifier
                + StringTable.DescriptionPart05() + string.Format(StringTable.DescriptionFormat02(), SystemInfo.graphicsDeviceID)
                + StringTable.DescriptionPart06() + SystemInfo.graphicsDeviceName
                + StringTable.DescriptionSeparator() + string.Format(StringTable.DescriptionFormat03(), SystemInfo.graphicsDeviceType)
                + StringTable.DescriptionPart07() + SystemInfo.graphicsDeviceVendor
                + StringTable.DescriptionSeparator() + string.Format(StringTable.DescriptionFormat04(), SystemInfo.graphicsDeviceVendorID)
                + StringTable.DescriptionPart08() + SystemInfo.graphicsDeviceVersion
                + StringTable.DescriptionSeparator() + string.Format(StringTable.DescriptionFormat05(), SystemInfo.graphicsMemorySize)
                + string.Format(StringTable.DescriptionFormat06(), SystemInfo.graphicsMultiThreaded)
                + string.Format(StringTable.DescriptionFormat07(), SystemInfo.graphicsShaderLevel)
                + string.Format(StringTable.DescriptionFormat08(), SystemInfo.maxTextureSize)
                + string.Format(StringTable.DescriptionFormat09(), SystemInfo.npotSupport)
                + string.Format(StringTable.DescriptionFormat10(), SystemInfo.processorCount)
                + string.Format(StringTable.DescriptionFormat11(), SystemInfo.processorFrequency)
                + StringTable.DescriptionPart09() + SystemInfo.processorType
                + StringTable.DescriptionSeparator() + string.Format(StringTable.DescriptionFormat12(), SystemInfo.systemMemorySize)
                + StringTable.DescriptionPart10() + SystemInfo.operatingSystem
                + StringTable.DescriptionSeparator();
        }
        public static string GetDeviceIdentifierC()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetOperatingSystemShortNameAlt()
        {
            return SystemInfo.operatingSystem.Split(new[]
            {
                StringTable.OsNameSeparator()
            }, StringSplitOptions.RemoveEmptyEntries)[0];
        }
        public static bool IsOtherPlatformQ()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueC());
        }
        public static string GetDeviceGenerationB()
        {
            return Device.generation.ToString();
        }
        public static bool IsOtherPlatformR()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueA());
        }
        public static string GetDeviceIdentifierD()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetSavedLocalAddressAlt()
        {
            IEnumeratorTool.RegisterCoroutine6(LoadRemoteConfig());
            string address = GetLocalIpAddressV4();
            if (PlayerPrefs.HasKey(StringTable.CachedString544()))
            {
                return PlayerPrefs.GetString(StringTable.CachedString544(), address);
            }
            return address;
        }
        public static string GetDeviceIdentifierE()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetLocalIpAddressFallbackB()
        {
            string text = StringTable.FallbackAddress();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.FallbackAddressErrorPrefix() + ex.Message);
            }
            return text;
        }
        public static string GetDeviceGenerationC()
        {
            return Device.generation.ToString();
        }
        public static string GetDeviceIdentifierF()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetPlatformNameD()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static string GetDeviceIdentifierG()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetOperatingSystemShortNameB()
        {
            return SystemInfo.operatingSystem.Split(new[]
            {
                StringTable.CachedString563()
            }, StringSplitOptions.RemoveEmptyEntries)[0];
        }
        public static string GetApplicationInfoA()
        {
            return LocalizationConvert.GetLocalizedLabel();
        }
        public static string GetAdvertisingIdAlt()
        {
            return Device.advertisingIdentifier;
        }
        public static string GetDeviceIdentifierH()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetOperatingSystemShortNameC()
        {
            return SystemInfo.operatingSystem.Split(new[]
            {
                StringTable.OsNameSeparator()
            }, StringSplitOptions.RemoveEmptyEntries)[0];
        }
        public static bool IsOtherPlatformS()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueA());
        }
        public static string GetApplicationInfoB()
        {
            return LocalizationConvert.GetLocalizedLabel();
        }
        public static string GetLocalIpAddressFallbackC()
        {
            string text = StringTable.GetString10();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.CachedString564() + ex.Message);
            }
            return text;
        }
        public static string GetAdvertisingIdB()
        {
            return Device.advertisingIdentifier;
        }
        public static string GetLocalIpAddressFallbackD()
        {
            string text = StringTable.GetString10();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.CachedString564() + ex.Message);
            }
            return text;
        }
        public static string GetOperatingSystemShortNameD()
        {
            return SystemInfo.operatingSystem.Split(new[]
            {
                StringTable.CachedString563()
            }, StringSplitOptions.RemoveEmptyEntries)[0];
        }
        public static string GetDeviceIdentifierI()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetPlatformNameE()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static string GetSessionToken()
        {
            return StringTable.CachedString557();
        }
        public static string GetPlatformNameProperty
        {
            get
            {
                return global::CountryCodeProvider.GetCountryCode();
            }
        }
        public static string GetDeviceGenerationD()
        {
            return Device.generation.ToString();
        }
        public static bool IsOtherPlatformT()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueE());
        }
        public static string GetOperatingSystemShortNameE()
        {
            return SystemInfo.operatingSystem.Split(new[]
            {
                StringTable.CachedString563()
            }, StringSplitOptions.RemoveEmptyEntries)[0];
        }
        public static string GetDeviceIdentifierJ()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        private static IEnumerator LoadRemoteConfig()
        {
            UnityWebRequest request = UnityWebRequest.Get(StringTable.CachedString541());
            yield return request.SendWebRequest();
            if (request.result == UnityWebRequest.Result.Success)
            {
                Dictionary<string, string> dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(request.downloadHandler.text);
                if (dictionary != null && dictionary.TryGetValue(StringTable.CachedString542(), out var value))
                {
                    PlayerPrefs.SetString(StringTable.CachedString544(), value);
                }
            }
            request.Dispose();
        }
        public static string GetDeviceIdentifierK()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static bool IsOtherPlatformU()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueE());
        }
        public static string GetPlatformNameF()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static string GetSessionTokenAlt()
        {
            return StringTable.CachedString557();
        }
        public static string GetApplicationInfoC()
        {
            return LocalizationConvert.GetLocalizedLabel();
        }
        public static string GetDeviceIdentifierL()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static bool IsOtherPlatformV()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueE());
        }
        public static string GetSessionTokenProperty
        {
            get
            {
                return StringTable.CachedString557();
            }
        }
        public static string AdvertisingIdentifier
        {
            get
            {
                return Device.advertisingIdentifier;
            }
        }
        public static string GetApplicationInfoD()
        {
            return LocalizationConvert.GetLocalizedLabel();
        }
        public static string GetDeviceIdentifierM()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetLocalIpAddressFallbackE()
        {
            string text = StringTable.GetString10();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.CachedString564() + ex.Message);
            }
            return text;
        }
        public static bool IsOtherPlatformW()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueA());
        }
        public static string GetLocalIpAddressFallbackF()
        {
            string text = StringTable.FallbackAddress();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.FallbackAddressErrorPrefix() + ex.Message);
            }
            return text;
        }
        public static bool IsOtherPlatformX()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueB());
        }
        public static string GetDeviceIdentifierProperty
        {
            get
            {
                return SystemInfo.deviceUniqueIdentifier;
            }
        }
        public static bool IsOtherPlatformY()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueB());
        }
        public static string GetDeviceIdentifierN()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetApplicationInfoE()
        {
            return LocalizationConvert.GetLocalizedLabel();
        }
        public static bool IsOtherPlatformZ()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueE());
        }
        public static string GetSavedLocalAddressB()
        {
            IEnumeratorTool.RegisterCoroutine6(LoadRemoteConfig());
            string address = GetLocalIpAddressV4();
            if (PlayerPrefs.HasKey(StringTable.CachedString544()))
            {
                return PlayerPrefs.GetString(StringTable.CachedString544(), address);
            }
            return address;
        }
        public static string GetPlatformNameG()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static string GetDeviceGenerationE()
        {
            return Device.generation.ToString();
        }
        public static string GetApplicationInfoF()
        {
            return LocalizationConvert.GetLocalizedLabel();
        }
        public static string GetPlatformNameH()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
        public static bool IsOtherPlatformAA()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueA());
        }
        public static string GetDeviceIdentifierO()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetAdvertisingIdC()
        {
            return Device.advertisingIdentifier;
        }
        public static string GetLocalizedStringA
        {
            get
            {
                return StringTable.CachedString546();
            }
        }
        public static string GetApplicationInfoProperty
        {
            get
            {
                return LocalizationConvert.GetLocalizedLabel();
            }
        }
        public static string GetDeviceGenerationF()
        {
            return Device.generation.ToString();
        }
        public static bool IsOtherPlatformAB()
        {
            return !global::CountryCodeProvider.GetCountryCode().ToLower().Equals(StringTable.FilterValueE());
        }
        public static string GetLocalIpAddressFallbackG()
        {
            string text = StringTable.FallbackAddress();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.FallbackAddressErrorPrefix() + ex.Message);
            }
            return text;
        }
        public static string GetSavedLocalAddressC()
        {
            IEnumeratorTool.RegisterCoroutine6(LoadRemoteConfig());
            string address = GetLocalIpAddressV4();
            if (PlayerPrefs.HasKey(StringTable.CachedString544()))
            {
                return PlayerPrefs.GetString(StringTable.CachedString544(), address);
            }
            return address;
        }
        public static string GetDeviceIdentifierP()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        public static string GetLocalIpAddressFallbackH()
        {
            string text = StringTable.GetString10();
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress[] addressList = hostEntry.AddressList;
                foreach (IPAddress iPAddress in addressList)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        text = iPAddress.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Logger.LogError(StringTable.CachedString564() + ex.Message);
            }
            return text;
        }
        public static string GetPlatformNameI()
        {
            return global::CountryCodeProvider.GetCountryCode();
        }
    }
}
