using System;

using PluginInterface;

namespace ZagvarDamjlaga
{
    /// <summary>
    /// Asks to confirm sMessage: ShowDialog() gives Yes or No, and IsRepeatForRest tells whether
    /// the change is to be repeated for the other models chosen in PMain.
    /// </summary>
    public partial class FQuestion : FormPlugin
    {
        public string sMessage = "";

        public bool IsRepeatForRest
        {
            get { return chbRepeatForRest.Checked; }
        }

        public FQuestion()
        {
            InitializeComponent();
        }

        private void FQuestion_Load(object sender, EventArgs e)
        {
            lbMessage.Text = sMessage;
        }
    }
}
