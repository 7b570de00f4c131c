using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class StatusBarTests
    {
        private static void Click(Host host, string item)
        {
            BarButtonItem button = Ui.Field<BarButtonItem>(host.Main, item);
            Ui.Post(() => button.PerformClick());
        }

        [Fact]
        public void ServiceAndUserManuals_SayWhenNoManualIsInstalled()
        {
            Assert.False(Directory.Exists(Application.StartupPath + "/user"));
            using (Host host = new Host())
            {
                Click(host, "bbi_generatestaffcode");
                Assert.Equal("MANUEL BULUNAMADI", Ui.AnswerMessageBox(DialogResult.OK));

                Click(host, "bbi_dashboard");
                Assert.Equal("Руководства пользователя не найдены", Ui.AnswerMessageBox(DialogResult.OK));
            }
        }

        [Fact]
        public void StrictPasswords_DemandANewPasswordAndCancellingEndsTheProgram()
        {
            int dept = Convert.ToInt32(Db.Scalar("SELECT ISNULL(MAX(DEPT_ID), 0) + 1 FROM DEPT_INFO"));
            Modules.Insert("INSERT INTO DEPT_INFO (DEPT_ID, DEPT_NAME) VALUES (@p0, @p1)", dept, "/RPS/HI_OFOnline/CDMF.txt");
            Modules.Insert("INSERT INTO STAFF_INOF (STAFF_ID, STAFF_DEPT_ID) VALUES (@p0, @p1)", 4242, dept);
            FormPlugin.DefaultSettings.is_use_strict_pass = true;
            try
            {
                Host host = null;
                Ui.Post(() => host = new Host(userId: 4242));
                PasswordDialog dialog = Ui.WaitForm<PasswordDialog>();
                Ui.Run(() => Ui.Field<TextEdit>(dialog, "textPassword").Text = "abc");
                Ui.Click(Ui.Field<SimpleButton>(dialog, "buttonOk"));
                // Too short: the message itself is a hidden string.
                Assert.Equal("-1145356534", Ui.AnswerMessageBox(DialogResult.OK));
                Ui.Click(Ui.Field<SimpleButton>(dialog, "buttonCancel"));
                Assert.True(Ui.WaitFor(() => host != null));
                Assert.Equal(ConnectionState.Closed, FormPlugin.DBRes.conn.State);
                host.Dispose();
            }
            finally
            {
                FormPlugin.DefaultSettings.is_use_strict_pass = false;
                Db.Scalar("DELETE FROM STAFF_INOF WHERE STAFF_ID = 4242; DELETE FROM DEPT_INFO WHERE DEPT_ID = @p0", dept);
            }
        }

        [Fact]
        public void Closing_SavesTheChosenDiagramAndClosesTheConnection()
        {
            string saved = Application.StartupPath + "/cnf/cnfdef.sav";
            Directory.CreateDirectory(Path.GetDirectoryName(saved));
            File.WriteAllText(saved, "other|x;");
            try
            {
                using (Host host = new Host())
                {
                    Assert.True(Ui.WaitFor(() => FormPlugin.DefaultSettings.ActiveDiagramTypeID == 1));
                    Ui.Run(() => host.Main.Close());
                    Assert.Equal(ConnectionState.Closed, FormPlugin.DBRes.conn.State);
                }
                string text = File.ReadAllText(saved);
                Assert.Contains("DefaultSettings.skinName|1;", text);
                Assert.Contains("other|x;", text);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(saved), true);
            }
        }
    }
}
