// Stand-in for DevExpress.XtraEditors.CalcEdit: a TextEdit for a number. Value is the number typed
// (0 when the box is empty or holds no number); EditValue is that number, or null when the box is empty.
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CalcEdit : TextEdit
    {
        public CalcEdit()
            : base(new RepositoryItemCalcEdit())
        {
        }

        public new RepositoryItemCalcEdit Properties
        {
            get { return (RepositoryItemCalcEdit)base.Properties; }
        }

        public decimal Value
        {
            get
            {
                decimal value;
                return decimal.TryParse(Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
            }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        public new object EditValue
        {
            get { return Text.Trim().Length == 0 ? null : (object)Value; }
            set { base.EditValue = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
    }
}
