using System;

namespace FenlenixCardDuudah
{
    /// <summary>Values a card move shares between its steps.</summary>
    public static class Params
    {
        /// <summary>The server time the move being made is dated with.</summary>
        public static DateTime ShiljuulegDate;
    }
}
