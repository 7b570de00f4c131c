using System;
using System.Data;
using DevExpress.XtraEditors;

namespace PluginInterface
{
    public delegate void TOnWriteLog(string text, bool toDb, bool noPopup);

    public delegate ModuleResult TOnSenderCallModule(string module, object[] args);

    public delegate ModuleResult TOnCallModuleWithParent(string module, XtraForm parent, object[] args);

    public delegate void TOnSRLOG(string action, string msg);

    public delegate void TOnBlockWarningLoad(bool isBusy);

    public enum ModuleResultType
    {
        OK,
        CLOSE,
        Result_Err
    }

    /// <summary>What a module call hands back; resultList is never null.</summary>
    public class ModuleResult
    {
        public ModuleResultType resultType;

        public object[] resultList = new object[0];

        public ModuleResult(ModuleResultType type)
        {
            resultType = type;
        }
    }

    public class Common_Output
    {
        public bool is_succeeded;

        public string msg = string.Empty;

        public object object_result;
    }

    /// <summary>Parameter types and targets of the web API calls (webapi_add_sql_param / webapi_dbres_fill).</summary>
    public static class Common_Data
    {
        public const SqlDbType SQL_CHAR = SqlDbType.NVarChar;

        public const SqlDbType SQL_BIT = SqlDbType.Bit;

        public const SqlDbType SQL_BIGINT = SqlDbType.BigInt;

        public const SqlDbType SQL_DATE = SqlDbType.DateTime;

        public const string DbRes_conn_orion = "orion";

        public const CommandType CommandType_StoredProecedure = CommandType.StoredProcedure;
    }

    /// <summary>Field separators used when grid cells are copied to the clipboard.</summary>
    public static class Credentials
    {
        public static string CellSplitChar = "\t";

        public static string RowSplitChar = "\r\n";
    }
}
