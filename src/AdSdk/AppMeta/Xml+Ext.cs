/*
 * Reads an XmlNode's inner text or a named attribute, and substitutes a fallback string from
 * Localization.Strings2 when the value is absent. The text readers fall into three groups by which
 * Strings2 method supplies the fallback. The attribute readers fall into two groups by which pair
 * of Strings2 methods wraps the missing name. Members within a group behave identically, and none
 * keep state.
 */
using System.Xml;
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public static class XmlNodeExtensions
    {
        /// <summary>
        /// A null node yields sIYYRPCx(), but an existing node with empty content returns the empty
        /// string unchanged; NodeTextOrDefault, InnerTextOrFallback, TextOrDefaultValue and
        /// NodeInnerText work the same way.
        /// </summary>
        public static string InnerTextOrDefault(this XmlNode node) => node?.InnerText ?? Localization.Strings2.sIYYRPCx();
        public static string NodeTextOrDefault(this XmlNode node) => node?.InnerText ?? Localization.Strings2.sIYYRPCx();
        public static string InnerTextOrFallback(this XmlNode node) => node?.InnerText ?? Localization.Strings2.sIYYRPCx();
        
        public static string TextOrDefaultValue(this XmlNode node) => node?.InnerText ?? Localization.Strings2.sIYYRPCx();

        /// <summary>
        /// Only Attributes is null-checked, so a null node throws NullReferenceException. A
        /// non-element node has null Attributes and gets the fallback. For a missing attribute "id"
        /// the result is x5Dzpiga() + "id" + csq(). AttributeValueOrMarked, AttributeOrBracketed,
        /// AttributeValueOrFramed and AttributeOrSurrounded are identical.
        /// </summary>
        public static string AttributeValueOrWrapped(this XmlNode node, string attributeName) => node.Attributes?[attributeName] is {} attribute ? attribute.Value : Localization.Strings2.x5Dzpiga() + attributeName + Localization.Strings2.csq();
        
        /// <summary>
        /// Same null-node rule as InnerTextOrDefault with fallback t33RzO9a(), shared by
        /// NodeTextOrAlternate, TextOrAlternateValue, InnerTextOrBackup and NodeTextOrBackup.
        /// </summary>
        public static string InnerTextOrAlternate(this XmlNode node) => node?.InnerText ?? Localization.Strings2.t33RzO9a();
            
        public static string AttributeValueOrMarked(this XmlNode node, string attributeName) => node.Attributes?[attributeName] is {} attribute ? attribute.Value : Localization.Strings2.x5Dzpiga() + attributeName + Localization.Strings2.csq();
        public static string NodeInnerText(this XmlNode node) => node?.InnerText ?? Localization.Strings2.sIYYRPCx();
        /// <summary>
        /// Same lookup as AttributeValueOrWrapped, but zcPAPzOY() and HOGQqrFb() wrap the name;
        /// AttributeValueOrAltFrame and AttributeOrAltSurround match it.
        /// </summary>
        public static string AttributeOrAltWrapped(this XmlNode node, string attributeName) => node.Attributes?[attributeName] is {} attribute ? attribute.Value : Localization.Strings2.zcPAPzOY() + attributeName + Localization.Strings2.HOGQqrFb();
        /// <summary>
        /// Third text fallback, myyQefic(), shared only with NodeTextOrPlaceholder.
        /// </summary>
        public static string InnerTextOrPlaceholder(this XmlNode node) => node?.InnerText ?? Localization.Strings2.myyQefic();

        public static string NodeTextOrAlternate(this XmlNode node) => node?.InnerText ?? Localization.Strings2.t33RzO9a();
        public static string AttributeOrBracketed(this XmlNode node, string attributeName) => node.Attributes?[attributeName] is {} attribute ? attribute.Value : Localization.Strings2.x5Dzpiga() + attributeName + Localization.Strings2.csq();
        public static string AttributeValueOrAltFrame(this XmlNode node, string attributeName) => node.Attributes?[attributeName] is {} attribute ? attribute.Value : Localization.Strings2.zcPAPzOY() + attributeName + Localization.Strings2.HOGQqrFb();
        public static string TextOrAlternateValue(this XmlNode node) => node?.InnerText ?? Localization.Strings2.t33RzO9a();
        public static string InnerTextOrBackup(this XmlNode node) => node?.InnerText ?? Localization.Strings2.t33RzO9a();
        public static string AttributeValueOrFramed(this XmlNode node, string attributeName) => node.Attributes?[attributeName] is {} attribute ? attribute.Value : Localization.Strings2.x5Dzpiga() + attributeName + Localization.Strings2.csq();
        public static string AttributeOrSurrounded(this XmlNode node, string attributeName) => node.Attributes?[attributeName] is {} attribute ? attribute.Value : Localization.Strings2.x5Dzpiga() + attributeName + Localization.Strings2.csq();
        public static string NodeTextOrBackup(this XmlNode node) => node?.InnerText ?? Localization.Strings2.t33RzO9a();
        public static string NodeTextOrPlaceholder(this XmlNode node) => node?.InnerText ?? Localization.Strings2.myyQefic();
        public static string AttributeOrAltSurround(this XmlNode node, string attributeName) => node.Attributes?[attributeName] is {} attribute ? attribute.Value : Localization.Strings2.zcPAPzOY() + attributeName + Localization.Strings2.HOGQqrFb();
    }
}
