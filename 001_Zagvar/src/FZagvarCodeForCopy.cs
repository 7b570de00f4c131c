/*
 * Loads every tZagvar row, sorted by code, into a lookup so the user can pick one to copy, and
 * prefills the new code from the pick. The form closes with OK only when a new code is entered and
 * the lookup holds a matched record.
 */
using System;
using System.Windows.Forms;

namespace Zagvar
{
    public partial class FZagvarCodeForCopy : PluginInterface.FormPlugin
    {
        System.Data.DataSet ds = new System.Data.DataSet();
        /// <summary>
        /// Table name shared by the Fill call and the lookup binding.
        /// </summary>
        string tZagvarToCopy = "tZagvarToCopy";

        public FZagvarCodeForCopy()
        {
            InitializeComponent();
        }

        private void FZagvarCodeForCopy_Load(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.DBRes.Fill(this.ds, "select ZagvarID, ZagvarCode, ZagvarName from tZagvar order by ZagvarCode", this.tZagvarToCopy);
            this.lueZagvarToCopy.Properties.DataSource = this.ds.Tables[this.tZagvarToCopy];
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            if (this.tbNewZagvarCode.Text.Trim().Length == 0)
            {
                MessageBox.Show("Шинэ загварын кодоо оруулна уу!");
                return;
            }

            // Typed text with an empty value means the text matched no row.
            if (this.lueZagvarToCopy.Text.Trim().Length > 0 && PluginInterface.FormPlugin.NULL.Contains(this.lueZagvarToCopy.EditValue))
            {
                MessageBox.Show("Хуулах загвар талбарт бичигдсэн код бүхий загвар бүртгэлгүй байна!");
                return;
            }

            if (PluginInterface.FormPlugin.NULL.Contains(this.lueZagvarToCopy.EditValue))
            {
                MessageBox.Show("Хуулах загвараа сонгоно уу!");
                return;
            }

            // The Done button has no DialogResult of its own, so invalid input leaves a ShowDialog
            // form open.
            this.DialogResult = DialogResult.OK;
        }

        private void lueZagvarToCopy_EditValueChanged(object sender, EventArgs e)
        {
            // Overwrites anything typed earlier.
            this.tbNewZagvarCode.Text = this.lueZagvarToCopy.Text.Trim();
        }
    }
}
