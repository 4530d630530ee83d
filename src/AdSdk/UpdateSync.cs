/*
 * Nested helpers of AdUnitLoader. CachedDelegates holds stateless predicates, reached through one
 * shared Instance: some test whether a JSON property's value counts as empty, and others test
 * whether a SiteConfig2 entry is inline. DownloadContext links an owner loader to a SkipRefresh
 * flag. Its handlers either store and log a message and then ask the owner to send the next item,
 * or log a fixed localized message only while the owner has a downloader. DelayedRefreshIterator
 * is an enumerator that first yields a 0.1-second WaitForSeconds and, on the next step, calls the
 * owner's TrySendNext once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using OPS.Obfuscator.Attribute;
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace AdSdk
{
	public partial class AdUnitLoader
	{
		private sealed partial class CachedDelegates
		{
			/// <summary>
			/// Decides emptiness from the token type. A value is empty if it is null, an empty
			/// string, an array or object with no items, the integer 0, or a float exactly equal to
			/// this method's constant. Booleans, dates and other types are never empty. For
			/// example, {"a": 0} is empty, but {"a": 0.0} is not, because 0.0 is not -1525.
			/// </summary>
			internal bool IsEmptyValueA(JProperty property)
			{
				switch (property.Value.Type)
				{
				case JTokenType.Null:
					return true;
				case JTokenType.String:
					// The string's text is tested as it stands, so "" counts as empty but a single
					// space does not.
					return string.IsNullOrEmpty(property.Value.ToString());
				case JTokenType.Array:
					return ((JArray)property.Value).Count == 0;
				case JTokenType.Object:
					return ((JObject)property.Value).Count == 0;
				case JTokenType.Float:
					// The comparison is exact, so -1525.0 matches and -1525.5 does not.
					return ((float)property.Value).Equals(-1525f);
				case JTokenType.Integer:
					return ((long)property.Value).Equals(0L);
				default:
					return false;
				}
			}

			/// <summary>
			/// Returns the entry's IsInline flag unchanged. A null entry would throw here.
			/// </summary>
			internal bool IsEnabledEntryA2(SiteConfig2 entry)
			{
				return entry.IsInline;
			}

			/// <summary>
			/// Runs the same checks as IsEmptyValueA, except that the float counted as empty is
			/// 5559.
			/// </summary>
			internal bool IsEmptyValueB2(JProperty property)
			{
				switch (property.Value.Type)
				{
				case JTokenType.Null:
					return true;
				case JTokenType.String:
					return string.IsNullOrEmpty(property.Value.ToString());
				case JTokenType.Array:
					return ((JArray)property.Value).Count == 0;
				case JTokenType.Object:
					return ((JObject)property.Value).Count == 0;
				case JTokenType.Float:
					return ((float)property.Value).Equals(5559f);
				case JTokenType.Integer:
					return ((long)property.Value).Equals(0L);
				default:
					return false;
				}
			}

			/// <summary>
			/// The class has no fields, so everyone who shares this instance shares no state
			/// through it.
			/// </summary>
			public static readonly AdUnitLoader.CachedDelegates Instance = new AdUnitLoader.CachedDelegates();

			/// <summary>
			/// Like IsEnabledEntryA2, this returns IsInline. The other IsEnabledEntry methods below
			/// give the same result for the same entry.
			/// </summary>
			internal bool IsEnabledEntryB2(SiteConfig2 entry)
			{
				return entry.IsInline;
			}

			internal bool IsEnabledEntryC2(SiteConfig2 entry)
			{
				return entry.IsInline;
			}

			internal bool IsEnabledEntryD(SiteConfig2 entry)
			{
				return entry.IsInline;
			}

			internal bool IsEnabledEntryE(SiteConfig2 entry)
			{
				return entry.IsInline;
			}

			internal bool IsEnabledEntryF(SiteConfig2 entry)
			{
				return entry.IsInline;
			}

			internal bool IsEnabledEntryH2(SiteConfig2 entry)
			{
				return entry.IsInline;
			}

			internal bool IsEnabledEntryI2(SiteConfig2 entry)
			{
				return entry.IsInline;
			}

			/// <summary>
			/// Same checks again, but the float that counts as empty is 4567.
			/// </summary>
			internal bool IsEmptyValueC2(JProperty property)
			{
				switch (property.Value.Type)
				{
				case JTokenType.Null:
					return true;
				case JTokenType.String:
					return string.IsNullOrEmpty(property.Value.ToString());
				case JTokenType.Array:
					return ((JArray)property.Value).Count == 0;
				case JTokenType.Object:
					return ((JObject)property.Value).Count == 0;
				case JTokenType.Float:
					return ((float)property.Value).Equals(4567f);
				case JTokenType.Integer:
					return ((long)property.Value).Equals(0L);
				default:
					return false;
				}
			}

			/// <summary>
			/// Same checks again, but the float that counts as empty is -2140.
			/// </summary>
			internal bool IsEmptyValueD(JProperty property)
			{
				switch (property.Value.Type)
				{
				case JTokenType.Null:
					return true;
				case JTokenType.String:
					return string.IsNullOrEmpty(property.Value.ToString());
				case JTokenType.Array:
					return ((JArray)property.Value).Count == 0;
				case JTokenType.Object:
					return ((JObject)property.Value).Count == 0;
				case JTokenType.Float:
					return ((float)property.Value).Equals(-2140f);
				case JTokenType.Integer:
					return ((long)property.Value).Equals(0L);
				default:
					return false;
				}
			}
		}

		/// <summary>
		/// Every handler reads Owner, so Owner must be set before any handler is called.
		/// </summary>
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		private sealed class DownloadContext
		{
			public AdUnitLoader Owner;

			/// <summary>
			/// When true, the prefix handlers still store and log the message but do not call
			/// TrySendNext. It defaults to false, so a new context does send.
			/// </summary>
			public bool SkipRefresh;

			/// <summary>
			/// The message is stored before logging because the log line reads it back from
			/// Owner.lastMessage. If the two steps were swapped, the previous message would be
			/// logged. The Repeat and Again variants below follow the same order.
			/// </summary>
			internal void AssignAndSendFirstPrefix(string message)
			{
				this.Owner.lastMessage = message;
				global::Logger.Log(Localization.Strings2.FirstPrefix() + this.Owner.lastMessage);
				if (!this.SkipRefresh)
				{
					// Whatever TrySendNext does, it sees the message just stored in lastMessage.
					this.Owner.TrySendNext();
				}
			}

			internal void AssignAndSendSecondPrefix(string message)
			{
				this.Owner.lastMessage = message;
				global::Logger.Log(Localization.Strings2.SecondPrefix() + this.Owner.lastMessage);
				if (!this.SkipRefresh)
				{
					this.Owner.TrySendNext();
				}
			}

			/// <summary>
			/// The only effect is a log line, and only while the owner has a downloader. With a
			/// null downloader the call does nothing.
			/// </summary>
			internal void SendFirstMessageIfBound()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.FirstMessage());
				}
			}

			internal void SendFirstMessageIfBoundRepeat()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.FirstMessage());
				}
			}

			internal void AssignAndSendFirstPrefixRepeat(string message)
			{
				this.Owner.lastMessage = message;
				global::Logger.Log(Localization.Strings2.FirstPrefix() + this.Owner.lastMessage);
				if (!this.SkipRefresh)
				{
					this.Owner.TrySendNext();
				}
			}

			internal void SendFirstMessageIfBoundAgain()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.FirstMessage());
				}
			}

			/// <summary>
			/// Follows the same downloader check as the first-message handlers, but logs the second
			/// localized message.
			/// </summary>
			internal void SendSecondMessageIfBound()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.SecondMessage());
				}
			}

			/// <summary>
			/// Follows the same downloader check, but logs the third localized message.
			/// </summary>
			internal void SendThirdMessageIfBound()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.ThirdMessage());
				}
			}

			internal void SendSecondMessageIfBoundRepeat()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.SecondMessage());
				}
			}

			internal void AssignAndSendSecondPrefixRepeat(string message)
			{
				this.Owner.lastMessage = message;
				global::Logger.Log(Localization.Strings2.SecondPrefix() + this.Owner.lastMessage);
				if (!this.SkipRefresh)
				{
					this.Owner.TrySendNext();
				}
			}

			internal void SendThirdMessageIfBoundRepeat()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.ThirdMessage());
				}
			}

			public DownloadContext()
			{
			}

			internal void AssignAndSendSecondPrefixAgain(string message)
			{
				this.Owner.lastMessage = message;
				global::Logger.Log(Localization.Strings2.SecondPrefix() + this.Owner.lastMessage);
				if (!this.SkipRefresh)
				{
					this.Owner.TrySendNext();
				}
			}

			/// <summary>
			/// Follows the same store, log and send order as AssignAndSendFirstPrefix, but uses the
			/// third localized prefix.
			/// </summary>
			internal void AssignAndSendThirdPrefix(string message)
			{
				this.Owner.lastMessage = message;
				global::Logger.Log(Localization.Strings2.ThirdPrefix() + this.Owner.lastMessage);
				if (!this.SkipRefresh)
				{
					this.Owner.TrySendNext();
				}
			}

			internal void SendThirdMessageIfBoundAgain()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.ThirdMessage());
				}
			}

			internal void SendFirstMessageIfBoundOnce()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.FirstMessage());
				}
			}

			internal void SendSecondMessageIfBoundOnce()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.SecondMessage());
				}
			}

			internal void SendSecondMessageIfBoundAgain()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.SecondMessage());
				}
			}

			internal void AssignAndSendThirdPrefixRepeat(string message)
			{
				this.Owner.lastMessage = message;
				global::Logger.Log(Localization.Strings2.ThirdPrefix() + this.Owner.lastMessage);
				if (!this.SkipRefresh)
				{
					this.Owner.TrySendNext();
				}
			}

			internal void AssignAndSendThirdPrefixAgain(string message)
			{
				this.Owner.lastMessage = message;
				global::Logger.Log(Localization.Strings2.ThirdPrefix() + this.Owner.lastMessage);
				if (!this.SkipRefresh)
				{
					this.Owner.TrySendNext();
				}
			}

			internal void SendThirdMessageIfBoundOnce()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.ThirdMessage());
				}
			}

			internal void SendFirstMessageIfBoundLast()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.FirstMessage());
				}
			}

			internal void SendSecondMessageIfBoundLast()
			{
				if (this.Owner.downloader != null)
				{
					global::Logger.Log(Localization.Strings2.SecondMessage());
				}
			}
		}

		/// <summary>
		/// A two-step sequence. The first MoveNext yields a 0.1-second wait, and the second calls
		/// the owner's TrySendNext and ends. Owner must be set before the second step.
		/// </summary>
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		private sealed class DelayedRefreshIterator : IEnumerator<object>, IEnumerator, IDisposable
		{
			/// <summary>
			/// 0 means not started, 1 means the wait has been yielded, and -1 means finished or in
			/// the middle of a step.
			/// </summary>
			private int state;

			private object current;

			public AdUnitLoader Owner;

			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				// The sequence cannot be restarted. Starting over takes a new instance.
				throw new NotSupportedException();
			}

			[NotObfuscatedCause("Because of compatibility component: .Net Framework - Compatibility : Is Special.")]
			[NotObfuscatedCause("Because of compatibility component: .Net Framework - Compatibility : Is Special.")]
			bool IEnumerator.MoveNext()
			{
				int num = this.state;
				AdUnitLoader owner = this.Owner;
				switch (num)
				{
				case 0:
					// Trace from state 0: current becomes a WaitForSeconds of 0.1 s, state becomes
					// 1, and the call returns true. The next call then sends.
					this.state = -1;
					this.current = new WaitForSeconds(0.1f);
					this.state = 1;
					return true;
				case 1:
					// State is cleared before TrySendNext is called, so a MoveNext reached again
					// during that call returns false and does not send a second time.
					this.state = -1;
					owner.TrySendNext();
					return false;
				// Any state other than 0 or 1, including -1 after finishing, ends at once without
				// sending.
				default:
					return false;
				}
			}

			[DebuggerHidden]
			void IDisposable.Dispose()
			{
			}

			object IEnumerator<object>.Current
			{
				[DebuggerHidden]
				get
				{
					// Returns null before the first step, then the WaitForSeconds, which stays in
					// place after the sequence ends.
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

			/// <summary>
			/// The argument becomes the starting state. Passing 0 gives the full wait-then-send
			/// sequence, and passing 1 skips the wait and sends on the first MoveNext.
			/// </summary>
			[DebuggerHidden]
			public DelayedRefreshIterator(int a)
			{
				this.state = a;
			}
		}
	}
}
