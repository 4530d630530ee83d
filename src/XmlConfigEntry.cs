/*
 * Holds eight string values read from one XML node and lets callers read or overwrite each of
 * them. The constructor selects a single node using a path from Strings.StringTable, fills the
 * values through the public properties using XmlNodeExtensions helpers, and then writes all eight
 * to Logger.Log in one concatenated line. Every other member is a plain accessor. Each property
 * and each Get or Set method reads or writes one backing field directly, with no validation, so an
 * accessor for a field always sees the last value written by any other accessor for that field.
 */
using OPS.Obfuscator.Attribute;
using System;
using System.Xml;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class XmlConfigEntry
    {
        /// <summary>
        /// These are the eight backing fields, one per value. They start as null and stay null
        /// unless the constructor finds the selected node or a setter runs. The properties, the
        /// constructor and the Get/Set methods all touch these fields directly, so no single member
        /// controls a field's contents.
        /// </summary>
        private string name;

        /// <summary>
        /// The Url property and every SetUrl and GetUrl variant share this field. For example,
        /// SetUrl9("a") followed by GetUrl4() returns "a", and a later Url = "b" makes GetUrl4()
        /// return "b".
        /// </summary>
        private string url;

        /// <summary>
        /// The Mode property and every SetMode and GetMode variant share this field. No member
        /// restricts which strings it may hold, and null is accepted.
        /// </summary>
        private string mode;

        /// <summary>
        /// The Label property and every SetLabel and GetLabel variant share this field. The
        /// constructor fills it from an attribute lookup on the selected node.
        /// </summary>
        private string label;

        /// <summary>
        /// The Source property and every SetSource and GetSource variant share this field. It is
        /// null until the constructor or a setter assigns it.
        /// </summary>
        private string source;

        /// <summary>
        /// The Target property and every SetTarget and GetTarget variant share this field. Any of
        /// them can overwrite the value the constructor stored.
        /// </summary>
        private string target;

        /// <summary>
        /// The Version property and every SetVersion and GetVersion variant share this field. The
        /// constructor assigns it last, just before logging.
        /// </summary>
        private string version;

        /// <summary>
        /// Unlike the other seven values, the constructor fills this one from NodeTextOrDefault on
        /// the selected node rather than from an attribute lookup. Key and every SetKey and GetKey
        /// variant share it.
        /// </summary>
        private string key;

        /// <summary>
        /// The constructor assigns through this property, so any logic added to its setter would
        /// run during construction, before the log line is written.
        /// </summary>
        public string Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        /// <summary>
        /// Returns the same field as the Target property and the other GetTarget variants. Each of
        /// them returns null until something assigns a target.
        /// </summary>
        public string GetTarget()
        {
            return target;
        }

        /// <summary>
        /// Replaces key outright, and null is accepted. Because Key and the other SetKey variants
        /// write the same field, the last call wins no matter which accessor made it.
        /// </summary>
        public void SetKey(string value)
        {
            key = value;
        }

        public string GetUrl()
        {
            return url;
        }

        public void SetUrl(string value)
        {
            url = value;
        }

        public void SetUrl2(string value)
        {
            url = value;
        }

        public string GetTarget2()
        {
            return target;
        }

        public string GetMode()
        {
            return mode;
        }

        public string GetVersion()
        {
            return version;
        }

        public void SetSource(string value)
        {
            source = value;
        }

        public void SetKey2(string value)
        {
            key = value;
        }

        public void SetKey3(string value)
        {
            key = value;
        }

        /// <summary>
        /// Overwrites the version field with no check. The constructor's value is lost once any
        /// version setter runs after construction.
        /// </summary>
        public void SetVersion(string value)
        {
            version = value;
        }

        public void SetVersion2(string value)
        {
            version = value;
        }

        public void SetTarget(string value)
        {
            target = value;
        }

        public string GetUrl2()
        {
            return url;
        }

        public void SetTarget2(string value)
        {
            target = value;
        }

        public void SetLabel(string value)
        {
            label = value;
        }

        public void SetMode(string value)
        {
            mode = value;
        }

        public void SetName(string value)
        {
            name = value;
        }

        public void SetVersion3(string value)
        {
            version = value;
        }

        /// <summary>
        /// Returns the source field as stored. After construction this is whatever
        /// AttributeValueOrFramed returned for the source attribute name, or null if no node was
        /// selected.
        /// </summary>
        public string GetSource()
        {
            return source;
        }

        public void SetUrl3(string value)
        {
            url = value;
        }

        public string GetTarget3()
        {
            return target;
        }

        public void SetLabel2(string value)
        {
            label = value;
        }

        public string GetVersion2()
        {
            return version;
        }

        public void SetUrl4(string value)
        {
            url = value;
        }

        public void SetSource2(string value)
        {
            source = value;
        }

        public void SetTarget3(string value)
        {
            target = value;
        }

        public void SetTarget4(string value)
        {
            target = value;
        }

        public void SetSource3(string value)
        {
            source = value;
        }

        public string GetVersion3()
        {
            return version;
        }

        /// <summary>
        /// Returns the key field. After construction this matches the value that appears last in
        /// the constructor's log line, unless a setter has changed it since.
        /// </summary>
        public string GetKey()
        {
            return key;
        }

        public void SetUrl5(string value)
        {
            url = value;
        }

        public void SetUrl6(string value)
        {
            url = value;
        }

        public void SetSource4(string value)
        {
            source = value;
        }

        public void SetSource5(string value)
        {
            source = value;
        }

        public void SetSource6(string value)
        {
            source = value;
        }

        public string GetVersion4()
        {
            return version;
        }

        public void SetUrl7(string value)
        {
            url = value;
        }

        public string GetVersion5()
        {
            return version;
        }

        public void SetName2(string value)
        {
            name = value;
        }

        public void SetVersion4(string value)
        {
            version = value;
        }

        public string GetTarget5()
        {
            return target;
        }

        public void SetKey4(string value)
        {
            key = value;
        }

        public void SetVersion5(string value)
        {
            version = value;
        }

        public string GetVersion6()
        {
            return version;
        }

        public void SetVersion6(string value)
        {
            version = value;
        }

        public void SetKey5(string value)
        {
            key = value;
        }

        public void SetVersion7(string value)
        {
            version = value;
        }

        public void SetUrl8(string value)
        {
            url = value;
        }

        public string GetSource2()
        {
            return source;
        }

        public void SetName3(string value)
        {
            name = value;
        }

        public void SetVersion8(string value)
        {
            version = value;
        }

        public string GetSource3()
        {
            return source;
        }

        public void SetTarget5(string value)
        {
            target = value;
        }

        public void SetUrl9(string value)
        {
            url = value;
        }

        public void SetUrl10(string value)
        {
            url = value;
        }

        /// <summary>
        /// Returns the name field, as do Name and the other GetName variants.
        /// </summary>
        public string GetName()
        {
            return name;
        }

        public void SetTarget6(string value)
        {
            target = value;
        }

        public void SetKey6(string value)
        {
            key = value;
        }

        public void SetKey7(string value)
        {
            key = value;
        }

        public string GetName2()
        {
            return name;
        }

        public string GetKey2()
        {
            return key;
        }

        public void SetSource7(string value)
        {
            source = value;
        }

        public void SetVersion9(string value)
        {
            version = value;
        }

        public void SetLabel3(string value)
        {
            label = value;
        }

        public void SetTarget7(string value)
        {
            target = value;
        }

        public void SetMode2(string value)
        {
            mode = value;
        }

        public void SetKey8(string value)
        {
            key = value;
        }

        /// <summary>
        /// The constructor uses this setter and getter, so the target value it stores and the
        /// target value it logs are the same.
        /// </summary>
        public string Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
            }
        }

        public void SetMode3(string value)
        {
            mode = value;
        }

        public void SetVersion10(string value)
        {
            version = value;
        }

        public void SetVersion11(string value)
        {
            version = value;
        }

        public string GetUrl3()
        {
            return url;
        }

        public void SetMode4(string value)
        {
            mode = value;
        }

        public string GetKey3()
        {
            return key;
        }

        public string GetKey4()
        {
            return key;
        }

        public void SetUrl11(string value)
        {
            url = value;
        }

        /// <summary>
        /// The constructor assigns Label from an attribute lookup and reads it back through this
        /// getter for the log line.
        /// </summary>
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        public void SetTarget8(string value)
        {
            target = value;
        }

        public void SetVersion12(string value)
        {
            version = value;
        }

        public string GetTarget6()
        {
            return target;
        }

        public void SetUrl12(string value)
        {
            url = value;
        }

        public void SetVersion13(string value)
        {
            version = value;
        }

        public void SetTarget9(string value)
        {
            target = value;
        }

        public void SetTarget10(string value)
        {
            target = value;
        }

        public void SetMode5(string value)
        {
            mode = value;
        }

        public string GetVersion7()
        {
            return version;
        }

        public void SetKey9(string value)
        {
            key = value;
        }

        public void SetName4(string value)
        {
            name = value;
        }

        public void SetMode6(string value)
        {
            mode = value;
        }

        public string GetSource4()
        {
            return source;
        }

        public string GetMode2()
        {
            return mode;
        }

        public void SetSource8(string value)
        {
            source = value;
        }

        /// <summary>
        /// The constructor uses this property both to store the looked-up source value and to read
        /// it back for logging.
        /// </summary>
        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }

        public string GetLabel()
        {
            return label;
        }

        public void SetKey10(string value)
        {
            key = value;
        }

        public void SetTarget11(string value)
        {
            target = value;
        }

        public string GetName3()
        {
            return name;
        }

        public void SetLabel4(string value)
        {
            label = value;
        }

        public void SetVersion14(string value)
        {
            version = value;
        }

        public string GetName4()
        {
            return name;
        }

        public string GetKey5()
        {
            return key;
        }

        public void SetUrl13(string value)
        {
            url = value;
        }

        public void SetKey11(string value)
        {
            key = value;
        }

        public void SetName5(string value)
        {
            name = value;
        }

        public string GetName5()
        {
            return name;
        }

        public void SetTarget12(string value)
        {
            target = value;
        }

        public void SetVersion15(string value)
        {
            version = value;
        }

        public string GetVersion8()
        {
            return version;
        }

        public string GetSource5()
        {
            return source;
        }

        public void SetSource9(string value)
        {
            source = value;
        }

        public string GetSource6()
        {
            return source;
        }

        public string GetLabel2()
        {
            return label;
        }

        public void SetTarget13(string value)
        {
            target = value;
        }

        public string GetLabel3()
        {
            return label;
        }

        public string GetUrl4()
        {
            return url;
        }

        public void SetMode7(string value)
        {
            mode = value;
        }

        public void SetKey12(string value)
        {
            key = value;
        }

        public string GetVersion9()
        {
            return version;
        }

        /// <summary>
        /// The constructor's second assignment uses this setter, and the first value in the log
        /// line uses this getter.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public void SetMode8(string value)
        {
            mode = value;
        }

        public string GetVersion10()
        {
            return version;
        }

        public string GetUrl5()
        {
            return url;
        }

        public string GetSource7()
        {
            return source;
        }

        public string GetUrl6()
        {
            return url;
        }

        public void SetVersion16(string value)
        {
            version = value;
        }

        public void SetSource10(string value)
        {
            source = value;
        }

        /// <summary>
        /// Builds the entry from one XML node. It selects a single node by a path from
        /// Strings.StringTable, copies that node's data into the eight values, then logs them. The
        /// caller must pass a non-null node, because node.SelectSingleNode is called on it directly
        /// and a null node throws NullReferenceException.
        /// </summary>
        public XmlConfigEntry(XmlNode node)
        {
            // SelectSingleNode returns only the first match of the path, so any further matching
            // nodes are ignored. If nothing matches it returns null, and the block below is
            // skipped.
            XmlNode xmlNode = node.SelectSingleNode(Strings.StringTable.EntryNodePath());
            // When no node was found, all eight fields keep their default null, construction still
            // succeeds, and the log call still runs.
            if (xmlNode != null)
            {
                // Key is filled first, from the selected node itself through NodeTextOrDefault.
                // Whatever that helper returns, null included, is stored as is.
                Key = XmlNodeExtensions.NodeTextOrDefault(xmlNode);
                // Each of the remaining seven values comes from AttributeValueOrFramed, called
                // with the same selected node and a name from Strings.StringTable. CachedString590
                // supplies the name passed for Name.
                Name = XmlNodeExtensions.AttributeValueOrFramed(xmlNode, Strings.StringTable.CachedString590());
                Url = XmlNodeExtensions.AttributeValueOrFramed(xmlNode, Strings.StringTable.UrlAttributeName());
                Mode = XmlNodeExtensions.AttributeValueOrFramed(xmlNode, Strings.StringTable.ModeAttributeName());
                Label = XmlNodeExtensions.AttributeValueOrFramed(xmlNode, Strings.StringTable.LabelAttributeName());
                Source = XmlNodeExtensions.AttributeValueOrFramed(xmlNode, Strings.StringTable.SourceAttributeName());
                Target = XmlNodeExtensions.AttributeValueOrFramed(xmlNode, Strings.StringTable.TargetAttributeName());
                // Version is assigned last. The assignment order matters only if a property setter
                // gains side effects, since each setter today just stores its value.
                Version = XmlNodeExtensions.AttributeValueOrFramed(xmlNode, Strings.StringTable.VersionAttributeName());
            }
            // Logs label/value pairs in the fixed order Name, Url, Mode, Label, Source, Target,
            // Version, Key, reading through the properties. string.Concat treats null arguments as
            // empty strings, so when no node was selected the values add nothing and only the
            // label strings appear.
            Logger.Log(string.Concat(Strings.StringTable.NameLogLabel(), Name, Strings.StringTable.UrlLogLabel(), Url, Strings.StringTable.ModeLogLabel(), Mode, Strings.StringTable.LabelLogLabel(), Label, Strings.StringTable.SourceLogLabel(), Source, Strings.StringTable.TargetLogLabel(), Target, Strings.StringTable.VersionLogLabel(), Version, Strings.StringTable.KeyLogLabel(), Key));
        }

        /// <summary>
        /// Returns the name field, the same value that follows NameLogLabel in the constructor's
        /// log line unless a setter has changed it since.
        /// </summary>
        public string GetName6()
        {
            return name;
        }

        public string GetMode3()
        {
            return mode;
        }

        public void SetMode9(string value)
        {
            mode = value;
        }

        public void SetKey13(string value)
        {
            key = value;
        }

        public string GetName7()
        {
            return name;
        }

        /// <summary>
        /// The constructor writes this property from the attribute lookup and reads it for the log
        /// line. The SetUrl and GetUrl variants reach the same field directly.
        /// </summary>
        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }

        public void SetLabel5(string value)
        {
            label = value;
        }

        /// <summary>
        /// The constructor makes its last assignment through this setter, and the log line reads
        /// the value back through this getter.
        /// </summary>
        public string Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        public string GetName8()
        {
            return name;
        }

        public string GetMode4()
        {
            return mode;
        }

        public void SetTarget14(string value)
        {
            target = value;
        }

        public string GetUrl7()
        {
            return url;
        }

        /// <summary>
        /// The constructor's first assignment and the last value in its log line both use this
        /// property.
        /// </summary>
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        /// <summary>
        /// Overwrites key, exactly like Key's setter and every other SetKey variant.
        /// </summary>
        public void SetKey14(string value)
        {
            key = value;
        }

        public void SetMode10(string value)
        {
            mode = value;
        }

        public string GetTarget7()
        {
            return target;
        }

        public void SetMode11(string value)
        {
            mode = value;
        }

        public string GetName9()
        {
            return name;
        }

        public string GetSource8()
        {
            return source;
        }

        /// <summary>
        /// Overwrites target with no check. GetTarget, the Target property and the other getters
        /// then all return the new value.
        /// </summary>
        public void SetTarget15(string value)
        {
            target = value;
        }

        public void SetVersion17(string value)
        {
            version = value;
        }

        public void SetSource11(string value)
        {
            source = value;
        }

        public void SetVersion18(string value)
        {
            version = value;
        }

        public string GetSource9()
        {
            return source;
        }

        /// <summary>
        /// Replaces the key field. A null argument is stored, and any key getter then returns null.
        /// </summary>
        public void SetKey15(string value)
        {
            key = value;
        }

        public void SetTarget16(string value)
        {
            target = value;
        }

        public string GetSource10()
        {
            return source;
        }

        public void SetVersion19(string value)
        {
            version = value;
        }

        public string GetSource11()
        {
            return source;
        }

        public string GetTarget8()
        {
            return target;
        }

        public void SetName6(string value)
        {
            name = value;
        }

        public string GetName10()
        {
            return name;
        }

        /// <summary>
        /// Like every other key setter, this replaces the field outright.
        /// </summary>
        public void SetKey16(string value)
        {
            key = value;
        }
    }
}
