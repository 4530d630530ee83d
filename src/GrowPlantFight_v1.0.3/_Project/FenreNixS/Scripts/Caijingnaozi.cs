/*
 * Wraps three native iOS functions linked into the app binary, which return the device country
 * code, the IDFA and the IDFV, behind static C# methods that catch any exception from the native
 * call and return a fallback instead. CountryCodeProvider checks the runtime platform first. Off
 * iOS, or when the native call throws, it returns an empty string and logs a warning or an error.
 * IosIdentifiers calls the native functions with no platform check. It returns a default text from
 * Strings.StringTable when the call throws. Each class offers several public methods with the same
 * steps, differing only in which StringTable texts they log or return. No state is shared and no
 * call order is required.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;


	/// <summary>
	/// Stateless helper; every lookup goes straight to the native function on each call, with no
	/// caching.
	/// </summary>
	public class CountryCodeProvider
	{
		
	#region  获取设备区域-rarely

		/// <summary>
		/// "__Internal" makes the runtime look for the symbol in the app's own executable, which is
		/// where statically linked iOS plugins end up.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "_GetDeviceCountryCode")]
		static extern string _GetDeviceCountryCode();

		/// <summary>
		/// Yields the native result on iOS, or an empty string on any other platform or on failure,
		/// so callers must treat an empty string as unknown.
		/// </summary>
		public static String GetCountryCode()
        {
            string countryCode;
            // The native symbol is only called on iPhone, so the editor and other players never
            // reach the DllImport.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                try
                {
                    countryCode = _GetDeviceCountryCode();
                }
                catch (Exception ex)
                {
                    // The error text is the StringTable prefix followed by the exception message.
                    // The result then falls back to empty rather than rethrowing.
                    Debug.LogError(Strings.StringTable.GetString27() + ex.Message);
                    countryCode = string.Empty;
                }
            }
            else
            {
                Debug.LogWarning(Strings.StringTable.GetString28());
                // Returns here directly, so the final return is only reached on the iOS path.
                return string.Empty;
            }
            return countryCode;
		}

		#endregion


	/// <summary>
	/// Follows the same steps and logs the same texts as GetCountryCode.
	/// </summary>
	public static String FetchCountryCode()
        {
            string countryCode;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                try
                {
                    countryCode = _GetDeviceCountryCode();
                }
                catch (Exception ex)
                {
                    Debug.LogError(Strings.StringTable.GetString27() + ex.Message);
                    countryCode = string.Empty;
                }
            }
            else
            {
                Debug.LogWarning(Strings.StringTable.GetString28());
                return string.Empty;
            }
            return countryCode;
		}

/// <summary>
/// Same flow as GetCountryCode, but it logs GetCountryCodeError and GetString26 instead of
/// GetString27 and GetString28.
/// </summary>
public static String ReadCountryCode()
        {
            string countryCode;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                try
                {
                    countryCode = _GetDeviceCountryCode();
                }
                catch (Exception ex)
                {
                    Debug.LogError(Strings.StringTable.GetCountryCodeError() + ex.Message);
                    countryCode = string.Empty;
                }
            }
            else
            {
                Debug.LogWarning(Strings.StringTable.GetString26());
                return string.Empty;
            }
            return countryCode;
		}
	/// <summary>
	/// Nothing to initialise, because every member is static.
	/// </summary>
	public CountryCodeProvider() {}
	/// <summary>
	/// Same steps and log texts as ReadCountryCode.
	/// </summary>
	public static String QueryCountryCode()
        {
            string countryCode;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                try
                {
                    countryCode = _GetDeviceCountryCode();
                }
                catch (Exception ex)
                {
                    Debug.LogError(Strings.StringTable.GetCountryCodeError() + ex.Message);
                    countryCode = string.Empty;
                }
            }
            else
            {
                Debug.LogWarning(Strings.StringTable.GetString26());
                return string.Empty;
            }
            return countryCode;
		}
/// <summary>
/// Same steps and log texts as ReadCountryCode.
/// </summary>
public static String LoadCountryCode()
        {
            string countryCode;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                try
                {
                    countryCode = _GetDeviceCountryCode();
                }
                catch (Exception ex)
                {
                    Debug.LogError(Strings.StringTable.GetCountryCodeError() + ex.Message);
                    countryCode = string.Empty;
                }
            }
            else
            {
                Debug.LogWarning(Strings.StringTable.GetString26());
                return string.Empty;
            }
            return countryCode;
		}
/// <summary>
/// Same steps and log texts as ReadCountryCode.
/// </summary>
public static String TryReadCountryCode()
        {
            string countryCode;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                try
                {
                    countryCode = _GetDeviceCountryCode();
                }
                catch (Exception ex)
                {
                    Debug.LogError(Strings.StringTable.GetCountryCodeError() + ex.Message);
                    countryCode = string.Empty;
                }
            }
            else
            {
                Debug.LogWarning(Strings.StringTable.GetString26());
                return string.Empty;
            }
            return countryCode;
		}
/// <summary>
/// Same steps and log texts as GetCountryCode.
/// </summary>
public static String ReadCountryCodeSafe()
        {
            string countryCode;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                try
                {
                    countryCode = _GetDeviceCountryCode();
                }
                catch (Exception ex)
                {
                    Debug.LogError(Strings.StringTable.GetString27() + ex.Message);
                    countryCode = string.Empty;
                }
            }
            else
            {
                Debug.LogWarning(Strings.StringTable.GetString28());
                return string.Empty;
            }
            return countryCode;
		}
	}
	/// <summary>
	/// Stateless wrappers over the two native identifier calls. Each method returns the native
	/// string, or its starting default if the call throws.
	/// </summary>
	public class IosIdentifiers
	{
	#region 广告标识符/设备唯一标识-rarely-IOS14强化

		/// <summary>
		/// Resolved from the app executable like the country-code import. Where the symbol is
		/// absent, the call throws and is caught in each wrapper.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "_GetIDFV")]
		private static extern string _GetIDFV();

		[DllImport("__Internal", EntryPoint = "_GetIDFA")]
		private static extern string _GetIDFA();


		

		// 取IDFA
		public static string GetIdfa()
		{
			// Seeded before the call so that a thrown exception leaves this default as the return
			// value.
			var idfa = Strings.StringTable.GetString10();
			try
			{
				// Unlike CountryCodeProvider, there is no platform check, so on other platforms
				// the result depends on the call throwing and reaching the catch.
				idfa = _GetIDFA();
			}
			catch (Exception e)
			{
				Debug.LogError(Strings.StringTable.GetString29() + e.Message);
			}

			return idfa;
		}
		// 取IDFV
		public static string GetIdfv()
		{
			// Starts from GetString30, whereas every other identifier method starts from
			// GetString10, so a failed call here can return a different fallback.
			var idfv = Strings.StringTable.GetString30();
			try
			{
				idfv = _GetIDFV();
			}
			catch (Exception e)
			{
				Debug.LogError(Strings.StringTable.GetString31() + e.Message);
			}
			return idfv;
		}
    public static string FetchIdfv()
    {
        // Same pattern as GetIdfv, but seeded with GetString10 and logging GetString32 on failure.
        var idfv = Strings.StringTable.GetString10();
        try
        {
            idfv = _GetIDFV();
        }
        catch (Exception e)
        {
            Debug.LogError(Strings.StringTable.GetString32() + e.Message);
        }
        return idfv;
    }

    /// <summary>
    /// Same steps, default and log text as GetIdfa.
    /// </summary>
    public static string FetchIdfa()
    {
        var idfa = Strings.StringTable.GetString10();
        try
        {
            idfa = _GetIDFA();
        }
        catch (Exception e)
        {
            Debug.LogError(Strings.StringTable.GetString29() + e.Message);
        }
        return idfa;
    }
	/// <summary>
	/// Same steps, default and log text as GetIdfa.
	/// </summary>
	public static String ReadIdfa()
        {
            string idfa = Strings.StringTable.GetString10();
            try
            {
                idfa = _GetIDFA();
            }
            catch (Exception e)
            {
                Debug.LogError(Strings.StringTable.GetString29() + e.Message);
            }

            return idfa;
		}
/// <summary>
/// Same steps, default and log text as FetchIdfv.
/// </summary>
public static String ReadIdfv()
        {
            string idfv = Strings.StringTable.GetString10();
            try
            {
                idfv = _GetIDFV();
            }
            catch (Exception e)
            {
                Debug.LogError(Strings.StringTable.GetString32() + e.Message);
            }
            return idfv;
		}
/// <summary>
/// Same steps, default and log text as FetchIdfv.
/// </summary>
public static String LoadIdfv()
        {
            string idfv = Strings.StringTable.GetString10();
            try
            {
                idfv = _GetIDFV();
            }
            catch (Exception e)
            {
                Debug.LogError(Strings.StringTable.GetString32() + e.Message);
            }
            return idfv;
		}
/// <summary>
/// Same steps, default and log text as FetchIdfv.
/// </summary>
public static String QueryIdfv()
        {
            string idfv = Strings.StringTable.GetString10();
            try
            {
                idfv = _GetIDFV();
            }
            catch (Exception e)
            {
                Debug.LogError(Strings.StringTable.GetString32() + e.Message);
            }
            return idfv;
		}
	#endregion
	}
