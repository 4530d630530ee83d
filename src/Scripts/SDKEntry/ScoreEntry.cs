/*
 * Holds one name and one float score and renders them as text. The two private fields are the only
 * state: the Name and Score properties and the many one-line getter and setter methods all read or
 * write those same fields directly with no checks, so any name, null included, and any float score
 * is stored as given. Each Format method and ToString passes Name and Score as the two arguments
 * to string.Format, with a format string returned by a Localization.Strings2 method. Several of
 * them use the same format source, so they return identical text.
 */
using System.Runtime.CompilerServices;
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
	[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
	[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
	public class ScoreEntry
	{
		/// <summary>
		/// Backing field for Name; every name getter and setter reads or writes it, so a change
		/// made through any one of them is seen by all the others.
		/// </summary>
		private string entryName;
		/// <summary>
		/// Backing field for Score, which the Leaderboard comparers read when ordering entries;
		/// every score setter writes it directly.
		/// </summary>
		private float entryScore;
		
		[SpecialName]
		public string ReadName()
		{
			return entryName;
		}

		[SpecialName]
		public void SetScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public string FetchName()
		{
			return entryName;
		}

		/// <summary>
		/// Uses the IeJ0DCS7 format source, which no other method here uses.
		/// </summary>
		public virtual string FormatDetailed()
		{
			return string.Format(Localization.Strings2.IeJ0DCS7(), Name, Score);
		}

		[NotObfuscatedCause("Some other Method in the Method group getting skipped.")]
		[NotObfuscatedCause("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
		[NotObfuscatedCause("Some other Method in the Method group getting skipped.")]
		[NotObfuscatedCause("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
		public override string ToString()
		{
			return string.Format(Localization.Strings2.WPQ3xLg7(), Name, Score);
		}

		/// <summary>
		/// Plain pass-through to entryName with no validation.
		/// </summary>
		public string Name
		{
			get
			{
				return entryName;
			}
			set
			{
				entryName = value;
			}
		}

		[NotObfuscatedCause("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
		[NotObfuscatedCause("Some other Method in the Method group getting skipped.")]
		public virtual string FormatCompact()
		{
			return string.Format(Localization.Strings2.WPQ3xLg7(), Name, Score);
		}

		[SpecialName]
		public string ObtainName()
		{
			return entryName;
		}

		[SpecialName]
		public void AssignScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public void StoreScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public void PutScore(float value)
		{
			entryScore = value;
		}

		public virtual string FormatPlain()
		{
			// FormatPlain, FormatShort, FormatVerbose and FormatFull all use qJYG9NZn with the
			// same arguments and so return the same string.
			return string.Format(Localization.Strings2.qJYG9NZn(), Name, Score);
		}

		/// <summary>
		/// Plain pass-through to entryScore; any float is accepted.
		/// </summary>
		public float Score
		{
			get
			{
				return entryScore;
			}
			set
			{
				entryScore = value;
			}
		}

		[SpecialName]
		public void AssignName(string value)
		{
			entryName = value;
		}

		[SpecialName]
		public string PeekName()
		{
			return entryName;
		}

		[SpecialName]
		public void ModifyScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public string QueryName()
		{
			return entryName;
		}

		[SpecialName]
		public void AdjustScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public void ReviseScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public string ResolveName()
		{
			return entryName;
		}

		public virtual string FormatShort()
		{
			return string.Format(Localization.Strings2.qJYG9NZn(), Name, Score);
		}

		[SpecialName]
		public string LookupName()
		{
			return entryName;
		}

		[SpecialName]
		public void SaveScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public string RetrieveName()
		{
			return entryName;
		}

		[SpecialName]
		public void OverwriteScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public string AccessName()
		{
			return entryName;
		}

		public virtual string FormatLong()
		{
			// Shares the sLm_fsuv format source with FormatBrief, so both give the same text.
			return string.Format(Localization.Strings2.sLm_fsuv(), Name, Score);
		}

		[SpecialName]
		public string GrabName()
		{
			return entryName;
		}

		[SpecialName]
		public void InsertScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public void PushScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public string PullName()
		{
			return entryName;
		}

		[SpecialName]
		public void WriteScore(float value)
		{
			entryScore = value;
		}

		public virtual string FormatWide()
		{
			// Uses the chx format source, which no other method here uses.
			return string.Format(Localization.Strings2.chx(), Name, Score);
		}

		[SpecialName]
		public void SetName(string value)
		{
			entryName = value;
		}

		[SpecialName]
		public string TakeName()
		{
			return entryName;
		}

		[SpecialName]
		public void RecordScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public string ExtractName()
		{
			return entryName;
		}

		[SpecialName]
		public string CollectName()
		{
			return entryName;
		}

		/// <summary>
		/// Goes through the properties rather than the fields, which here has the same effect; no
		/// argument is checked, so new ScoreEntry(null, 0f) makes an entry with a null name and a
		/// score of 0.
		/// </summary>
		public ScoreEntry(string name, float score)
		{
			Name = name;
			Score = score;
		}

		public virtual string FormatBrief()
		{
			// Same output as FormatLong.
			return string.Format(Localization.Strings2.sLm_fsuv(), Name, Score);
		}

		public virtual string FormatVerbose()
		{
			return string.Format(Localization.Strings2.qJYG9NZn(), Name, Score);
		}

		[SpecialName]
		public void FixScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public void ChangeScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public void ApplyScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public void UpdateScore(float value)
		{
			entryScore = value;
		}

		[SpecialName]
		public string SampleName()
		{
			return entryName;
		}

		public virtual string FormatFull()
		{
			// Same output as FormatPlain, FormatShort and FormatVerbose.
			return string.Format(Localization.Strings2.qJYG9NZn(), Name, Score);
		}
	}
}
