using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using PluginInterface;

static class Program
{
    private static bool isEnabled;

    public static bool IsEnabled() => isEnabled;

    public static void IsEnabled(bool value) => isEnabled = value;

    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        _static._Culture(CallerStackProbe.oz(-1145351922),
            Assembly.GetAssembly(typeof(BeldeFen._resource)));
        LoginForm loginForm = new LoginForm();
        if (loginForm.ShowDialog() != DialogResult.OK)
        {
            loginForm.Dispose();
            if (FormPlugin.DBRes.conn != null && FormPlugin.DBRes.conn.State != ConnectionState.Closed)
            {
                FormPlugin.DBRes.conn.Close();
            }

            Application.ExitThread();
            Application.Exit();
            return;
        }

        var mainForm = new MainForm
        {
            Text = loginForm.WelcomeText,
            Height = Screen.PrimaryScreen.Bounds.Height,
            Width = Screen.PrimaryScreen.Bounds.Width
        };
        mainForm.SetNavModules(loginForm.GetItems());
        foreach (ModuleLauncher item in mainForm.GetNavModules())
        {
            item.SetParentForm(mainForm);
        }

        loginForm.Dispose();
        Application.Run(mainForm);
    }
}
