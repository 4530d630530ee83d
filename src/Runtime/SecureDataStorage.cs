/*
 * Stores values of T as one file per key in a folder under Unity's persistent data path, with a
 * separate index file listing every key. Save turns a value into JSON inside a timestamped
 * envelope, optionally gzips it, then optionally AES-encrypts it with a key derived from the PIN;
 * TryLoadData undoes those steps in reverse. Expiry is judged by each file's last-write time
 * against _autoCleanupAge: loads treat old files as gone and delete them, and sweeps walk the
 * index deleting expired files and dropping keys whose files are missing. Sweeps run on a
 * background thread at construction and again from Save once _cleanupCooldown has passed.
 * Background work goes either through one serial queue (EnqueueWork) or straight to Task.Run, so
 * callbacks and events fire on thread-pool threads, while index rewrites are serialized by a lock
 * shared by every store of the same T.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using Strings;

namespace AdSdk
{
    public partial class SecureStore<T> where T : class
    {
        /// <summary>
        /// Buffer size handed to the FileStream that Save writes entry files through.
        /// </summary>
        private const int BUFFER_SIZE = 4096;
        /// <summary>
        /// Maximum file age; a file whose last-write time is older than this counts as expired in
        /// loads and sweeps. Defaults to 24 hours.
        /// </summary>
        private readonly TimeSpan _autoCleanupAge;
        /// <summary>
        /// Minimum gap between the background sweeps that Save starts; defaults to 6 hours.
        /// </summary>
        private readonly TimeSpan _cleanupCooldown;
        /// <summary>
        /// When the latest sweep started or was scheduled; set by the constructor, by every sweep
        /// and by CleanupIfDue, and compared against _cleanupCooldown.
        /// </summary>
        private DateTime _lastCleanupTime;
        /// <summary>
        /// Folder holding every entry file and the index file; fixed at construction.
        /// </summary>
        private readonly string _dataPath;
        /// <summary>
        /// Password fed to key derivation; read only when _useEncryption is true.
        /// </summary>
        private readonly string _pin;
        /// <summary>
        /// Applies to entry files only; the index is never compressed. Must match between the store
        /// that wrote a file and the one that reads it.
        /// </summary>
        private readonly bool _compressData;
        /// <summary>
        /// True when a non-empty PIN was given; covers both entry files and the index, so the same
        /// PIN setting must be used to read a folder as was used to write it.
        /// </summary>
        private readonly bool _useEncryption;
        /// <summary>
        /// True while a ProcessQueue worker is draining _taskQueue; read and written only under the
        /// _taskQueue lock, which keeps at most one worker alive.
        /// </summary>
        private bool _isProcessing = false;
        /// <summary>
        /// FIFO of pending work from EnqueueWork; it also serves as the lock object guarding itself
        /// and _isProcessing.
        /// </summary>
        private readonly Queue<Action> _taskQueue = new Queue<Action>();
        /// <summary>
        /// Static in a generic class, so one lock object exists per closed type and is shared by
        /// all SecureStore instances with the same T; it guards the load-change-write of the key
        /// index in AddKey, RemoveKey and ClearAllEntries.
        /// </summary>
        private static readonly object _indexLock = new object();

        /// <summary>
        /// Runs ClearAllEntries on a thread-pool thread and passes its result to the callback on
        /// that thread. It bypasses the serial queue, so it can overlap queued saves and loads;
        /// every ClearAll* wrapper below works the same way.
        /// </summary>
        public void ClearAllAsync(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// Same background clear as ClearAllAsync.
        /// </summary>
        public void ClearAllInBackground(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// Walks the key index once and returns how many entries it dropped. A key whose file is
        /// missing is removed from the index only; a key whose file was last written more than
        /// _autoCleanupAge ago, or whose write time cannot be read, goes through DeleteValue. With
        /// the 24-hour default, a file written 30 hours ago is deleted and counted, one written 2
        /// hours ago is kept. Pruned is raised with the count even when it is zero.
        /// </summary>
        public int PruneExpiredEntries()
        {
            // Stamping here resets the cooldown that CleanupIfDue checks, so a manual sweep also
            // pushes back the next automatic one.
            _lastCleanupTime = DateTime.Now;
            // LoadKeys builds a fresh list, so RemoveKey and DeleteValue rewriting the index
            // inside the loop do not disturb this iteration.
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                // Index entry with no file behind it: drop the key so later sweeps and LoadAll
                // stop visiting it.
                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    // Both DateTime.Now and GetLastWriteTime are local times, so the difference is
                    // the file's age.
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            // Raised on whatever thread runs the sweep, which is a thread-pool thread when started
            // by the constructor, CleanupIfDue or a Prune* wrapper.
            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString426(), deletedCount));
            }

            return deletedCount;
        }
        /// <summary>
        /// Raised by Save with the key after both the entry file and the index have been written.
        /// </summary>
        public event UnityAction<string> Saved;
        /// <summary>
        /// Same sweep as PruneExpiredEntries; only the log message entry differs.
        /// </summary>
        public int PurgeExpiredEntries()
        {
            _lastCleanupTime = DateTime.Now;
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString439(), deletedCount));
            }

            return deletedCount;
        }
        /// <summary>
        /// Same background clear as ClearAllAsync.
        /// </summary>
        public void ClearAllDeferred(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();

                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// Reads the index file and returns its key list. The index is decrypted when encryption is
        /// on but never decompressed, matching SaveKeys, which never compresses it. A missing file
        /// or any failure to read, decrypt or parse yields an empty list, so callers see an empty
        /// store rather than an exception.
        /// </summary>
        private List<string> LoadKeys()
        {
            var filePath = Path.Combine(_dataPath, StringTable.CachedString416());

            if (File.Exists(filePath))
            {
                try
                {
                    byte[] fileData = File.ReadAllBytes(filePath);

                    // Decrypt if needed
                    byte[] decryptedData = _useEncryption ? Decrypt(fileData) : fileData;

                    string json = Encoding.UTF8.GetString(decryptedData);
                    var index = JsonUtility.FromJson<KeyIndex<string>>(json);
                    return index.Keys;
                }
                catch
                {
                    return new List<string>();
                }
            }
            else
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Inverse of Compress: inflates a complete in-memory gzip stream into a new array. It
        /// throws on input that is not gzip, and TryLoadData catches that.
        /// </summary>
        private byte[] Decompress(byte[] compressedData)
        {
            using (var input = new MemoryStream(compressedData))
            using (var gzip = new GZipStream(input, CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                gzip.CopyTo(output);
                return output.ToArray();
            }
        }
        /// <summary>
        /// Changed, Saved, Deleted and Pruned each have several add and remove helpers in this
        /// class; each one only forwards to the event's += or -=.
        /// </summary>
        public void AttachChanged(UnityAction<string> handler)
        {
            Changed += handler;
        }
        public void ClearAllWithCallback(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// Deletes every indexed entry file and then one further file named by a string-table
        /// entry; returns true only if no step threw. Unlike ClearAllEntries it takes no lock.
        /// File.Delete does not throw when the named file is absent.
        /// </summary>
        public bool ClearAllFiles()
        {
            try
            {
                var keys = LoadKeys();
                foreach (string key in keys)
                {
                    var filePath = GetFilePath(key);
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                }
                // WipeAllFiles and EraseAllFiles delete the file named by this same entry;
                // DeleteAllEntries and ResetAllEntries use another entry, and ClearIndexedFiles
                // and ClearAllEntries delete the index file that LoadKeys reads.
                var metadataFile = Path.Combine(_dataPath, StringTable.CachedString417());
                File.Delete(metadataFile);

                Debug.Log(StringTable.CachedString418());
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString419() + e.Message);
                return false;
            }
        }
        public void SubscribeSaved(UnityAction<string> handler)
        {
            Saved += handler;
        }
        /// <summary>
        /// Sweep the constructor schedules; the returned count is ignored there.
        /// </summary>
        private int RunInitialCleanup()
        {
            return PruneStaleEntries();
        }
        /// <summary>
        /// Same sweep as PruneExpiredEntries.
        /// </summary>
        public int SweepExpiredEntries()
        {
            _lastCleanupTime = DateTime.Now;
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString426(), deletedCount));
            }

            return deletedCount;
        }
        /// <summary>
        /// Worker loop started by EnqueueWork. It dequeues under the lock but runs each action
        /// outside it, so new work can be queued while an action runs, and actions run one at a
        /// time in submission order. Clearing _isProcessing in the same locked block that finds the
        /// queue empty means EnqueueWork either sees the flag still set and its item gets drained,
        /// or sees it cleared and starts a new worker.
        /// </summary>
        private void ProcessQueue()
        {
            while (true)
            {
                Action task;
                lock (_taskQueue)
                {
                    if (_taskQueue.Count == 0)
                    {
                        _isProcessing = false;
                        break;
                    }
                    task = _taskQueue.Dequeue();
                }

                try
                {
                    task();
                }
                catch (Exception e)
                {
                    Debug.LogError(StringTable.CachedString425() + e.Message);
                }
            }
        }
        public void AddChangedHandler(UnityAction<string> handler)
        {
            Changed += handler;
        }
        /// <summary>
        /// Runs PruneStaleEntries on a thread-pool thread outside the serial queue and passes the
        /// count to the callback there; every Prune* wrapper below does the same.
        /// </summary>
        public void PruneAsync(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        /// <summary>
        /// Queues DeleteValue behind any pending queued work, so it cannot overtake an earlier
        /// queued save of the same key. The callback receives the result on the worker thread.
        /// </summary>
        public void DeleteInBackground(string key, Action<bool> callback = null)
        {
            EnqueueWork(() =>
            {
                var isSuccess = DeleteValue(key);

                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// Same steps as ClearAllFiles, with a different string-table entry for the extra file and
        /// different log messages.
        /// </summary>
        public bool DeleteAllEntries()
        {
            try
            {
                var keys = LoadKeys();
                foreach (string key in keys)
                {
                    var filePath = GetFilePath(key);
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                }
                var metadataFile = Path.Combine(_dataPath, StringTable.CachedString406());
                File.Delete(metadataFile);

                Debug.Log(StringTable.CachedString407());
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString408() + e.Message);
                return false;
            }
        }
        /// <summary>
        /// One of several accessors that all return _dataPath.
        /// </summary>
        public string GetFolderPath()
        {
            return _dataPath;
        }
        public void ClearAllNotify(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public void ClearAllReport(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public event UnityAction<string> Reloaded;
        /// <summary>
        /// Adds work to the serial queue and starts a worker only if none is running. Example:
        /// three SaveWithCallback calls in a row start one Task; it runs the three saves in order,
        /// then clears _isProcessing when it finds the queue empty.
        /// </summary>
        private void EnqueueWork(Action work)
        {
            lock (_taskQueue)
            {
                _taskQueue.Enqueue(work);

                if (!_isProcessing)
                {
                    _isProcessing = true;
                    System.Threading.Tasks.Task.Run(() => ProcessQueue());
                }
            }
        }
        /// <summary>
        /// Same queued delete as DeleteInBackground.
        /// </summary>
        public void DeleteDeferred(string key, Action<bool> callback = null)
        {
            EnqueueWork(() =>
            {
                var isSuccess = DeleteValue(key);

                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// Deletes one entry's file, removes its key from the index and raises Deleted. When the
        /// file is already gone it returns false without touching the index, so such a key stays
        /// listed until a sweep or LoadAll drops it. Any I/O error is logged and returns false.
        /// </summary>
        public bool DeleteEntry(string key)
        {
            var filePath = GetFilePath(key);

            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    RemoveKey(key);

                    Deleted?.Invoke(key);

                    Debug.Log(StringTable.CachedString409() + key);
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString410() + key + StringTable.CachedString411() + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Same sweep as PruneExpiredEntries.
        /// </summary>
        public int CleanExpiredEntries()
        {
            _lastCleanupTime = DateTime.Now;
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString426(), deletedCount));
            }

            return deletedCount;
        }
        /// <summary>
        /// Same background clear as ClearAllAsync.
        /// </summary>
        public void ClearAllQueued(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// Carries the count that a sweep returned.
        /// </summary>
        public event UnityAction<int> Pruned;
        public void remove_DeletedHandler(UnityAction<string> handler)
        {
            Deleted -= handler;
        }
        public void ClearAllStarted(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public string GetRootFolder()
        {
            return _dataPath;
        }
        public void RemoveSavedHandler(UnityAction<string> handler)
        {
            Saved -= handler;
        }
        /// <summary>
        /// Entry files are named by the key as given plus a fixed suffix inside _dataPath; the key
        /// is not escaped, so it has to be usable as part of a file name.
        /// </summary>
        private string GetFilePath(string key)
        {
            return Path.Combine(_dataPath, key + StringTable.CachedString427());
        }
        public string GetBaseDirectory()
        {
            return _dataPath;
        }
        public void remove_ChangedHandler(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        /// <summary>
        /// Same steps as ClearAllFiles.
        /// </summary>
        public bool WipeAllFiles()
        {
            try
            {
                var keys = LoadKeys();
                foreach (string key in keys)
                {
                    var filePath = GetFilePath(key);
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                }
                var metadataFile = Path.Combine(_dataPath, StringTable.CachedString417());
                File.Delete(metadataFile);

                Debug.Log(StringTable.CachedString418());
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString419() + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Same delete as DeleteEntry, using DeleteValue's log messages.
        /// </summary>
        public bool RemoveEntry(string key)
        {
            var filePath = GetFilePath(key);

            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    RemoveKey(key);

                    Deleted?.Invoke(key);

                    Debug.Log(StringTable.CachedString413() + key);
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString414() + key + StringTable.CachedString415() + e.Message);
                return false;
            }
        }
        public void add_PrunedHandler(UnityAction<int> handler)
        {
            Pruned += handler;
        }
        public void AttachSaved(UnityAction<string> handler)
        {
            Saved += handler;
        }
        /// <summary>
        /// Same steps as ClearAllEntries, deleting the index file last, but without taking
        /// _indexLock.
        /// </summary>
        public bool ClearIndexedFiles()
        {
            try
            {
                var keys = LoadKeys();
                foreach (string key in keys)
                {
                    var filePath = GetFilePath(key);
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                }
                var metadataFile = Path.Combine(_dataPath, StringTable.CachedString416());
                File.Delete(metadataFile);

                Debug.Log(StringTable.CachedString423());
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString424() + e.Message);
                return false;
            }
        }
        public void ListenSaved(UnityAction<string> handler)
        {
            Saved += handler;
        }
        /// <summary>
        /// Queued load that runs after any earlier queued work, so a LoadAsync issued after
        /// SaveWithCallback of the same key sees the new value. The callback gets null when the
        /// entry is missing, expired or unreadable, and runs on the worker thread.
        /// </summary>
        public void LoadAsync(string key, Action<T> callback)
        {
            EnqueueWork(() =>
            {
                if (TryLoadData(key, out T data))
                {
                    callback?.Invoke(data);
                    return;
                }

                callback?.Invoke(null);
            });
        }
        /// <summary>
        /// Same background sweep as PruneAsync.
        /// </summary>
        public void PruneWithResult(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        /// <summary>
        /// Raised with the key after its file is deleted and its key removed from the index.
        /// </summary>
        public event UnityAction<string> Deleted;
        /// <summary>
        /// Same delete as DeleteEntry, with its own log messages.
        /// </summary>
        public bool DeleteItem(string key)
        {
            var filePath = GetFilePath(key);

            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    RemoveKey(key);

                    Deleted?.Invoke(key);

                    Debug.Log(StringTable.CachedString436() + key);
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString437() + key + StringTable.CachedString438() + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Same sweep as PruneExpiredEntries.
        /// </summary>
        public int RemoveExpiredEntries()
        {
            _lastCleanupTime = DateTime.Now;
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString439(), deletedCount));
            }

            return deletedCount;
        }
        /// <summary>
        /// Same sweep as PruneExpiredEntries.
        /// </summary>
        public int DeleteExpiredEntries()
        {
            _lastCleanupTime = DateTime.Now;
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString439(), deletedCount));
            }

            return deletedCount;
        }
        /// <summary>
        /// Deletes every indexed entry file and then the index file, holding _indexLock throughout
        /// so AddKey and RemoveKey cannot rewrite the index mid-clear. It stops at the first
        /// failure and returns false; the background ClearAll* wrappers all call this.
        /// </summary>
        public bool ClearAllEntries()
        {
            lock (_indexLock)
            {
                try
                {
                    var keys = LoadKeys();
                    foreach (string key in keys)
                    {
                        var filePath = GetFilePath(key);
                        if (File.Exists(filePath))
                            File.Delete(filePath);
                    }
                    var metadataFile = Path.Combine(_dataPath, StringTable.CachedString416());
                    // The index goes last, so a failure in the loop leaves it in place, and later
                    // sweeps drop the keys whose files were already deleted.
                    File.Delete(metadataFile);

                    Debug.Log(StringTable.CachedString423());
                    return true;
                }
                catch (Exception e)
                {
                    Debug.LogError(StringTable.CachedString424() + e.Message);
                    return false;
                }
            }
        }
        /// <summary>
        /// Appends the key unless it is already listed, so repeated saves of one key leave one
        /// entry. Loading, changing and writing under _indexLock stops two concurrent saves from
        /// each writing a list that lacks the other's key. A SaveKeys failure propagates to Save.
        /// </summary>
        private void AddKey(string key)
        {
            lock (_indexLock)
            {
                var keys = LoadKeys();
                if (!keys.Contains(key))
                {
                    keys.Add(key);
                    SaveKeys(keys);
                }
            }
        }
        public void AddChangedListener(UnityAction<string> handler)
        {
            Changed += handler;
        }
        public void RemoveChangedHandler(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        public string GetLocation()
        {
            return _dataPath;
        }
        public void DetachChanged(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        /// <summary>
        /// Same background sweep as PruneAsync.
        /// </summary>
        public void PruneOffThread(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public void UnhookChanged(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        public void HookChanged(UnityAction<string> handler)
        {
            Changed += handler;
        }
        public void PruneReported(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public void ClearAllThen(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public void BindChanged(UnityAction<string> handler)
        {
            Changed += handler;
        }
        /// <summary>
        /// Same sweep as PruneExpiredEntries.
        /// </summary>
        public int EvictExpiredEntries()
        {
            _lastCleanupTime = DateTime.Now;
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString439(), deletedCount));
            }

            return deletedCount;
        }
        /// <summary>
        /// The sweep run by the constructor, CleanupIfDue and every Prune* wrapper; its steps are
        /// those of PruneExpiredEntries.
        /// </summary>
        public int PruneStaleEntries()
        {
            _lastCleanupTime = DateTime.Now;
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString426(), deletedCount));
            }

            return deletedCount;
        }
        public void ClearAllBackground(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();

                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// Same steps as ClearAllFiles.
        /// </summary>
        public bool EraseAllFiles()
        {
            try
            {
                var keys = LoadKeys();
                foreach (string key in keys)
                {
                    var filePath = GetFilePath(key);
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                }
                var metadataFile = Path.Combine(_dataPath, StringTable.CachedString417());
                File.Delete(metadataFile);

                Debug.Log(StringTable.CachedString418());
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString419() + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Same sweep as PruneExpiredEntries.
        /// </summary>
        public int ExpireOldEntries()
        {
            _lastCleanupTime = DateTime.Now;
            var keys = LoadKeys();
            int deletedCount = 0;

            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    deletedCount++;
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        deletedCount++;
                    }
                }
                catch
                {
                    DeleteValue(key);
                    deletedCount++;
                }
            }

            Pruned?.Invoke(deletedCount);

            if (deletedCount > 0)
            {
                Debug.Log(string.Format(StringTable.CachedString426(), deletedCount));
            }

            return deletedCount;
        }
        public void ClearAllOffThread(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public void remove_DeletedAlt(UnityAction<string> handler)
        {
            Deleted -= handler;
        }
        /// <summary>
        /// Queued Save: writes run one at a time in call order, and the callback receives Save's
        /// result on the worker thread.
        /// </summary>
        public void SaveWithCallback(string key, T data, Action<bool> callback = null)
        {
            EnqueueWork(() =>
            {
                var isSuccess = Save(key, data);
                callback?.Invoke(isSuccess);
            });
        }
        /// <summary>
        /// The delete path used by sweeps, loads and queued deletes; it behaves like DeleteEntry,
        /// including returning false and leaving the index alone when the file is already gone.
        /// </summary>
        public bool DeleteValue(string key)
        {
            var filePath = GetFilePath(key);

            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    RemoveKey(key);

                    Deleted?.Invoke(key);

                    Debug.Log(StringTable.CachedString413() + key);
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString414() + key + StringTable.CachedString415() + e.Message);
                return false;
            }
        }
        public void add_DeletedAlt(UnityAction<string> handler)
        {
            Deleted += handler;
        }
        public void add_PrunedAlt(UnityAction<int> handler)
        {
            Pruned += handler;
        }
        /// <summary>
        /// Same delete as DeleteEntry.
        /// </summary>
        public bool DiscardEntry(string key)
        {
            var filePath = GetFilePath(key);

            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    RemoveKey(key);

                    Deleted?.Invoke(key);

                    Debug.Log(StringTable.CachedString409() + key);
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString410() + key + StringTable.CachedString411() + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Same background sweep as PruneAsync.
        /// </summary>
        public void PruneDeferred(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public void PruneCallback(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public void AddDeletedHandler(UnityAction<string> handler)
        {
            Deleted += handler;
        }
        public void AddSavedHandler(UnityAction<string> handler)
        {
            Saved += handler;
        }
        /// <summary>
        /// Writes one value under key, replacing any earlier file. Order: maybe start a background
        /// sweep, wrap the value with a timestamp, serialize to JSON, encode UTF-8, gzip if
        /// enabled, encrypt if enabled, write the file, add the key to the index, raise Saved. Any
        /// exception is logged and returns false; if the write succeeds but the index update
        /// throws, the file stays on disk without an index entry and Save still returns false.
        /// </summary>
        public bool Save(string key, T data)
        {
            // Runs before the write; any sweep it starts runs concurrently on another thread.
            CleanupIfDue();

            try
            {
                // The Timestamp is stored with the value, but expiry decisions use the file's
                // last-write time, not this field.
                var container = new Envelope<T>
                {
                    Value = data,
                    Timestamp = DateTime.Now.ToString(StringTable.CachedString420())
                };

                // JsonUtility writes only Unity-serializable data, so T needs to be a class whose
                // fields Unity serializes.
                string json = JsonUtility.ToJson(container);

                byte[] jsonData = Encoding.UTF8.GetBytes(json);

                // Apply GZip compression first (if requested)
                if (_compressData)
                {
                    // Compression has to come before encryption, since ciphertext has no
                    // redundancy left for gzip to remove; TryLoadData reverses the order.
                    jsonData = Compress(jsonData);
                }

                // Apply encryption LAST if needed
                if (_useEncryption)
                {
                    jsonData = Encrypt(jsonData);
                }

                // FileMode.Create truncates an existing file, and FileShare.None blocks other
                // opens of this file while it is being written.
                using (var fileStream = new FileStream(GetFilePath(key), FileMode.Create, FileAccess.Write, FileShare.None, BUFFER_SIZE))
                {
                    fileStream.Write(jsonData, 0, jsonData.Length);
                }

                // The key is added to the index only once its file exists.
                AddKey(key);

                Saved?.Invoke(key);

                Debug.Log(StringTable.CachedString421() + key);
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString422() + key + StringTable.CachedString415() + e.Message);
                return false;
            }
        }
        public void PruneLater(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public string GetStoragePath()
        {
            return _dataPath;
        }
        public void HookSaved(UnityAction<string> handler)
        {
            Saved += handler;
        }
        public void UnsubscribeDeleted(UnityAction<string> handler)
        {
            Deleted -= handler;
        }
        public string GetStorageFolder()
        {
            return _dataPath;
        }
        public void UnsubscribeChanged(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        public bool EraseEntry(string key)
        {
            var filePath = GetFilePath(key);

            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    RemoveKey(key);

                    Deleted?.Invoke(key);

                    Debug.Log(StringTable.CachedString409() + key);
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString410() + key + StringTable.CachedString411() + e.Message);
                return false;
            }
        }
        public void PruneQueued(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        /// <summary>
        /// Replaces the index file with the whole key list as JSON, encrypted when enabled and
        /// never compressed. It logs and rethrows on failure: AddKey lets that surface as a failed
        /// Save, while RemoveKey swallows it.
        /// </summary>
        private void SaveKeys(List<string> keys)
        {
            try
            {
                string json = JsonUtility.ToJson(new KeyIndex<string> { Keys = keys });

                byte[] jsonData = Encoding.UTF8.GetBytes(json);

                if (_useEncryption)
                {
                    jsonData = Encrypt(jsonData);
                }

                File.WriteAllBytes(Path.Combine(_dataPath, StringTable.CachedString416()), jsonData);
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString434() + e.Message);
                throw;
            }
        }
        public void AddChangedSink(UnityAction<string> handler)
        {
            Changed += handler;
        }
        public void RemoveChangedSink(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        /// <summary>
        /// AES with both key and IV derived from _pin and Salt by PBKDF2 (Rfc2898DeriveBytes with
        /// the library's default iteration count and hash). Derivation is deterministic, so Decrypt
        /// rebuilds the same key and IV and nothing needs storing beside the ciphertext. With the
        /// default 256-bit key and 128-bit block, the first 32 derived bytes become the key and the
        /// next 16 the IV.
        /// </summary>
        private byte[] Encrypt(byte[] plainData)
        {
            using (var aes = Aes.Create())
            {
                var key = new Rfc2898DeriveBytes(_pin, Salt);
                aes.Key = key.GetBytes(aes.KeySize / 8);
                aes.IV = key.GetBytes(aes.BlockSize / 8);

                using (var ms = new MemoryStream())
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(plainData, 0, plainData.Length);
                    // Closing the CryptoStream writes the final padded block, so ms must be read
                    // only afterwards; MemoryStream.ToArray still works once the stream is closed.
                    cs.Close();
                    return ms.ToArray();
                }
            }
        }
        /// <summary>
        /// Mirror of Encrypt, deriving the same key and IV; writing ciphertext into a decrypting
        /// CryptoStream leaves plaintext in ms. A wrong PIN or damaged data throws, usually when
        /// Close checks the padding, and the exception goes to the caller.
        /// </summary>
        private byte[] Decrypt(byte[] encryptedData)
        {
            using (var aes = Aes.Create())
            {
                var key = new Rfc2898DeriveBytes(_pin, Salt);
                aes.Key = key.GetBytes(aes.KeySize / 8);
                aes.IV = key.GetBytes(aes.BlockSize / 8);

                using (var ms = new MemoryStream())
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(encryptedData, 0, encryptedData.Length);
                    cs.Close();
                    return ms.ToArray();
                }
            }
        }
        public void SubscribeChanged(UnityAction<string> handler)
        {
            Changed += handler;
        }
        public void HookPruned(UnityAction<int> handler)
        {
            Pruned += handler;
        }
        public string GetDataPath()
        {
            return _dataPath;
        }
        /// <summary>
        /// Same background sweep as PruneAsync.
        /// </summary>
        public void PruneInBackground(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public void PruneDetached(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public void AddPrunedListener(UnityAction<int> handler)
        {
            Pruned += handler;
        }
        public event UnityAction<string> Changed;
        /// <summary>
        /// Starts a background sweep when at least _cleanupCooldown has passed since
        /// _lastCleanupTime. The stamp is updated before the task starts, so saves arriving while
        /// it runs do not start another. With the 6-hour default and a last sweep at 09:00, a save
        /// at 14:00 is 5 hours later and skips; a save at 15:30 is 6.5 hours later and starts one.
        /// </summary>
        private void CleanupIfDue()
        {
            if (DateTime.Now - _lastCleanupTime >= _cleanupCooldown)
            {
                _lastCleanupTime = DateTime.Now;
                System.Threading.Tasks.Task.Run(() => RunCleanup());
            }
        }
        public void RemoveChangedHook(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        public void RemoveDeletedHook(UnityAction<string> handler)
        {
            Deleted -= handler;
        }
        public void AddChangedAlt(UnityAction<string> handler)
        {
            Changed += handler;
        }
        /// <summary>
        /// Same steps as DeleteAllEntries.
        /// </summary>
        public bool ResetAllEntries()
        {
            try
            {
                var keys = LoadKeys();
                foreach (string key in keys)
                {
                    var filePath = GetFilePath(key);
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                }
                var metadataFile = Path.Combine(_dataPath, StringTable.CachedString406());
                File.Delete(metadataFile);

                Debug.Log(StringTable.CachedString407());
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString408() + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads every indexed entry synchronously into a dictionary keyed by index key. Along the
        /// way it drops keys whose files are gone and deletes expired files as a sweep would, but
        /// raises no Pruned event. Entries that fail to load are logged and left out; the result
        /// may be empty but is never null.
        /// </summary>
        public Dictionary<string, T> LoadAll()
        {
            var dic = new Dictionary<string, T>();
            var keys = LoadKeys();
            foreach (string key in keys)
            {
                var filePath = GetFilePath(key);

                if (!File.Exists(filePath))
                {
                    RemoveKey(key);
                    continue;
                }

                try
                {
                    // Check file age for expiration
                    DateTime fileTime = File.GetLastWriteTime(filePath);
                    // TryLoadData repeats this check; doing it here first skips reading expired
                    // files.
                    if (DateTime.Now - fileTime > _autoCleanupAge)
                    {
                        DeleteValue(key);
                        continue;
                    }

                    if (TryLoadData(key, out T data))
                    {
                        // Relies on index keys being unique, which AddKey maintains; a duplicate
                        // would throw here and be logged by the catch below.
                        dic.Add(key, data);
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(StringTable.CachedString432() + key + StringTable.CachedString415() + e.Message);
                }
            }
            return dic;
        }
        public void ClearAllAsyncStatus(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public void PruneCounted(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public void PruneNotify(Action<int> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var deleted = PruneStaleEntries();
                callback?.Invoke(deleted);
            });
        }
        public void DetachChangedHook(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        /// <summary>
        /// Background form of LoadAll, run through Task.Run outside the serial queue. It leaves
        /// index keys for missing files in place, though TryLoadData still deletes expired entries.
        /// The callback receives the dictionary on the thread-pool thread.
        /// </summary>
        public void LoadAllAsync(Action<Dictionary<string, T>> callback)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var dic = new Dictionary<string, T>();
                var keys = LoadKeys();
                foreach (string key in keys)
                {
                    if (TryLoadData(key, out T data))
                    {
                        dic.Add(key, data);
                    }
                }

                callback?.Invoke(dic);
            });
        }
        public void AddChangedTarget(UnityAction<string> handler)
        {
            Changed += handler;
        }
        public void ConnectSaved(UnityAction<string> handler)
        {
            Saved += handler;
        }
        /// <summary>
        /// Fixed salt shared by all instances; together with the PIN it fixes the AES key and IV,
        /// so changing it makes every existing encrypted file and index unreadable.
        /// </summary>
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("REPLACE_WITH_SALT");
        public void RegisterSaved(UnityAction<string> handler)
        {
            Saved += handler;
        }
        public void ClearAllAsyncFlow(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public string GetDirectoryPath()
        {
            return _dataPath;
        }
        public void AttachChangedHook(UnityAction<string> handler)
        {
            Changed += handler;
        }
        /// <summary>
        /// The gzip stream must be disposed before ToArray so its final block and trailer are
        /// flushed into output, which is why the inner using closes first.
        /// </summary>
        private byte[] Compress(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(data, 0, data.Length);
                }

                return output.ToArray();
            }
        }
        /// <summary>
        /// Constructor for SecureStore
        /// </summary>
        /// <param name="pin">PIN for encryption (null = no encryption)</param>
        /// <param name="autoCleanupAge">Maximum age for automatic cleanup</param>
        /// <param name="cleanupCooldown">Minimum time between cleanups</param>
        public SecureStore(string pin = null, TimeSpan? autoCleanupAge = null, TimeSpan? cleanupCooldown = null, bool compressData = true)
        {
            // Defaults: entries expire after 24 hours, and Save starts a sweep at most every 6
            // hours.
            _autoCleanupAge = autoCleanupAge ?? TimeSpan.FromHours(24);
            _cleanupCooldown = cleanupCooldown ?? TimeSpan.FromHours(6);
            // Starting the cooldown clock now means no Save-triggered sweep comes sooner than
            // _cleanupCooldown after construction; the constructor starts its own sweep below.
            _lastCleanupTime = DateTime.Now;
            _pin = pin;
            // A null or empty PIN turns off encryption for both entry files and the index.
            _useEncryption = !string.IsNullOrEmpty(pin);
            _compressData = compressData;

            // Folder under Unity's persistent data path, created on first use.
            _dataPath = Path.Combine(Application.persistentDataPath, StringTable.CachedString405());
            if (!Directory.Exists(_dataPath))
                Directory.CreateDirectory(_dataPath);

            // Perform initial cleanup
            System.Threading.Tasks.Task.Run(() => RunInitialCleanup());
        }
        public void RemoveSavedTarget(UnityAction<string> handler)
        {
            Saved -= handler;
        }
        /// <summary>
        /// Same background clear as ClearAllAsync.
        /// </summary>
        public void ClearAllAsyncTask(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public void ClearAllLater(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();

                callback?.Invoke(isSuccess);
            });
        }
        public void RemoveChangedTarget(UnityAction<string> handler)
        {
            Changed -= handler;
        }
        public string GetDataFolder()
        {
            return _dataPath;
        }
        public void AddChangedSubscriber(UnityAction<string> handler)
        {
            Changed += handler;
        }
        public void ClearAllAsyncSignal(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public void ClearAllAsyncResult(Action<bool> callback = null)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                var isSuccess = ClearAllEntries();
                callback?.Invoke(isSuccess);
            });
        }
        public void RemoveSavedHook(UnityAction<string> handler)
        {
            Saved -= handler;
        }
        /// <summary>
        /// Sweep body that CleanupIfDue schedules.
        /// </summary>
        private int RunCleanup()
        {
            return PruneStaleEntries();
        }
        /// <summary>
        /// Removes the key's first occurrence under _indexLock and rewrites the index only if
        /// something was removed. SaveKeys failures are swallowed here, so a delete still returns
        /// true even if the index could not be rewritten.
        /// </summary>
        private void RemoveKey(string key)
        {
            lock (_indexLock)
            {
                var keys = LoadKeys();
                if (keys.Remove(key))
                {
                    try
                    {
                        SaveKeys(keys);
                    }
                    catch
                    {
                        // Already logged by SaveKeys
                    }
                }
            }
        }
        public void RemoveDeletedSink(UnityAction<string> handler)
        {
            Deleted -= handler;
        }

        /// <summary>
        /// Reads and decodes one entry. It returns false with data null when the file is missing,
        /// older than _autoCleanupAge (the file is then deleted), cannot be decrypted, decompressed
        /// or parsed, or decodes to a null Value. The compression and PIN settings must match those
        /// in force when the file was written.
        /// </summary>
        public bool TryLoadData(string key, out T data)
        {
            data = null;
            var filePath = GetFilePath(key);
            if (!File.Exists(filePath))
                return false;

            try
            {
                // Entries older than the cleanup age count as gone
                if (DateTime.Now - File.GetLastWriteTime(filePath) > _autoCleanupAge)
                {
                    DeleteValue(key);
                    return false;
                }

                byte[] fileData = File.ReadAllBytes(filePath);

                // Undo in the reverse order of Save: decrypt, then decompress
                if (_useEncryption)
                {
                    fileData = Decrypt(fileData);
                }

                if (_compressData)
                {
                    fileData = Decompress(fileData);
                }

                // JsonUtility fills a new Envelope from the JSON; container?.Value guards against
                // a null result.
                var container = JsonUtility.FromJson<Envelope<T>>(Encoding.UTF8.GetString(fileData));
                data = container?.Value;
                return data != null;
            }
            catch (Exception e)
            {
                Debug.LogError(StringTable.CachedString432() + key + StringTable.CachedString415() + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Synchronous load on the caller's thread. It is not ordered with queued work, so it may
        /// miss a save still waiting in the queue.
        /// </summary>
        public bool TryGet(string key, out T data)
        {
            return TryLoadData(key, out data);
        }

        /// <summary>
        /// Shape of each entry file before compression and encryption; the fields are public so
        /// JsonUtility writes them.
        /// </summary>
        [Serializable]
        private class Envelope<TValue>
        {
            public TValue Value;
            public string Timestamp;
        }

        /// <summary>
        /// Shape of the index file: one list of keys, in the order AddKey first saw them.
        /// </summary>
        [Serializable]
        private class KeyIndex<TItem>
        {
            public List<TItem> Keys;
        }
    }
}
