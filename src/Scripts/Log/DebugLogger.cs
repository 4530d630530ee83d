/*
 * Sends SDK diagnostic messages to two places at once: the Unity console through Debug.Log,
 * LogWarning or LogError, and PlatformLogger under one shared tag. Every public method follows the
 * same path: return if IsEnabled is false, do nothing unless SDKConfig.IsPrintLog is true, turn
 * the Unity logger back on, then write a console message and a matching platform message. The
 * console message starts with LogPrefix and sometimes carries an extra header from
 * Strings.StringTable, while the platform message has neither. Objects are turned into JSON with
 * Newtonsoft first, plain strings are written as they are, and long strings go through
 * WriteInChunks in 1000-character pieces. Error methods use SendErrorWithTraceM, warning methods
 * use SendWarningH, and info methods use SendInfo.
 */
using OPS.Obfuscator.Attribute;
using UnityEngine;
using Newtonsoft.Json;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class DebugLogger
    {
        /// <summary>
        /// Global switch that every public method checks first. Setting it to false silences both
        /// the console and PlatformLogger, whatever SDKConfig.IsPrintLog says. It is a plain
        /// mutable static, so any code can flip it at any time, and the change applies from the
        /// next call.
        /// </summary>
        public static bool IsEnabled = true;
        
        /// <summary>
        /// Read once, the first time the class is used. It is put only in front of Unity console
        /// output, never in front of PlatformLogger messages, so the platform side sees the bare
        /// text. If the string table call throws here, the type fails to initialize and every later
        /// use of DebugLogger throws as well.
        /// </summary>
        private static readonly string LogPrefix = Strings.StringTable.GetLogPrefix();
        /// <summary>
        /// Tag passed as the first argument to every PlatformLogger call, so all messages from this
        /// class share one tag on the platform side. Like LogPrefix, it is read once when the type
        /// is initialized.
        /// </summary>
        private static readonly string LogTag = Strings.StringTable.GetLogTag();
        #region LogDebugError
        /// <summary>
        /// Error-level logger for an object. The JSON text goes to Debug.LogError after LogPrefix
        /// and to SendErrorWithTraceM on its own. A null obj serializes to the text null instead of
        /// throwing.
        /// </summary>
        public static void LogErrorJson(object obj)
        {
            // First gate is the switch this class owns. Because it is checked before the SDK
            // setting, a disabled logger never reads SDKConfig at all.
            if (!IsEnabled)
            {
                return;
            }
            // Second gate: IsEnabled and SDKConfig.IsPrintLog must both be true before anything is
            // written.
            if (SDKConfig.IsPrintLog)
            {
                // Runs before the Debug call because a Unity logger switched off elsewhere would
                // drop the message. The logger is left on afterwards, so this call changes global
                // Unity logging state.
                EnsureUnityLogEnabled();
                // The empty string literals add nothing to the result. The object is serialized
                // here and again on the next line, so each call runs two serializations of the
                // same object, one for each destination.
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                // PlatformLogger gets the JSON without LogPrefix. The console copy is written
                // first, so if this call fails the console line has already been written.
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Info logger for a label and an object. The label a goes in through string interpolation,
        /// so a null label becomes empty text, while t is JSON-encoded. The console and platform
        /// copies use separate string-table getters for their separators, the entry separator and
        /// its send variant.
        /// </summary>
        public static void LogInfoEntry(object a, object t)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                // Example: with a as "Load" and t as new { id = 3 }, the console line is
                // LogPrefix, then Load, then the entry separator, then {"id":3}.
                Debug.Log($"{LogPrefix}{a}{Strings.StringTable.GetEntrySeparator()}" + JsonConvert.SerializeObject(t));
                PlatformLogger.SendInfo(LogTag, $"{a}{Strings.StringTable.GetEntrySendSeparator()}" + JsonConvert.SerializeObject(t));
            }
        }

        #endregion

        #region LogDebugBig
        /// <summary>
        /// Info logger for long text. The string reaches WriteInChunks unchanged, without JSON
        /// quoting, and PlatformLogger gets one untagged SendInfo call per chunk.
        /// </summary>
        public static void LogInfoSection(string str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                // A null str1 throws inside WriteInChunks when its Length is read. An empty str1
                // logs nothing at all, not even the prefix.
                WriteInChunks(str1);
            }
        }
        #endregion

        #region LogDebugWarningWithTag
        /// <summary>
        /// Tagged warning where the console and platform copies share the same GetSeparator value.
        /// Unlike the entry, item, label and pair info variants, the two outputs therefore differ
        /// only by LogPrefix.
        /// </summary>
        public static void LogWarningAssigned(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                // str1 is JSON-encoded even when it holds a string. With a tag of net and str1 of
                // timeout, the console line ends in net, the separator and "timeout" with the
                // quotation marks included.
                Debug.LogWarning($"{LogPrefix}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendWarningH(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }
        #endregion

        #region LogDebug
        /// <summary>
        /// Plain info logger for an object. A string argument is still JSON-encoded, so passing abc
        /// logs five characters, with the quotation marks around it.
        /// </summary>
        public static void LogInfoSerialized(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }

        #endregion

        #region LogDebugBig
        /// <summary>
        /// Same chunked path as LogInfoSection: the 1000-character split applies to the console and
        /// PlatformLogger alike, and every chunk is logged at info level.
        /// </summary>
        public static void LogInfoBlock(string str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                WriteInChunks(str1);
            }
        }
        #endregion

        #region LogDebug
        /// <summary>
        /// The console gets LogPrefix followed by the JSON, and PlatformLogger gets only the JSON
        /// under LogTag. The body matches LogInfoSerialized line for line.
        /// </summary>
        public static void LogInfoSnapshot(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }

        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the item separator pair. The tag is converted by its ToString through
        /// interpolation, not by JSON, so an object tag prints its ToString text while jsonObj
        /// prints as JSON.
        /// </summary>
        public static void LogInfoItem(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetItemSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetItemSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWarningWithTag
        /// <summary>
        /// Tagged warning with the shared GetSeparator value on both sides. str1 is typed object
        /// and is serialized, so a string value arrives quoted and escaped.
        /// </summary>
        public static void LogWarningNamed(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning($"{LogPrefix}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendWarningH(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Builds the same two messages as LogInfoItem: the item separator for the console and the
        /// item send separator for PlatformLogger.
        /// </summary>
        public static void LogInfoRecord(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetItemSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetItemSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger. A null obj gives LogPrefix followed by null on the console, and the
        /// four-letter text null on the platform side.
        /// </summary>
        public static void LogInfoPayload(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }

        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Warning-level object logger. It writes to Debug.LogWarning and SendWarningH with the
        /// same JSON text, and only the console copy is prefixed.
        /// </summary>
        public static void LogWarningRaw(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendWarningH(LogTag, JsonConvert.SerializeObject(obj));
            }
        }

        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Tagged error with a frame header. The console line is LogPrefix, the frame header, the
        /// tag, the frame separator and the JSON. The platform copy drops both the prefix and the
        /// header and uses the frame send separator, so the header never reaches PlatformLogger.
        /// </summary>
        public static void LogErrorFrame(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetFrameHeader()}{tag}{Strings.StringTable.GetFrameSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetFrameSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugBig
        /// <summary>
        /// Chunked info logger. A 2500-character message becomes three console lines and three
        /// SendInfo calls, of 1000, 1000 and 500 characters.
        /// </summary>
        public static void LogInfoSegments(string str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                WriteInChunks(str1);
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Warning-level object logger with the same output as LogWarningRaw. The object is
        /// serialized once for the console and once for SendWarningH.
        /// </summary>
        public static void LogWarningDump(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendWarningH(LogTag, JsonConvert.SerializeObject(obj));
            }
        }

        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger. Both outputs carry the same JSON text, and only
        /// Debug.LogError gets LogPrefix in front.
        /// </summary>
        public static void LogErrorRaw(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }

        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using GetSeparator for both outputs, so the platform text is exactly the
        /// console text without LogPrefix.
        /// </summary>
        public static void LogInfoMarked(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWarningWithTag
        /// <summary>
        /// Tagged warning built the same way as LogWarningAssigned: the tag goes through ToString,
        /// str1 through JSON, and GetSeparator sits between them on both sides.
        /// </summary>
        public static void LogWarningMarked(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning($"{LogPrefix}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendWarningH(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }
        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger. Any exception from serialization is raised while the console message
        /// is being built, so in that case neither output is written.
        /// </summary>
        public static void LogInfoRecordValue(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }

        #endregion

        #region LogDebugError
        /// <summary>
        /// String error logger that writes the text raw, not JSON-encoded, so quotation marks and
        /// newlines in it appear as written. A null str1 leaves just LogPrefix on the console,
        /// while SendErrorWithTraceM receives the null itself.
        /// </summary>
        public static void LogErrorNotice(string str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + str1);
                PlatformLogger.SendErrorWithTraceM(LogTag, (str1));
            }
        }
        #endregion

        #region LogDebugAndError

        /// <summary>
        /// Info-level object logger that sits beside LogErrorFault. It produces the same output as
        /// LogInfoSerialized.
        /// </summary>
        public static void LogInfoDump(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }


        /// <summary>
        /// Raw-string error logger. String concatenation turns a null message into empty text on
        /// the console, but SendErrorWithTraceM is given the original reference.
        /// </summary>
        public static void LogErrorFault(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }


        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger. For a collection argument, the JSON is a full array, so the whole
        /// collection lands on one console line and one SendInfo call.
        /// </summary>
        public static void LogInfoData(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Tagged error with the detail header, built with explicit concatenation instead of
        /// interpolation. Its output matches the interpolated detail variants such as
        /// LogErrorDetail: the console gets the prefix, the header, a, the detail separator and the
        /// JSON, and the platform side gets a, the send separator and the JSON.
        /// </summary>
        public static void LogErrorScope(object a, object t)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + Strings.StringTable.GetDetailHeader() + a + Strings.StringTable.GetDetailSeparator() + JsonConvert.SerializeObject(t));
                // The null check keeps a null label from throwing on ToString, and string
                // concatenation then treats the null as empty text.
                PlatformLogger.SendErrorWithTraceM(LogTag, (a != null ? a.ToString() : null) + Strings.StringTable.GetDetailSendSeparator() + JsonConvert.SerializeObject(t));
            }
        }
        #endregion

        #region LogDebugBig
        /// <summary>
        /// Chunked info logger. The message is written as plain text, and only whole 1000-character
        /// slices plus one shorter final slice are produced.
        /// </summary>
        public static void LogInfoPortion(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                WriteInChunks(message);
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Frame-header error logger with the same layout as LogErrorFrame: the header appears only
        /// in the console copy, and PlatformLogger receives the tag, the frame send separator and
        /// the JSON.
        /// </summary>
        public static void LogErrorContext(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetFrameHeader()}{tag}{Strings.StringTable.GetFrameSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetFrameSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugError
        //errorLog
        public static void LogErrorTrace(string message)
        {
            // Gate for a raw-string error logger. Once past both gates, the message goes to
            // Debug.LogError after LogPrefix and to SendErrorWithTraceM unchanged.
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger. Passing an exception object here JSON-encodes it through
        /// Newtonsoft rather than using Unity's exception formatting.
        /// </summary>
        public static void LogErrorSnapshot(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Frame-header tagged error. The console copy has LogPrefix and the frame header before
        /// the tag, and the platform copy starts directly with the tag.
        /// </summary>
        public static void LogErrorHeader(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetFrameHeader()}{tag}{Strings.StringTable.GetFrameSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetFrameSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }

        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger whose argument is named jsonObj, but the argument is still
        /// serialized. A value that is already a JSON string gets quoted and escaped a second time.
        /// </summary>
        public static void LogInfoWrapped(object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(jsonObj));
            }
        }

        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info with the entry separator pair, the same layout as LogInfoEntry: the tag goes
        /// through ToString and jsonObj through JSON.
        /// </summary>
        public static void LogInfoAttribute(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetEntrySeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetEntrySendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Warning-level object logger. The two serialization calls produce the same text, so the
        /// console and platform copies differ only by LogPrefix.
        /// </summary>
        public static void LogWarningPacket(object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendWarningH(LogTag, JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugBig
        //biglog
        public static void LogInfoStream(string message)
        {
            // Gate for another chunked info logger. Once past it, message goes to WriteInChunks,
            // so null throws and empty writes nothing.
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                WriteInChunks(message);
            }
        }
        #endregion

        #region LogDebugAndError
        /// <summary>
        /// Raw-string error logger. The text is not escaped, and it is forwarded to
        /// SendErrorWithTraceM as is.
        /// </summary>
        public static void LogErrorLine(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }
        /// <summary>
        /// Object info logger placed next to LogErrorLine. It writes at info level through
        /// Debug.Log and SendInfo.
        /// </summary>
        public static void LogInfoRaw(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Raw-string warning logger. The message text is passed to SendWarningH unchanged, and a
        /// null message shows only LogPrefix on the console.
        /// </summary>
        public static void LogWarningNotice(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + message);
                PlatformLogger.SendWarningH(LogTag, message);
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Detail-header tagged error. The detail header and LogPrefix appear only in the console
        /// copy, and the platform copy uses the detail send separator between the tag and the JSON.
        /// </summary>
        public static void LogErrorDetail(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetDetailHeader()}{tag}{Strings.StringTable.GetDetailSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetDetailSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWarningWithTag
        /// <summary>
        /// Tagged warning using GetSeparator on both sides. A null tag interpolates as empty, so
        /// the output then begins directly with the separator.
        /// </summary>
        public static void LogWarningPaired(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning($"{LogPrefix}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendWarningH(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Raw-string error logger. The console copy is LogPrefix plus the message, and the
        /// platform copy is the message alone.
        /// </summary>
        public static void LogErrorPlain(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }

        #endregion

        #region LogDebugError
        /// <summary>
        /// Raw-string error logger with the same two writes as LogErrorPlain: Debug.LogError first,
        /// then SendErrorWithTraceM.
        /// </summary>
        public static void LogErrorAlert(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }

        #endregion

        #region LogDebugError
        /// <summary>
        /// Raw-string error logger. No JSON step is involved, so the string can never fail to
        /// serialize here.
        /// </summary>
        public static void LogErrorMessage(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }
        #endregion

        #region LogDebugBig
        /// <summary>
        /// Chunked info logger. Slicing counts UTF-16 characters, so a slice holds 1000 characters
        /// of text, not 1000 bytes.
        /// </summary>
        public static void LogInfoFragments(string str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                WriteInChunks(str1);
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Raw-string warning logger, written at warning level to the console and to SendWarningH.
        /// </summary>
        public static void LogWarningTrace(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + message);
                PlatformLogger.SendWarningH(LogTag, message);
            }
        }
        #endregion

        #region LogDebugWarningWithTag
        /// <summary>
        /// Tagged warning. The tag goes through ToString, str1 through JSON, and GetSeparator joins
        /// them in both outputs.
        /// </summary>
        public static void LogWarningPair(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning($"{LogPrefix}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendWarningH(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Warning-level object logger. A null obj logs the text null, not an empty line.
        /// </summary>
        public static void LogWarningPayload(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendWarningH(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Warning-level object logger with the same output as LogWarningPacket.
        /// </summary>
        public static void LogWarningValue(object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendWarningH(LogTag, JsonConvert.SerializeObject(jsonObj));
            }
        }

        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Raw-string warning logger. The message is concatenated, not serialized, so an empty
        /// message leaves LogPrefix alone on the console and sends an empty string to SendWarningH.
        /// </summary>
        public static void LogWarningAdvice(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + message);
                PlatformLogger.SendWarningH(LogTag, message);
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Caller-header tagged error. The console line has LogPrefix, the caller header, the tag
        /// and the caller separator before the JSON, and the platform copy keeps only the tag, the
        /// caller send separator and the JSON.
        /// </summary>
        public static void LogErrorPrefixed(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetCallerHeader()}{tag}{Strings.StringTable.GetCallerSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetCallerSendSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }
        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger, writing JSON at info level to Debug.Log and to SendInfo.
        /// </summary>
        public static void LogInfoBody(object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(jsonObj));
            }
        }

        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Detail-header tagged error with the same layout as LogErrorDetail and LogErrorScope.
        /// </summary>
        public static void LogErrorTagged(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetDetailHeader()}{tag}{Strings.StringTable.GetDetailSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetDetailSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger. An anonymous object such as new { code = 5 } is logged as
        /// {"code":5} in both outputs.
        /// </summary>
        public static void LogErrorValue(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Raw-string error logger. The text is passed through without quoting in both outputs.
        /// </summary>
        public static void LogErrorReport(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Raw-string warning logger. Its str1 parameter is a string, so, unlike the object warning
        /// loggers, it is not JSON-encoded.
        /// </summary>
        public static void LogWarningText(string str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + str1);
                PlatformLogger.SendWarningH(LogTag, str1);
            }
        }
        #endregion

        #region LogDebugBig
        /// <summary>
        /// Chunked info logger. A message of exactly 1000 characters is written in one slice, and
        /// one of 1001 characters in two slices, of 1000 and 1.
        /// </summary>
        public static void LogInfoSplit(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                WriteInChunks(message);
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Warning-level object logger. The JSON is computed separately for the console and for
        /// SendWarningH.
        /// </summary>
        public static void LogWarningState(object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendWarningH(LogTag, JsonConvert.SerializeObject(jsonObj));
            }
        }

        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger, with the same output as LogInfoSerialized.
        /// </summary>
        public static void LogInfoValue(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the label separator for the console and the label send separator for
        /// PlatformLogger.
        /// </summary>
        public static void LogInfoCombined(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetLabelSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetLabelSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Caller-header tagged error with the same layout as LogErrorPrefixed. The header appears
        /// only on the console.
        /// </summary>
        public static void LogErrorSource(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetCallerHeader()}{tag}{Strings.StringTable.GetCallerSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetCallerSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Raw-string warning built with interpolation. Unlike LogWarningText, a null str1 makes
        /// SendWarningH receive an empty string instead of null.
        /// </summary>
        public static void LogWarningReport(string str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning($"{LogPrefix}{str1}");
                PlatformLogger.SendWarningH(LogTag, $"{str1}");
            }
        }
        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger. Both writes use the default Newtonsoft settings, so the JSON is
        /// compact and written on one line.
        /// </summary>
        public static void LogInfoStored(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger, with the same output as LogInfoWrapped.
        /// </summary>
        public static void LogInfoObject(object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Raw-string error logger. The message goes unchanged to Debug.LogError after LogPrefix
        /// and to SendErrorWithTraceM.
        /// </summary>
        public static void LogErrorText(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Raw-string error logger, built the same way as LogErrorText.
        /// </summary>
        public static void LogErrorNote(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Raw-string error logger. A null message is forwarded as null to SendErrorWithTraceM.
        /// </summary>
        public static void LogErrorAnnounce(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + message);
                PlatformLogger.SendErrorWithTraceM(LogTag, message);
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger. The JSON text goes to both destinations, and LogPrefix is
        /// added only on the console side.
        /// </summary>
        public static void LogErrorObject(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info with the entry separator pair, with the same layout as LogInfoEntry and
        /// LogInfoKeyed.
        /// </summary>
        public static void LogInfoPaired(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetEntrySeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetEntrySendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the pair separator for the console and the pair send separator for
        /// PlatformLogger. str1 is serialized, so a string value arrives quoted.
        /// </summary>
        public static void LogInfoPair(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetPairSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetPairSendSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }
        #endregion

        #region LogDebugBig
        /// <summary>
        /// Chunked info logger. Each slice is written at info level, with no index or marker
        /// between slices, so the order of the lines is the only way to rejoin them.
        /// </summary>
        public static void LogInfoPart(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                WriteInChunks(message);
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Caller-header tagged error. str1 is typed object and is serialized, so strings arrive
        /// quoted after the caller separator.
        /// </summary>
        public static void LogErrorOrigin(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetCallerHeader()}{tag}{Strings.StringTable.GetCallerSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetCallerSendSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }

        #endregion

        #region LogDebug
        /// <summary>
        /// Object info logger, with the same two writes as LogInfoSerialized.
        /// </summary>
        public static void LogInfoState(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendInfo(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the label separator pair, with the same layout as LogInfoCombined.
        /// </summary>
        public static void LogInfoBinding(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetLabelSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetLabelSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger. Output is the JSON alone on the platform side, and LogPrefix
        /// plus the JSON on the console.
        /// </summary>
        public static void LogErrorStored(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the label separator pair. The blank line after the IsPrintLog test
        /// does not change the control flow.
        /// </summary>
        public static void LogInfoAssigned(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)

            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetLabelSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetLabelSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWithTag

        /// <summary>
        /// Tagged info using the entry separator pair. A null jsonObj adds the text null after the
        /// separator.
        /// </summary>
        public static void LogInfoKeyed(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetEntrySeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetEntrySendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Caller-header tagged error, with the same layout as LogErrorOrigin and LogErrorSource.
        /// </summary>
        public static void LogErrorCaller(object tag, object str1)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetCallerHeader()}{tag}{Strings.StringTable.GetCallerSeparator()}" + JsonConvert.SerializeObject(str1));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetCallerSendSeparator()}" + JsonConvert.SerializeObject(str1));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Detail-header tagged error. The platform message uses the detail send separator and does
        /// not include the detail header.
        /// </summary>
        public static void LogErrorScoped(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetDetailHeader()}{tag}{Strings.StringTable.GetDetailSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetDetailSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Frame-header tagged error, with the same layout as LogErrorFrame and LogErrorHeader.
        /// </summary>
        public static void LogErrorMarker(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetFrameHeader()}{tag}{Strings.StringTable.GetFrameSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetFrameSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        /// <summary>
        /// Splits text into consecutive slices of at most 1000 characters and writes each slice
        /// twice: to Debug.Log with LogPrefix in front, and to PlatformLogger.SendInfo under
        /// LogTag. Every slice is logged at info level whatever the caller's intent. An empty
        /// string produces no output, and a null string throws when its Length is read. This method
        /// does not check IsEnabled or IsPrintLog itself, so its callers must do that first.
        /// </summary>
        private static void WriteInChunks(string text) 
        {
            // Slice size in characters. It is also the step added to offset, so the two must stay
            // equal, or slices would overlap or skip text.
            int totalLogEveryLoop = 1000;
            int offset = 0;
            // The loop ends once offset reaches or passes the length. For 2500 characters, offset
            // runs 0, 1000 and 2000, and the loop stops at 3000.
            while (offset < text.Length)
            {
                // Caps the last slice at whatever remains. At offset 2000 of a 2500-character text
                // this gives Min(1000, 500) = 500, so Substring never reads past the end.
                int remainLog = Mathf.Min(totalLogEveryLoop, text.Length - offset);
                string chunk = text.Substring(offset, remainLog);
                // Each slice carries its own LogPrefix, so a message split into three slices shows
                // the prefix three times on the console, while PlatformLogger gets the bare
                // slices.
                Debug.Log(LogPrefix + chunk);
                PlatformLogger.SendInfo(LogTag, (chunk));
                // Advances by the full slice size even after a short final slice. That pushes
                // offset past the end and ends the loop.
                offset += totalLogEveryLoop;
            }
        }
        #region EnableUnityLog
        /// <summary>
        /// Turns Unity's global logger back on if other code switched it off, and never switches it
        /// off again. Any call that passes both gates therefore leaves Unity logging on for the
        /// whole app.
        /// </summary>
        private static void EnsureUnityLogEnabled()
        {
            // Writes the property only when it is false; when it is already true, nothing changes.
            if (!Debug.unityLogger.logEnabled)
            {
                Debug.unityLogger.logEnabled = true;
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Raw-string warning logger. The message goes unchanged to Debug.LogWarning after
        /// LogPrefix and to SendWarningH.
        /// </summary>
        public static void LogWarningMessage(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + message);
                PlatformLogger.SendWarningH(LogTag, message);
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger, with the same two writes as LogErrorRaw.
        /// </summary>
        public static void LogErrorSerial(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the item separator pair, with the same layout as LogInfoItem and
        /// LogInfoRecord.
        /// </summary>
        public static void LogInfoMapped(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetItemSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetItemSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the pair separator pair, with the same layout as LogInfoPair.
        /// </summary>
        public static void LogInfoDetail(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetPairSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetPairSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugBig
        /// <summary>
        /// Chunked info logger. It runs through the same gates and then hands the whole message to
        /// WriteInChunks.
        /// </summary>
        public static void LogInfoChunked(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                WriteInChunks(message);
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using GetSeparator on both sides, so the platform text equals the console
        /// text without LogPrefix.
        /// </summary>
        public static void LogInfoNamed(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Tagged error that places GetString4 before the tag on the console only. Unlike the
        /// frame, detail and caller variants, it uses the same GetSeparator value in both outputs.
        /// </summary>
        public static void LogErrorDetailed(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetString4()}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Tagged error with the same layout as LogErrorDetailed: GetString4 appears only in the
        /// console copy, and GetSeparator is used on both sides.
        /// </summary>
        public static void LogErrorNamedDetail(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetString4()}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Detail-header tagged error. The detail header and LogPrefix are added only on the
        /// console.
        /// </summary>
        public static void LogErrorSubject(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetDetailHeader()}{tag}{Strings.StringTable.GetDetailSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetDetailSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWarning
        /// <summary>
        /// Raw-string warning logger. A null message shows only LogPrefix on the console and is
        /// passed as null to SendWarningH.
        /// </summary>
        public static void LogWarningNote(string message)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogWarning("" + LogPrefix + "" + message);
                PlatformLogger.SendWarningH(LogTag, message);
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Tagged error with a relation header. The console copy has LogPrefix, the relation
        /// header, the tag and the relation separator before the JSON, while the platform copy
        /// keeps only the tag, the relation send separator and the JSON.
        /// </summary>
        public static void LogErrorRelation(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetRelationHeader()}{tag}{Strings.StringTable.GetRelationSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetRelationSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger. A null obj logs the text null at error level in both outputs.
        /// </summary>
        public static void LogErrorEntry(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the label separator pair, with the same layout as LogInfoCombined and
        /// LogInfoAssigned.
        /// </summary>
        public static void LogInfoLabeled(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetLabelSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetLabelSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger, with the same two writes as LogErrorRaw.
        /// </summary>
        public static void LogErrorPacket(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info with GetSeparator on both sides, with the same output as LogInfoMarked.
        /// </summary>
        public static void LogInfoAttached(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugWithTag
        /// <summary>
        /// Tagged info using the pair separator pair, with the same output as LogInfoDetail.
        /// </summary>
        public static void LogInfoCoupled(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.Log($"{LogPrefix}{tag}{Strings.StringTable.GetPairSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendInfo(LogTag, $"{tag}{Strings.StringTable.GetPairSendSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger. Serialization runs twice, once for Debug.LogError and once
        /// for SendErrorWithTraceM.
        /// </summary>
        public static void LogErrorBody(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion

        #region LogDebugErrorWithTag
        /// <summary>
        /// Tagged error with GetString4 as its console-only header and GetSeparator on both sides,
        /// as in LogErrorDetailed.
        /// </summary>
        public static void LogErrorEvent(object tag, object jsonObj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError($"{LogPrefix}{Strings.StringTable.GetString4()}{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
                PlatformLogger.SendErrorWithTraceM(LogTag, $"{tag}{Strings.StringTable.GetSeparator()}" + JsonConvert.SerializeObject(jsonObj));
            }
        }
        #endregion

        #region LogDebugError
        /// <summary>
        /// Error-level object logger. Like every public method here, it writes nothing unless
        /// IsEnabled and SDKConfig.IsPrintLog are both true.
        /// </summary>
        public static void LogErrorWrapped(object obj)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SDKConfig.IsPrintLog)
            {
                EnsureUnityLogEnabled();
                Debug.LogError("" + LogPrefix + "" + JsonConvert.SerializeObject(obj));
                PlatformLogger.SendErrorWithTraceM(LogTag, JsonConvert.SerializeObject(obj));
            }
        }
        #endregion
    }
}
