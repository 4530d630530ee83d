/*
 * Keeps a daily streak count in PlayerPrefs. Each call compares today's local date with the last
 * stored open date and then starts the streak at 1, raises it by one, or leaves it unchanged.
 * Every TrackDailyStreak method runs the same steps against the same three keys, so they all read
 * and write one shared record. The methods differ only in which string-table entries supply the
 * date format and the log messages. A second copy of the count, kept under a backup key, restores
 * the main count when the main count is found lower.
 */
using UnityEngine;
using System;

namespace AdSdk
{
	/// <summary>
	/// Static-only: all state lives in PlayerPrefs and the static currentStreak, so a call from
	/// anywhere in the app affects the one streak.
	/// </summary>
	public class DailyStreakTracker
	{

		/// <summary>
		/// Key for the last open date string; whether this key exists decides if a call takes the
		/// first-run branch.
		/// </summary>
		private static readonly string LastOpenDateKey = Strings.StringTable.CachedString489();
		/// <summary>
		/// Key for the main streak count; PlayerPrefs.GetInt reads a missing key as 0.
		/// </summary>
		private static readonly string StreakKey = Strings.StringTable.CachedString490();
		/// <summary>
		/// Key for the mirrored count. It is written with the same value as StreakKey whenever a
		/// streak starts or grows, so it can restore a lowered main count.
		/// </summary>
		private static readonly string BackupStreakKey = Strings.StringTable.CachedString491();
		/// <summary>
		/// Last streak value computed by any method; every path through a call assigns it, and
		/// nothing here resets it between calls.
		/// </summary>
		private static int currentStreak = 0;

