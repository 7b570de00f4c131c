using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>A small modal "please wait" window that runs a process on a worker thread and closes when it ends.</summary>
    public class FLoadingForm : Form
    {
        public delegate void TheProcess();

        public delegate void TheActionIfSucceed();

        private readonly TheProcess process;

        private readonly Label captionLabel = new Label();

        public Exception Error;

        public FLoadingForm(TheProcess process, string caption)
        {
            this.process = process;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            Size = new Size(360, 90);
            Text = caption;
            captionLabel.Dock = DockStyle.Fill;
            captionLabel.TextAlign = ContentAlignment.MiddleCenter;
            captionLabel.Text = caption;
            Controls.Add(captionLabel);
        }

        /// <summary>Shows msg as the window's text, from any thread.</summary>
        public void SetMsg(string msg)
        {
            BeginInvoke(new Action(() => captionLabel.Text = msg));
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Thread worker = new Thread(() =>
            {
                try
                {
                    process();
                }
                catch (Exception ex)
                {
                    Error = ex;
                }
                BeginInvoke(new Action(() => DialogResult = Error == null ? DialogResult.OK : DialogResult.Abort));
            });
            worker.SetApartmentState(ApartmentState.STA);
            worker.IsBackground = true;
            worker.Start();
        }
    }
}
