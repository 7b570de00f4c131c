namespace FenlenixCard
{
    /// <summary>What the module remembers for the session.</summary>
    public static class common
    {
        /// <summary>The quantity of the last rework line created, offered for the next one.</summary>
        public static int QuantityReDo;
    }
}
