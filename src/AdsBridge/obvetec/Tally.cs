/*
 * Tally wraps one public integer count, Total, starting at zero.
 */
using OPS.Obfuscator.Attribute;

using UnityEngine;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class Tally {public int Total;}
}
