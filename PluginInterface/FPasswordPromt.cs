using System;
using System.Drawing;
using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>Asks for the service password before action_name; OK only for the daily password (FormPlugin.GetDailyPwd).</summary>
    public class FPasswordPromt : Form
    {
        public string action_name = string.Empty;

        private readonly Label lbAction = new Label();
        private readonly TextBox tbPassword = new TextBox();
        private readonly Button btOk = new Button();
        private readonly Button btCancel = new Button();

        public FPasswordPromt()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 100);
            Text = "密码";
            lbAction.SetBounds(12, 10, 276, 20);
            tbPassword.SetBounds(12, 34, 276, 20);
            tbPassword.UseSystemPasswordChar = true;
            btOk.SetBounds(132, 66, 75, 23);
            btOk.Text = "确定";
            btOk.Click += btOk_Click;
            btCancel.SetBounds(213, 66, 75, 23);
            btCancel.Text = "取消";
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbAction, tbPassword, btOk, btCancel });
            AcceptButton = btOk;
            CancelButton = btCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            lbAction.Text = action_name;
            base.OnLoad(e);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            if (tbPassword.Text == FormPlugin.GetDailyPwd(DateTime.Now))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(this, "密码错误");
            tbPassword.Text = string.Empty;
        }
    }
}
