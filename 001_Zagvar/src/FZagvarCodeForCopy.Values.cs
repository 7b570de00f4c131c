namespace Zagvar
{
    // What the dialog's caller reads after OK: the new code, the source model and the copy boxes.
    public partial class FZagvarCodeForCopy
    {
        public string NewZagvarCode { get { return this.tbNewZagvarCode.Text.Trim(); } }
        public int CopyZagvarID { get { return (int)this.lueZagvarToCopy.EditValue; } }
        public bool IsCopyGeneral { get { return this.chIsCopyGeneral.Checked; } }
        public bool IsCopyDamjlaga { get { return this.chIsCopyDamjlaga.Checked; } }
        public bool IsCopyTime { get { return this.chIsCopyTime.Checked; } }
        public bool IsCopyColor { get { return this.chIsCopyColor.Checked; } }
        public bool IsCopyOtherThing { get { return this.chIsCopyOtherThing.Checked; } }
    }
}
