using System;
using System.Windows.Forms;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class HostStartTests
    {
        [Fact]
        public void Splash_StopsInItsErrorStateAtTheHiddenBackgroundResource()
        {
            // As Program.Main does: the resource name is a hidden string, which comes back as its id.
            _static._Culture("-1145351922", typeof(LoginForm).Assembly);
            LoginForm form = Ui.Run(() =>
            {
                LoginForm login = new LoginForm();
                login.Show();
                return login;
            });
            try
            {
                Assert.True(Ui.WaitFor(() => Ui.Field<Label>(form, "closeLabel").Visible));
                string status = Ui.Run(() => Ui.Field<DevExpress.XtraEditors.LabelControl>(form, "statusLabel").Text);
                Assert.Contains("-1145362549", status);
                Assert.True(Ui.Run(() => Ui.Field<DevExpress.XtraEditors.PictureEdit>(form, "startupToolPicture").Visible));
                Assert.False(Ui.Run(() => Ui.Field<Panel>(form, "loginPanel").Visible));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        [Fact]
        public void RunWithLoading_RunsTheProcessBehindTheLoadingFormAndCloses()
        {
            int ranOnThread = -1;
            bool returned = false;
            LoginForm form = Ui.Run(() => new LoginForm());
            Ui.Post(() =>
            {
                form.RunWithLoading(() => ranOnThread = System.Threading.Thread.CurrentThread.ManagedThreadId, "wait");
                returned = true;
            });
            Assert.True(Ui.WaitFor(() => returned));
            Assert.NotEqual(-1, ranOnThread);
            Ui.Run(() => form.Dispose());
        }
    }
}
