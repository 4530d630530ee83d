/*
 * Keeps a per-key daily usage counter with an optional cap, stored as JSON in Unity's persistent
 * data folder so counts survive restarts. Each key maps to a UsageEntry that holds the cap (-1
 * meaning none), the uses recorded and the day those uses belong to. A capped entry's count drops
 * back to zero the first time it is touched on a different calendar day. Public methods load the
 * file once through EnsureLoaded before touching the shared dictionary, always under one lock
 * object, and each change rewrites the whole file. Callers set a cap, ask whether a key has uses
 * left, and record uses; the Try methods run the check and the record together, optionally setting
 * the cap first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using Strings;
using UnityEngine;

namespace AdSdk
{
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public static class DailyUsageLimiter
    {
        /// <summary>
        /// Per-key record stored as a value of the persisted dictionary. Newtonsoft.Json reads and
        /// writes its public fields, so renaming a field changes the file format, and a file
        /// written with the old name loads with that field's default.
        /// </summary>
        [System.Serializable]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        private class UsageEntry
        {
            /// <summary>
            /// Uses recorded for the date in Day. The consume and record methods increase it. A new
            /// day or any of the reset methods sets it back to 0.
            /// </summary>
            public int UsedCount = 0;
            
            /// <summary>
            /// Daily cap. -1 means unlimited: such entries are never counted, never reset by day,
            /// and always pass the availability checks. 0 allows nothing, since 0 &lt; 0 fails
            /// every check. The setters reject any value below -1.
            /// </summary>
            public int Limit = -1;
            
            /// <summary>
            /// Set to the local date when the entry is constructed, so an entry created by a
            /// consume call on an unknown key belongs to today. ResetIfNewDay compares this field
            /// with DateTime.Today.
            /// </summary>
            public DateTime Day = DateTime.Today;
        }
        
        /// <summary>
        /// Key-to-entry map that makes up the whole persisted state. Load may replace the instance,
        /// and Save serializes all of it on every change.
        /// </summary>
        private static Dictionary<string, UsageEntry> _entries = new Dictionary<string, UsageEntry>();
        
        /// <summary>
        /// Single lock guarding the dictionary, its entries and the file writes. C# lock is
        /// reentrant, so TryConsume can hold it while IsAvailable and Consume take it again on the
        /// same thread.
        /// </summary>
        private static readonly object _sync = new object();
        
        /// <summary>
        /// Set by EnsureLoaded after the first Load. Methods test it before reaching the dictionary
        /// so the file is read once per process.
        /// </summary>
        private static bool _loaded = false;
        
        /// <summary>
        /// Reports whether one more use is allowed, without recording it. Unknown keys and
        /// unlimited entries are allowed. Otherwise a stale count is cleared first, which may write
        /// the file, then the cap and count are logged and compared. With cap 3, 2 used gives true
        /// and 3 used gives false.
        /// </summary>
        public static bool HasRemaining(string key)
        {
            if (!_loaded) EnsureLoaded();
            // The key check runs after the load, so a bad key still causes the first file read.
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    return true; // If not found, allow display
                }
                
                if (entry.Limit == -1) return true; // Unlimited
                
                // The reset runs before the comparison so that yesterday's uses do not block
                // today.
                ResetIfNewDay(entry);

                DebugLogger.LogInfoPortion(string.Format(StringTable.GXTRBZ3Z(), key, entry.Limit, entry.UsedCount));
                return entry.UsedCount < entry.Limit;
            }
        }
        
        /// <summary>
        /// Checks and records one use while holding the lock across both steps, so no other caller
        /// can record in between. A limit other than int.MinValue is first stored through
        /// SetThreshold, which takes the lock on its own. Example: with cap 2 and 1 used, the call
        /// returns true and leaves 2 used; the next call returns false and changes nothing.
        /// </summary>
        public static bool TryConsume(string key, int limit = int.MinValue)
        {
            // int.MinValue is the marker for leaving the cap as it is. Any other value below -1
            // makes SetThreshold throw.
            if (limit != int.MinValue) SetThreshold(key, limit); 
            
            lock (_sync)
            {
                // Check if the count has exceeded the count possible to display ads
                if (!IsAvailable(key)) return false;
                
                // Increase the number of ads has been displayed
                Consume(key);
                // For an unknown key with no limit given, the check passes and Consume creates an
                // unlimited entry. The call therefore returns true without counting anything.
                return true;
            }
        }
        
        /// <summary>
        /// Same steps as TryConsume but with no outer lock. IsAvailable and Consume each take the
        /// lock themselves, so the check and the increment are two separate locked steps.
        /// </summary>
        public static bool TryUse(string key, int limit = int.MinValue)
        {
            if (limit != int.MinValue) SetThreshold(key, limit); 
            
            // Check if the count has exceeded the count possible to display ads
            if (!IsAvailable(key)) return false;
            
            // Increase the number of ads has been displayed
            Consume(key);
            return true;
        }
        
        /// <summary>
        /// Same as TryUse: sets an optional cap through SetThreshold, then checks and records under
        /// separate lock acquisitions. Returns false without counting once the day's cap is
        /// reached.
        /// </summary>
        public static bool TryAcquire(string key, int limit = int.MinValue)
        {
            if (limit != int.MinValue) SetThreshold(key, limit); 
            
            // Check if the count has exceeded the count possible to display ads
            if (!IsAvailable(key)) return false;
            
            // Increase the number of ads has been displayed
            Consume(key);
            return true;
        }
        
        /// <summary>
        /// Creates the entry if needed and overwrites only its cap. The count and day are kept, so
        /// lowering the cap below the current count blocks the key at once: cap 2 with 5 used
        /// reports 0 remaining. The change is logged and saved.
        /// </summary>
        public static void SetThreshold(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            // -1 is the only negative value allowed, and it means unlimited.
            if (limit < -1) throw new ArgumentException(StringTable.PCTyGGJl());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    // A fresh entry starts with count 0, cap -1 and today's date before the new
                    // cap is applied.
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;

                DebugLogger.LogInfoPortion(string.Format(StringTable.hnnXbyhY(), key, limit));
                Save();
            }
        }

        /// <summary>
        /// Records one use and returns the new count, or -1 when the entry is unlimited. An unknown
        /// key gets a new unlimited entry, so the first call on it returns -1. That path returns
        /// before saving, so the new entry stays in memory until the next Save writes it. The cap
        /// is not checked here: with cap 2 and 2 used, the call returns 3.
        /// </summary>
        public static int Consume(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }

                // Resetting first makes the first use on a new day return 1 rather than
                // yesterday's total plus one.
                ResetIfNewDay(entry);
                
                if (entry.Limit == -1) return -1;
                
                entry.UsedCount++;
                // The whole dictionary is rewritten for each recorded use.
                Save();
                
                return entry.UsedCount;
            }
        }
        
        /// <summary>
        /// Returns the uses left today, or -1 when the key is unknown or unlimited, so callers must
        /// tell -1 apart from 0. The day check comes after the cap check; this gives the same
        /// result as the reverse order, because ResetIfNewDay skips unlimited entries. Example: cap
        /// 5 with 2 used gives 3.
        /// </summary>
        public static int GetRemainingAllowance(string key) 
        {
            if (!_loaded) EnsureLoaded(); 
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return -1;
                if (entry.Limit == -1) return -1;
                
                ResetIfNewDay(entry);
                // Math.Max keeps the result at 0 when the count is above the cap, as after a
                // lowered cap or uses recorded past it. Cap 3 with 4 used gives 0, not -1, which
                // would read as unlimited.
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Same computation as GetRemainingAllowance. Only the exception message for a null or
        /// empty key comes from a different table entry.
        /// </summary>
        public static int GetRemainingHits(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.YgIZDgVw());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return -1;
                if (entry.Limit == -1) return -1;
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Same computation and same key-check message as GetRemainingAllowance: -1 for unknown or
        /// unlimited keys, otherwise the cap minus today's count, floored at 0.
        /// </summary>
        public static int GetRemainingChances(string key) 
        {
            if (!_loaded) EnsureLoaded(); 
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return -1;
                if (entry.Limit == -1) return -1;
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Same computation as GetRemainingAllowance; a key rejected here gets a different message.
        /// </summary>
        public static int GetRemainingTries(string key) 
        {
            if (!_loaded) EnsureLoaded(); 
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.GRvakaSI());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return -1;
                if (entry.Limit == -1) return -1;
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Same computation as GetRemainingTries, including its key-check message.
        /// </summary>
        public static int GetRemainingSlots(string key) 
        {
            if (!_loaded) EnsureLoaded(); 
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.GRvakaSI());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                    return -1;
                    
                if (entry.Limit == -1) return -1;
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Same computation as GetRemainingAllowance. A key that has only been consumed without a
        /// cap exists in the map but still reports -1, just like an unknown one.
        /// </summary>
        public static int GetRemainingCount(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    return -1; // Cannot get the count
                }
                
                if (entry.Limit == -1) return -1; // Unlimited
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// True only when a capped entry has reached its cap today; unknown and unlimited keys
        /// report false. The key is not validated here: a null key reaches Dictionary.TryGetValue,
        /// which throws ArgumentNullException, while an empty key is simply not found.
        /// </summary>
        public static bool IsExhausted(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    if (entry.Limit == -1) return false;
                    // The day reset runs before the comparison, so a key that was exhausted
                    // yesterday reads as free today.
                    ResetIfNewDay(entry);
                    return entry.UsedCount >= entry.Limit;
                }
                return false;
            }
        }
        
        /// <summary>
        /// Records one use like Consume and returns the new count, or -1 for unlimited entries. The
        /// cap is tested before ResetIfNewDay; the order changes nothing, because the reset also
        /// skips unlimited entries.
        /// </summary>
        public static int Record(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.BofNhcSp());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                if (entry.Limit == -1) return -1; // Unlimited, do not count
                
                ResetIfNewDay(entry);
                entry.UsedCount++;
                Save();
                return entry.UsedCount;
            }
        }
        
        /// <summary>
        /// Same behavior as Consume, including creating an unlimited entry for an unknown key and
        /// returning -1 for it.
        /// </summary>
        public static int TakeOne(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.BofNhcSp());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }

                ResetIfNewDay(entry);
                
                if (entry.Limit == -1) return -1;
                
                entry.UsedCount++;
                Save();
                
                return entry.UsedCount;
            }
        }
        
        /// <summary>
        /// Same computation as GetRemainingCount: -1 for unknown or unlimited keys, otherwise the
        /// remaining count floored at 0.
        /// </summary>
        public static int GetRemainingTurns(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    return -1; // Cannot get the count
                }
                
                if (entry.Limit == -1) return -1; // Unlimited
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Clears today's count for an existing key and dates it today, keeping the cap. Unknown
        /// keys are ignored and nothing is written. There is no key check, so a null key throws
        /// from the dictionary lookup.
        /// </summary>
        public static void ResetUsage(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    entry.UsedCount = 0;
                    entry.Day = DateTime.Today;
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as ResetUsage: zeroes the count and sets the day to today for an existing key only,
        /// then saves.
        /// </summary>
        public static void ClearUsage(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    entry.UsedCount = 0;
                    entry.Day = DateTime.Today;
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as ResetUsage; an unknown key leaves both memory and the file unchanged.
        /// </summary>
        public static void ZeroCount(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    entry.UsedCount = 0;
                    entry.Day = DateTime.Today;
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as ResetUsage, keeping the cap and touching the file only when the key exists.
        /// </summary>
        public static void ResetTally(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    entry.UsedCount = 0;
                    entry.Day = DateTime.Today;
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as SetThreshold: creates the entry if needed, replaces only the cap, logs and
        /// saves. The count is kept, so a lower cap can block the key immediately.
        /// </summary>
        public static void SetLimit(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.cwo());
            if (limit < -1) throw new ArgumentException(StringTable.dkq6foGf());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;
                DebugLogger.LogInfoPortion(string.Format(StringTable.eIC0J3Fz(), key, limit));
                Save();
            }
        }
        
        /// <summary>
        /// Same as SetLimit, with the same validation messages and log format.
        /// </summary>
        public static void SetMaxCount(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.cwo());
            if (limit < -1) throw new ArgumentException(StringTable.dkq6foGf());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;
                DebugLogger.LogInfoPortion(string.Format(StringTable.eIC0J3Fz(), key, limit));
                Save();
            }
        }
        
        /// <summary>
        /// Same as SetThreshold apart from the table entries used for messages and logging.
        /// </summary>
        public static void SetBudget(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.cwr());
            if (limit < -1) throw new ArgumentException(StringTable.ZXoEabvs());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;
                DebugLogger.LogInfoPortion(string.Format(StringTable.i59emrZn(), key, limit));
                Save();
            }
        }
        
        /// <summary>
        /// Same as Consume: creates an unlimited entry for an unknown key, resets a stale day, then
        /// counts and saves capped entries only.
        /// </summary>
        public static int Spend(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.dhhJH9S0());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                ResetIfNewDay(entry);
                
                if (entry.Limit == -1) return -1; // Unlimited, do not count
                
                entry.UsedCount++;
                Save();
                return entry.UsedCount;
            }
        }
        
        /// <summary>
        /// Same as Spend, returning the new count or -1 when unlimited.
        /// </summary>
        public static int SpendOne(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.dhhJH9S0());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                ResetIfNewDay(entry);
                
                if (entry.Limit == -1) return -1; // Unlimited, do not count
                
                entry.UsedCount++;
                Save();
                return entry.UsedCount;
            }
        }
        
        /// <summary>
        /// Same as Spend. It does not check the cap, so the count can go above it.
        /// </summary>
        public static int Take(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.dhhJH9S0());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                ResetIfNewDay(entry);
                
                if (entry.Limit == -1) return -1; // Unlimited, do not count
                
                entry.UsedCount++;
                Save();
                return entry.UsedCount;
            }
        }
        
        /// <summary>
        /// Removes the key together with its cap and count, so the key becomes unknown again:
        /// checks allow it and remaining queries return -1. The file is rewritten only if something
        /// was removed.
        /// </summary>
        public static void Drop(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as Drop; removing a key that is not present does nothing.
        /// </summary>
        public static void Erase(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }

        /// <summary>
        /// Same as Drop. A null key throws from Dictionary.Remove.
        /// </summary>
        public static void Forget(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }

        /// <summary>
        /// Same as Drop, saving only after an actual removal.
        /// </summary>
        public static void Discard(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same computation as GetRemainingHits, including its key-check message.
        /// </summary>
        public static int GetRemaining(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.YgIZDgVw());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return -1;
                if (entry.Limit == -1) return -1;
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Same computation as GetRemaining: cap minus today's count, floored at 0, or -1 when
        /// unknown or unlimited.
        /// </summary>
        public static int GetRemainingQuota(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.YgIZDgVw());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return -1;
                if (entry.Limit == -1) return -1;
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Same computation as GetRemaining.
        /// </summary>
        public static int GetRemainingBudget(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.YgIZDgVw());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return -1;
                if (entry.Limit == -1) return -1;
                
                ResetIfNewDay(entry);
                return Math.Max(0, entry.Limit - entry.UsedCount);
            }
        }
        
        /// <summary>
        /// Same as Record: the cap is tested before the day reset, and the call returns the new
        /// count or -1.
        /// </summary>
        public static int ConsumeOne(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                if (entry.Limit == -1) return -1; // Unlimited, do not count
                
                ResetIfNewDay(entry);
                entry.UsedCount++;
                Save();
                return entry.UsedCount;
            }
        }
        
        /// <summary>
        /// Same steps as TryUse, with separate lock acquisitions for the check and the record.
        /// </summary>
        public static bool TryConsumeOne(string key, int limit = int.MinValue)
        {
            if (limit != int.MinValue) SetThreshold(key, limit);
            
            if (!IsAvailable(key)) return false;
            
            Consume(key);
            return true;
        }
        
        /// <summary>
        /// Same as TryConsumeOne: an optional cap, then a check, then Consume.
        /// </summary>
        public static bool TryClaim(string key, int limit = int.MinValue)
        {
            if (limit != int.MinValue) SetThreshold(key, limit);
            
            if (!IsAvailable(key)) return false;
            
            Consume(key);
            return true;
        }
        
        /// <summary>
        /// Same as TryConsumeOne; returns false and records nothing when the cap is reached.
        /// </summary>
        public static bool TryTake(string key, int limit = int.MinValue)
        {
            if (limit != int.MinValue) SetThreshold(key, limit);
            
            if (!IsAvailable(key)) return false;
            
            Consume(key);
            return true;
        }
        
        /// <summary>
        /// Same as HasRemaining, including the log line written for capped keys.
        /// </summary>
        public static bool CanUse(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return true;
                if (entry.Limit == -1) return true;
                
                ResetIfNewDay(entry);
                DebugLogger.LogInfoPortion(string.Format(StringTable.GXTRBZ3Z(), key, entry.Limit, entry.UsedCount));
                return entry.UsedCount < entry.Limit;
            }
        }
        
        /// <summary>
        /// The check used by every Try method. Besides answering, it may clear a stale count and
        /// write the file, and it logs the cap and count for capped keys.
        /// </summary>
        public static bool IsAvailable(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return true;
                if (entry.Limit == -1) return true;
                
                ResetIfNewDay(entry);
                DebugLogger.LogInfoPortion(string.Format(StringTable.GXTRBZ3Z(), key, entry.Limit, entry.UsedCount));
                return entry.UsedCount < entry.Limit;
            }
        }
        
        /// <summary>
        /// Same as IsAvailable; unknown and unlimited keys return true without logging.
        /// </summary>
        public static bool CanConsume(string key)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.JParGEMB());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry)) return true;
                if (entry.Limit == -1) return true;
                
                ResetIfNewDay(entry);
                DebugLogger.LogInfoPortion(string.Format(StringTable.GXTRBZ3Z(), key, entry.Limit, entry.UsedCount));
                return entry.UsedCount < entry.Limit;
            }
        }
        
        /// <summary>
        /// Same as ResetUsage: zeroes an existing key's count, dates it today and saves.
        /// </summary>
        public static void ResetCount(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    entry.UsedCount = 0;
                    entry.Day = DateTime.Today;
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as IsExhausted: true only when a capped key has reached its cap today.
        /// </summary>
        public static bool IsBlocked(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    if (entry.Limit == -1) return false;
                    ResetIfNewDay(entry);
                    return entry.UsedCount >= entry.Limit;
                }
                return false;
            }
        }
        
        /// <summary>
        /// Same as IsExhausted, including the unvalidated key.
        /// </summary>
        public static bool IsDisabled(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    if (entry.Limit == -1) return false;
                    ResetIfNewDay(entry);
                    return entry.UsedCount >= entry.Limit;
                }
                return false;
            }
        }
        
        /// <summary>
        /// Same as IsExhausted.
        /// </summary>
        public static bool IsLocked(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    if (entry.Limit == -1) return false;
                    ResetIfNewDay(entry);
                    return entry.UsedCount >= entry.Limit;
                }
                return false;
            }
        }
        
        /// <summary>
        /// Same as IsExhausted; a stale day is reset and saved before the comparison.
        /// </summary>
        public static bool IsSuspended(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.TryGetValue(key, out var entry))
                {
                    if (entry.Limit == -1) return false;
                    ResetIfNewDay(entry);
                    return entry.UsedCount >= entry.Limit;
                }
                return false;
            }
        }
        
        /// <summary>
        /// Same as SetLimit, with the same messages and log format.
        /// </summary>
        public static void SetCapacity(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.cwo());
            if (limit < -1) throw new ArgumentException(StringTable.dkq6foGf());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;
                DebugLogger.LogInfoPortion(string.Format(StringTable.eIC0J3Fz(), key, limit));
                Save();
            }
        }
        
        /// <summary>
        /// Same as SetThreshold apart from the table entries used for messages and logging.
        /// </summary>
        public static void SetQuota(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.cwq());
            if (limit < -1) throw new ArgumentException(StringTable.BmxboHdF());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;
                DebugLogger.LogInfoPortion(string.Format(StringTable.LRO130_N(), key, limit));
                Save();
            }
        }
        
        /// <summary>
        /// Same as SetQuota.
        /// </summary>
        public static void SetAllowance(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.cwq());
            if (limit < -1) throw new ArgumentException(StringTable.BmxboHdF());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;
                DebugLogger.LogInfoPortion(string.Format(StringTable.LRO130_N(), key, limit));
                Save();
            }
        }
        
        /// <summary>
        /// Same as SetQuota; limits below -1 throw before the lock is taken.
        /// </summary>
        public static void SetCeiling(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.cwq());
            if (limit < -1) throw new ArgumentException(StringTable.BmxboHdF());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;
                DebugLogger.LogInfoPortion(string.Format(StringTable.LRO130_N(), key, limit));
                Save();
            }
        }
        
        /// <summary>
        /// Same as SetQuota.
        /// </summary>
        public static void SetMaximum(string key, int limit)
        {
            if (!_loaded) EnsureLoaded();
            if (string.IsNullOrEmpty(key)) throw new ArgumentException(StringTable.cwq());
            if (limit < -1) throw new ArgumentException(StringTable.BmxboHdF());
            
            lock (_sync)
            {
                if (!_entries.TryGetValue(key, out var entry))
                {
                    entry = new UsageEntry();
                    _entries[key] = entry;
                }
                
                entry.Limit = limit;
                DebugLogger.LogInfoPortion(string.Format(StringTable.LRO130_N(), key, limit));
                Save();
            }
        }
        
        /// <summary>
        /// Same as Drop: removes the key and saves only if it was present.
        /// </summary>
        public static void Delete(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as Drop.
        /// </summary>
        public static void Unregister(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as Drop.
        /// </summary>
        public static void Evict(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as Drop.
        /// </summary>
        public static void Purge(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Same as Drop.
        /// </summary>
        public static void RemoveKey(string key)
        {
            if (!_loaded) EnsureLoaded();
            lock (_sync)
            {
                if (_entries.Remove(key))
                {
                    Save();
                }
            }
        }
        
        /// <summary>
        /// Serializes the whole dictionary to JSON and overwrites the file under
        /// Application.persistentDataPath; FileMode.Create truncates earlier content first. Callers
        /// hold _sync, so writes do not overlap. I/O and serialization errors are logged and
        /// swallowed: memory keeps the change, and the file keeps its last good content or may be
        /// left truncated if the write failed partway.
        /// </summary>
        private static void Save()
        {
            // Load builds the same path, so both must keep using the same file name entry.
            string path = System.IO.Path.Combine(Application.persistentDataPath, StringTable.OjFDSfqm());
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                using (var writer = new StreamWriter(stream))
                {
                    writer.Write(JsonConvert.SerializeObject(_entries));
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(StringTable.C5TbqtQz() + ex.Message);
            }
        }
        
        /// <summary>
        /// Starts a new day for a capped entry. Any Day other than today's local date, earlier or
        /// later, sets the count to zero, moves Day to today and saves. Example: an entry dated
        /// yesterday with 3 used becomes 0 used today. Unlimited entries return at once, so their
        /// Day keeps its creation date. Callers must hold _sync because this method changes the
        /// entry and writes the file.
        /// </summary>
        private static void ResetIfNewDay(UsageEntry entry)
        {
            if (entry.Limit == -1) return; // unlimited
            
            DateTime today = DateTime.Today;
            if (entry.Day != today)
            {
                entry.UsedCount = 0;
                entry.Day = today;
                Save();
            }
        }
        
        /// <summary>
        /// Reads the file once. Load runs inside the lock, and the flag is set after it, so later
        /// calls skip straight past.
        /// </summary>
        private static void EnsureLoaded()
        {
            if (_loaded) return;
            lock (_sync)
            {
                Load();
                _loaded = true;
            }
        }
        
        /// <summary>
        /// Replaces _entries with the file's contents when the file exists; otherwise the current
        /// dictionary, empty at first, is kept. A file holding JSON null yields an empty
        /// dictionary. Any read or parse error is logged and leaves an empty dictionary. The
        /// unreadable file stays on disk until the next Save overwrites it.
        /// </summary>
        private static void Load()
        {
            string path = System.IO.Path.Combine(Application.persistentDataPath, StringTable.OjFDSfqm());
            if (System.IO.File.Exists(path))
            {
                try
                {
                    using (var stream = new FileStream(path, FileMode.Open))
                    using (var reader = new StreamReader(stream))
                    {
                        _entries = JsonConvert.DeserializeObject<Dictionary<string, UsageEntry>>(reader.ReadToEnd())
                            ?? new Dictionary<string, UsageEntry>();
                        
                        DateTime today = DateTime.Today;
                        foreach (var entry in _entries.Values)
                        {
                            // Same rule as ResetIfNewDay, applied to every entry at once and in
                            // memory only. The file shows the reset counts only after the next
                            // Save.
                            if (entry.Limit != -1 && entry.Day != today)
                            {
                                entry.UsedCount = 0;
                                entry.Day = today;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugLogger.LogErrorText(StringTable.hih7L1fZ() + ex.Message);
                    _entries = new Dictionary<string, UsageEntry>();
                }
            }
        }
    }
}
