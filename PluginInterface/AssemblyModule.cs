using System;

namespace PluginInterface
{
    /// <summary>A module assembly's registration name (Rm_Module.ModuleName), read by 017's FAddModule.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyModuleName : Attribute
    {
        public string ModuleName;

        public AssemblyModuleName(string moduleName)
        {
            ModuleName = moduleName;
        }
    }

    /// <summary>A module assembly's title in Mongolian (Rm_Module.ModuleNameMon).</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyModuleNameMon : Attribute
    {
        public string ModuleNameMon;

        public AssemblyModuleNameMon(string moduleNameMon)
        {
            ModuleNameMon = moduleNameMon;
        }
    }

    /// <summary>Who wrote a module assembly (Rm_Module.WritedBy).</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyWritedBy : Attribute
    {
        public string WritedBy;

        public AssemblyWritedBy(string writedBy)
        {
            WritedBy = writedBy;
        }
    }
}
