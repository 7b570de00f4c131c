namespace LanroRen
{
    /// <summary>
    /// 025's hidden string table. The table itself is not part of this repository, so no id is
    /// decoded: each call returns the id as text, and whatever depends on the real string fails at
    /// run time (see README).
    /// </summary>
    internal static class StringDecoder
    {
        internal static string bt(int id)
        {
            return id.ToString();
        }
    }
}
