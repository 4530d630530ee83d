/*
 * Holds a deserialized configuration response as a list of per-network settings objects.
 */
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class AdConfigResponse
    {
        public List<AdNetworkConfig> Networks;
    }
}
