/*
 * Keeps a process-wide list of key/value records in a static KeyedListStore and formats single
 * records as text. CacheItem is the serializable record, and each of its format methods fills one
 * of four string-table templates with Key, Value and Revision. CacheStore's static methods all
 * read or write one list under ListKey in the shared store field. The field is null until one of
 * the many identical init methods assigns it, so one of those must run before any add, remove or
 * read call. CCGameObject is a Unity component that calls one of two CCTxData reports on each
 * pause change.
 */
using System;
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// Serializable record with three public fields. It does not override Equals or GetHashCode, so
    /// any equality-based lookup on it compares object references, not Key and Value.
    /// </summary>
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [Serializable]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class CacheItem
    {
        public string Key;
        public string Value;
        /// <summary>
        /// Every add method in CacheStore sets this to 0, and no code in this file changes it
        /// afterwards.
        /// </summary>
        public int Revision;

        /// <summary>
        /// Each format method passes Key as {0}, Value as {1} and Revision as {2} to string.Format,
        /// so a template with an index above 2 throws FormatException. A null Key or Value is
        /// written as an empty string. Only four templates are used (371 to 374), and the output
        /// follows the template, not the method name. For example, FormatSummary, FormatDefault,
        /// FormatRaw, FormatJson and ToString all give the same text.
        /// </summary>
        [NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        [NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        public virtual string FormatSummary()
            { return string.Format(Strings.StringTable.CachedString371(), Key, Value, Revision); }
        /// <summary>
        /// Uses template 372, shared with FormatVerbose, FormatTagged and FormatBracketed.
        /// </summary>
        public virtual string FormatDetailed()
            { return string.Format(Strings.StringTable.CachedString372(), Key, Value, Revision); }
        public virtual string FormatVerbose()
            { return string.Format(Strings.StringTable.CachedString372(), Key, Value, Revision); }
        /// <summary>
        /// Uses template 373, shared with FormatCsv, FormatInline, FormatTable and FormatNumbered.
        /// </summary>
        public virtual string FormatBrief()
            { return string.Format(Strings.StringTable.CachedString373(), Key, Value, Revision); }
        /// <summary>
        /// Uses template 374, shared with FormatPadded, FormatLog and FormatXml.
        /// </summary>
        public virtual string FormatWide()
            { return string.Format(Strings.StringTable.CachedString374(), Key, Value, Revision); }
        public virtual string FormatPadded()
            { return string.Format(Strings.StringTable.CachedString374(), Key, Value, Revision); }
        public virtual string FormatCsv()
            { return string.Format(Strings.StringTable.CachedString373(), Key, Value, Revision); }
        public virtual string FormatLog()
            { return string.Format(Strings.StringTable.CachedString374(), Key, Value, Revision); }
        public virtual string FormatTagged()
            { return string.Format(Strings.StringTable.CachedString372(), Key, Value, Revision); }
        public virtual string FormatBracketed()
            { return string.Format(Strings.StringTable.CachedString372(), Key, Value, Revision); }
        [NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        [NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        public virtual string FormatDefault()
            { return string.Format(Strings.StringTable.CachedString371(), Key, Value, Revision); }
        public virtual string FormatInline()
            { return string.Format(Strings.StringTable.CachedString373(), Key, Value, Revision); }
        [NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        [NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        public virtual string FormatRaw()
            { return string.Format(Strings.StringTable.CachedString371(), Key, Value, Revision); }
        public virtual string FormatTable()
            { return string.Format(Strings.StringTable.CachedString373(), Key, Value, Revision); }
        public virtual string FormatXml()
            { return string.Format(Strings.StringTable.CachedString374(), Key, Value, Revision); }
        [NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        [NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        public virtual string FormatJson()
            { return string.Format(Strings.StringTable.CachedString371(), Key, Value, Revision); }
        [NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        [NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        [NotObfuscatedCauseAttribute("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        [NotObfuscatedCauseAttribute("Some other Method in the Method group getting skipped.")]
        public override string ToString()
            { return string.Format(Strings.StringTable.CachedString371(), Key, Value, Revision); }
        public virtual string FormatNumbered()
            { return string.Format(Strings.StringTable.CachedString373(), Key, Value, Revision); }
    }

    /// <summary>
    /// Serializable wrapper around a list of CacheItem.
    /// </summary>
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [Serializable]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class CacheItemBatch
    {
        /// <summary>
        /// Not initialized here, so it stays null until it is assigned or filled in by
        /// deserialization.
        /// </summary>
        public List<CacheItem> Items;
    }

    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class CacheStore
    {
        /// <summary>
        /// Both names are read from the string table once, when the type is first used. Every list
        /// operation below goes through ListKey, so all items share one list.
        /// </summary>
        static readonly string ListKey = Strings.StringTable.CachedString375();
        static readonly string StoreName = Strings.StringTable.CachedString376();
        /// <summary>
        /// Shared by every static method. It stays null until an init method runs, and calls before
        /// that throw NullReferenceException.
        /// </summary>
        private static KeyedListStore<CacheItem> store;
        /// <summary>
        /// Each method of this form replaces the whole store with a new instance built from
        /// identical arguments. None of them removes items itself; they only swap the reference, so
        /// earlier references to the old instance are no longer used by this class.
        /// </summary>
        public static void ResetCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }
        public static void ReinitializeCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }
        /// <summary>
        /// The list created here never reaches the caller. Because cachedData is passed as out,
        /// TryGetAll must assign it, and that value is what gets returned. TryGetAll's own result
        /// is ignored, so a failed lookup is not reported separately. The six other read methods
        /// work the same way.
        /// </summary>
        public static List<CacheItem> GetAllItems()
        {
            List<CacheItem> cachedData = new List<CacheItem>();
            store.TryGetAll(ListKey, out cachedData);
            return cachedData;
        }

        public static void RebuildCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        /// <summary>
        /// Creates a new CacheItem on each call and does not look for an existing entry with the
        /// same key. For example, calling it twice with "a" adds two separate objects. PutItem,
        /// StoreItem, SetItem and InsertItem do exactly the same.
        /// </summary>
        public static void AddItem(string key, string value) 
        { store.AddItem(ListKey, new CacheItem { Key = key, Value = value, Revision = 0 }); }

        public static void ClearCacheState() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void ResetStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        /// <summary>
        /// RemoveItem on the store is called only after ContainsItem confirms the item is in the
        /// list, so absent items are skipped without a call. The six other removal methods are
        /// identical. Since CacheItem compares by reference, a caller needs an object returned by a
        /// read method, not a new CacheItem with the same fields.
        /// </summary>
        public static void RemoveItem(CacheItem item)
        {
            if (store.ContainsItem(ListKey, item))
            {
                store.RemoveItem(ListKey, item);
            }
        }


        public static void RecreateCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void DeleteItem(CacheItem item)
        {
            if (store.ContainsItem(ListKey, item))
            {
                store.RemoveItem(ListKey, item);
            }
        }

        public static void PutItem(string key, string value)
        { store.AddItem(ListKey, new CacheItem { Key = key, Value = value, Revision = 0 }); }

        public static List<CacheItem> ListItems()
        {
            List<CacheItem> cachedData = new List<CacheItem>();
            store.TryGetAll(ListKey, out cachedData);
            return cachedData;
        }

        public static void EvictItem(CacheItem item)
        {
            if (store.ContainsItem(ListKey, item))
            {
                store.RemoveItem(ListKey, item);
            }
        }

        public static void StoreItem(string key, string value)
        { store.AddItem(ListKey, new CacheItem { Key = key, Value = value, Revision = 0 }); }

        public static void InitCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void CreateCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void ResetCacheEntries() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void RestoreCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static List<CacheItem> FetchAllItems()
        {
            List<CacheItem> cachedData = new List<CacheItem>();
            store.TryGetAll(ListKey, out cachedData);
            return cachedData;
        }

        public static void RenewCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static List<CacheItem> LoadAllItems()
        {
            List<CacheItem> cachedData = new List<CacheItem>();
            store.TryGetAll(ListKey, out cachedData);
            return cachedData;
        }

        public static void DropItem(CacheItem item)
        {
            if (store.ContainsItem(ListKey, item))
            {
                store.RemoveItem(ListKey, item);
            }
        }

        public static List<CacheItem> ReadAllItems()
        {
            List<CacheItem> cachedData = new List<CacheItem>();
            store.TryGetAll(ListKey, out cachedData);
            return cachedData;
        }

        public static void ResetCacheStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void RefreshCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void ForgetItem(CacheItem item)
        {
            if (store.ContainsItem(ListKey, item))
            {
                store.RemoveItem(ListKey, item);
            }
        }

        public static List<CacheItem> CollectItems()
        {
            List<CacheItem> cachedData = new List<CacheItem>();
            store.TryGetAll(ListKey, out cachedData);
            return cachedData;
        }

        public static void PurgeItem(CacheItem item)
        {
            if (store.ContainsItem(ListKey, item))
            {
                store.RemoveItem(ListKey, item);
            }
        }

        /// <summary>
        /// Same instance swap as the other init methods. Its name suggests a reload, but it does
        /// nothing beyond creating a new instance.
        /// </summary>
        public static void ReloadCache() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void ResetBackingStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void RebuildStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void SetItem(string key, string value)
        { store.AddItem(ListKey, new CacheItem { Key = key, Value = value, Revision = 0 }); }

        public static void ReinitStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void InitializeStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void ReplaceStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void TakeOutItem(CacheItem item)
        {
            if (store.ContainsItem(ListKey, item))
            {
                store.RemoveItem(ListKey, item);
            }
        }

        public static List<CacheItem> EnumerateItems()
        {
            List<CacheItem> cachedData = new List<CacheItem>();
            store.TryGetAll(ListKey, out cachedData);
            return cachedData;
        }

        public static void SetupStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        /// <summary>
        /// Despite the name, no timeout or option is changed here, because the constructor
        /// arguments match every other init method.
        /// </summary>
        public static void ResetStoreTimeouts() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void ResetStoreOptions() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void RecreateStore() { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }

        public static void ResetStoreDefaults()
            { store = new KeyedListStore<CacheItem>(StoreName, null, null, true); }
        public static void InsertItem(string key, string value)
            { store.AddItem(ListKey, new CacheItem { Key = key, Value = value, Revision = 0 }); }
    }

    /// <summary>
    /// Unity component whose only active logic is in OnApplicationPause. Start and Update are
    /// empty.
    /// </summary>
    [NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
    [NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
    [NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class CCGameObject : MonoBehaviour
    {
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
        private void Start()
        {

        }

        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
        private void OnApplicationPause(bool pause)
        {
            // A pause sends ReportDeviceInfoA, and any call with false sends ReportInstallA. So
            // ReportInstallA runs on every resume, not only once.
            if (pause)
            {
                CCTxData.ReportDeviceInfoA();
            }
            else
            {
                CCTxData.ReportInstallA();
            }
        }

        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
        private void Update()
        {
        }

    }
}
