using System;

/// <summary>
/// Checks of typed text. The modules call it unqualified, some of them without
/// <c>using PluginInterface</c>, so it sits in the global namespace.
/// </summary>
public static class MiniFunc
{
    /// <summary>True when the text reads as a number (as a Float parameter would take it).</summary>
    public static bool isFloat(string text)
    {
        double value;
        return double.TryParse(text, out value);
    }
}
