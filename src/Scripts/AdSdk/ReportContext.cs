/*
 * Declares an empty public class in AdSdk with no members or behavior.
 */
using OPS.Obfuscator.Attribute;
using UnityEngine;
namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class ReportContext
    {

    }
}
