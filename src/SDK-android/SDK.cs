/*
 * Routes a tagged message either to a static method on a Java logging class or to the Unity
 * console. Each sending method returns at once in the editor, then compares Application.platform
 * with a fixed value. On a match it calls a Java static method, named by a Localization.Strings2
 * accessor, with the tag and message; otherwise it writes prefix + tag + suffix + msg through
 * Debug.Log, LogWarning or LogError. Error variants also append a separator and a stack trace to
 * the Java message. The Java branch uses loggerClass, which the static constructor sets up once on
 * Android.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace AdSdk
{
    public class PlatformLogger
    {
        /// <summary>
        /// Handle to the Java class whose static methods receive the messages. Only the static
        /// constructor assigns it, and only on Android; on other platforms it stays null.
        /// </summary>
        private static AndroidJavaClass loggerClass;

        /// <summary>
        /// Java class handle used only in the static constructor, to read the current activity
        /// field.
        /// </summary>
        private static AndroidJavaClass unityPlayerClass;

        /// <summary>
        /// Java object read from a static field of unityPlayerClass during type initialization; it
        /// stays null off Android.
        /// </summary>
        private static AndroidJavaObject currentActivityObject;

        /// <summary>
        /// Error path using the "A" string family (TraceSeparatorA, ErrorMethodA,
        /// TagPrefixA/TagSuffixA). For msg "x", the Java side gets tag and "x" + separator + the
        /// multi-line trace text. The console fallback gets prefix + tag + suffix + "x" with no
        /// trace.
        /// </summary>
        public static void SendErrorWithTraceA(string tag, string msg)
        {
            // This check comes first, so nothing is logged in the editor, not even to the Unity
            // console.
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -67)
            {
                // StackTrace(2, true) skips this method's frame and its direct caller's frame, so
                // the trace starts two levels up. The true argument asks for file names and line
                // numbers, which appear only where debug symbols are available.
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorA() + stackInfo;
                // CallStatic<int> invokes a static Java method declared to return int, and the
                // result is discarded. The call goes through loggerClass, so it needs the static
                // constructor to have run on Android.
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodA(), tag, stackMsg);
            }
            else
            {
                // The console fallback carries only the message; the stack trace is built only for
                // the Java branch.
                Debug.LogError(Localization.Strings2.TagPrefixA() + tag + Localization.Strings2.TagSuffixA() + msg);
            }
        }

        /// <summary>
        /// Same steps as SendErrorWithTraceA, but with the "B" separator, method name and
        /// prefix/suffix, and a different platform value.
        /// </summary>
        public static void SendErrorWithTraceB(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -31)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorB() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodB(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixB() + tag + Localization.Strings2.TagSuffixB() + msg);
            }
        }

        /// <summary>
        /// Uses the same "B" strings as SendErrorWithTraceB; the only difference is the platform
        /// value compared.
        /// </summary>
        public static void SendErrorWithTraceC(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -34)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorB() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodB(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixB() + tag + Localization.Strings2.TagSuffixB() + msg);
            }
        }

        /// <summary>
        /// Warning path with no stack trace. A match sends tag and msg unchanged to WarningMethodA.
        /// The fallback uses WarningPrefix/WarningSuffix instead of the tag prefix families.
        /// </summary>
        public static void SendWarningA(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -31)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.WarningMethodA(), tag, msg);
            }
            else
            {
                Debug.LogWarning(Localization.Strings2.WarningPrefix() + tag + Localization.Strings2.WarningSuffix() + msg);
            }
        }

        /// <summary>
        /// Error path with the "C" strings. It compares the enum directly rather than through an
        /// int cast, which gives the same result.
        /// </summary>
        public static void SendErrorWithTraceD(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            // Casting 71 to RuntimePlatform and comparing enums is the same test as comparing the
            // platform's int value with 71.
            if (Application.platform == (RuntimePlatform)71)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorC() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodC(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// The only method that uses the "D" separator, method name and prefix/suffix; otherwise it
        /// matches the other error variants.
        /// </summary>
        public static void SendErrorWithTraceE(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -56)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorD() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodD(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixD() + tag + Localization.Strings2.TagSuffixD() + msg);
            }
        }

        /// <summary>
        /// Info path: on Android it sends tag and msg unchanged to MessageMethodA, otherwise it
        /// writes them through Debug.Log with the "C" prefix/suffix.
        /// </summary>
        public static void SendMessageA(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodA(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Forwards unchanged to SendMessageA, so it follows the same editor early return and
        /// Android check.
        /// </summary>
        public static void SendInfo(string tag, string msg)
        {
            SendMessageA(tag, msg);
        }

        /// <summary>
        /// Info path with MessageMethodB, selected by platform value 26; the console fallback is
        /// the same as in SendMessageA.
        /// </summary>
        public static void SendMessageB(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)26)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodB(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Same as SendMessageA except that the Java method is MessageMethodB.
        /// </summary>
        public static void SendMessageC(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodB(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Sends to MessageMethodA when the platform's int value is -9; otherwise Debug.Log with
        /// the "C" prefix/suffix.
        /// </summary>
        public static void SendMessageD(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -9)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodA(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// The only info variant with a fixed platform value that targets MessageMethodC;
        /// SendMessageI uses the same method on Android.
        /// </summary>
        public static void SendMessageE(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)75)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodC(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Runs once, before the first static member is used. Only on Android does it create the
        /// Java class handles and read the activity. The Java branches of the methods above all
        /// call through loggerClass, so they depend on this having run on Android.
        /// </summary>
        static PlatformLogger()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // The class names come from Localization.Strings2 accessors. AndroidJavaClass
                // binds to the named Java class when it is constructed.
                loggerClass = new AndroidJavaClass(Localization.Strings2.LoggerClassName());
                unityPlayerClass = new AndroidJavaClass(Localization.Strings2.PlayerClassName());
                // Reads the static field named by CurrentActivityField from the player class as an
                // AndroidJavaObject.
                currentActivityObject = unityPlayerClass.GetStatic<AndroidJavaObject>(Localization.Strings2.CurrentActivityField());
            }
        }

        /// <summary>
        /// Error path with the "C" strings and platform value 65; the same strings as
        /// SendErrorWithTraceD, J and M.
        /// </summary>
        public static void SendErrorWithTraceF(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)65)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorC() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodC(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Same as SendWarningA, but with the int value -34.
        /// </summary>
        public static void SendWarningB(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -34)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.WarningMethodA(), tag, msg);
            }
            else
            {
                Debug.LogWarning(Localization.Strings2.WarningPrefix() + tag + Localization.Strings2.WarningSuffix() + msg);
            }
        }

        /// <summary>
        /// Warning variant that sends to WarningMethodB. Its console fallback uses the "C" tag
        /// prefix/suffix rather than WarningPrefix/WarningSuffix.
        /// </summary>
        public static void SendWarningC(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)43)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.WarningMethodB(), tag, msg);
            }
            else
            {
                Debug.LogWarning(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Same shape as SendWarningA: WarningMethodA on a match, a WarningPrefix/WarningSuffix
        /// console warning otherwise.
        /// </summary>
        public static void SendWarningD(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)14)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.WarningMethodA(), tag, msg);
            }
            else
            {
                Debug.LogWarning(Localization.Strings2.WarningPrefix() + tag + Localization.Strings2.WarningSuffix() + msg);
            }
        }

        /// <summary>
        /// Info variant sending to MessageMethodA when the enum equals value 16.
        /// </summary>
        public static void SendMessageF(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)16)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodA(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Error path with the "B" strings, shared with SendErrorWithTraceB and C, selected by enum
        /// value 20.
        /// </summary>
        public static void SendErrorWithTraceG(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)20)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorB() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodB(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixB() + tag + Localization.Strings2.TagSuffixB() + msg);
            }
        }

        /// <summary>
        /// Sends to MessageMethodA when the int value is -21; otherwise a "C"-prefixed Debug.Log.
        /// </summary>
        public static void SendMessageG(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -21)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodA(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// WarningMethodA variant selected by enum value 77, with a WarningPrefix/WarningSuffix
        /// fallback.
        /// </summary>
        public static void SendWarningE(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)77)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.WarningMethodA(), tag, msg);
            }
            else
            {
                Debug.LogWarning(Localization.Strings2.WarningPrefix() + tag + Localization.Strings2.WarningSuffix() + msg);
            }
        }

        /// <summary>
        /// Pairs WarningMethodB with the "C" tag prefix/suffix, like SendWarningC, but selects on
        /// the int value -89.
        /// </summary>
        public static void SendWarningF(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -89)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.WarningMethodB(), tag, msg);
            }
            else
            {
                Debug.LogWarning(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Error path with the "A" strings, selected by the int value -69.
        /// </summary>
        public static void SendErrorWithTraceH(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -69)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorA() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodA(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixA() + tag + Localization.Strings2.TagSuffixA() + msg);
            }
        }

        /// <summary>
        /// On Android it sends to WarningMethodB; otherwise it warns with the "C" tag
        /// prefix/suffix.
        /// </summary>
        public static void SendWarningH(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.WarningMethodB(), tag, msg);
            }
            else
            {
                Debug.LogWarning(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Error path with the "A" strings, selected by enum value 18.
        /// </summary>
        public static void SendErrorWithTraceI(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)18)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorA() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodA(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixA() + tag + Localization.Strings2.TagSuffixA() + msg);
            }
        }

        /// <summary>
        /// Error path with the "C" strings, selected by the int value -37.
        /// </summary>
        public static void SendErrorWithTraceJ(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -37)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorC() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodC(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Info variant sending to MessageMethodB when the int value is -68.
        /// </summary>
        public static void SendMessageH(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -68)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodB(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// On Android it sends to MessageMethodC; otherwise it logs through Debug.Log with the "C"
        /// prefix/suffix.
        /// </summary>
        public static void SendMessageI(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodC(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Info variant sending to MessageMethodB when the int value is -14.
        /// </summary>
        public static void SendMessageJ(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -14)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodB(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Error path with the "A" strings, selected by the int value -30.
        /// </summary>
        public static void SendErrorWithTraceK(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -30)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorA() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodA(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixA() + tag + Localization.Strings2.TagSuffixA() + msg);
            }
        }

        /// <summary>
        /// Error path with the "A" strings, taken on Android, where the static constructor has set
        /// loggerClass.
        /// </summary>
        public static void SendErrorWithTraceL(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorA() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodA(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixA() + tag + Localization.Strings2.TagSuffixA() + msg);
            }
        }

        /// <summary>
        /// WarningMethodA variant selected by the int value -38, with a WarningPrefix/WarningSuffix
        /// fallback.
        /// </summary>
        public static void SendWarningG(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -38)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.WarningMethodA(), tag, msg);
            }
            else
            {
                Debug.LogWarning(Localization.Strings2.WarningPrefix() + tag + Localization.Strings2.WarningSuffix() + msg);
            }
        }

        /// <summary>
        /// Info variant sending to MessageMethodA when the enum equals value 35.
        /// </summary>
        public static void SendMessageK(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == (RuntimePlatform)35)
            {
                loggerClass.CallStatic<int>(Localization.Strings2.MessageMethodA(), tag, msg);
            }
            else
            {
                Debug.Log(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// Error path with the "C" strings, taken on Android; the trace again starts two frames
        /// above this method.
        /// </summary>
        public static void SendErrorWithTraceM(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorC() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodC(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixC() + tag + Localization.Strings2.TagSuffixC() + msg);
            }
        }

        /// <summary>
        /// The only method that uses the "E" separator, method name and prefix/suffix, selected by
        /// the int value -36.
        /// </summary>
        public static void SendErrorWithTraceN(string tag, string msg)
        {
            if (Application.isEditor)
            {
                return;
            }
            if ((int)Application.platform == -36)
            {
                string stackInfo = (new StackTrace(2, true)).ToString();
                string stackMsg = msg + Localization.Strings2.TraceSeparatorE() + stackInfo;
                loggerClass.CallStatic<int>(Localization.Strings2.ErrorMethodE(), tag, stackMsg);
            }
            else
            {
                Debug.LogError(Localization.Strings2.TagPrefixE() + tag + Localization.Strings2.TagSuffixE() + msg);
            }
        }
    }
}
