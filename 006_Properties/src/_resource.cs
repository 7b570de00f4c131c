namespace BeldeFen
{
    /// <summary>Marks the assembly that holds the host's resources (Program.Main hands it to _static._Culture).</summary>
    internal sealed class _resource
    {
    }
}

namespace _resource
{
    /// <summary>The namespace of the host's resources, imported by UpdateForm.</summary>
    internal static class ResourceNames
    {
    }
}
