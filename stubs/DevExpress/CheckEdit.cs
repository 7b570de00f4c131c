// Stand-in for DevExpress.XtraEditors.CheckEdit: a CheckBox whose EditValue is its Checked state.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Attach(this);
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool && (bool)value; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        // The text beside the box.
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                if (OwnerEdit != null)
                {
                    OwnerEdit.Text = value;
                }
            }
        }
    }
}
