// Stand-in for the OPS Obfuscator's attribute library (OPS.Obfuscator.Attribute): the attributes
// only mark code for the obfuscator, so here they carry nothing.
using System;

namespace OPS.Obfuscator.Attribute
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class NotObfuscatedCauseAttribute : System.Attribute
    {
        public NotObfuscatedCauseAttribute(string cause) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DoNotObfuscateClassAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class NotObfuscatedAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class DoNotRenameAttribute : System.Attribute { }
}
