/*
 * Keeps two shared static lists of ScoreEntry objects and offers many static methods that each
 * reset one of them. Every method follows the same steps: clear its list, stop if the key is null
 * or empty, otherwise sort the list by Score with a comparer that puts higher scores first. The
 * Clear runs before the key check and nothing is added between the steps, so each call leaves its
 * list empty whatever key is passed. Methods whose names end in Ascending act on AscendingEntries;
 * all the others act on DescendingEntries. The key is only tested for null or empty and is not
 * read in any other way.
 */
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
	[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
	public class Leaderboard
	{
		/// <summary>
		/// Static, so one list is shared by every caller and every Leaderboard instance; it starts
		/// empty, and within this class only the methods ending in Ascending touch it.
		/// </summary>
		public static List<ScoreEntry> AscendingEntries = new List<ScoreEntry>();

		/// <summary>
		/// Static and shared in the same way; it starts empty and is cleared by every method here
		/// whose name does not end in Ascending.
		/// </summary>
		public static List<ScoreEntry> DescendingEntries = new List<ScoreEntry>();

		/// <summary>
		/// Holds no state of its own, since both lists are static, so all instances see the same
		/// data.
		/// </summary>
		public Leaderboard(){
		}
		/// <summary>
		/// Clears DescendingEntries, then sorts it only when a non-empty key is given; with nothing
		/// added in between, the list holds no entries when the call returns.
		/// </summary>
		public static void RebuildRanking(string key)
		{
			DescendingEntries.Clear();
			// A null or empty key ends the call after the clear has already run, so the list is
			// emptied either way.
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			// The comparer puts higher scores first: for scores 5 and 3, left=5 and right=3 gives
			// 3.CompareTo(5) = -1, so 5 is placed ahead of 3.
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void RefreshRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void ReloadRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		/// <summary>
		/// Same clear, check and sort steps as RebuildRanking but on AscendingEntries, using the
		/// same comparer, so a sort here would also put 5 ahead of 3.
		/// </summary>
		public static void RebuildAscending(string key)
		{
			AscendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			AscendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void ResetRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void RecalculateRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void ReorderRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void RankEntries(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void OrderEntries(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		/// <summary>
		/// Same steps as RebuildAscending on AscendingEntries; the list is empty after the call.
		/// </summary>
		public static void RefreshAscending(string key)
		{
			AscendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			AscendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void SortEntries(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void ApplyRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		/// <summary>
		/// Same steps as RebuildRanking on DescendingEntries.
		/// </summary>
		public static void UpdateRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void ComputeRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void ReloadAscending(string key)
		{
			AscendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			AscendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void PopulateRanking(string key)
		{
			DescendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			DescendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		public static void ResetAscending(string key)
		{
			AscendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			AscendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
		/// <summary>
		/// Same steps as RebuildAscending; its comparer orders by Score from high to low.
		/// </summary>
		public static void SortAscending(string key)
		{
			AscendingEntries.Clear();
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			AscendingEntries.Sort((ScoreEntry left, ScoreEntry right) => right.Score.CompareTo(left.Score));
		}
	}
}
