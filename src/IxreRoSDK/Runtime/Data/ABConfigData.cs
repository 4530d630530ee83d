/*
 * Holds one A/B test configuration read from JSON with Newtonsoft.Json: a group id, an experiment
 * id and an array of variables. Newtonsoft.Json builds the object through the marked constructor
 * and then fills the mapped fields. After that, AssignGroupIdsToVariables has to run so that each
 * variable carries its parent ids.
 */
using OPS.Obfuscator.Attribute;
using Newtonsoft.Json;
#pragma warning disable CS0067
#pragma warning disable CS0414
#pragma warning disable CS0169
#pragma warning disable CS0108
#pragma warning disable CS0219
#pragma warning disable CS0168
namespace AdSdk
{
    //Data class for A/B testing
    [NotObfuscatedCauseAttribute("Namespace: Because of some type skipping settings."),
NotObfuscatedCauseAttribute("Namespace: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute."),
NotObfuscatedCauseAttribute("Namespace: Because of some type skipping settings."),
JsonObject, DoNotObfuscateClass,
NotObfuscatedCauseAttribute("Class: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute."),
NotObfuscatedCauseAttribute("Class: Because of some type skipping settings."),
NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings."),
NotObfuscatedCauseAttribute("Namespace: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute."),
NotObfuscatedCauseAttribute("Class: Because of some type skipping settings."),
NotObfuscatedCauseAttribute("Class: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute."),
NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class ABConfigData
    {
        /// <summary>
        /// Read from the JSON key "exptGroupId". It is copied into each variable's ParentGroupId.
        /// </summary>
        [NotObfuscatedCauseAttribute("Because of some type skipping settings."),
NotObfuscatedCauseAttribute("Because of some type skipping settings."),
NotObfuscatedCauseAttribute("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute."),
NotObfuscatedCauseAttribute("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute."),
JsonProperty("exptGroupId")] public string GroupId;
        /// <summary>
        /// Read from the JSON key "exptId". It is copied into each variable's ParentGId, not
        /// ParentGroupId.
        /// </summary>
        [NotObfuscatedCauseAttribute("Because of some type skipping settings."),
NotObfuscatedCauseAttribute("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute."),
NotObfuscatedCauseAttribute("Because of some type skipping settings."),
NotObfuscatedCauseAttribute("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute."),
JsonProperty("exptId")] public string ExperimentId;
        /// <summary>
        /// Read from the JSON key "variables". It stays null when the key is absent, because
        /// Newtonsoft.Json leaves unmapped fields at their default.
        /// </summary>
        [NotObfuscatedCauseAttribute("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute."),
NotObfuscatedCauseAttribute("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute."),
NotObfuscatedCauseAttribute("Because of some type skipping settings."),
JsonProperty("variables")] [NotObfuscatedCauseAttribute("Because of some type skipping settings.")] public VariableData[] variableDatas;

        /// <summary>
        /// Stamps both ids onto every element of variableDatas. It should run after
        /// deserialization, since the ids are still null before that.
        /// </summary>
        [NotObfuscatedCauseAttribute("Because of some type skipping settings."),
NotObfuscatedCauseAttribute("Because of some type skipping settings.")]
        public void AssignGroupIdsToVariables()
        {
            // A config without variables has nothing to stamp, so the method returns instead of
            // throwing.
            if (variableDatas == null) return;
            foreach (VariableData variableData in variableDatas)
            {
                variableData.ParentGroupId = GroupId;
                variableData.ParentGId = ExperimentId;
            }
        }

        /// <summary>
        /// Newtonsoft.Json calls this before setting any field, so the info log here cannot see
        /// GroupId, ExperimentId or the variables.
        /// </summary>
        [JsonConstructor]
        public ABConfigData()
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.cij());
        }
    }
}
