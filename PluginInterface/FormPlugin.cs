using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;

namespace PluginInterface
{
    /// <summary>The base of every module form, and the program-wide state the host and the modules share.</summary>
    public class FormPlugin : XtraForm
    {
        public const string ADMINISTRATOR = "administrator";

        /// <summary>The values that count as "no value": the host adds DBNull.Value and null.</summary>
        public static List<object> NULL = new List<object>();

        public static DBRes DBRes = new DBRes();

        public static DefaultSettings DefaultSettings = new DefaultSettings();

        public static int UserID = -1;
        public static string UserRole = string.Empty;
        public static string UserLoginName = string.Empty;

        public static object com_server = DBNull.Value;
        public static object com_hdd_id = string.Empty;
        public static string com_regno = string.Empty;
        public static string hdd_id_encoded = string.Empty;
        public static string activation_end_date_encoded = string.Empty;
        public static string local_macAddress = string.Empty;
        public static string orion_token = string.Empty;
        public static string last_successfull_update_no = string.Empty;
        public static int activation_id = -1;
        public static int orion_partner_id = -1;
        public static bool is_db_online;

        public static List<_XML> _XMLLIST = new List<_XML>();

        /// <summary>One entry of an update list.</summary>
        public class _XML : IComparable<_XML>
        {
            public int NO;
            public string CREATEDDATE;
            public string FILENAME;
            public string DESC;
            public int URGENT;

            public int CompareTo(_XML other)
            {
                return NO.CompareTo(other.NO);
            }
        }

        public static event TOnSenderCallModule onSenderCallModule;
        public static event TOnCallModuleWithParent onCallModuleWithParent;
        public static event TOnSRLOG onSRLOG;
        public static event TOnWriteLog onWriteLog;

        private static string innerConnectionString = string.Empty;

        public SqlConnection Conn;
        public object[] paramList;
        public object[] resultList;
        public bool IsDBChanged;
        public bool isEditable = true;
        public bool isDeletable = true;
        public bool is_can_see_cost = true;
        public bool isLoading = true;
        /// <summary>Whether the user may rearrange the form's layout.</summary>
        public bool isLayoutCustomizable;
        public GuidAttribute ModuleGUID;
        public XtraForm _parent_form;

        public event TOnBlockWarningLoad BlockWarningLoad;

        public static ModuleResult ShowModule(string module, object[] args)
        {
            ModuleResult result = onSenderCallModule != null ? onSenderCallModule(module, args) : null;
            if (result == null)
            {
                result = new ModuleResult(ModuleResultType.Result_Err);
            }
            if (result.resultList == null)
            {
                result.resultList = new object[0];
            }
            return result;
        }

        /// <summary>Shows msg to the user and passes it to the log.</summary>
        public static void SetOrShowErrMsg(string msg)
        {
            onWriteLog?.Invoke(msg, false, true);
            XtraMessageBox.Show(msg);
        }

        private static FLoadingForm loadingForm;

        /// <summary>Runs process behind the loading window; ifSucceed runs when it ended without an exception, else the exception is shown.</summary>
        public static void ShowLoading(FLoadingForm.TheProcess process, FLoadingForm.TheActionIfSucceed ifSucceed)
        {
            using (loadingForm = new FLoadingForm(process, "..."))
            {
                if (loadingForm.ShowDialog() == DialogResult.OK)
                {
                    ifSucceed();
                }
                else if (loadingForm.Error != null)
                {
                    SetOrShowErrMsg(loadingForm.Error.Message);
                }
            }
            loadingForm = null;
        }

        /// <summary>Runs process behind the loading window; an exception it ends with is shown.</summary>
        public static void ShowLoading(FLoadingForm.TheProcess process)
        {
            ShowLoading(process, () => { });
        }

        /// <summary>Shows msg in the loading window of ShowLoading while its process runs.</summary>
        public static void SetProcessMsg(string msg)
        {
            loadingForm?.SetMsg(msg);
        }

        public static void SRLOG(string action, string msg)
        {
            onSRLOG?.Invoke(action, msg);
        }

        public static string getHashSha256(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }

        /// <summary>The daily master password. Its rule is not in this repository, so no typed password matches it.</summary>
        public static string GetDailyPwd(DateTime date)
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>Opens a connection with the given connection string.</summary>
        public static Common_Output ConnectToInnerDB(string connectionString, string databaseName)
        {
            Common_Output output = new Common_Output();
            try
            {
                SqlConnection connection = new SqlConnection(connectionString);
                connection.Open();
                if (databaseName != string.Empty)
                {
                    connection.ChangeDatabase(databaseName);
                }
                innerConnectionString = connectionString;
                output.object_result = connection;
                output.is_succeeded = true;
            }
            catch (Exception ex)
            {
                output.msg = ex.Message;
            }
            return output;
        }

