/*
 * Plain data classes that Newtonsoft.Json fills from or writes to JSON, with public fields matched
 * to JSON keys by name. Two separate trees are defined: Envelope holds Sections, each holding
 * DetailRecords, while Group holds Items, a Media attachment and EventEntries, and each Item in
 * turn holds Bounds, Timing, Label, Note and Media. No type has behavior beyond one read-only
 * alias, so callers build or read the object graph directly.
 */
using Newtonsoft.Json;

#pragma warning disable 8632
#pragma warning disable 0109
#pragma warning disable 1591
#pragma warning disable 8618

namespace AdSdk
{
    /// <summary>
    /// Serves only as a container for the nested model types and has no fields of its own to
    /// serialize.
    /// </summary>
    public class ReportModels
    {
        [System.Serializable]
        public class Envelope
        {
            public string Title;
            /// <summary>
            /// Stays null, not empty, when the JSON omits the key, so readers must check before
            /// iterating; the same holds for every array and object field in these classes.
            /// </summary>
            public ReportModels.Section[] Sections;
            public string Author;
            public string Version;
            public int Priority;
            /// <summary>
            /// Declared as object, so its runtime type is whatever Newtonsoft produces for an
            /// untyped value, for example a JObject for a nested JSON object.
            /// </summary>
            public object Payload;
        }
        
        [System.Serializable]
        public class Section
        {
            public ReportModels.DetailRecord[] Records;
            public string Name;
            public int Order;
            public object Tag;
            public string Version;
            public string DblyIFb7;

            /// <summary>
            /// Returns the same array reference as Records; JsonIgnore keeps the serializer from
            /// writing that array a second time under this name.
            /// </summary>
            [JsonIgnore]
            public ReportModels.DetailRecord[] Items => Records;
        }
        
        [System.Serializable]
        public class DetailRecord
        {
            public string Name;
            public string Description;
            /// <summary>
            /// A number with no matching JSON key stays at its default of zero, so zero cannot be
            /// told apart from an absent value.
            /// </summary>
            public float Weight;
            public string Url;
            public string Source;
            public string Category;
            public string Host;
            public string Path;
            public string[] Keywords;
            public string Owner;
            public string Summary;
            public string Reference;
            public string Identifier;
            public string Location;
            public string[] Tags;
            public int[] Scores;
            public int Width;
            public int Height;
            public string MimeType;
            public string Checksum;
            public int Rank;
            public int Depth;
            public int Retries;
            public int Offset;
            public int Limit;
            public object Metadata;
            public string Config;
            public string FileName;
            public int Duration;
        }

        [System.Serializable]
        public class Group
        {
            public string Code;
            public ReportModels.Item[] Items;
            public ReportModels.Media Attachment;
            public string[] Labels;
            public string Kind;
            public ReportModels.EventEntry[] Entries;
            public object Extras;
        }
        
        [System.Serializable]
        public class Item
        {
            public int Index;
            public int Size;
            public ReportModels.Bounds Bounds;
            public ReportModels.Timing Timing;
            public ReportModels.Label Label;
            public ReportModels.Note Note;
            public ReportModels.Media Media;
            public object Value;
        }
        
        [System.Serializable]
        public class Bounds
        {
            public int Minimum;
            public int Maximum;
            public object Extra;
        }
        
        [System.Serializable]
        public class Timing
        {
            public int Start;
            public string Zone;
            public int Duration;
            public int Delay;
            public object Stamp;
        }
        
        [System.Serializable]
        public class Label
        {
            public string Text;
        }
        
        [System.Serializable]
        public class Note
        {
            public string Body;
            public object Comment;
        }
        
        [System.Serializable]
        public class Media
        {
            public string Name;
            public string[] Urls;
            public string MimeType;
            public object Info;
        }
        
        [System.Serializable]
        public class EventEntry
        {
            /// <summary>
            /// The JSON key is "event", which is a C# keyword, so the field carries another name
            /// and this attribute maps it back.
            /// </summary>
            [JsonProperty("event")]
            public int events;
            public int Sequence;
            public string Topic;
            public object Detail;
        }
    }
}
