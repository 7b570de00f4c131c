using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), DebuggerNonUserCode]
internal sealed class StringResources {
    static global::System.Resources.ResourceManager resourceMan;
    static global::System.Globalization.CultureInfo resourceCulture;

    internal StringResources() {
    }

    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null))
            resourceMan = new global::System.Resources.ResourceManager(CallerStackProbe.oz(-1145351914), typeof(StringResources).Assembly);
        return resourceMan;
    }

    internal static global::System.Globalization.CultureInfo GetCulture() { return resourceCulture; }

    internal static void SetCulture(global::System.Globalization.CultureInfo value) { resourceCulture = value; }
}
