using System;
using System.Reflection;
using System.Windows.Forms;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class HostStartTests
    {
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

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
                Assert.True(Ui.WaitFor(() => Field<Label>(form, "closeLabel").Visible));
                string status = Ui.Run(() => Field<DevExpress.XtraEditors.LabelControl>(form, "statusLabel").Text);
                Assert.Contains("-1145362549", status);
                Assert.True(Ui.Run(() => Field<DevExpress.XtraEditors.PictureEdit>(form, "startupToolPicture").Visible));
                Assert.False(Ui.Run(() => Field<Panel>(form, "loginPanel").Visible));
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
