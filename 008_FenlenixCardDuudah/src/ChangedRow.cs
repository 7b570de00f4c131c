using System;

namespace FenlenixCardDuudah
{
    /// <summary>
    /// A step row of PMain's grid edited since the card was called: the step and the serverdate stamp
    /// that tells rows split from the same step apart.
    /// </summary>
    public class ChangedRow
    {
        public int DamjlagaInfoID;
        public DateTime serverdate;

        public ChangedRow(int DamjlagaInfoID)
        {
            this.DamjlagaInfoID = DamjlagaInfoID;
        }

        public ChangedRow(int DamjlagaInfoID, DateTime serverdate)
        {
            this.DamjlagaInfoID = DamjlagaInfoID;
            this.serverdate = serverdate;
        }
    }
}