		/// <summary>
		/// Reads the stored date and counts, repairs the main count from the backup, then either
		/// raises or keeps the streak. Passing null for onStreakIncreased is allowed because every
		/// invocation uses ?.Invoke.
		/// </summary>
		public static void TrackDailyStreak(Action<int> onStreakIncreased)
		{
			// Date-only local time, so the streak day rolls over at the device's local midnight.
			DateTime today = DateTime.Today;

			// Taken on the first-ever call, or after the date key was deleted: both counts are
			// seeded with 1, whatever count was stored before.
			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString509()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString510());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				// DateTime.Parse reads the stored string with the current culture. If the string
				// cannot be parsed it throws, the call ends there, and PlayerPrefs.Save is not
				// reached.
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				// TimeSpan.Days is whole days truncated toward zero. A date stored yesterday gives
				// 1 and one stored today gives 0. A stored date later than today gives 0 or less,
				// which falls to the unchanged branch.
				int daysSinceLastOpen = (today - lastDate).Days;
				// Both counts default to 0 when their key is missing.
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				// Only a lower main count is repaired; a main count above the backup is kept.
				// Example: streak 3 and backup 7 give streak 7, and with daysSinceLastOpen 1 the
				// result is 8.
				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString511());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				// Any gap of one day or more raises the streak by exactly one; missed days do not
				// reset it. Example: streak 5 with the last open four days ago gives 6.
				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					// The date, the main count and the backup are rewritten together, so the
					// backup keeps matching the main count.
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString512()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString513(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					// On the same day the streak is reported through currentStreak and the log
					// only. The callback is not invoked and the date is not rewritten.
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString514(), currentStreak));
				}
			}

			// Reached on both branches, so a main count repaired from the backup is persisted even
			// on a same-day call.
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Same steps as TrackDailyStreak, using string-table entries 492 to 496 for the date
		/// format and the log messages.
		/// </summary>
		public static void TrackDailyStreakVariant2(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				// Formats the date with CachedString492 both here and when the streak grows, so
				// this method writes the date with one format entry.
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString492()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString493());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				int daysSinceLastOpen = (today - lastDate).Days;
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				// The repair runs before the increment, so a call on a new day adds one to the
				// restored value, not to the lowered one.
				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString494());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString492()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString495(), currentStreak, lastOpenDate));
					// The raised streak is passed to the callback; with streak 2 and a one-day
					// gap, the callback receives 3.
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString496(), currentStreak));
				}
			}

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Same steps as TrackDailyStreak, drawing on entries 497 to 502, with separate format
		/// entries for the first-run date and for the date written when the streak grows.
		/// </summary>
		public static void TrackDailyStreakVariant3(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString497()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString498());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				// A date stored two days before today gives 2 here, which produces the same result
				// as a one-day gap.
				int daysSinceLastOpen = (today - lastDate).Days;
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString499());
					streak = backupStreak;
					// This repaired value becomes persistent through the PlayerPrefs.Save call at
					// the end of the method.
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString500()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString501(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					// No callback runs on this branch, so listeners hear nothing from repeated
					// same-day calls.
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString502(), currentStreak));
				}
			}

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Uses the same string-table entries as TrackDailyStreakVariant2, so its stored date and
		/// log output match that method.
		/// </summary>
		public static void TrackDailyStreakVariant4(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString492()));
				// Seeding both keys with 1 keeps the backup check from firing on the next call.
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString493());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				int daysSinceLastOpen = (today - lastDate).Days;
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString494());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString492()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString495(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString496(), currentStreak));
				}
			}

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Same steps as TrackDailyStreak with entries 503 to 508; TrackDailyStreakVariant8 and
		/// TrackDailyStreakVariant10 use the same entries.
		/// </summary>
		public static void TrackDailyStreakVariant5(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString503()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString504());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				int daysSinceLastOpen = (today - lastDate).Days;
				// If only the streak key was lost, streak reads 0 and the backup check below
				// restores it.
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString505());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString506()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					// The message receives the new count and the previous stored date string, in
					// that order.
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString507(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString508(), currentStreak));
				}
			}

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Same steps as TrackDailyStreak with entries 515 to 520, the only method here that uses
		/// them.
		/// </summary>
		public static void TrackDailyStreakVariant6(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString515()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString516());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				int daysSinceLastOpen = (today - lastDate).Days;
				int streak = PlayerPrefs.GetInt(StreakKey);
				// If both counts are missing while the date key exists, both read 0 and no repair
				// happens, so a new day yields a streak of 1.
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString517());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString518()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString519(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					// Holds the stored count, after any repair from the backup.
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString520(), currentStreak));
				}
			}

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Uses the same string-table entries as TrackDailyStreak and runs the same steps.
		/// </summary>
		public static void TrackDailyStreakVariant7(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString509()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString510());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				int daysSinceLastOpen = (today - lastDate).Days;
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString511());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString512()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString513(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString514(), currentStreak));
				}
			}

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Uses the same string-table entries as TrackDailyStreakVariant5.
		/// </summary>
		public static void TrackDailyStreakVariant8(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString503()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString504());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				int daysSinceLastOpen = (today - lastDate).Days;
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString505());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString506()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString507(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString508(), currentStreak));
				}
			}

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Uses the same string-table entries as TrackDailyStreak.
		/// </summary>
		public static void TrackDailyStreakVariant9(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString509()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString510());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				// Days are counted from the stored date, which a raising call sets to today, so
				// later calls on the same day give 0.
				int daysSinceLastOpen = (today - lastDate).Days;
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString511());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString512()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString513(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString514(), currentStreak));
				}
			}

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Uses the same string-table entries as TrackDailyStreakVariant5.
		/// </summary>
		public static void TrackDailyStreakVariant10(Action<int> onStreakIncreased)
		{
			DateTime today = DateTime.Today;

			if (!PlayerPrefs.HasKey(LastOpenDateKey))
			{
				PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString503()));
				PlayerPrefs.SetInt(StreakKey, 1);
				PlayerPrefs.SetInt(BackupStreakKey, 1);
				currentStreak = 1;
				DebugLogger.LogInfoPortion(Strings.StringTable.CachedString504());
				onStreakIncreased?.Invoke(currentStreak);
			}
			else
			{
				string lastOpenDate = PlayerPrefs.GetString(LastOpenDateKey);
				DateTime lastDate = DateTime.Parse(lastOpenDate);

				int daysSinceLastOpen = (today - lastDate).Days;
				int streak = PlayerPrefs.GetInt(StreakKey);
				int backupStreak = PlayerPrefs.GetInt(BackupStreakKey);

				if (streak < backupStreak)
				{
					DebugLogger.LogWarningReport(Strings.StringTable.CachedString505());
					streak = backupStreak;
					PlayerPrefs.SetInt(StreakKey, streak);
				}

				if (daysSinceLastOpen >= 1)
				{
					currentStreak = streak + 1;
					PlayerPrefs.SetString(LastOpenDateKey, today.ToString(Strings.StringTable.CachedString506()));
					PlayerPrefs.SetInt(StreakKey, currentStreak);
					PlayerPrefs.SetInt(BackupStreakKey, currentStreak);
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString507(), currentStreak, lastOpenDate));
					onStreakIncreased?.Invoke(currentStreak);
				}
				else
				{
					currentStreak = streak;
					DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.CachedString508(), currentStreak));
				}
			}

			// Save runs once, after all the PlayerPrefs writes of the call.
			PlayerPrefs.Save();
		}
	}
}
