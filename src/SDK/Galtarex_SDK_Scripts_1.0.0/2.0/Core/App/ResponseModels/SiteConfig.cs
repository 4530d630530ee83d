using System.Collections.Generic;
using System.Xml;

namespace AdSdk
{
    /// <summary>
    /// A VAST document: its ads (SiteConfig2: an inline ad or a wrapper) and its impression URLs (PageNames).
    /// </summary>
    public class SiteConfig
    {
        public List<SiteConfig2> Entries = new List<SiteConfig2>();

        public List<string> PageNames = new List<string>();

        public static SiteConfig ParseConfigString(string xml)
        {
            SiteConfig config = new SiteConfig();
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlNode adNode in document.SelectNodes("/VAST/Ad"))
            {
                config.Entries.Add(new SiteConfig2(adNode));
            }
            foreach (XmlNode impressionNode in document.SelectNodes("//Impression"))
            {
                if (!string.IsNullOrWhiteSpace(impressionNode.InnerText))
                {
                    config.PageNames.Add(impressionNode.InnerText.Trim());
                }
            }
            return config;
        }

        /// <summary>The tracking URLs of an event: the inline ads', and the wrappers' too when asked.</summary>
        public List<string> CollectEntryLines(string eventName, bool includeWrappers)
        {
            List<string> lines = new List<string>();
            foreach (SiteConfig2 entry in Entries)
            {
                Dictionary<string, List<string>> tracking = entry.IsInline ? entry.Cache : (includeWrappers ? entry.Lookup : null);
                if (tracking != null && tracking.TryGetValue(eventName, out List<string> urls))
                {
                    lines.AddRange(urls);
                }
            }
            return lines;
        }

        /// <summary>The click-tracking URLs: the inline ads' own, or the wrappers'.</summary>
        public List<string> FilterPagesByOrder(bool useOwn)
        {
            List<string> pages = new List<string>();
            foreach (SiteConfig2 entry in Entries)
            {
                if (entry.IsInline == useOwn && (useOwn || entry.Options != null) && entry.PickItemArray(useOwn) != null)
                {
                    pages.AddRange(entry.PickItemArray(useOwn));
                }
            }
            return pages;
        }

        /// <summary>The click-through URL, from the inline ad's own or a wrapper's; the other kind when that has none.</summary>
        public string FindLabelByStatus(bool useOwn)
        {
            foreach (bool own in new[] { useOwn, !useOwn })
            {
                foreach (SiteConfig2 entry in Entries)
                {
                    if (entry.IsInline == own && (own || entry.Options != null) && !string.IsNullOrEmpty(entry.ResolveValue(own)))
                    {
                        return entry.ResolveValue(own);
                    }
                }
            }
            return null;
        }

        /// <summary>The media file of the first inline ad.</summary>
        public string GetDefaultActiveName()
        {
            SiteConfig2 entry = Entries.Find(e => e.IsInline);
            return entry?.Tag;
        }

        /// <summary>The media file's type.</summary>
        public string GetTopFallbackName()
        {
            SiteConfig2 entry = Entries.Find(e => e.IsInline);
            return entry?.Note;
        }
    }
}