        /// <summary>Opens a second connection to the named database of the server the program is connected to.</summary>
        public static Common_Output ConnectToInnerDB(string databaseName)
        {
            return ConnectToInnerDB(innerConnectionString, databaseName);
        }

        /// <summary>The token of the maker's telemetry web API. That service can't be reached, so this always fails.</summary>
        public static Common_Output GetOrionSuulgatsToken()
        {
            return new Common_Output { msg = "The Orion web API is not available." };
        }

        public static object NULLIF(object value, object nullValue)
        {
            return Equals(value, nullValue) ? DBNull.Value : value;
        }

        public static object ISNULL(object value, object replacement)
        {
            return NULL.Contains(value) || value == null || value == DBNull.Value ? replacement : value;
        }

        /// <summary>Queues a parameter for the next webapi_dbres_fill call.</summary>
        public void webapi_add_sql_param(string name, SqlDbType type, int size, object value)
        {
            webapiParams.Add(new SqlParameter(name, type, size) { Value = value ?? DBNull.Value });
        }

        private readonly List<SqlParameter> webapiParams = new List<SqlParameter>();

        /// <summary>Runs a procedure of the maker's telemetry web API. That service can't be reached, so this always fails.</summary>
        public Common_Output webapi_dbres_fill(DataSet ds, string procName, string connName, string tableName, CommandType cmdType)
        {
            webapiParams.Clear();
            return new Common_Output { msg = "The Orion web API is not available." };
        }

        /// <summary>Sets the user's rights on the module; the repository holds no rights table, so every right is given.</summary>
        public void SetPermissionVars(string moduleBaseName)
        {
            isEditable = true;
            isDeletable = true;
        }

        /// <summary>Shows the form modally with args as paramList and returns its resultList.</summary>
        public ModuleResult ShowDialog(object sender, object[] args)
        {
            paramList = args;
            DialogResult dialogResult = _parent_form != null ? ShowDialog(_parent_form) : ShowDialog();
            ModuleResult result = new ModuleResult(dialogResult == DialogResult.OK ? ModuleResultType.OK : ModuleResultType.CLOSE);
            result.resultList = resultList ?? new object[0];
            return result;
        }

        /// <summary>Shows the form as a tab of the host's window.</summary>
        public new void Show(IWin32Window owner)
        {
            if (owner is Form form && form.IsMdiContainer)
            {
                MdiParent = form;
                Show();
            }
            else
            {
                base.Show(owner);
            }
        }

        /// <summary>
        /// Turns Mongolian text typed with a legacy 8-bit Cyrillic font (Windows-1251 positions,
        /// with Ө Ү in place of Є Ї) into Unicode Cyrillic; other characters stay as they are.
        /// </summary>
        public string ConvertAsciiToUnicode(string text)
        {
            StringBuilder result = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c >= '\u00C0' && c <= '\u00FF')
                {
                    result.Append((char)(c - 0xC0 + 0x0410));
                }
                else
                {
                    int i = "\u00A8\u00B8\u00AA\u00BA\u00AF\u00BF".IndexOf(c);
                    result.Append(i < 0 ? c : "ЁёӨөҮү"[i]);
                }
            }
            return result.ToString();
        }

        public DateTime GetServerDate()
        {
            using (SqlCommand cmd = new SqlCommand("SELECT GETDATE()", Conn ?? DBRes.conn))
            {
                return Convert.ToDateTime(cmd.ExecuteScalar());
            }
        }

        /// <summary>Focuses the row of view that shows the row of table whose idField is id (a row just added).</summary>
        public void SetFocusNewRow_OnGrid(DevExpress.XtraGrid.Views.Grid.GridView view, DataTable table, int id, string idField)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i].RowState != DataRowState.Deleted && Equals(Convert.ToString(table.Rows[i][idField]), Convert.ToString(id)))
                {
                    view.FocusedRowHandle = view.GetRowHandle(i);
                    return;
                }
            }
        }

        /// <summary>Shows the print preview of the grid's rows under title.</summary>
        public void ShowPrint(GridControl grid, string title)
        {
            PrintingSystem printingSystem = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(printingSystem);
            link.Component = grid;
            link.PageHeaderFooter = new PageHeaderFooter(new PageHeaderArea(new string[] { "", title, "" }, new Font("Tahoma", 12f, FontStyle.Bold), BrickAlignment.Near), null);
            link.CreateDocument();
            link.ShowPreviewDialog();
        }

        /// <summary>Checks of typed numbers, in the current culture's format.</summary>
        public static class MiniFunc
        {
            /// <summary>Whether text is a whole number (an int).</summary>
            public static bool IsNumeric(string text)
            {
                int value;
                return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
            }

            /// <summary>Whether text is a number, with or without a fraction.</summary>
            public static bool isFloat(string text)
            {
                double value;
                return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
            }
        }
    }
}
