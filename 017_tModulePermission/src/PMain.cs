using System;
using System.Windows.Forms;
using PluginInterface;

namespace tModulePermission
{
    /// <summary>
    /// 模块列表（已注册的模块）
    /// </summary>
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// 构造
        /// </summary>
        public PMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体载入
        /// </summary>
        private void PMain_Load(object sender, EventArgs e)
        {
            RefreshGrid();
            if (!isEditable)
            {
                btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// 刷新模块列表
        /// </summary>
        private void RefreshGrid()
        {
            if (ds.Tables.Contains(tModule))
            {
                ds.Tables[tModule].Clear();
            }
            DBRes.Fill(ds, "select ModuleID,ModuleName,ModuleNameMon,FileName,[Version],ModuleGuid,WritedBy,IsAdd,IsOperate from Rm_Module order by ModuleID", tModule, System.Data.CommandType.Text, false, Conn);
            gcModule.DataSource = ds.Tables[tModule];
        }

        /// <summary>
        /// 添加模块
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FAddModule frm = new FAddModule();
            frm.Conn = Conn;
            if (frm.ShowDialog() == DialogResult.OK && frm.IsDBChanged)
            {
                RefreshGrid();
            }
            frm.Dispose();
        }
    }
}
