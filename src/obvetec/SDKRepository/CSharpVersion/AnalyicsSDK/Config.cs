/*
 * Builds a configuration entry from an XML node by reading one child's text into PrimaryText and
 * copying the inner text of every matching child into Items, logging each value as it goes.
 */
using System;
using System.Xml;
using AppsFlyerSDK;
using UnityEngine;

namespace AdSdk
{
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute(
        "Namespace: Because of the global Namespace obfuscation settings.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute(
        "Namespace: Because of the global Namespace obfuscation settings.")]
    public class XmlConfigItem
    {
        public string PrimaryText;
        public String[] Items;

        public XmlConfigItem(XmlNode xmlNode)
        {
            PrimaryText = XmlNodeExtensions.NodeTextOrDefault(xmlNode.SelectSingleNode(Localization.Strings2.cse()));
            global::Logger.Log(Localization.Strings2.OTz4M_4d() + PrimaryText);

            XmlNodeList itemNodes = xmlNode.SelectNodes(Localization.Strings2.pLHQtpzh());
            // When no node list is returned, Items stays null rather than empty, so readers must
            // check for null.
            if (itemNodes != null)
            {
                // The array is sized to the match count and t walks it in order, so three matches
                // fill Items[0] to Items[2].
                Items = new string[itemNodes.Count];
                int t = 0;
                foreach (XmlNode itemNode in itemNodes)
                {
                    Items[t] = itemNode.InnerText;

                    global::Logger.Log(string.Format(Localization.Strings2.Xw2C6zK1(), t, Items[t]));
                    t++;
                }
            }
        }
    }
}
