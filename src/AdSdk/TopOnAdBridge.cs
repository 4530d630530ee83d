/*
 * Copies ad settings from a loosely keyed dictionary into the shared SDKConfig singleton, the
 * DailyUsageLimiter threshold and two static fields of this class, and formats millisecond values
 * as invariant-culture seconds text. Twelve Apply methods run the same seven steps: app id, app
 * key, video unit, inter unit, daily limit, test mode and country list. Each step looks its value
 * up through KeyMatchExtensions.TryGetValueByNormalizedAlias with a key taken from StringTable,
 * and the methods differ only in which key set they pass. All state is static, so the last Apply
 * call to find a key wins, and keys absent from a map leave earlier values in place. The Read and
 * Write helpers are thin aliases over testMode and defaultSentinel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Strings;

namespace AdSdk {
	/// <summary>
	/// Holds no instance state: every member is static, so all callers share one allowed-country
	/// list and one test flag, and the class is used without constructing it.
	/// </summary>
	public class TopOnAdBridge {
		/// <summary>
		/// Replaced as a whole, never appended to, whenever an Apply method finds a countries key;
		/// it starts empty, so before any such call the list has no entries.
		/// </summary>
		private static List<string> allowedCountries = new List<string>();
		/// <summary>
		/// Wraps testMode with no validation or side effect; the Apply methods assign through this
		/// property, while the Write helpers below set the field directly, which has the same
		/// effect.
		/// </summary>
		public static bool TestMode {
			get {
				return testMode;
			}
			set {
				testMode = value;
			}
		}

		/// <summary>
		/// Starts true, so until a settings map supplies the test-mode key or a Write helper runs,
		/// every bool Read helper reports true.
		/// </summary>
		private static bool testMode = true;
		/// <summary>
		/// Read-only view of defaultSentinel; the Format methods compare their input against it by
		/// exact double equality, so only the value 9998 itself, not 9998.0001, takes the sentinel
		/// branch.
		/// </summary>
		public static double DefaultSentinel {
			get {
				return defaultSentinel;
			}
		}

		/// <summary>
		/// Declared readonly, so it is fixed after static initialisation; both the Format methods
		/// and the double Read helpers depend on it keeping this value.
		/// </summary>
		private static readonly double defaultSentinel = 9998;

		/// <summary>
		/// Applies the A key set. For each of seven settings it asks TryGetValueByNormalizedAlias
		/// for the value under a StringTable key and acts only when a value comes back, so a
		/// partial map updates only the settings it names. Four string settings go straight into
		/// SDKConfig.Instance; the limit is parsed, the test flag is compared and the country text
		/// is split first.
		/// </summary>
		public static void ApplyDefaultSettings(Dictionary<string, object> settings) {
			object appIdValue;
			// The raw object is turned into text with ToString, so a number is accepted in its
			// string form; for example the int 12345 becomes the id "12345".
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppIdKeyA() , out appIdValue)) {
				string appId = appIdValue.ToString();
				// An empty string is skipped rather than stored, so a blank entry in the map
				// leaves the previously configured app id untouched instead of clearing it.
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			// Same lookup-then-store rule as the app id: a missing key or empty text keeps
			// whatever app key SDKConfig already holds.
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyA() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			// The video unit id follows the same rule; neither absence nor blank text ever clears
			// an existing id.
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetVideoUnitKeyA() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			// toponInterUnitId is filled the same way, independently of the video unit, so a map
			// may set one unit id and not the other.
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetInterUnitKeyA() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			// The daily limit is the only setting parsed as a number. int.TryParse accepts an
			// optional sign and surrounding whitespace, so "20" and " -3 " both parse, while
			// "20.5", "1e3" or a value beyond the int range fails and falls to the log branch.
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetDailyLimitKeyA() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					// The limiter key is built by joining ApiConstants.TopOn and
					// ApiConstants.DailyLimitSuffix, so every Apply method writes the same single
					// threshold and a later map with a new limit overwrites it. The parsed value
					// is passed as-is with no range check here, so zero or a negative number
					// reaches SetThreshold unchanged.
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					// On a parse failure the threshold is not changed; the raw text is appended to
					// a StringTable prefix and logged, and the method carries on with the
					// remaining settings rather than stopping.
					DebugLogger.LogInfoPortion(StringTable.GetDailyLimitErrorA() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetTestModeKeyA() , out testModeValue)) {
				// Any value under the test-mode key decides the flag: string.Equals is ordinal and
				// case-sensitive, so only text identical to the table value gives true, and any
				// other text, including a different casing, sets false. A present key therefore
				// never leaves the flag unchanged.
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetTestModeValueA());
			}
			object countriesValue;
			// A present countries key always replaces the list; if the replace step leaves it
			// unchanged, a value made only of separators such as ",;" produces an empty list
			// rather than keeping the earlier codes.
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetCountriesKeyA() , out countriesValue)) {
				// Rebuilds the country list in four steps: a StringTable search text is replaced,
				// the text is split on ASCII and full-width commas and semicolons with empty
				// pieces dropped, each piece is upper-cased with the current culture, and Distinct
				// removes repeats while keeping first-seen order. Pieces are not trimmed, so
				// spacing left after the replace stays in a code. Example, if the replace leaves
				// it unchanged: "us,cn；US" gives US, CN.
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetCountriesSearchA() , StringTable.GetCountriesReplacementA())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Step for step the same as ApplyDefaultSettings, with the same A keys, error prefix,
		/// test-mode value and country replacement, so for the same map either call leaves
		/// identical state.
		/// </summary>
		public static void ApplyInitialSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppIdKeyA() , out appIdValue)) {
				string appId = appIdValue.ToString();
				// As in every Apply method, the empty check runs after ToString, so the decision
				// is made on the text, not on the type of the stored object.
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyA() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetVideoUnitKeyA() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetInterUnitKeyA() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetDailyLimitKeyA() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					// A map whose limit has not changed simply rewrites the same threshold; the
					// call is made on every successful parse.
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetDailyLimitErrorA() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetTestModeKeyA() , out testModeValue)) {
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetTestModeValueA());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetCountriesKeyA() , out countriesValue)) {
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetCountriesSearchA() , StringTable.GetCountriesReplacementA())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Third copy of the A-key routine; its effects on SDKConfig, the limiter, testMode and
		/// allowedCountries match ApplyDefaultSettings for any input map.
		/// </summary>
		public static void ApplyPresetSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppIdKeyA() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyA() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetVideoUnitKeyA() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetInterUnitKeyA() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetDailyLimitKeyA() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetDailyLimitErrorA() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetTestModeKeyA() , out testModeValue)) {
				// Because TestMode is assigned here whenever the key is found, calling this after
				// a Write helper overrides whatever that helper set.
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetTestModeValueA());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetCountriesKeyA() , out countriesValue)) {
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetCountriesSearchA() , StringTable.GetCountriesReplacementA())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Same seven steps as the A-key methods, but every key, the limit error prefix, the
		/// test-mode comparison text and the country search and replacement come from the B entries
		/// of StringTable, so which map keys it picks up depends on the B keys and the alias
		/// lookup.
		/// </summary>
		public static void ApplySettingsFromMap(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppIdKeyB() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					// Writes the same SDKConfig field as the A methods, so calling this after
					// ApplyDefaultSettings replaces the app id the earlier call stored whenever
					// the B key is found.
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyB() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetVideoUnitKeyB() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetInterUnitKeyB() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetDailyLimitKeyB() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					// The limiter key is the same one the A methods use, so limits from the A and
					// B sets overwrite one shared threshold.
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetDailyLimitErrorB() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetTestModeKeyB() , out testModeValue)) {
				// The B test-mode text is the comparison value here; the same ordinal rule
				// applies, so any text that differs from it sets the flag to false.
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetTestModeValueB());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetCountriesKeyB() , out countriesValue)) {
				// Only the search and replacement entries differ from the A methods; splitting,
				// upper-casing and de-duplication are identical.
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetCountriesSearchB() , StringTable.GetCountriesReplacementB())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Runs the shared routine with the C key set from StringTable, covering the keys, limit
		/// error prefix, test-mode text and country replacement.
		/// </summary>
		public static void ApplyBootSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppIdKeyC() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					// Example: for a map whose app id key holds "abc" and whose app key holds "",
					// this stores "abc" as toponAppId and keeps the old toponAppkey.
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyC() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetVideoUnitKeyC() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetInterUnitKeyC() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetDailyLimitKeyC() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					// The log prefix comes from the C entry, a separate table entry from those of
					// the A and B sets.
					DebugLogger.LogInfoPortion(StringTable.GetDailyLimitErrorC() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetTestModeKeyC() , out testModeValue)) {
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetTestModeValueC());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetCountriesKeyC() , out countriesValue)) {
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetCountriesSearchC() , StringTable.GetCountriesReplacementC())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Identical to ApplyBootSettings, key for key, so for the same map both leave the same
		/// state.
		/// </summary>
		public static void ApplyCachedSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppIdKeyC() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyC() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetVideoUnitKeyC() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetInterUnitKeyC() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetDailyLimitKeyC() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetDailyLimitErrorC() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetTestModeKeyC() , out testModeValue)) {
				// Re-applying a saved map repeats every write, including setting the test flag to
				// false when the saved text differs from the C value.
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetTestModeValueC());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetCountriesKeyC() , out countriesValue)) {
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetCountriesSearchC() , StringTable.GetCountriesReplacementC())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// A third routine on the C keys with the same effects as ApplyBootSettings; since all
		/// writes land in shared static state and the last write wins, the values it finds become
		/// the current ones.
		/// </summary>
		public static void ApplyOverrideSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppIdKeyC() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyC() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetVideoUnitKeyC() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetInterUnitKeyC() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetDailyLimitKeyC() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetDailyLimitErrorC() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetTestModeKeyC() , out testModeValue)) {
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetTestModeValueC());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetCountriesKeyC() , out countriesValue)) {
				// Distinct compares the upper-cased text, so "us" and "US" collapse into one
				// entry, while "US " with a trailing space stays separate.
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetCountriesSearchC() , StringTable.GetCountriesReplacementC())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Uses the A key set and behaves exactly like ApplyDefaultSettings for the same map.
		/// </summary>
		public static void ApplyRemoteSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppIdKeyA() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyA() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetVideoUnitKeyA() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetInterUnitKeyA() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetDailyLimitKeyA() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					// For a limit of "0", the parsed 0 goes to SetThreshold unchanged; how the
					// limiter treats zero is decided inside DailyUsageLimiter.
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetDailyLimitErrorA() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetTestModeKeyA() , out testModeValue)) {
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetTestModeValueA());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetCountriesKeyA() , out countriesValue)) {
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetCountriesSearchA() , StringTable.GetCountriesReplacementA())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Runs the shared routine with a fourth key set: the app key comes from GetAppKeyKeyD,
		/// while the other keys, the limit error prefix, the test-mode text and the country search
		/// and replacement come from numbered StringTable getters. ApplyTestSettings,
		/// ApplyStoredSettings and ApplyFallbackSettings use exactly the same getters.
		/// </summary>
		public static void ApplyUserSettings(Dictionary<string, object> settings) {
			object appIdValue;
			// GetString191 serves as the app id key here, as it does in the other three methods of
			// this set.
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString191() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyD() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString192() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString193() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			// Parsing follows the same int.TryParse rule as the other sets; for example "7" sets a
			// threshold of 7 under the shared limiter key.
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString194() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetString195() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString196() , out testModeValue)) {
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetString197());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString198() , out countriesValue)) {
				// The search and replacement come from GetString4 and GetString10 rather than a
				// lettered pair, but the separators and the rest of the pipeline are unchanged.
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetString4() , StringTable.GetString10())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Same behaviour as ApplyUserSettings with the same getters; it writes the same shared
		/// SDKConfig and static fields as every other Apply method.
		/// </summary>
		public static void ApplyTestSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString191() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyD() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString192() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString193() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString194() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetString195() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString196() , out testModeValue)) {
				// The test flag changes only when the map holds the test-mode key; otherwise
				// testMode keeps its current value.
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetString197());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString198() , out countriesValue)) {
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetString4() , StringTable.GetString10())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Same key set and steps as ApplyUserSettings; an empty map changes nothing, because every
		/// step is guarded by a successful lookup.
		/// </summary>
		public static void ApplyStoredSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString191() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyD() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString192() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString193() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString194() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					// A non-numeric limit such as "ten" is logged with the GetString195 prefix,
					// and the earlier threshold stays in force.
					DebugLogger.LogInfoPortion(StringTable.GetString195() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString196() , out testModeValue)) {
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetString197());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString198() , out countriesValue)) {
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetString4() , StringTable.GetString10())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Fourth method on the numbered key set, identical to ApplyUserSettings; when the map
		/// names only some keys, only those settings are replaced and values from earlier calls
		/// remain for the rest.
		/// </summary>
		public static void ApplyFallbackSettings(Dictionary<string, object> settings) {
			object appIdValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString191() , out appIdValue)) {
				string appId = appIdValue.ToString();
				if (!string.IsNullOrEmpty(appId)) {
					SDKConfig.Instance.toponAppId = appId;
				}
			}
			object appKeyValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetAppKeyKeyD() , out appKeyValue)) {
				string appKey = appKeyValue.ToString();
				if (!string.IsNullOrEmpty(appKey)) {
					SDKConfig.Instance.toponAppkey = appKey;
				}
			}
			object videoUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString192() , out videoUnitValue)) {
				string videoUnitId = videoUnitValue.ToString();
				if (!string.IsNullOrEmpty(videoUnitId)) {
					SDKConfig.Instance.toponVideoUnitId = videoUnitId;
				}
			}
			object interUnitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString193() , out interUnitValue)) {
				string interUnitId = interUnitValue.ToString();
				if (!string.IsNullOrEmpty(interUnitId)) {
					SDKConfig.Instance.toponInterUnitId = interUnitId;
				}
			}
			object limitValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString194() , out limitValue)) {
				string limitText = limitValue.ToString( );
				if (int.TryParse(limitText , out int limit)) {
					DailyUsageLimiter.SetThreshold(ApiConstants.TopOn + ApiConstants.DailyLimitSuffix , limit);
				}
				else {
					DebugLogger.LogInfoPortion(StringTable.GetString195() + limitText);
				}
			}
			object testModeValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString196() , out testModeValue)) {
				TestMode = testModeValue.ToString( ).Equals(StringTable.GetString197());
			}
			object countriesValue;
			if (KeyMatchExtensions.TryGetValueByNormalizedAlias(settings , StringTable.GetString198() , out countriesValue)) {
				allowedCountries = countriesValue.ToString( ).Replace(StringTable.GetString4() , StringTable.GetString10())
				 .Split(new char[] {',' , ';' , '，' , '；'} , StringSplitOptions.RemoveEmptyEntries)
				 .Select(code=>code.ToUpper( ))
				 .Distinct( )
				 .ToList( );
			}
		}
		/// <summary>
		/// Divides by 1000 with double arithmetic, so 1500 gives 1.5 and 1 gives 0.001; no rounding
		/// is applied and negative input stays negative.
		/// </summary>
		public static double ToSeconds(double milliseconds) {
			return milliseconds / 1000.0;
		}
		/// <summary>
		/// Divides by -7568, so the sign flips for any nonzero input: 7568 gives -1 and -15136
		/// gives 2, while 0 gives negative zero.
		/// </summary>
		public static double ScaleToNegativeA(double milliseconds) {
			return milliseconds / -7568.0;
		}
		/// <summary>
		/// Same shape as ScaleToNegativeA with divisor -3931: 3931 gives -1 and 7862 gives -2.
		/// </summary>
		public static double ScaleToNegativeB(double milliseconds) {
			return milliseconds / -3931.0;
		}
		/// <summary>
		/// The divisor is 5274, not 1000, and the sign is kept: 5274 gives 1 and 2637 gives 0.5.
		/// </summary>
		public static double ScaleToKilo(double milliseconds) {
			return milliseconds / 5274.0;
		}
		/// <summary>
		/// Divides by -1268, so 2536 gives -2 and -1268 gives 1.
		/// </summary>
		public static double ScaleToNegativeC(double milliseconds) {
			return milliseconds / -1268.0;
		}
		/// <summary>
		/// Returns StringTable sentinel text A when the input equals DefaultSentinel; otherwise it
		/// converts through ToSeconds and prints with the invariant culture, so the decimal
		/// separator is a period on every device. Example: 2500 gives "2.5", while 9998 gives the
		/// sentinel text rather than "9.998".
		/// </summary>
		public static string FormatDuration(double milliseconds) {
			// Equals on double is an exact comparison, so a computed 9997.999999 does not match
			// and is printed as 9.997999999 seconds.
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextA();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same conversion as FormatDuration; only the sentinel text differs, taken from entry B,
		/// which FormatLabel and FormatRatio also use.
		/// </summary>
		public static string FormatRate(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextB();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Uses sentinel text C, as do FormatPercent and FormatAmount; for other input all three
		/// return the same text, for example 750 gives "0.75".
		/// </summary>
		public static string FormatScore(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextC();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Nothing here scales to a percentage: 50 gives "0.05", exactly as FormatScore does.
		/// </summary>
		public static string FormatPercent(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextC();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string FormatAmount(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextC();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// The only formatter whose sentinel text comes from GetString180; the non-sentinel path
		/// matches the others.
		/// </summary>
		public static string FormatValue(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetString180();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Shares sentinel text A with FormatDuration, and the input is divided by 1000 like in
		/// every formatter, so 3 prints as "0.003".
		/// </summary>
		public static string FormatCount(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextA();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string FormatLabel(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextB();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string FormatRatio(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextB();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Sentinel text D is used only here; NaN input fails the equality check and prints as
		/// "NaN".
		/// </summary>
		public static string FormatSize(double milliseconds) {
			if (milliseconds.Equals(DefaultSentinel)) {
				return StringTable.GetSentinelTextD();
			}
			double seconds = ToSeconds(milliseconds);
			return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Each of the twelve bool Read helpers from here to ReadVisible returns testMode directly,
		/// so they always agree with each other and with the TestMode property; until a map or
		/// Write helper changes the flag, all return true.
		/// </summary>
		public static bool ReadEnabled() {
			return testMode;
		}
		public static bool ReadActive() {
			return testMode;
		}
		public static bool ReadAllowed() {
			return testMode;
		}
		public static bool ReadReady() {
			return testMode;
		}
		public static bool ReadOn() {
			return testMode;
		}
		public static bool ReadLive() {
			return testMode;
		}
		public static bool ReadTrusted() {
			return testMode;
		}
		/// <summary>
		/// Reads the same single flag, so a Write helper or Apply call made just before changes
		/// this result as well.
		/// </summary>
		public static bool ReadSynced() {
			return testMode;
		}
		public static bool ReadAccepted() {
			return testMode;
		}
		public static bool ReadStarted() {
			return testMode;
		}
		public static bool ReadOpen() {
			return testMode;
		}
		public static bool ReadVisible() {
			return testMode;
		}
		/// <summary>
		/// All five Write helpers assign the same field, so WriteEnabled(false) followed by
		/// ReadVisible() returns false; they skip the property setter, which has the same effect.
		/// </summary>
		public static void WriteEnabled(bool enabled) {
			testMode = enabled;
		}
		public static void WriteActive(bool enabled) {
			testMode = enabled;
		}
		public static void WriteAllowed(bool enabled) {
			testMode = enabled;
		}
		public static void WriteReady(bool enabled) {
			testMode = enabled;
		}
		/// <summary>
		/// The last write wins across these helpers and the Apply methods: WriteOn(true) followed
		/// by an Apply call whose test-mode text differs from its table value leaves false.
		/// </summary>
		public static void WriteOn(bool enabled) {
			testMode = enabled;
		}
		/// <summary>
		/// Each of the twelve double Read helpers returns the readonly defaultSentinel, so they all
		/// return 9998 regardless of settings; passing that result to a Format method yields the
		/// method's sentinel text.
		/// </summary>
		public static double ReadBaseline() {
			return defaultSentinel;
		}
		public static double ReadSeed() {
			return defaultSentinel;
		}
		public static double ReadOffset() {
			return defaultSentinel;
		}
		public static double ReadNominal() {
			return defaultSentinel;
		}
		public static double ReadUnit() {
			return defaultSentinel;
		}
		public static double ReadAnchor() {
			return defaultSentinel;
		}
		public static double ReadReference() {
			return defaultSentinel;
		}
		public static double ReadBaseAmount() {
			return defaultSentinel;
		}
		public static double ReadMarker() {
			return defaultSentinel;
		}
		public static double ReadFactor() {
			return defaultSentinel;
		}
		/// <summary>
		/// Returns the sentinel, not the daily limit parsed by the Apply methods; that value is
		/// handed to DailyUsageLimiter and is not read back here.
		/// </summary>
		public static double ReadLimit() {
			return defaultSentinel;
		}
		public static double ReadStandard() {
			return defaultSentinel;
		}
	}
}
