using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraTabbedMdi;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Load_ShowsTheHomeDiagramAsThePinnedFirstTabAndInstallsTheLocalizers()
        {
            using (Host host = new Host())
            {
                XtraTabbedMdiManager tabs = Ui.Field<XtraTabbedMdiManager>(host.Main, "xtraTabbedMdiManager1");
                Assert.True(Ui.WaitFor(() => tabs.Pages.Count > 0 && tabs.Pages[0].MdiChild is DiagramViewerPlugin));
                Assert.True(Ui.Run(() => tabs.Pages[0].Pinned));
                Assert.Equal(DevExpress.Utils.DefaultBoolean.False, Ui.Run(() => tabs.Pages[0].ShowCloseButton));
                Assert.True(Ui.WaitFor(() => GridLocalizer.Active.GetType().Name == "LocalizedGridStrings"));
            }
        }

        [Fact]
        public void CallModule_RoutesByModuleNameAndAnUnknownNameGivesAnError()
        {
            using (Host host = new Host())
            {
                ModuleResult unknown = Ui.Run(() => FormPlugin.ShowModule("NoSuchModule", new object[] { -1 }));
                Assert.Equal(ModuleResultType.Result_Err, unknown.resultType);
                Assert.Empty(unknown.resultList);

                // The launcher is found and loads its DLL; the type suffix it then asks for is a
                // hidden string, so no form is created and the call ends as CLOSE.
                ModuleResult known = Ui.Run(() => FormPlugin.ShowModule("UtasGroup", new object[] { -1 }));
                Assert.Equal(ModuleResultType.CLOSE, known.resultType);
                Assert.NotNull(host.Launchers.First(l => l.GetDescription() == "UtasGroup").PluginAssembly);
            }
        }

        [Fact]
        public void LogMessage_WritesSrlogsAndShowsOnlyWhenAsked()
        {
            string quiet = Db.Unique("quiet");
            string shown = Db.Unique("shown");
            using (Host host = new Host())
            {
                Ui.Run(() => host.Main.LogMessage(quiet, true, true));
                Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM srlogs WHERE logtext=@p0", quiet));

                Ui.Post(() => host.Main.LogMessage(shown, false, false));
                Assert.Equal(shown, Ui.AnswerMessageBox(DialogResult.OK));
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM srlogs WHERE logtext=@p0", shown));
            }
        }
    }
}
