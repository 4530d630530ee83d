/*
 * Nested helper classes of SdkManager that each hold one callback and offer many small methods,
 * each sending a fixed outcome to it. ChannelCheck compares a lowercased name against a stored
 * expected value. AccountRequest and LoginCallbackHolder report a success flag plus a message: on
 * success they pass the caller's text through, and on failure they send a string from
 * Strings.StringTable. PaymentRequest reports only a boolean. The classes share no state, and each
 * callback field must be assigned before its methods are called, because every forwarding method
 * uses a null-conditional invoke and does nothing when the field is null.
 */
using System;
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
	public partial class SdkManager
	{
		private sealed partial class ChannelCheck
		{
			/// <summary>
			/// Compared by ordinal string equality against the invariant-lowercased input, so it
			/// only matches when stored in lowercase form; for example, an input of "Foo" matches
			/// "foo" but never "Foo".
			/// </summary>
			internal string expectedName;

			/// <summary>
			/// Lowercases the argument and compares it to expectedName; a null argument throws
			/// NullReferenceException from ToLowerInvariant before any comparison.
			/// </summary>
			internal bool MatchesNameA(string name)
			{
				return name.ToLowerInvariant() == expectedName;
			}

			/// <summary>
			/// Gives the same result as MatchesNameA for every input, including the exception on
			/// null.
			/// </summary>
			internal bool MatchesNameB(string name)
			{
				return name.ToLowerInvariant() == expectedName;
			}

			internal bool MatchesNameC(string name)
			{
				return name.ToLowerInvariant() == expectedName;
			}

			internal bool MatchesNameD(string name)
			{
				return name.ToLowerInvariant() == expectedName;
			}

			internal bool MatchesNameE(string name)
			{
				return name.ToLowerInvariant() == expectedName;
			}

			internal bool MatchesNameF(string name)
			{
				return name.ToLowerInvariant() == expectedName;
			}
		}

		/// <summary>
		/// Holds one result callback taking a success flag and a message, and exposes separate
		/// entry points for each success or failure outcome.
		/// </summary>
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		private sealed class AccountRequest
		{
			/// <summary>
			/// First argument is the success flag, second the message; when this is null, every
			/// method below returns without effect.
			/// </summary>
			public Action<bool, string> handler;

			/// <summary>
			/// Sends false with a fixed table text; FailWithReason1B and FailWithReason1C send the
			/// same entry, so the handler cannot tell these three calls apart.
			/// </summary>
			internal void FailWithReason1()
			{
				handler?.Invoke(false, Strings.StringTable.J4WSXfjy());
			}

			internal void FailWithReason2()
			{
				handler?.Invoke(false, Strings.StringTable.H4Ss7XQY());
			}

			/// <summary>
			/// Forwards the caller's message unchanged with true, so a null or empty message
			/// reaches the handler as is.
			/// </summary>
			internal void PassWithMessage1(string message)
			{
				handler?.Invoke(true, message);
			}

			/// <summary>
			/// FailWithReason3, 3B and 3C all send the ciy entry, giving identical output.
			/// </summary>
			internal void FailWithReason3()
			{
				handler?.Invoke(false, Strings.StringTable.ciy());
			}

			internal void FailWithReason3B()
			{
				handler?.Invoke(false, Strings.StringTable.ciy());
			}

			internal void PassWithMessage2(string message)
			{
				handler?.Invoke(true, message);
			}

			internal void FailWithReason3C()
			{
				handler?.Invoke(false, Strings.StringTable.ciy());
			}

			internal void FailWithReason1B()
			{
				handler?.Invoke(false, Strings.StringTable.J4WSXfjy());
			}

			/// <summary>
			/// The GetString10 entry is also sent by LoginCallbackHolder's FailWithReason7 methods,
			/// so the same text can arrive through both classes.
			/// </summary>
			internal void FailWithReason4()
			{
				handler?.Invoke(false, Strings.StringTable.GetString10());
			}

			internal void FailWithReason5()
			{
				handler?.Invoke(false, Strings.StringTable.CWZ6Q9XJ());
			}

			internal void FailWithReason2B()
			{
				handler?.Invoke(false, Strings.StringTable.H4Ss7XQY());
			}

			internal void FailWithReason4B()
			{
				handler?.Invoke(false, Strings.StringTable.GetString10());
			}

			internal void FailWithReason2C()
			{
				handler?.Invoke(false, Strings.StringTable.H4Ss7XQY());
			}

			internal void FailWithReason4C()
			{
				handler?.Invoke(false, Strings.StringTable.GetString10());
			}

			internal void FailWithReason4D()
			{
				handler?.Invoke(false, Strings.StringTable.GetString10());
			}

			internal void FailWithReason5B()
			{
				handler?.Invoke(false, Strings.StringTable.CWZ6Q9XJ());
			}

			internal void PassWithMessage3(string message)
			{
				handler?.Invoke(true, message);
			}

			internal void FailWithReason1C()
			{
				handler?.Invoke(false, Strings.StringTable.J4WSXfjy());
			}

			internal void FailWithReason2D()
			{
				handler?.Invoke(false, Strings.StringTable.H4Ss7XQY());
			}

			internal void PassWithMessage4(string message)
			{
				handler?.Invoke(true, message);
			}
		}

		/// <summary>
		/// Carries a callback that receives only a boolean, with no message, so outcomes reduce to
		/// enabled or disabled.
		/// </summary>
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		private sealed class PaymentRequest
		{
			public Action<bool> flagHandler;

			/// <summary>
			/// The result argument is ignored and true is always sent, so the content of result
			/// cannot change what the handler sees.
			/// </summary>
			internal void SetFlagEnabled1(string result)
			{
				flagHandler?.Invoke(true);
			}

			/// <summary>
			/// Sends false with no accompanying data; all SetFlagDisabled methods behave
			/// identically.
			/// </summary>
			internal void SetFlagDisabled1()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled2()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled3()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled4()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagEnabled2(string result)
			{
				flagHandler?.Invoke(true);
			}

			internal void SetFlagDisabled5()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagEnabled3(string result)
			{
				flagHandler?.Invoke(true);
			}

			internal void SetFlagDisabled6()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagEnabled4(string result)
			{
				flagHandler?.Invoke(true);
			}

			internal void SetFlagDisabled7()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled8()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled9()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled10()
			{
				flagHandler?.Invoke(false);
			}

			/// <summary>
			/// Like the other SetFlagEnabled methods, this discards result and reports only true.
			/// </summary>
			internal void SetFlagEnabled5(string result)
			{
				flagHandler?.Invoke(true);
			}

			internal void SetFlagDisabled11()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled12()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagEnabled6(string result)
			{
				flagHandler?.Invoke(true);
			}

			internal void SetFlagEnabled7(string result)
			{
				flagHandler?.Invoke(true);
			}

			internal void SetFlagEnabled8(string result)
			{
				flagHandler?.Invoke(true);
			}

			internal void SetFlagDisabled13()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled14()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled15()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled16()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled17()
			{
				flagHandler?.Invoke(false);
			}

			internal void SetFlagDisabled18()
			{
				flagHandler?.Invoke(false);
			}
		}

		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		private sealed partial class LoginCallbackHolder
		{
			/// <summary>
			/// Same shape as AccountRequest.handler: a success flag followed by a message, and a
			/// null value turns every method here into a no-op.
			/// </summary>
			public Action<bool, string> messageHandler;

			/// <summary>
			/// Passes the supplied text through with true; all PassWithText methods behave the
			/// same.
			/// </summary>
			internal void PassWithText1(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText2(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText3(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			/// <summary>
			/// Uses the ciz table entry, which is distinct from the ciy entry that AccountRequest
			/// sends.
			/// </summary>
			internal void FailWithReason6()
			{
				messageHandler?.Invoke(false, Strings.StringTable.ciz());
			}

			internal void PassWithText4(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText5(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText6(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText8(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText9(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText10(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText11(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			/// <summary>
			/// Sends the same GetString10 text as FailWithReason7C, so a handler cannot tell these
			/// two failures apart by message alone.
			/// </summary>
			internal void FailWithReason7()
			{
				messageHandler?.Invoke(false, Strings.StringTable.GetString10());
			}

			internal void PassWithText12(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void PassWithText13(string text)
			{
				messageHandler?.Invoke(true, text);
			}

			internal void FailWithReason7C()
			{
				messageHandler?.Invoke(false, Strings.StringTable.GetString10());
			}

			/// <summary>
			/// Last success path in this class; like the others, it forwards text without checking
			/// it.
			/// </summary>
			internal void PassWithText14(string text)
			{
				messageHandler?.Invoke(true, text);
			}
		}
	}
}
