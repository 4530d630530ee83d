/*
 * Builds one configuration record from an XmlNode and exposes what it parsed through properties
 * and many equivalent accessor methods. The constructor looks for one child node to pick between
 * two layouts. When that child is present, the record is inline: it fills alias, key, caption,
 * value, tag, note, items and a cache map from a detail node nested under that child. Otherwise it
 * fills location, description, target details, a lookup map, an id, a section and options. Both
 * maps group repeated entry elements by their key attribute into lists. The entry-lookup methods
 * can try the cache first and then fall back to the lookup map, and the selectors choose between
 * the record's own value or items and those of its Options object.
 */
using System.Xml;
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;
namespace AdSdk
{
    /// <summary>
    /// Apart from the constructor, the entry lookups and the useOwn selectors, each method below
    /// only reads or writes one backing field. Any accessor therefore sees whatever was last
    /// written through any other accessor or property of the same field.
    /// </summary>
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]

    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]

    public class SiteConfig2
    {
        /// <summary>
        /// Read from the outer node in both layouts, before the constructor branches. It uses the
        /// same attribute-name string that Alias is later read with from the detail node.
        /// </summary>
        string name;
        /// <summary>
        /// Filled only in the non-inline layout. It stays null for inline records unless a setter
        /// writes it.
        /// </summary>
        string location;
        /// <summary>
        /// Like location, this is read from an attribute of the outer node only when the record is
        /// not inline.
        /// </summary>
        string description;
        /// <summary>
        /// Holds the text of the optional target child node. It stays null when that node is absent
        /// or the record is inline.
        /// </summary>
        string target;
        /// <summary>
        /// Read from an attribute of the target node, not of the outer node, so it is set only when
        /// the target node exists.
        /// </summary>
        string category;
        /// <summary>
        /// Read from another attribute of the same target node, under the same condition as
        /// category.
        /// </summary>
        string owner;
        /// <summary>
        /// Maps an entry key to every entry text seen under that key, in document order. After
        /// construction it is non-null for each non-inline record, even when empty, and null for
        /// inline ones.
        /// </summary>
        Dictionary<string, List<string>> lookup;
        /// <summary>
        /// Holds the text of the id node under the list node. It is assigned only when the list
        /// node exists.
        /// </summary>
        string id;
        /// <summary>
        /// Built from a child of the list node only when that child exists, so it is null
        /// otherwise.
        /// </summary>
        XmlConfigEntry section;
        /// <summary>
        /// Supplies PrimaryText and Items to the selector methods whenever useOwn is false. The
        /// constructor creates it only when the options node exists.
        /// </summary>
        XmlConfigItem options;
        /// <summary>
        /// True exactly when the constructor found the inline child node. This decides which of the
        /// two field groups gets filled.
        /// </summary>
        bool isInline;
        /// <summary>
        /// Set only in the inline layout, from the detail node.
        /// </summary>
        string alias;
        /// <summary>
        /// Set only in the inline layout, from an attribute of the detail node.
        /// </summary>
        string key;
        /// <summary>
        /// Set only in the inline layout, from an attribute of the detail node.
        /// </summary>
        string caption;
        /// <summary>
        /// Backs the Value property, which the useOwn selectors return. It is set from the text of
        /// a child of the detail node.
        /// </summary>
        string valueText;
        /// <summary>
        /// Holds the text of the optional tag node under the detail node. Note comes from an
        /// attribute of that same node.
        /// </summary>
        string tag;
        /// <summary>
        /// Set only when the tag node exists, alongside tag.
        /// </summary>
        string note;
        /// <summary>
        /// Holds one string per item node, in document order. It is an empty array rather than null
        /// when the item query matched nothing.
        /// </summary>
        string[] items;
        /// <summary>
        /// Has the same shape as lookup but is filled only for inline records that have a detail
        /// node, so it is null for non-inline records.
        /// </summary>
        Dictionary<string, List<string>> cache;

        public void SetKey(string value)
        {
            key = value;
        }

        public string GetTag()
        {
            return tag;
        }

        public Dictionary<string, List<string>> ReadCacheValue()
        {
            return cache;
        }

        /// <summary>
        /// Returns the entries for entryKey. If preferCache is true and Cache holds the key, the
        /// cached list wins. Otherwise Lookup is tried, and a miss on both gives a new empty list.
        /// This variant checks each map for null first, so it works for both layouts. The returned
        /// list is the one stored in the map, so adding to it changes the record.
        /// </summary>
        public List<string> FindEntries(string entryKey, bool preferCache)
        {
            List<string> cached;
            // Short-circuit order matters: a false preferCache or a null Cache skips TryGetValue
            // entirely.
            if (preferCache && Cache != null && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup != null && Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            // The fresh list is not stored, so adding to it never changes Lookup or Cache.
            return new List<string>();
        }
        public void UpdateValueLabel(string value)
        {
            valueText = value;
        }

        /// <summary>
        /// Replaces the object that the useOwn=false selectors read PrimaryText and Items from.
        /// </summary>
        public void ApplyOptions(XmlConfigItem value)
        {
            options = value;
        }

        /// <summary>
        /// Uses the same cache-then-lookup order as FindEntries but checks neither map for null. So
        /// Cache must be set when preferCache is true, and Lookup must be set whenever the cache
        /// does not answer. An inline record from the constructor has a null Lookup, so call it
        /// with preferCache true and a key present in Cache.
        /// </summary>
        public List<string> GatherEntries(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }
        /// <summary>
        /// This property shares valueText with WriteValue, SetValue, ReadValue and the other value
        /// accessors.
        /// </summary>
        public string Value
        {
            get { return valueText; }
            set { valueText = value; }
        }

        /// <summary>
        /// Reads the layout flag. It reports how the record was built, or the last value written
        /// through IsInline or a flag setter.
        /// </summary>
        public bool FetchFlag()
        {
            return isInline;
        }

        /// <summary>
        /// Reads the same key field as Key, GetKey, FetchKey and the other key readers.
        /// </summary>
        public string ReadKey()
        {
            return key;
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so changing an element changes the record's
        /// items.
        /// </summary>
        public string[] FetchItemArray()
        {
            return items;
        }

        public string FetchNameText()
        {
            return name;
        }

        public string FetchKeyText()
        {
            return key;
        }

        /// <summary>
        /// Returns the section parsed from the list node, or null when there was none or the record
        /// is inline.
        /// </summary>
        public XmlConfigEntry ReadSection()
        {
            return section;
        }

        public string FetchCategory()
        {
            return category;
        }

        public string[] ReadItemArray()
        {
            return items;
        }

        public string ReadOwner()
        {
            return owner;
        }

        public string GetOwnerText()
        {
            return owner;
        }

        /// <summary>
        /// Returns the map itself, so changes through it are seen by every lookup method.
        /// </summary>
        public Dictionary<string, List<string>> FetchLookup()
        {
            return lookup;
        }

        public string ReadDescriptionText()
        {
            return description;
        }

        public string GetNameText()
        {
            return name;
        }

        public string ReadDescription()
        {
            return description;
        }

        public string ReadNameValue()
        {
            return name;
        }

        public string GetNameCode()
        {
            return name;
        }

        public string FetchLocationText()
        {
            return location;
        }

        public string ReadKeyText()
        {
            return key;
        }

        /// <summary>
        /// Picks the record's own Items when useOwn is true, otherwise the items of Options. This
        /// is the only item selector that tolerates a null Options, returning null in that case.
        /// </summary>
        public string[] PickItemArray(bool useOwn)
        {
            if (useOwn)
            {
                return Items;
            }
            return Options != null ? Options.Items : null;
        }

        /// <summary>
        /// Same choice as PickItemArray, but it reads Options.Items directly, so Options must be
        /// non-null when useOwn is false.
        /// </summary>
        public string[] PickItems(bool useOwn)
        {
            if (useOwn)
            {
                return Items;
            }
            return Options.Items;
        }

        /// <summary>
        /// Identical to PickItems. It needs Options set whenever useOwn is false.
        /// </summary>
        public string[] ChooseItems(bool useOwn)
        {
            if (useOwn)
            {
                return Items;
            }
            return Options.Items;
        }

        /// <summary>
        /// Identical to PickItems. Its useOwn=true branch returns the stored array, not a copy.
        /// </summary>
        public string[] SelectItemsCode(bool useOwn)
        {
            if (useOwn)
            {
                return Items;
            }
            return Options.Items;
        }

        /// <summary>
        /// Same selection rule as PickItems, with the same requirement that Options exists for the
        /// false branch.
        /// </summary>
        public string[] SelectItemsValue(bool useOwn)
        {
            if (useOwn)
            {
                return Items;
            }
            return Options.Items;
        }

        /// <summary>
        /// Same selection rule as PickItems.
        /// </summary>
        public string[] SelectItemsText(bool useOwn)
        {
            if (useOwn)
            {
                return Items;
            }
            return Options.Items;
        }

        public string ReadAliasCode()
        {
            return alias;
        }

        /// <summary>
        /// Same selection rule as PickItems. A constructed non-inline record has null own items, so
        /// true yields null there.
        /// </summary>
        public string[] SelectItemsKey(bool useOwn)
        {
            if (useOwn)
            {
                return Items;
            }
            return Options.Items;
        }

        /// <summary>
        /// Same selection rule as PickItems.
        /// </summary>
        public string[] ChooseItemsText(bool useOwn)
        {
            if (useOwn)
            {
                return Items;
            }
            return Options.Items;
        }

        /// <summary>
        /// Reads the id filled from the list node. Every id reader in this class returns this one
        /// field unchanged.
        /// </summary>
        public string GetIdCode()
        {
            return id;
        }

        public string ReadValueText()
        {
            return valueText;
        }

        public string[] GetItemsCode()
        {
            return items;
        }

        public string GetValueName()
        {
            return valueText;
        }

        /// <summary>
        /// Writes the same field that Value and the useOwn=true branch of the value selectors
        /// return.
        /// </summary>
        public void WriteValue(string value)
        {
            valueText = value;
        }

        /// <summary>
        /// Returns the map that the entry-lookup methods fall back to when the cache misses.
        /// </summary>
        public Dictionary<string, List<string>> GetLookupName()
        {
            return lookup;
        }

        public string[] ReadItemsValue()
        {
            return items;
        }

        public string ReadIdValueText()
        {
            return id;
        }

        public string ReadIdentifier()
        {
            return id;
        }

        public string GetLocationName()
        {
            return location;
        }

        public string GetKey()
        {
            return key;
        }

        public string GetIdValueText()
        {
            return id;
        }

        /// <summary>
        /// Setting this property changes only the flag. Fields filled for the other layout during
        /// construction are not cleared or reloaded.
        /// </summary>
        public bool IsInline
        {
            get { return isInline; }
            set { isInline = value; }
        }

        public string GetLocationCode()
        {
            return location;
        }

        public string GetAliasKey()
        {
            return alias;
        }

        public string GetIdValue()
        {
            return id;
        }

        public string FetchTarget()
        {
            return target;
        }

        public string FetchIdValue()
        {
            return id;
        }

        public string ReadValue()
        {
            return valueText;
        }

        public XmlConfigEntry GetSectionText()
        {
            return section;
        }

        public string[] ReadItemsText()
        {
            return items;
        }

        public string GetOwnerValue()
        {
            return owner;
        }

        public string[] FetchItemsValue()
        {
            return items;
        }

        public bool GetFlagName()
        {
            return isInline;
        }

        public string[] FetchItemsText()
        {
            return items;
        }

        /// <summary>
        /// A write here is seen by every key reader, such as ReadKey, GetKey and ReadKeyCode.
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string GetCategoryText()
        {
            return category;
        }

        public string GetCategory()
        {
            return category;
        }

        public Dictionary<string, List<string>> GetLookupTable()
        {
            // Another reader of the lookup map. It returns the live dictionary.
            return lookup;
        }

        public string[] GetItemsList()
        {
            return items;
        }

        /// <summary>
        /// Set in the constructor only when the tag node exists, so it can stay null for inline
        /// records.
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        public string FetchIdText()
        {
            return id;
        }

        public string[] GetItemArray()
        {
            return items;
        }
        /// <summary>
        /// Read from the detail node in the inline layout.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// Same cache-then-lookup search as GatherEntries, with no null checks on either map. For
        /// example, with Cache {a:[x]} and Lookup {a:[y]}, key a returns [x] when preferCache is
        /// true and [y] when it is false.
        /// </summary>
        public System.Collections.Generic.List<string> SearchEntriesText(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public string[] FetchItems()
        {
            return items;
        }

        public string[] GetItemsValue()
        {
            return items;
        }

        public string FetchName()
        {
            return name;
        }

        public string FetchLocation()
        {
            return location;
        }

        public string GetOwner()
        {
            return owner;
        }

        public bool ReadFlag()
        {
            return isInline;
        }

        public void UpdateValueName(string value)
        {
            valueText = value;
        }

        /// <summary>
        /// Assigned unconditionally by the constructor from the outer node, so both layouts set it.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string[] GetItemsLabel()
        {
            return items;
        }

        /// <summary>
        /// Written by the constructor only for non-inline records.
        /// </summary>
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// Same effect as the Options setter.
        /// </summary>
        public void StoreOptions(XmlConfigItem value)
        {
            options = value;
        }

        /// <summary>
        /// When this is null, only PickItemArray and SelectValueOrEmpty can take their useOwn=false
        /// branch without dereferencing it.
        /// </summary>
        public XmlConfigItem Options
        {
            get { return options; }
            set { options = value; }
        }

        public XmlConfigItem GetOptions()
        {
            return options;
        }

        public string FetchId()
        {
            return id;
        }

        public string ReadId()
        {
            return id;
        }

        public string FetchValue()
        {
            return valueText;
        }

        /// <summary>
        /// Returns Value when useOwn is true. Otherwise it returns Options.PrimaryText, or
        /// string.Empty when Options is null. This is the only value selector with that null
        /// fallback.
        /// </summary>
        public string SelectValueOrEmpty(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options != null ? Options.PrimaryText : string.Empty;
        }

        public string GetIdentifier()
        {
            return id;
        }

        public string[] ReadItems()
        {
            return items;
        }

        /// <summary>
        /// Same search as GatherEntries. With preferCache false, only Lookup is consulted, so that
        /// map must be non-null.
        /// </summary>
        public List<string> QueryEntries(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public string GetCaption()
        {
            return caption;
        }

        /// <summary>
        /// This property backs every id accessor in the class.
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string ReadIdName()
        {
            return id;
        }

        public string GetIdText()
        {
            return id;
        }

        public string GetKeyText()
        {
            return key;
        }

        public bool GetFlag()
        {
            return isInline;
        }

        public string ReadIdCode()
        {
            return id;
        }

        /// <summary>
        /// Writes the name field that every name reader returns.
        /// </summary>
        public void UpdateName(string value)
        {
            name = value;
        }

        public string[] GetItemsName()
        {
            return items;
        }

        public string[] GetItemsKey()
        {
            return items;
        }

        public string GetNoteValue()
        {
            return note;
        }

        public string GetKeyValue()
        {
            return key;
        }

        public bool GetFlagValue()
        {
            return isInline;
        }

        public bool ReadFlagValue()
        {
            return isInline;
        }

        /// <summary>
        /// Another live reference to the lookup map.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> ReadLookupValue()
        {
            return lookup;
        }

        public string GetKeyCode()
        {
            return key;
        }

        public string ReadKeyValue()
        {
            return key;
        }

        public string ReadTag()
        {
            return tag;
        }

        public bool ReadIsInline()
        {
            return isInline;
        }

        public string FetchDescription()
        {
            return description;
        }

        public string GetCategoryCode()
        {
            return category;
        }

        public string GetCategoryValue()
        {
            return category;
        }

        public XmlConfigItem FetchOptions()
        {
            return options;
        }

        public string ReadIdentifierText()
        {
            return id;
        }

        /// <summary>
        /// Returns the live cache map, which is null for non-inline records after construction.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> GetCache()
        {
            return cache;
        }

        public bool GetFlagKey()
        {
            return isInline;
        }

        /// <summary>
        /// Returns Value for useOwn true and Options.PrimaryText otherwise, with no null check on
        /// Options.
        /// </summary>
        public string ChooseValueText(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        public void ApplyName(string value)
        {
            name = value;
        }

        /// <summary>
        /// Stores the caller's array reference, so later element writes by the caller are visible
        /// through Items.
        /// </summary>
        public void SetItems(string[] value)
        {
            items = value;
        }

        public string[] GetItems()
        {
            return items;
        }

        public void ApplyAliasName(string value)
        {
            alias = value;
        }

        public void StoreItems(string[] value)
        {
            items = value;
        }

        /// <summary>
        /// Replaces the section without touching the id or options parsed alongside it.
        /// </summary>
        public void StoreSection(XmlConfigEntry value)
        {
            section = value;
        }

        public string FetchKey()
        {
            return key;
        }

        public void UpdateOptions(XmlConfigItem value)
        {
            options = value;
        }

        public void SetDescription(string value)
        {
            description = value;
        }

        public void SetCategoryText(string value)
        {
            category = value;
        }

        public void SetDescriptionText(string value)
        {
            description = value;
        }

        public void StoreOwner(string value)
        {
            owner = value;
        }

        public void ApplyNote(string value)
        {
            note = value;
        }

        public void ApplyCaption(string value)
        {
            caption = value;
        }

        public void AssignKeyText(string value)
        {
            key = value;
        }

        public void UpdateAliasValue(string value)
        {
            alias = value;
        }

        public void StoreValue(string value)
        {
            valueText = value;
        }

        public void AssignNoteText(string value)
        {
            note = value;
        }

        public void UpdateKeyText(string value)
        {
            key = value;
        }

        public void UpdateOwnerValue(string value)
        {
            owner = value;
        }

        public void ApplyCaptionText(string value)
        {
            caption = value;
        }

        public void StoreTargetText(string value)
        {
            target = value;
        }

        public void UpdateCaptionKey(string value)
        {
            caption = value;
        }

        public string GetLocation()
        {
            return location;
        }

        /// <summary>
        /// Changes only the layout flag, like the IsInline setter.
        /// </summary>
        public void AssignIsInline(bool value)
        {
            isInline = value;
        }

        public void UpdateCaption(string value)
        {
            caption = value;
        }

        /// <summary>
        /// Replaces the fallback map that the entry searches use. Passing null makes the unchecked
        /// search variants depend on a Cache hit.
        /// </summary>
        public void StoreLookupMap(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> value)
        {
            lookup = value;
        }

        public void UpdateAliasKey(string value)
        {
            alias = value;
        }

        public void StoreAliasText(string value)
        {
            alias = value;
        }

        public void ReplaceItemsText(string[] value)
        {
            items = value;
        }

        public void ReplaceItemsList(string[] value)
        {
            items = value;
        }

        public void ReplaceNoteValue(string value)
        {
            note = value;
        }

        public void ReplaceLookupValue(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> value)
        {
            lookup = value;
        }

        public void UpdateKey(string value)
        {
            key = value;
        }

        public void UpdateAliasCode(string value)
        {
            alias = value;
        }

        /// <summary>
        /// Parses the record from node, filling one of two field groups chosen by whether the
        /// inline child exists. Optional children that are missing leave their fields null.
        /// Repeated entry elements sharing a key are appended into one list instead of being
        /// rejected.
        /// </summary>
        public SiteConfig2(System.Xml.XmlNode node)
        {
            // Only the presence of this child decides the layout. The node is also reused below as
            // the parent of the detail node in the inline branch.
            System.Xml.XmlNode inlineNode = node.SelectSingleNode(Strings.StringTable.D7I3RzT5());
            // Set through the property before Name is read, and later tested to pick the branch.
            IsInline = (inlineNode != null);
            // Read before branching, so both layouts have a name.
            Name = XmlNodeExtensions.AttributeValueOrFramed(node, Strings.StringTable.CachedString590());
            if (!IsInline)
            {
                // This attribute and the next are read from the outer node itself, not from a
                // child.
                Location = XmlNodeExtensions.AttributeValueOrFramed(node, Strings.StringTable.PlhWrhly());
                Description = XmlNodeExtensions.AttributeValueOrFramed(node, Strings.StringTable.O3rN1ams());
                // An optional child. When it is absent, Target, Category and Owner stay null.
                System.Xml.XmlNode targetNode = node.SelectSingleNode(Strings.StringTable.tDM8myLk());
                if (targetNode != null)
                {
                    // Target takes the node's text, while Category and Owner below take attributes
                    // of the same node.
                    Target = XmlNodeExtensions.NodeTextOrDefault(targetNode);
                    Category = XmlNodeExtensions.AttributeValueOrFramed(targetNode, Strings.StringTable.I9CBlU8B());
                    Owner = XmlNodeExtensions.AttributeValueOrFramed(targetNode, Strings.StringTable.SrI3fqRz());
                }
                // Created before checking for the list node, so every non-inline record leaves
                // construction with a non-null, possibly empty, Lookup.
                Lookup = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                // The entry list, id, section and options all live under this one node. Without
                // it, none of them is set.
                System.Xml.XmlNode listNode = node.SelectSingleNode(Strings.StringTable.VmD1Tln5());
                if (listNode != null)
                {
                    // The same selector string is used again under the detail node for the inline
                    // cache.
                    System.Xml.XmlNodeList entryNodes = listNode.SelectNodes(Strings.StringTable.csf());
                    if (entryNodes != null)
                    {
                        foreach (System.Xml.XmlNode entryNode in entryNodes)
                        {
                            // Each entry's key attribute and text are written to the log before
                            // being stored.
                            global::Logger.Log(XmlNodeExtensions.AttributeValueOrFramed(entryNode, Strings.StringTable.stXaYwWs()));
                            global::Logger.Log(XmlNodeExtensions.NodeTextOrDefault(entryNode));
                            // Entries group by this key. For example, elements a:x, b:y and a:z
                            // produce {a:[x,z], b:[y]}.
                            string entryKey = XmlNodeExtensions.AttributeValueOrFramed(entryNode, Strings.StringTable.stXaYwWs());
                            if (Lookup.TryGetValue(entryKey, out List<string> values))
                            {
                                // An existing key gets the new text appended, which keeps document
                                // order within the list.
                                values.Add(XmlNodeExtensions.NodeTextOrDefault(entryNode));
                            }
                            else
                            {
                                // The first occurrence of a key starts a one-element list. The key
                                // is read again here with the same attribute name, so it matches
                                // entryKey.
                                Lookup.Add(XmlNodeExtensions.AttributeValueOrFramed(entryNode, Strings.StringTable.stXaYwWs()), new System.Collections.Generic.List<string> { XmlNodeExtensions.NodeTextOrDefault(entryNode) });
                            }
                        }
                    }
                    // idNode is passed to NodeTextOrDefault without a null check, so a missing id
                    // node relies on how that helper handles it.
                    System.Xml.XmlNode idNode = listNode.SelectSingleNode(Strings.StringTable.abPkE5Mo());
                    Id = XmlNodeExtensions.NodeTextOrDefault(idNode);
                    System.Xml.XmlNode sectionNode = listNode.SelectSingleNode(Strings.StringTable.FSmZxzcW());
                    if (sectionNode != null)
                    {
                        // XmlConfigEntry parses the section node itself. Section stays null when
                        // the node is missing.
                        Section = new XmlConfigEntry(sectionNode);
                    }
                    System.Xml.XmlNode optionsNode = listNode.SelectSingleNode(Strings.StringTable.n6Gwg7xa());
                    if (optionsNode != null)
                    {
                        // Options is created only here. A record without this node leaves Options
                        // null, which the unchecked selectors cannot handle when useOwn is false.
                        Options = new XmlConfigItem(optionsNode);
                    }
                }
            }
            else
            {
                // Searched under inlineNode, not under node. Without this detail node, every
                // inline field, including Cache, stays null.
                System.Xml.XmlNode detailNode = inlineNode.SelectSingleNode(Strings.StringTable.cAZSHbKB());
                if (detailNode != null)
                {
                    // Uses the same attribute-name string as Name but reads it from the detail
                    // node.
                    Alias = XmlNodeExtensions.AttributeValueOrFramed(detailNode, Strings.StringTable.CachedString590());
                    Key = XmlNodeExtensions.AttributeValueOrFramed(detailNode, Strings.StringTable.sfZXXuwg());
                    Caption = XmlNodeExtensions.AttributeValueOrFramed(detailNode, Strings.StringTable.MK1WSRya());
                    // The child is selected and passed on without a null check, so the helper
                    // receives null when the child is missing.
                    Value = XmlNodeExtensions.NodeTextOrDefault(detailNode.SelectSingleNode(Strings.StringTable.CPN20Xm2()));
                    // The tag node is optional. Tag and Note stay null without it.
                    System.Xml.XmlNode tagNode = detailNode.SelectSingleNode(Strings.StringTable.LL7zBR88());
                    if (tagNode != null)
                    {
                        Tag = XmlNodeExtensions.NodeTextOrDefault(tagNode);
                        // Note comes from an attribute of the tag node, while Tag comes from its
                        // text.
                        Note = XmlNodeExtensions.AttributeValueOrFramed(tagNode, Strings.StringTable.XKWu68NZ());
                    }
                    // When this query returns a list, Items is replaced even if it matched
                    // nothing, leaving an empty array rather than null.
                    System.Xml.XmlNodeList itemNodes = detailNode.SelectNodes(Strings.StringTable.v8fCQ5pa());
                    if (itemNodes != null)
                    {
                        // Sized from Count before the loop, so the index never passes the array's
                        // end. For example, three item nodes give indices 0, 1 and 2.
                        Items = new string[itemNodes.Count];
                        int index = 0;
                        foreach (System.Xml.XmlNode itemNode in itemNodes)
                        {
                            // InnerText concatenates all text under the item node, unlike the
                            // helper used for other texts.
                            Items[index] = itemNode.InnerText;
                            index++;
                        }
                    }
                    // Created only for inline records with a detail node. It stays empty when no
                    // entries match.
                    Cache = new Dictionary<string, List<string>>();
                    // The same entry selector as the non-inline list, but evaluated under the
                    // detail node.
                    System.Xml.XmlNodeList entryNodes = detailNode.SelectNodes(Strings.StringTable.csf());
                    if (entryNodes != null)
                    {
                        foreach (System.Xml.XmlNode entryNode in entryNodes)
                        {
                            global::Logger.Log(XmlNodeExtensions.AttributeValueOrFramed(entryNode, Strings.StringTable.stXaYwWs()));
                            global::Logger.Log(XmlNodeExtensions.NodeTextOrDefault(entryNode));
                            string entryKey = XmlNodeExtensions.AttributeValueOrFramed(entryNode, Strings.StringTable.stXaYwWs());
                            // Grouping works as for Lookup: a repeated key appends its text to the
                            // existing list.
                            if (Cache.TryGetValue(entryKey, out List<string> values))
                            {
                                values.Add(XmlNodeExtensions.NodeTextOrDefault(entryNode));
                            }
                            else
                            {
                                // The first occurrence of a key creates its list here.
                                Cache.Add(XmlNodeExtensions.AttributeValueOrFramed(entryNode, Strings.StringTable.stXaYwWs()), new System.Collections.Generic.List<string> { XmlNodeExtensions.NodeTextOrDefault(entryNode) });
                            }
                        }
                    }
                }
            }
        }

        public string GetId()
        {
            return id;
        }

        public bool GetIsInline()
        {
            return isInline;
        }

        public Dictionary<string, List<string>> GetLookup()
        {
            return lookup;
        }

        /// <summary>
        /// Returns Value when useOwn is true, otherwise Options.PrimaryText. Options must be
        /// non-null in the second case.
        /// </summary>
        public string ResolveValue(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        public void SetSection(XmlConfigEntry value)
        {
            section = value;
        }

        /// <summary>
        /// Replaces the map that the preferCache branch reads. Assigning a map to a non-inline
        /// record lets the unchecked searches use preferCache true.
        /// </summary>
        public void SetCache(Dictionary<string, List<string>> value)
        {
            cache = value;
        }

        public string GetName()
        {
            return name;
        }

        public void SetLocation(string value)
        {
            location = value;
        }

        public Dictionary<string, List<string>> ReadCache()
        {
            return cache;
        }

        public void SetValue(string value)
        {
            valueText = value;
        }

        public void SetLookup(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        public void SetAlias(string value)
        {
            alias = value;
        }

        public void ApplyKey(string value)
        {
            key = value;
        }

        public string ReadName()
        {
            return name;
        }

        public string GetTarget()
        {
            return target;
        }

        public void ApplyAlias(string value)
        {
            alias = value;
        }

        public void SetName(string value)
        {
            name = value;
        }

        public XmlConfigEntry GetSection()
        {
            return section;
        }

        public string Target
        {
            get { return target; }
            set { target = value; }
        }

        public void LoadItems(string[] value)
        {
            items = value;
        }

        public void AssignItems(string[] value)
        {
            items = value;
        }

        public XmlConfigEntry FetchSection()
        {
            return section;
        }

        public void ReplaceItems(string[] value)
        {
            items = value;
        }

        public void ReplaceLookup(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        /// <summary>
        /// Same selection as ResolveValue, so Options must exist when useOwn is false.
        /// </summary>
        public string SelectValue(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        public void AssignSection(XmlConfigEntry value)
        {
            section = value;
        }

        public void SetCaption(string value)
        {
            caption = value;
        }

        public void SetCategory(string value)
        {
            category = value;
        }

        public string GetDescription()
        {
            return description;
        }

        public string GetNote()
        {
            return note;
        }

        /// <summary>
        /// Changes only the flag. It does not move data between the two field groups.
        /// </summary>
        public void SetIsInline(bool value)
        {
            isInline = value;
        }

        public void StoreLookup(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        public void AssignAlias(string value)
        {
            alias = value;
        }

        public string ReadNameText()
        {
            return name;
        }

        public void SetNote(string value)
        {
            note = value;
        }

        public void AssignLookup(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        /// <summary>
        /// Same selection as ResolveValue.
        /// </summary>
        public string PickValue(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        public void UpdateValue(string value)
        {
            valueText = value;
        }

        public void UpdateAlias(string value)
        {
            alias = value;
        }

        public void SetTarget(string value)
        {
            target = value;
        }

        public void UpdateLocation(string value)
        {
            location = value;
        }

        public Dictionary<string, List<string>> FetchCache()
        {
            return cache;
        }

        public void SetOptions(XmlConfigItem value)
        {
            options = value;
        }

        /// <summary>
        /// Despite its name, this has no empty fallback: with useOwn false it reads
        /// Options.PrimaryText directly. Use SelectValueOrEmpty when Options may be null.
        /// </summary>
        public string PickValueOrEmpty(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        /// <summary>
        /// Same selection as ResolveValue.
        /// </summary>
        public string ChooseValue(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        /// <summary>
        /// Cache-then-lookup search like GatherEntries, with no null checks. A hit returns the
        /// stored list itself.
        /// </summary>
        public List<string> LocateEntries(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public Dictionary<string, List<string>> ReadLookup()
        {
            return lookup;
        }

        public string ReadIdValue()
        {
            return id;
        }

        /// <summary>
        /// Same selection as ResolveValue.
        /// </summary>
        public string ChooseText(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        public void AssignCaption(string value)
        {
            caption = value;
        }

        public string[] ReadItemsList()
        {
            return items;
        }

        public void StoreOptionsValue(XmlConfigItem value)
        {
            options = value;
        }

        public void AssignLocation(string value)
        {
            location = value;
        }

        public void AssignItemList(string[] value)
        {
            items = value;
        }

        public Dictionary<string, List<string>> GetLookupMap()
        {
            return lookup;
        }

        public void AssignNote(string value)
        {
            note = value;
        }

        /// <summary>
        /// Another setter for the cache that the preferCache searches read first.
        /// </summary>
        public void AssignCache(Dictionary<string, List<string>> value)
        {
            cache = value;
        }

        public string ReadCaption()
        {
            return caption;
        }

        public void SetTag(string value)
        {
            tag = value;
        }

        public string ReadTarget()
        {
            return target;
        }

        public void ReplaceNote(string value)
        {
            note = value;
        }

        public void ApplyTarget(string value)
        {
            target = value;
        }

        /// <summary>
        /// Despite its name, this loads nothing: it returns the stored items array.
        /// </summary>
        public string[] LoadItemsList()
        {
            return items;
        }

        public void ApplyItems(string[] value)
        {
            items = value;
        }

        public void ApplyLookup(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        public string FetchIdentifier()
        {
            return id;
        }

        public void ReplaceLocation(string value)
        {
            location = value;
        }

        /// <summary>
        /// Same effect as the Options setter.
        /// </summary>
        public void ReplaceOptions(XmlConfigItem value)
        {
            options = value;
        }

        public void ApplyLocation(string value)
        {
            location = value;
        }

        public string ReadLocation()
        {
            return location;
        }

        public string ReadIdentity()
        {
            return id;
        }

        public void ApplySection(XmlConfigEntry value)
        {
            section = value;
        }

        public string ReadCategory()
        {
            return category;
        }

        public void ApplyValue(string value)
        {
            valueText = value;
        }

        public void SetCaptionText(string value)
        {
            caption = value;
        }

        public void StoreTarget(string value)
        {
            target = value;
        }

        public void StoreAlias(string value)
        {
            alias = value;
        }

        public string ReadAlias()
        {
            return alias;
        }

        public string FetchOwner()
        {
            return owner;
        }

        public void ApplyAliasText(string value)
        {
            alias = value;
        }

        /// <summary>
        /// Stores the array reference as given.
        /// </summary>
        public void StoreItemArray(string[] value)
        {
            items = value;
        }

        public void StoreLocation(string value)
        {
            location = value;
        }

        public string FetchCaption()
        {
            return caption;
        }

        public void StoreNote(string value)
        {
            note = value;
        }

        public void StoreItemsList(string[] value)
        {
            items = value;
        }

        public string GetValueText()
        {
            return valueText;
        }

        public void SetItemArray(string[] value)
        {
            items = value;
        }

        public void StoreNoteText(string value)
        {
            note = value;
        }

        public void ApplyLocationText(string value)
        {
            location = value;
        }

        public void ApplyLocationValue(string value)
        {
            location = value;
        }

        public void ApplyTargetText(string value)
        {
            target = value;
        }

        public void AssignNoteValue(string value)
        {
            note = value;
        }

        public void StoreNameText(string value)
        {
            name = value;
        }

        public string ReadNameRaw()
        {
            return name;
        }

        public void StoreCaption(string value)
        {
            caption = value;
        }

        public void ReplaceNoteText(string value)
        {
            note = value;
        }

        public void ReplaceNameText(string value)
        {
            name = value;
        }

        /// <summary>
        /// Replacing the cache takes effect on the next search. Lists obtained earlier still belong
        /// to the old map.
        /// </summary>
        public void ReplaceCache(Dictionary<string, List<string>> value)
        {
            cache = value;
        }

        public void StoreCache(Dictionary<string, List<string>> value)
        {
            cache = value;
        }

        /// <summary>
        /// Same cache-then-lookup search as GatherEntries. A miss on both maps yields a new empty
        /// list that is not stored.
        /// </summary>
        public List<string> GatherLookup(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public string FetchOwnerText()
        {
            return owner;
        }

        public void ReplaceItemArray(string[] value)
        {
            items = value;
        }

        /// <summary>
        /// Same search as GatherEntries. For example, with Cache {k:[1]} and Lookup {k:[2], m:[3]},
        /// (k, true) gives [1], (k, false) gives [2], and (n, false) gives [].
        /// </summary>
        public List<string> CollectEntries(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public string FetchLocationValue()
        {
            return location;
        }

        public string GetIdentifierText()
        {
            return id;
        }

        public string FetchIdentifierText()
        {
            return id;
        }

        public void StoreDescription(string value)
        {
            description = value;
        }

        public void StoreAliasValue(string value)
        {
            alias = value;
        }

        public string FetchNameValue()
        {
            return name;
        }

        public void AssignCacheMap(Dictionary<string, List<string>> value)
        {
            cache = value;
        }

        public void ApplyAliasValue(string value)
        {
            alias = value;
        }

        public void ApplyTag(string value)
        {
            tag = value;
        }

        public void AssignSectionValue(XmlConfigEntry value)
        {
            section = value;
        }

        /// <summary>
        /// Same search as GatherEntries, with no null checks on Cache or Lookup.
        /// </summary>
        public List<string> FindLookup(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public Dictionary<string, List<string>> FetchLookupMap()
        {
            return lookup;
        }

        public void ApplyNoteText(string value)
        {
            note = value;
        }

        public void ReplaceTarget(string value)
        {
            target = value;
        }

        public string ReadOwnerText()
        {
            return owner;
        }

        public Dictionary<string, List<string>> FetchCacheMap()
        {
            return cache;
        }

        public void ApplyNoteValue(string value)
        {
            note = value;
        }

        public Dictionary<string, List<string>> ReadLookupMap()
        {
            return lookup;
        }

        public string ReadLocationText()
        {
            return location;
        }

        public string GetNameValue()
        {
            return name;
        }

        public string GetLocationText()
        {
            return location;
        }

        /// <summary>
        /// Same effect as the Options setter.
        /// </summary>
        public void AssignOptionsValue(XmlConfigItem value)
        {
            options = value;
        }

        public Dictionary<string, List<string>> GetLookupValue()
        {
            return lookup;
        }

        public void StoreTag(string value)
        {
            tag = value;
        }

        public void StoreKey(string value)
        {
            key = value;
        }

        public string GetLocationValue()
        {
            return location;
        }

        /// <summary>
        /// Replaces the fallback map for the entry searches.
        /// </summary>
        public void StoreLookupValue(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        public void StoreValueText(string value)
        {
            valueText = value;
        }

        public string GetTargetText()
        {
            return target;
        }

        public XmlConfigEntry GetSectionValue()
        {
            return section;
        }

        public void AssignSectionText(XmlConfigEntry value)
        {
            section = value;
        }

        /// <summary>
        /// Read in the constructor from the detail node with the same attribute name used for Name.
        /// </summary>
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }

        public void ApplyKeyText(string value)
        {
            key = value;
        }

        public void ReplaceValueText(string value)
        {
            valueText = value;
        }

        public void ReplaceTargetText(string value)
        {
            target = value;
        }

        public string GetCaptionValue()
        {
            return caption;
        }

        /// <summary>
        /// Same search as GatherEntries. When preferCache is false, the cache is never read, even
        /// if it holds the key.
        /// </summary>
        public List<string> GatherLookupMap(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public Dictionary<string, List<string>> GetCacheMap()
        {
            return cache;
        }

        public void ApplyValueText(string value)
        {
            valueText = value;
        }

        public Dictionary<string, List<string>> ReadCacheMap()
        {
            return cache;
        }

        public void ReplaceKeyText(string value)
        {
            key = value;
        }

        public void ApplyCaptionValue(string value)
        {
            caption = value;
        }

        public XmlConfigItem GetOptionsValue()
        {
            return options;
        }

        /// <summary>
        /// Same search as GatherEntries.
        /// </summary>
        public List<string> FindEntriesText(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        /// <summary>
        /// Same search as GatherEntries. The returned list is live, so appending to it adds entries
        /// to the map it came from.
        /// </summary>
        public List<string> SearchEntries(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public void AssignLookupValue(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        public string ReadDescriptionValue()
        {
            return description;
        }

        public void AssignOptionsText(XmlConfigItem value)
        {
            options = value;
        }

        public Dictionary<string, List<string>> ReadLookupText()
        {
            return lookup;
        }

        public void UpdateValueText(string value)
        {
            valueText = value;
        }

        public void UpdateAliasText(string value)
        {
            alias = value;
        }

        /// <summary>
        /// Written by the constructor only for non-inline records, from an attribute of the outer
        /// node.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string ReadNameCode()
        {
            return name;
        }

        public XmlConfigItem FetchOptionsText()
        {
            return options;
        }

        public string ReadKeyCode()
        {
            return key;
        }

        public void UpdateLookup(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        /// <summary>
        /// Same search as GatherEntries.
        /// </summary>
        public List<string> SearchLookup(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public void ReplaceLookupMap(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        public void UpdateLookupMap(Dictionary<string, List<string>> value)
        {
            lookup = value;
        }

        /// <summary>
        /// This property shares the section field with every section getter and setter.
        /// </summary>
        public XmlConfigEntry Section
        {
            get { return section; }
            set { section = value; }
        }

        public void UpdateTarget(string value)
        {
            target = value;
        }

        public void UpdateCaptionText(string value)
        {
            caption = value;
        }

        public void UpdateKeyValue(string value)
        {
            key = value;
        }

        /// <summary>
        /// Same search as GatherEntries.
        /// </summary>
        public List<string> GatherEntriesText(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        /// <summary>
        /// Same selection as ResolveValue, with no null check on Options.
        /// </summary>
        public string PickValueText(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        public void UpdateDescription(string value)
        {
            description = value;
        }

        public string ReadNameLabel()
        {
            return name;
        }

        public void UpdateTargetText(string value)
        {
            target = value;
        }

        public string ReadLocationCode()
        {
            return location;
        }

        public void UpdateOwner(string value)
        {
            owner = value;
        }

        /// <summary>
        /// Every entry search falls back to this map. The property returns the live dictionary, not
        /// a copy.
        /// </summary>
        public Dictionary<string, List<string>> Lookup
        {
            get { return lookup; }
            set { lookup = value; }
        }

        public void UpdateNameText(string value)
        {
            name = value;
        }

        public void UpdateCategory(string value)
        {
            category = value;
        }

        public Dictionary<string, List<string>> GetLookupCode()
        {
            return lookup;
        }

        public void UpdateOwnerText(string value)
        {
            owner = value;
        }

        public void UpdateNameLabel(string value)
        {
            name = value;
        }

        public void UpdateTag(string value)
        {
            tag = value;
        }

        public string GetNameLabel()
        {
            return name;
        }

        public string GetTagValue()
        {
            return tag;
        }

        public Dictionary<string, List<string>> GetLookupText()
        {
            return lookup;
        }

        /// <summary>
        /// Returns the stored array itself. It backs the useOwn=true branch of each item selector.
        /// </summary>
        public string[] Items
        {
            get { return items; }
            set { items = value; }
        }

        public void UpdateTagText(string value)
        {
            tag = value;
        }

        public void UpdateTagValue(string value)
        {
            tag = value;
        }

        public void UpdateValueCode(string value)
        {
            valueText = value;
        }

        public string GetDescriptionText()
        {
            return description;
        }

        public string GetIdLabel()
        {
            return id;
        }

        public void UpdateCaptionValue(string value)
        {
            caption = value;
        }

        /// <summary>
        /// Tag and Note are set together in the constructor, from the text and an attribute of one
        /// node.
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public void UpdateNoteCode(string value)
        {
            note = value;
        }

        public void UpdateItemsCode(string[] value)
        {
            items = value;
        }

        public void UpdateCacheValue(Dictionary<string, List<string>> value)
        {
            cache = value;
        }

        public void UpdateCacheMap(Dictionary<string, List<string>> value)
        {
            cache = value;
        }

        public void UpdateAliasLabel(string value)
        {
            alias = value;
        }

        /// <summary>
        /// The entry searches read this map first when preferCache is true. It is null after
        /// constructing a non-inline record.
        /// </summary>
        public Dictionary<string, List<string>> Cache
        {
            get { return cache; }
            set { cache = value; }
        }

        public void SetDescriptionValue(string value)
        {
            description = value;
        }

        /// <summary>
        /// Same search as GatherEntries.
        /// </summary>
        public List<string> LocateLookup(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public void UpdateCacheTable(Dictionary<string, List<string>> value)
        {
            cache = value;
        }

        /// <summary>
        /// Same search as GatherEntries.
        /// </summary>
        public List<string> LocateEntriesValue(string entryKey, bool preferCache)
        {
            List<string> cached;
            if (preferCache && Cache.TryGetValue(entryKey, out cached))
            {
                return cached;
            }
            if (Lookup.TryGetValue(entryKey, out List<string> found))
            {
                return found;
            }
            return new List<string>();
        }

        public string GetAliasValue()
        {
            return alias;
        }

        public Dictionary<string, List<string>> GetLookupLabel()
        {
            return lookup;
        }

        public string GetLocationLabel()
        {
            return location;
        }

        public Dictionary<string, List<string>> GetLookupKey()
        {
            return lookup;
        }

        /// <summary>
        /// Same selection as ResolveValue.
        /// </summary>
        public string SelectValueText(bool useOwn)
        {
            if (useOwn)
            {
                return Value;
            }
            return Options.PrimaryText;
        }

        public void UpdateOptionsText(XmlConfigItem value)
        {
            options = value;
        }

        /// <summary>
        /// Set by the constructor from the target node, so it is null when that node is missing.
        /// </summary>
        public string Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public void UpdateNameValue(string value)
        {
            name = value;
        }

        /// <summary>
        /// Set by the constructor from the same target node as Owner.
        /// </summary>
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        public void UpdateTargetValue(string value)
        {
            target = value;
        }

        public string GetLocationKey()
        {
            return location;
        }

        public string GetLocationPath()
        {
            return location;
        }

        public void UpdateTagKey(string value)
        {
            tag = value;
        }

        /// <summary>
        /// Another getter for the section parsed from the list node.
        /// </summary>
        public XmlConfigEntry GetSectionKey()
        {
            return section;
        }

        public void UpdateTargetKey(string value)
        {
            target = value;
        }
    }
}
