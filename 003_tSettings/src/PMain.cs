/*
 * Loads settings from several database tables and from DefaultSettings into editor controls when
 * the form loads, then asks for a password once the form is shown. The commit button checks three
 * required fields and runs AcceptData inside a loading dialog. AcceptData writes the connection
 * and system parameters back to the database, then to DefaultSettings and its parameter file. A
 * second tab edits GroupProperty rows in a grid; each finished row is inserted or updated at once,
 * and deletion removes the database row before the local one. The logon picture is read from a
 * blob column, and its add and delete buttons write that column directly.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace tSettings {
    /// <summary>
    /// PluginInterface.FormPlugin 的摘要说明。
    /// </summary>
    public class PMain : PluginInterface.FormPlugin {
        /// <summary>
        /// Container for designer components; Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit tbWebUsername;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit tbWebPassword;
        private DevExpress.XtraEditors.TextEdit tbWebAddress;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit tbWebPort;
        private DevExpress.XtraEditors.TextEdit tbWebRemark;
        private DevExpress.XtraEditors.TextEdit tbWebDatabase;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private Panel panelBottom;
        private SimpleButton btnCommitT;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit tbUpdateURL;
        public DevExpress.XtraEditors.CheckEdit chIsShowPassword;
        private GroupBox groupBox1;
        private SimpleButton btn_createFolder;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit tbFileArchive_UploadPath;
        private DevExpress.XtraEditors.TextEdit tbPasswordUpload;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit tbUser;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbHTTPPath;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tbFTPPath;
        private Label labelUpdateInterval;
        private Label labelMinutes;
        public DevExpress.XtraEditors.CalcEdit tbUpdateInterval;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_FileType;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colFileArchive_FileType_CategoryId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Category;
        private DevExpress.XtraGrid.Columns.GridColumn colFileArchive_FileType_FileTypeId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_FileArchive_FileType;
        private DevExpress.XtraGrid.Columns.GridColumn colFIleArchive_FileType_IsFavorite;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colFileArchive_FileType_IsAsDefault;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colFileArchive_FileType_IsForSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private PanelControl panelControl3;
        private SimpleButton gridDeletewp;
        private SimpleButton gridAddwp;
        public DevExpress.XtraEditors.CheckEdit chUseCustomBackImage;
        public DevExpress.XtraEditors.CheckEdit chUseStrictPass;
        private PictureEdit pictureEdit1;
        private SimpleButton btnDeletePic;
        private SimpleButton btnAddImage;
        private DevExpress.XtraEditors.CheckEdit chIsPrintTasalbar;
        private DevExpress.XtraEditors.CheckEdit chIsForSmall;
        private DevExpress.XtraEditors.CheckEdit cbOFConnectionOn;
        private Label label2;
        private DevExpress.XtraEditors.TextEdit tbOFDB;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit tbFeedback;
        /// <summary>
        /// One DataSet holds every table loaded by name; the grid and both lookups bind to its
        /// tables, so rows added or removed here show up in the grid at once.
        /// </summary>
        private System.Data.DataSet dsMain = new DataSet();
        /// <summary>
        /// Closed and disposed by pclosedEvent, but only when its State is Open at form close.
        /// </summary>
        private SqlConnection sqlConnWeb = new System.Data.SqlClient.SqlConnection();
        /// <summary>
        /// Key under which the category rows are stored in dsMain; that table becomes the
        /// DataSource of the category lookup in PFormLoad.
        /// </summary>
        private string strCategoryTabelName = "FOnline_GeneralInfoCategory";
        /// <summary>
        /// Used both as the SQL table name in dataBind's query and as the dsMain table key, so grid
        /// rows, inserts and deletes all refer to the same table.
        /// </summary>
        private string strPropertyTabelName = "GroupProperty";

        public PMain() {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Set after InitializeComponent because btnCommitT does not exist before it runs.
            btnCommitT.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("btnCommitT.Image");
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="toEncrypt">需要加密的字符串</param>
        /// <returns></returns>
        private string Encrypt(string toEncrypt) {
            // UTF-32 gives four bytes per character, so "ab" becomes 8 bytes of plaintext.
            var keyArray = Encoding.UTF32.GetBytes(toEncrypt);
            // The key string comes from AesCrypto_Key and must be derived the same way in Decrypt,
            // or stored values cannot be read back.
            var _key = AesCrypto_Key("ENCRYPTION_KEY_PLACEHOLDER");
            //
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            // The MD5 hash of the key's UTF-32 bytes is 16 bytes, which TripleDES accepts as a
            // two-part key.
            byte[] keys = hashmd5.ComputeHash(Encoding.UTF32.GetBytes(_key));
            hashmd5.Clear();
            //
            var tdes = new TripleDESCryptoServiceProvider {
                Key = keys,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.ISO10126
            };
            // ECB mode uses no IV, so only Key has to match between encryptor and decryptor.
            // ISO10126 padding fills with random bytes and stores the pad length in the last byte,
            // so the same input can give different output each call.
            var cTransform = tdes.CreateEncryptor();
            ///转换字节流数据
            var resultArray = cTransform.TransformFinalBlock(keyArray, 0, keyArray.Length);
            tdes.Clear();
            // Padding always adds at least one byte, so an 8-byte input becomes 16 bytes, which
            // Base64 turns into 24 characters for the NVarChar column.
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="toDecrypt">需要解密的字符串</param>
        /// <returns></returns>
        private string Decrypt(string toDecrypt) {
            // Input must be valid Base64; otherwise Convert throws a FormatException before any
            // decryption.
            var keyArray = Convert.FromBase64String(toDecrypt);
            var _key = AesCrypto_Key("ENCRYPTION_KEY_PLACEHOLDER");
            //
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            // Same key derivation as Encrypt; any change here must be made in both methods.
            byte[] keys = hashmd5.ComputeHash(Encoding.UTF32.GetBytes(_key));
            hashmd5.Clear();
            //
            var tdes = new TripleDESCryptoServiceProvider {
                Key = keys,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.ISO10126
            };
            var cTransform = tdes.CreateDecryptor();
            ///转换字节流数据
            var resultArray = cTransform.TransformFinalBlock(keyArray, 0, keyArray.Length);
            tdes.Clear();
            // Decoded as UTF-32 to mirror the encoding used in Encrypt.
            return Encoding.UTF32.GetString(resultArray);
        }

        /// <summary>
        /// Shifts each character code up by twice its one-based position. For example, "AB" becomes
        /// 'A'+2 and 'B'+4, that is "CF". ConvertFromUtf32 throws if a shifted code lands in the
        /// surrogate range.
        /// </summary>
        private string AesCrypto_Key(string str_src) {
            string des_out = string.Empty;
            //
            for (int i = 0; i < str_src.Length; i++) {
                // Builds the result by string concatenation, one converted character per step.
                des_out += char.ConvertFromUtf32((str_src[i] + ((i + 1) * 2)));
            }
            //
            return des_out;
        }

        /// <summary>
        /// 窗体加载触发事件
        /// </summary>
        private void PFormLoad(object sender, System.EventArgs e) {
            //
            DBRes.Fill(dsMain, "select * from FOnlineQAndASetting", "FOnlineQAndASetting");
            // This table must hold at least one row; Rows[0] throws when it is empty, and the form
            // would fail to load.
            DataRow dr = dsMain.Tables["FOnlineQAndASetting"].Rows[0];
            //
            DBRes.Fill(dsMain, "select * from FOnline_GeneralInfoCategory", strCategoryTabelName);
            //
            DBRes.Fill(dsMain, "select * from rtFO_SettlementCenterBankSetting", "rtFO_SettlementCenterBankSetting");
            // The bank-setting row is optional; without it, the connection editors and the picture
            // stay empty.
            if (dsMain.Tables["rtFO_SettlementCenterBankSetting"].Rows.Count > 0) {
                var dr_SettlementCenterBankSetting = dsMain.Tables["rtFO_SettlementCenterBankSetting"].Rows[0];
                // orion_partner_id is assigned only when NULL.Contains rejects the column value,
                // so otherwise it keeps its previous value.
                if (!NULL.Contains(dsMain.Tables["rtFO_SettlementCenterBankSetting"].Rows[0]["FO_Orion_ServiceCenterId"])) {
                    orion_partner_id = Convert.ToInt32(dsMain.Tables["rtFO_SettlementCenterBankSetting"].Rows[0]["FO_Orion_ServiceCenterId"]);
                }
                // Editors receive the raw column values, so DBNull columns show as empty.
                tbWebAddress.EditValue = dr_SettlementCenterBankSetting["FO_Orion_ServerName"];
                tbWebRemark.EditValue = dr_SettlementCenterBankSetting["FO_Orion_Remark"];
                tbWebDatabase.EditValue = dr_SettlementCenterBankSetting["FO_Orion_Database"];
                tbWebPort.EditValue = dr_SettlementCenterBankSetting["FO_Orion_Port"];
                tbWebUsername.EditValue = dr_SettlementCenterBankSetting["FO_Orion_User"];
                tbWebPassword.EditValue = dr_SettlementCenterBankSetting["FO_Orion_Password"];
                if (!NULL.Contains(dr_SettlementCenterBankSetting["LogonPhoto"])) {
                    // The blob is copied into a new Bitmap before the stream is disposed, because
                    // an Image read with FromStream needs its stream for as long as the image
                    // lives.
                    byte[] _b = (byte[])dr_SettlementCenterBankSetting["LogonPhoto"];
                    System.Drawing.Image _img;
                    using (MemoryStream _memorystream = new MemoryStream(_b, 0, _b.Length)) {
                        // The stream wraps the same buffer, so this Write overwrites identical
                        // bytes, and Position must be reset to 0 before FromStream reads.
                        _memorystream.Write(_b, 0, _b.Length);
                        _memorystream.Position = 0;
                        using (System.Drawing.Image _tmp = System.Drawing.Image.FromStream(_memorystream, true)) {
                            _img = new System.Drawing.Bitmap(_tmp);
                        }
                    }
                    // The copied Bitmap stays valid after the using blocks have disposed the
                    // stream and the temporary image.
                    pictureEdit1.Image = _img;
                }
            }
            // FileArchive FileManager
            tbUser.EditValue = DefaultSettings.FileArchive_Upload_UserName;
            tbPasswordUpload.EditValue = DefaultSettings.FileArchive_Upload_Password;
            tbFileArchive_UploadPath.EditValue = DefaultSettings.FileArchive_Folder;
            tbFTPPath.EditValue = DefaultSettings.FileArchive_UploadURL;
            tbHTTPPath.EditValue = DefaultSettings.FileArchive_DownloadURL;
            //
            DBRes.Fill(dsMain, "select FOnlineFileArchivesId from FOnlineFileArchives where FOnlineFileArchivesId=1", "rtFOnlineFileArchives");
            // When that record exists with an id above 0, only the upload path is locked and
            // folder creation is disabled; the other upload editors keep their designer ReadOnly
            // state.
            if (dsMain.Tables["rtFOnlineFileArchives"].Rows.Count > 0 && !NULL.Contains(dsMain.Tables["rtFOnlineFileArchives"].Rows[0]["FOnlineFileArchivesId"]) && Convert.ToInt32(dsMain.Tables["rtFOnlineFileArchives"].Rows[0]["FOnlineFileArchivesId"]) > 0) {
                tbFileArchive_UploadPath.Properties.ReadOnly = true;
                btn_createFolder.Enabled = false;
            }
            else {
                // With no such record, every upload editor is opened for editing and a folder can
                // be created.
                tbUser.Properties.ReadOnly = false;
                tbPasswordUpload.Properties.ReadOnly = false;
                tbFileArchive_UploadPath.Properties.ReadOnly = false;
                tbFTPPath.Properties.ReadOnly = false;
                tbHTTPPath.Properties.ReadOnly = false;
                btn_createFolder.Enabled = true;
            }
            //
            tbUpdateURL.EditValue = DefaultSettings.UpdateURL;
            // Setting Checked raises fileArchiveCheckedUs when the value changes, which sets the
            // ReadOnly state of tbOFDB.
            cbOFConnectionOn.Checked = DefaultSettings.IsConnectedOF;
            tbOFDB.EditValue = DefaultSettings.OF_DBName;
            chIsForSmall.Checked = DefaultSettings.IsForSmall;
            chIsPrintTasalbar.Checked = DefaultSettings.IsPrintTasalbar;
            chIsShowPassword.Checked = DefaultSettings.is_show_pass;
            tbUpdateInterval.EditValue = DefaultSettings.update_interval;
            //
            if (!NULL.Contains(dr["is_use_custom_back_image"])) {
                chUseCustomBackImage.Checked = Convert.ToBoolean(dr["is_use_custom_back_image"]);
            }
            if (!NULL.Contains(dr["feedback_emailtextbox"])) {
                tbFeedback.EditValue = dr["feedback_emailtextbox"];
            }
            else {
                // Fallback shown when the feedback column is null.
                tbFeedback.EditValue = "http://www.support.example";
            }
            if (!NULL.Contains(dr["is_use_strict_pass"])) {
                chUseStrictPass.Checked = Convert.ToBoolean(dr["is_use_strict_pass"]);
            }
            //
            DBRes.Fill(dsMain, "select DISTINCT(SKUId),SKUName from FOnlineSKU SKU where ISNULL(Removed,0)=0", "tbSKU");
            //
            repositoryItemLookUpEdit_FileArchive_FileType.DataSource = dsMain.Tables["tbSKU"];
            // The category lookup also uses SKUId and SKUName as members, so the category table
            // must carry those column names for values to display.
            repositoryItemLookUpEdit_Category.DataSource = dsMain.Tables[strCategoryTabelName];
            //
            dataBind();
            //修改权限
            if (!isEditable) {
                btnCommitT.Enabled = false;
            }
            //
            isLoading = false;
        }

        /// <summary>
        /// 窗体加载之时，事件触发
        /// </summary>
        private void shownEvent(object sender, EventArgs e) {
            // Runs on Shown, after PFormLoad, so the data is already loaded when the prompt
            // appears.
            var frm = new PluginInterface.FPasswordPromt();
            frm.action_name = "打开设置管理系统";

            // Any result other than OK closes the form with DialogResult.Cancel; the prompt is
            // disposed on both paths.
            if (frm.ShowDialog() != DialogResult.OK) {
                frm.Dispose();
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else {
                frm.Dispose();
            }
        }

        /// <summary>
        /// 窗体关闭之时，事件触发
        /// </summary>
        private void pclosedEvent(object sender, FormClosedEventArgs e) {
            // Errors from Close are ignored so that Dispose still runs.
            if (sqlConnWeb != null && sqlConnWeb.State == ConnectionState.Open) {
                try {
                    sqlConnWeb.Close();
                }
                catch (Exception) {
                }
                sqlConnWeb.Dispose();
            }
        }

        /// <summary>
        /// 确认并且提交所有的内容
        /// </summary>
        private void commitEvent(object sender, EventArgs e) {
            // Every check runs, so all missing items are joined with ';' into one message instead
            // of stopping at the first.
            var msg = string.Empty;
            if (this.tbWebAddress.Text.Trim().Length == 0) {
                msg += "“数据保存路径”未设置;";
            }
            if (this.tbWebDatabase.Text.Trim().Length == 0) {
                msg += "“连接密码”未设置;";
            }
            if (this.tbWebPort.Text.Trim().Length == 0) {
                msg += "“FTP路径”未设置;";
            }
            // Any missing field stops the commit before anything is written.
            if (msg != string.Empty) {
                SetOrShowErrMsg(msg);
                return;
            }
            // AcceptData runs under the loading dialog; the success action shows a message and
            // closes the form with DialogResult.OK.
            ShowLoading(new PluginInterface.FLoadingForm.TheProcess(AcceptData), new PluginInterface.FLoadingForm.TheActionIfSucceed(() => {
                MessageBox.Show("保存成功");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }));
        }

        private void dataBind() {
            // Fills the same dsMain table key that the grid and the add and delete handlers use.
            DBRes.Fill(dsMain, "select * from GroupProperty", strPropertyTabelName);
            gridControl3.DataSource = dsMain.Tables[strPropertyTabelName];
        }

        private void gridButtomEvent(object sender, System.EventArgs e) {
            // Commits any open cell edit first, so the focused row's values are current before its
            // category is copied.
            gridView3.PostEditor();
            //
            System.Data.DataRow _newDr = dsMain.Tables[strPropertyTabelName].NewRow();
            if (gridView3.FocusedRowHandle >= 0) {
                // A new row takes the category of the focused row; with no focused row (handle -1)
                // it starts without one.
                _newDr["FileArchive_FileType_CategoryId"] = gridView3.GetFocusedDataRow()["FileArchive_FileType_CategoryId"];
            }
            // New rows default to not searchable and not default, but favorite.
            _newDr["IsForSearch"] = false;
            _newDr["IsAsDefault"] = false;
            _newDr["IsFavorite"] = true;
            //
            int int_new_row = -1;
            // Inserts right after the focused row when one follows it. With 5 rows and focus on 2,
            // the row goes to index 3; with focus on 4, 5 > 5 fails and it is appended.
            if (dsMain.Tables[strPropertyTabelName].Rows.Count > gridView3.FocusedRowHandle + 1 && gridView3.FocusedRowHandle >= 0) {
                int_new_row = gridView3.FocusedRowHandle + 1;
                dsMain.Tables[strPropertyTabelName].Rows.InsertAt(_newDr, int_new_row);
            }
            else {
                dsMain.Tables[strPropertyTabelName].Rows.Add(_newDr);
                // After Add the new row is the last one, so the view's last handle is focused.
                int_new_row = gridView3.RowCount - 1;
            }
            //跳转
            gridView3.FocusedRowHandle = int_new_row;
            // Focuses the first visible column and opens its editor so typing can start at once.
            gridView3.FocusedColumn = gridView3.VisibleColumns[0];
            //
            gridView3.ShowEditor();
        }

        private void gridButtomEvent2(object sender, EventArgs e) {
            // Posts any pending edit so the focused row holds its final values before it is
            // removed.
            gridView3.PostEditor();
            //
            int int_FileArchive_FileType_RId = -1;
            try {
                // A row that was never saved has no RId; Convert throws on DBNull, and the catch
                // maps that to -1.
                int_FileArchive_FileType_RId = Convert.ToInt32(gridView3.GetFocusedDataRow()["FileArchive_FileType_RId"]);
            }
            catch (Exception) {
                int_FileArchive_FileType_RId = -1;
            }
            //
            if (int_FileArchive_FileType_RId == -1) {
                dsMain.Tables[strPropertyTabelName].Rows.Remove(gridView3.GetFocusedDataRow());
                return;
            }
            //
            SqlCommand _sqlcmd = new SqlCommand("delete from GroupProperty where FileArchive_FileType_RId=@FileArchive_FileType_RId", Conn);
            SqlTransaction _sqltran = Conn.BeginTransaction();
            _sqlcmd.Transaction = _sqltran;
            _sqlcmd.Parameters.Add("FileArchive_FileType_RId", System.Data.SqlDbType.Int).Value = int_FileArchive_FileType_RId;
            //
            try {
                _sqlcmd.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException ex) {
                _sqltran.Rollback();
                System.Windows.Forms.MessageBox.Show("出错!错误原因：" + ex.Message);
                return;
            }
            _sqlcmd.Dispose();
            _sqltran.Commit();
            //
            dsMain.Tables[strPropertyTabelName].Rows.RemoveAt(gridView3.GetDataSourceRowIndex(gridView3.FocusedRowHandle));
            // Keeps the focus within the remaining rows after the last row is deleted.
            if (gridView3.FocusedRowHandle >= gridView3.RowCount - 1) {
                gridView3.FocusedRowHandle = gridView3.RowCount - 1;
            }
        }

        private void ShowTreeList_RowUpdated(object sender, RowObjectEventArgs e) {
            // Raised by the view after a row edit is posted; the focused row is taken as the row
            // being saved.
            gridView3.PostEditor();
            //
            System.Data.DataRow _dr = gridView3.GetFocusedDataRow();
            //
            if (NULL.Contains(_dr["FileArchive_FileType_FileTypeId"]) || NULL.Contains(_dr["FileArchive_FileType_CategoryId"])) {
                System.Windows.Forms.MessageBox.Show("请将内容填写完整");
            }
            else {
                int int_FileArchive_FileType_RId = -1;
                try {
                    // A missing or DBNull RId becomes -1, which selects the insert path.
                    int_FileArchive_FileType_RId = Convert.ToInt32(_dr["FileArchive_FileType_RId"]);
                }
                catch (Exception) {
                    int_FileArchive_FileType_RId = -1;
                }
                //
                SqlCommand _sqlcmd = new SqlCommand(string.Empty, Conn);
                if (int_FileArchive_FileType_RId == -1) {
                    // SELECT SCOPE_IDENTITY in the same batch returns the new identity, which
                    // ExecuteScalar reads.
                    _sqlcmd.CommandText = "insert into GroupProperty(FileArchive_FileType_FileTypeId,FileArchive_FileType_CategoryId,IsForSearch,IsAsDefault,IsFavorite) values(@FileArchive_FileType_FileTypeId,@FileArchive_FileType_CategoryId,@IsForSearch,@IsAsDefault,@IsFavorite) select SCOPE_IDENTITY()";
                }
                else {
                    _sqlcmd.CommandText = "update GroupProperty set FileArchive_FileType_FileTypeId=@FileArchive_FileType_FileTypeId,FileArchive_FileType_CategoryId=@FileArchive_FileType_CategoryId,IsForSearch=@IsForSearch,IsAsDefault=@IsAsDefault,IsFavorite=@IsFavorite where FileArchive_FileType_RId=@FileArchive_FileType_RId";
                    // Only the update needs the RId parameter; the insert lets the database assign
                    // it.
                    _sqlcmd.Parameters.Add("FileArchive_FileType_RId", System.Data.SqlDbType.Int).Value = int_FileArchive_FileType_RId;
                }
                // Values go in straight from the row, so DBNull check values are sent as SQL NULL.
                _sqlcmd.Parameters.Add("FileArchive_FileType_FileTypeId", System.Data.SqlDbType.Int).Value = _dr["FileArchive_FileType_FileTypeId"];
                _sqlcmd.Parameters.Add("FileArchive_FileType_CategoryId", System.Data.SqlDbType.Int).Value = _dr["FileArchive_FileType_CategoryId"];
                _sqlcmd.Parameters.Add("IsForSearch", System.Data.SqlDbType.Bit).Value = _dr["IsForSearch"];
                _sqlcmd.Parameters.Add("IsAsDefault", System.Data.SqlDbType.Bit).Value = _dr["IsAsDefault"];
                _sqlcmd.Parameters.Add("IsFavorite", System.Data.SqlDbType.Bit).Value = _dr["IsFavorite"];
                //
                try {
                    if (int_FileArchive_FileType_RId == -1) {
                        //insert
                        int_FileArchive_FileType_RId = Convert.ToInt32(_sqlcmd.ExecuteScalar());
                        // Storing the new id in the row makes later edits of this row take the
                        // update path.
                        _dr["FileArchive_FileType_RId"] = int_FileArchive_FileType_RId;
                    }
                    else {
                        //update
                        _sqlcmd.ExecuteNonQuery();
                    }
                }
                catch (System.Data.SqlClient.SqlException ex) {
                    // On failure the row keeps RId -1, so the next edit retries the insert.
                    SetOrShowErrMsg("更新或插入数据到FOnlineGroupProperty时，出错" + ex.Message);
                    return;
                }
                //
                _sqlcmd.Parameters.Clear();
                _sqlcmd.Dispose();
            }
        }

        private void btnAddPic(object sender, System.EventArgs e) {
            System.Drawing.Image _img;
            System.IO.MemoryStream _memorystream;
            System.Data.SqlClient.SqlCommand _sqlcmd;
            System.Windows.Forms.OpenFileDialog _OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            _OpenFileDialog.Filter = "图象文件(*.GIF;*.JPG;*.JPEG;*.BMP;*.PNG)|*.GIF;*.JPG;*.JPEG;*.BMP;*.PNG";
            if (_OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // The chosen file is loaded, and the size check below decides whether it is
                // scaled.
                _img = System.Drawing.Image.FromFile(_OpenFileDialog.FileName);
                //如果图片大于75*75则缩小图片
                if (_img.Width > 75 || _img.Height > 75) {
                    _img = ResizeImage(_img, 75, 75);
                    if (_img == null) {
                        // ResizeImage has already shown its error, so the handler stops without
                        // writing.
                        return;
                    }
                }
                //
                string _ext = Path.GetExtension(_OpenFileDialog.FileName).ToLowerInvariant();
                _memorystream = new System.IO.MemoryStream();
                if (_ext == ".jpg") {
                    _img.Save(_memorystream, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                if (_ext == ".jpeg") {
                    _img.Save(_memorystream, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                if (_ext == ".png") {
                    _img.Save(_memorystream, System.Drawing.Imaging.ImageFormat.Png);
                }
                if (_ext == ".gif") {
                    _img.Save(_memorystream, System.Drawing.Imaging.ImageFormat.Gif);
                }
                if (_ext == ".bmp") {
                    _img.Save(_memorystream, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                //
                byte[] _b = _memorystream.ToArray();
                // No WHERE clause, so every row of the table gets the picture; load reads it back
                // from row 0.
                _sqlcmd = new SqlCommand("update rtFO_SettlementCenterBankSetting set LogonPhoto=@LogonPhoto", Conn);
                _sqlcmd.Parameters.Add(new SqlParameter("LogonPhoto", _b));
                //
                try {
                    _sqlcmd.ExecuteNonQuery();
                }
                catch (SqlException ex) {
                    System.Windows.Forms.MessageBox.Show("保存到数据库时,出错：" + ex.Message);
                    return;
                }
                _sqlcmd.Parameters.Clear();
                _sqlcmd.Dispose();
                // The preview changes only after the database write succeeds.
                pictureEdit1.Image = _img;
            }
        }

        private void btnDelPicOnClick(object sender, EventArgs e) {
            // Needs a Yes in the confirmation box; otherwise nothing changes.
            if (MessageBox.Show("确定要将照片删除吗？", "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                // Clears the picture in every row of the table, matching the add handler.
                SqlCommand _sqlcmd = new SqlCommand("update rtFO_SettlementCenterBankSetting set LogonPhoto=null", Conn);
                try {
                    _sqlcmd.ExecuteNonQuery();
                }
                catch (SqlException ex) {
                    System.Windows.Forms.MessageBox.Show("保存到数据库时,出错：" + ex.Message);
                    return;
                }
                _sqlcmd.Dispose();
                // The preview is cleared only after the update succeeds.
                pictureEdit1.Image = null;
            }
        }

        /// <summary>
        /// 缩放大小
        /// </summary>
        public Image ResizeImage(System.Drawing.Image image, int max_width, int max_height) {
            int width = 0;
            int height = 0;
            // If both sides are below the limit, the original size is kept.
            if (image.Width < max_width && image.Height < max_height) {
                width = image.Width;
                height = image.Height;
            }
            else {
                // rito is width over height. max_width / rito <= max_width holds when rito >= 1,
                // so wide and square images get the full width. For example, 300x150 gives rito 2
                // and height Convert.ToInt32(37.5), which is 38.
                double rito = (double)image.Width / (double)image.Height;
                if (max_width / rito <= max_width) {
                    width = max_width;
                    height = Convert.ToInt32(max_width / rito);
                }
                else {
                    // Tall images get the full height. For example, 150x300 gives rito 0.5 and
                    // width Convert.ToInt32(37.5), which is 38.
                    width = Convert.ToInt32(max_height * rito);
                    height = max_height;
                }
            }
            // 画布
            Rectangle destRect = new Rectangle(0, 0, width, height);
            Bitmap destImage = new Bitmap(width, height);
            try {
                // Copies the source DPI so the scaled image keeps the same resolution metadata.
                destImage.SetResolution(image.HorizontalResolution,
                    image.VerticalResolution);
                Graphics g = Graphics.FromImage(destImage);
                try {
                    // SourceCopy replaces pixels instead of blending them, so transparent areas
                    // are kept as they are.
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                    System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                    try {
                        // TileFlipXY stops bicubic sampling from pulling in a background color
                        // along the image edges.
                        ia.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                        g.DrawImage(image, destRect, 0, 0, image.Width, image.Height,
                            System.Drawing.GraphicsUnit.Pixel, ia);
                    }
                    finally {
                        ia.Dispose();
                    }
                }
                finally {
                    g.Dispose();
                }
            }
            catch (Exception ex) {
                // Any drawing error shows a message and returns null, which callers must check
                // before use.
                MessageBox.Show("裁切图片出错：" + ex.Message);
                return null;
            }

            return destImage;
        }

        private void fileArchiveCheckedUs(object sender, EventArgs e) {
            // The separate database name is editable only while the checkbox is ticked.
            tbOFDB.Properties.ReadOnly = !cbOFConnectionOn.Checked;
        }

        #region IDisposable 成员
        /// <summary>
        /// IDisposable
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only when disposing is true; the base class is
            // always called.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tbWebUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tbWebPassword = new DevExpress.XtraEditors.TextEdit();
            this.tbWebAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbWebPort = new DevExpress.XtraEditors.TextEdit();
            this.tbWebRemark = new DevExpress.XtraEditors.TextEdit();
            this.tbWebDatabase = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tbOFDB = new DevExpress.XtraEditors.TextEdit();
            this.chIsPrintTasalbar = new DevExpress.XtraEditors.CheckEdit();
            this.chIsForSmall = new DevExpress.XtraEditors.CheckEdit();
            this.cbOFConnectionOn = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.btnDeletePic = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddImage = new DevExpress.XtraEditors.SimpleButton();
            this.chUseStrictPass = new DevExpress.XtraEditors.CheckEdit();
            this.chUseCustomBackImage = new DevExpress.XtraEditors.CheckEdit();
            this.labelUpdateInterval = new System.Windows.Forms.Label();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.tbUpdateInterval = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.tbUpdateURL = new DevExpress.XtraEditors.TextEdit();
            this.chIsShowPassword = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbHTTPPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tbFTPPath = new DevExpress.XtraEditors.TextEdit();
            this.btn_createFolder = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tbFileArchive_UploadPath = new DevExpress.XtraEditors.TextEdit();
            this.tbPasswordUpload = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.tbUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage_FileType = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFileArchive_FileType_CategoryId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_Category = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colFileArchive_FileType_FileTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_FileArchive_FileType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colFIleArchive_FileType_IsFavorite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colFileArchive_FileType_IsAsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colFileArchive_FileType_IsForSearch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridDeletewp = new DevExpress.XtraEditors.SimpleButton();
            this.gridAddwp = new DevExpress.XtraEditors.SimpleButton();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnCommitT = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.tbFeedback = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOFDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsPrintTasalbar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsForSmall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOFConnectionOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chUseStrictPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chUseCustomBackImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUpdateInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUpdateURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsShowPassword.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbHTTPPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFTPPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileArchive_UploadPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPasswordUpload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUser.Properties)).BeginInit();
            this.xtraTabPage_FileType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Category)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_FileArchive_FileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFeedback.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(82, 62);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(41, 13);
            this.labelControl7.TabIndex = 135;
            this.labelControl7.Text = "连接账号";
            // 
            // tbWebUsername
            // 
            this.tbWebUsername.Location = new System.Drawing.Point(128, 59);
            this.tbWebUsername.Name = "tbWebUsername";
            this.tbWebUsername.Size = new System.Drawing.Size(119, 20);
            this.tbWebUsername.TabIndex = 136;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(257, 62);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(58, 13);
            this.labelControl4.TabIndex = 134;
            this.labelControl4.Text = "数据密码";
            // 
            // tbWebPassword
            // 
            this.tbWebPassword.Location = new System.Drawing.Point(321, 59);
            this.tbWebPassword.Name = "tbWebPassword";
            this.tbWebPassword.Size = new System.Drawing.Size(237, 20);
            this.tbWebPassword.TabIndex = 129;
            // 
            // tbWebAddress
            // 
            this.tbWebAddress.Location = new System.Drawing.Point(128, 15);
            this.tbWebAddress.Name = "tbWebAddress";
            this.tbWebAddress.Size = new System.Drawing.Size(255, 20);
            this.tbWebAddress.TabIndex = 121;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(34, 18);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(88, 13);
            this.labelControl10.TabIndex = 122;
            this.labelControl10.Text = "地址名";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(285, 40);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(30, 13);
            this.labelControl8.TabIndex = 123;
            this.labelControl8.Text = "备注";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(389, 18);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(69, 13);
            this.labelControl6.TabIndex = 132;
            this.labelControl6.Text = "端口号";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(85, 40);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(37, 13);
            this.labelControl5.TabIndex = 126;
            this.labelControl5.Text = "数据库";
            // 
            // tbWebPort
            // 
            this.tbWebPort.Location = new System.Drawing.Point(464, 15);
            this.tbWebPort.Name = "tbWebPort";
            this.tbWebPort.Size = new System.Drawing.Size(94, 20);
            this.tbWebPort.TabIndex = 124;
            // 
            // tbWebRemark
            // 
            this.tbWebRemark.Location = new System.Drawing.Point(321, 37);
            this.tbWebRemark.Name = "tbWebRemark";
            this.tbWebRemark.Size = new System.Drawing.Size(237, 20);
            this.tbWebRemark.TabIndex = 127;
            // 
            // tbWebDatabase
            // 
            this.tbWebDatabase.Location = new System.Drawing.Point(128, 37);
            this.tbWebDatabase.Name = "tbWebDatabase";
            this.tbWebDatabase.Size = new System.Drawing.Size(119, 20);
            this.tbWebDatabase.TabIndex = 125;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(939, 420);
            this.xtraTabControl1.TabIndex = 153;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage_FileType});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.AutoScroll = true;
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Controls.Add(this.tbFeedback);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Controls.Add(this.tbOFDB);
            this.xtraTabPage1.Controls.Add(this.chIsPrintTasalbar);
            this.xtraTabPage1.Controls.Add(this.chIsForSmall);
            this.xtraTabPage1.Controls.Add(this.cbOFConnectionOn);
            this.xtraTabPage1.Controls.Add(this.pictureEdit1);
            this.xtraTabPage1.Controls.Add(this.btnDeletePic);
            this.xtraTabPage1.Controls.Add(this.btnAddImage);
            this.xtraTabPage1.Controls.Add(this.chUseStrictPass);
            this.xtraTabPage1.Controls.Add(this.chUseCustomBackImage);
            this.xtraTabPage1.Controls.Add(this.labelUpdateInterval);
            this.xtraTabPage1.Controls.Add(this.labelMinutes);
            this.xtraTabPage1.Controls.Add(this.tbUpdateInterval);
            this.xtraTabPage1.Controls.Add(this.labelControl11);
            this.xtraTabPage1.Controls.Add(this.tbUpdateURL);
            this.xtraTabPage1.Controls.Add(this.chIsShowPassword);
            this.xtraTabPage1.Controls.Add(this.groupBox1);
            this.xtraTabPage1.Controls.Add(this.tbWebDatabase);
            this.xtraTabPage1.Controls.Add(this.tbWebRemark);
            this.xtraTabPage1.Controls.Add(this.labelControl7);
            this.xtraTabPage1.Controls.Add(this.tbWebPort);
            this.xtraTabPage1.Controls.Add(this.tbWebUsername);
            this.xtraTabPage1.Controls.Add(this.labelControl5);
            this.xtraTabPage1.Controls.Add(this.labelControl4);
            this.xtraTabPage1.Controls.Add(this.labelControl6);
            this.xtraTabPage1.Controls.Add(this.tbWebPassword);
            this.xtraTabPage1.Controls.Add(this.labelControl8);
            this.xtraTabPage1.Controls.Add(this.labelControl10);
            this.xtraTabPage1.Controls.Add(this.tbWebAddress);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(831, 414);
            this.xtraTabPage1.Text = "信息导入/参数配置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(377, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(222, 13);
            this.label2.TabIndex = 198;
            this.label2.Text = "外貨OF数据库名(*):";
            // 
            // tbOFDB
            // 
            this.tbOFDB.Location = new System.Drawing.Point(605, 177);
            this.tbOFDB.Name = "tbOFDB";
            this.tbOFDB.Size = new System.Drawing.Size(126, 20);
            this.tbOFDB.TabIndex = 197;
            // 
            // chIsPrintTasalbar
            // 
            this.chIsPrintTasalbar.Location = new System.Drawing.Point(361, 221);
            this.chIsPrintTasalbar.Name = "chIsPrintTasalbar";
            this.chIsPrintTasalbar.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsPrintTasalbar.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsPrintTasalbar.Properties.Caption = "款式打印边带";
            this.chIsPrintTasalbar.Size = new System.Drawing.Size(379, 19);
            this.chIsPrintTasalbar.TabIndex = 196;
            // 
            // chIsForSmall
            // 
            this.chIsForSmall.Location = new System.Drawing.Point(361, 203);
            this.chIsForSmall.Name = "chIsForSmall";
            this.chIsForSmall.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsForSmall.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsForSmall.Properties.Caption = "小跑款";
            this.chIsForSmall.Size = new System.Drawing.Size(379, 19);
            this.chIsForSmall.TabIndex = 195;
            // 
            // cbOFConnectionOn
            // 
            this.cbOFConnectionOn.Location = new System.Drawing.Point(361, 158);
            this.cbOFConnectionOn.Name = "cbOFConnectionOn";
            this.cbOFConnectionOn.Properties.Appearance.Options.UseTextOptions = true;
            this.cbOFConnectionOn.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cbOFConnectionOn.Properties.Caption = "查询OF时使用下面的独立数据库(不打钩则使用主订单控制系统数据库)";
            this.cbOFConnectionOn.Size = new System.Drawing.Size(379, 19);
            this.cbOFConnectionOn.TabIndex = 194;
            this.cbOFConnectionOn.CheckedChanged += new System.EventHandler(this.fileArchiveCheckedUs);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(564, 11);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.NullText = "图片尺寸为75*75";
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(75, 75);
            this.pictureEdit1.TabIndex = 193;
            // 
            // btnDeletePic
            // 
            this.btnDeletePic.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDeletePic.Appearance.Options.UseBackColor = true;
            this.btnDeletePic.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnDeletePic.Location = new System.Drawing.Point(645, 40);
            this.btnDeletePic.Name = "btnDeletePic";
            this.btnDeletePic.Size = new System.Drawing.Size(25, 23);
            this.btnDeletePic.TabIndex = 192;
            this.btnDeletePic.Text = "x";
            this.btnDeletePic.ToolTip = "删除图片";
            this.btnDeletePic.Click += new System.EventHandler(this.btnDelPicOnClick);
            // 
            // btnAddImage
            // 
            this.btnAddImage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddImage.Appearance.Options.UseBackColor = true;
            this.btnAddImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnAddImage.Location = new System.Drawing.Point(645, 11);
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(25, 23);
            this.btnAddImage.TabIndex = 191;
            this.btnAddImage.Text = "...";
            this.btnAddImage.ToolTip = "浏览添加图片";
            this.btnAddImage.Click += new System.EventHandler(this.btnAddPic);
            // 
            // chUseStrictPass
            // 
            this.chUseStrictPass.Location = new System.Drawing.Point(13, 168);
            this.chUseStrictPass.Name = "chUseStrictPass";
            this.chUseStrictPass.Properties.Appearance.Options.UseTextOptions = true;
            this.chUseStrictPass.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chUseStrictPass.Properties.Caption = "采用严格的密码校验，即至少 8 位字符，并包含大写字母，小写字母，数字及特殊符号中至少 3 项";
            this.chUseStrictPass.Size = new System.Drawing.Size(232, 30);
            this.chUseStrictPass.TabIndex = 187;
            // 
            // chUseCustomBackImage
            // 
            this.chUseCustomBackImage.Location = new System.Drawing.Point(13, 121);
            this.chUseCustomBackImage.Name = "chUseCustomBackImage";
            this.chUseCustomBackImage.Properties.Caption = "启用自定义背景图片(背景图片固定取D:\\FOnlineData\\orion_sys\\bk.jpg)";
            this.chUseCustomBackImage.Size = new System.Drawing.Size(229, 19);
            this.chUseCustomBackImage.TabIndex = 186;
            // 
            // labelUpdateInterval
            // 
            this.labelUpdateInterval.AutoSize = true;
            this.labelUpdateInterval.Location = new System.Drawing.Point(284, 124);
            this.labelUpdateInterval.Name = "labelUpdateInterval";
            this.labelUpdateInterval.Size = new System.Drawing.Size(140, 13);
            this.labelUpdateInterval.TabIndex = 181;
            this.labelUpdateInterval.Text = "检查更新的时间间隔";
            // 
            // labelMinutes
            // 
            this.labelMinutes.AutoSize = true;
            this.labelMinutes.Location = new System.Drawing.Point(469, 124);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Size = new System.Drawing.Size(77, 13);
            this.labelMinutes.TabIndex = 182;
            this.labelMinutes.Text = "分钟";
            // 
            // tbUpdateInterval
            // 
            this.tbUpdateInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbUpdateInterval.Location = new System.Drawing.Point(430, 121);
            this.tbUpdateInterval.Name = "tbUpdateInterval";
            this.tbUpdateInterval.Properties.DisplayFormat.FormatString = "f0";
            this.tbUpdateInterval.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbUpdateInterval.Properties.EditFormat.FormatString = "f0";
            this.tbUpdateInterval.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbUpdateInterval.Properties.Mask.EditMask = "f0";
            this.tbUpdateInterval.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbUpdateInterval.Size = new System.Drawing.Size(37, 20);
            this.tbUpdateInterval.TabIndex = 180;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(327, 102);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(97, 13);
            this.labelControl11.TabIndex = 160;
            this.labelControl11.Text = "程序更新地址";
            // 
            // tbUpdateURL
            // 
            this.tbUpdateURL.Location = new System.Drawing.Point(430, 99);
            this.tbUpdateURL.Name = "tbUpdateURL";
            this.tbUpdateURL.Size = new System.Drawing.Size(199, 20);
            this.tbUpdateURL.TabIndex = 161;
            // 
            // chIsShowPassword
            // 
            this.chIsShowPassword.Location = new System.Drawing.Point(13, 100);
            this.chIsShowPassword.Name = "chIsShowPassword";
            this.chIsShowPassword.Properties.Caption = "从资料目录读取文件时，设置为密码保护时由自动解密显示，否则需要初始总务进行加解密操作";
            this.chIsShowPassword.Size = new System.Drawing.Size(229, 19);
            this.chIsShowPassword.TabIndex = 159;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.tbHTTPPath);
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Controls.Add(this.tbFTPPath);
            this.groupBox1.Controls.Add(this.btn_createFolder);
            this.groupBox1.Controls.Add(this.labelControl9);
            this.groupBox1.Controls.Add(this.tbFileArchive_UploadPath);
            this.groupBox1.Controls.Add(this.tbPasswordUpload);
            this.groupBox1.Controls.Add(this.labelControl13);
            this.groupBox1.Controls.Add(this.tbUser);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Location = new System.Drawing.Point(13, 213);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 149);
            this.groupBox1.TabIndex = 158;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "只供信息导入端数据上传的FTP设置(http是从cdn上取，所有终端FO和FOHC都OK)";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(52, 117);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(76, 13);
            this.labelControl1.TabIndex = 145;
            this.labelControl1.Text = "浏览下载地址(HTTP)";
            // 
            // tbHTTPPath
            // 
            this.tbHTTPPath.Location = new System.Drawing.Point(134, 114);
            this.tbHTTPPath.Name = "tbHTTPPath";
            this.tbHTTPPath.Size = new System.Drawing.Size(175, 20);
            this.tbHTTPPath.TabIndex = 144;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(66, 95);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(62, 13);
            this.labelControl3.TabIndex = 143;
            this.labelControl3.Text = "FTP路径";
            // 
            // tbFTPPath
            // 
            this.tbFTPPath.Location = new System.Drawing.Point(134, 92);
            this.tbFTPPath.Name = "tbFTPPath";
            this.tbFTPPath.Size = new System.Drawing.Size(175, 20);
            this.tbFTPPath.TabIndex = 142;
            // 
            // btn_createFolder
            // 
            this.btn_createFolder.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_createFolder.Appearance.Options.UseBackColor = true;
            this.btn_createFolder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn_createFolder.Location = new System.Drawing.Point(285, 69);
            this.btn_createFolder.Name = "btn_createFolder";
            this.btn_createFolder.Size = new System.Drawing.Size(24, 21);
            this.btn_createFolder.TabIndex = 141;
            this.btn_createFolder.Text = "数据保存路径不存在，";
            this.btn_createFolder.ToolTip = "作为数据保存路径";
            this.btn_createFolder.Click += new System.EventHandler(this.btn_createFolder_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(20, 73);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(108, 13);
            this.labelControl9.TabIndex = 140;
            this.labelControl9.Text = "数据保存路径";
            // 
            // tbFileArchive_UploadPath
            // 
            this.tbFileArchive_UploadPath.Location = new System.Drawing.Point(134, 70);
            this.tbFileArchive_UploadPath.Name = "tbFileArchive_UploadPath";
            this.tbFileArchive_UploadPath.Size = new System.Drawing.Size(150, 20);
            this.tbFileArchive_UploadPath.TabIndex = 139;
            // 
            // tbPasswordUpload
            // 
            this.tbPasswordUpload.Location = new System.Drawing.Point(134, 48);
            this.tbPasswordUpload.Name = "tbPasswordUpload";
            this.tbPasswordUpload.Properties.PasswordChar = '*';
            this.tbPasswordUpload.Size = new System.Drawing.Size(175, 20);
            this.tbPasswordUpload.TabIndex = 1;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(57, 51);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(71, 13);
            this.labelControl13.TabIndex = 78;
            this.labelControl13.Text = "功能界面文件密码";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(134, 26);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(175, 20);
            this.tbUser.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(52, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(76, 13);
            this.labelControl2.TabIndex = 76;
            this.labelControl2.Text = "用户名";
            // 
            // xtraTabPage_FileType
            // 
            this.xtraTabPage_FileType.Controls.Add(this.gridControl3);
            this.xtraTabPage_FileType.Controls.Add(this.panelControl3);
            this.xtraTabPage_FileType.Name = "xtraTabPage_FileType";
            this.xtraTabPage_FileType.Size = new System.Drawing.Size(831, 414);
            this.xtraTabPage_FileType.Text = "产品资料种类及优先级";
            // 
            // gridControl3
            // 
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl3.Location = new System.Drawing.Point(0, 0);
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit_Category,
            this.repositoryItemLookUpEdit_FileArchive_FileType,
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3});
            this.gridControl3.Size = new System.Drawing.Size(831, 370);
            this.gridControl3.TabIndex = 31;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFileArchive_FileType_CategoryId,
            this.colFileArchive_FileType_FileTypeId,
            this.colFIleArchive_FileType_IsFavorite,
            this.colFileArchive_FileType_IsAsDefault,
            this.colFileArchive_FileType_IsForSearch});
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.ShowTreeList_RowUpdated);
            // 
            // colFileArchive_FileType_CategoryId
            // 
            this.colFileArchive_FileType_CategoryId.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileArchive_FileType_CategoryId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFileArchive_FileType_CategoryId.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFileArchive_FileType_CategoryId.Caption = "种类名或类别";
            this.colFileArchive_FileType_CategoryId.ColumnEdit = this.repositoryItemLookUpEdit_Category;
            this.colFileArchive_FileType_CategoryId.FieldName = "FileArchive_FileType_CategoryId";
            this.colFileArchive_FileType_CategoryId.Name = "colFileArchive_FileType_CategoryId";
            this.colFileArchive_FileType_CategoryId.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "FileArchive_FileType_CategoryId", "共 {0} 条记录条记录")});
            this.colFileArchive_FileType_CategoryId.Visible = true;
            this.colFileArchive_FileType_CategoryId.VisibleIndex = 0;
            this.colFileArchive_FileType_CategoryId.Width = 150;
            // 
            // repositoryItemLookUpEdit_Category
            // 
            this.repositoryItemLookUpEdit_Category.AutoHeight = false;
            this.repositoryItemLookUpEdit_Category.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_Category.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SKUName", "类别名称")});
            this.repositoryItemLookUpEdit_Category.DisplayMember = "SKUName";
            this.repositoryItemLookUpEdit_Category.Name = "repositoryItemLookUpEdit_Category";
            this.repositoryItemLookUpEdit_Category.NullText = "";
            this.repositoryItemLookUpEdit_Category.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpEdit_Category.ValueMember = "SKUId";
            // 
            // colFileArchive_FileType_FileTypeId
            // 
            this.colFileArchive_FileType_FileTypeId.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileArchive_FileType_FileTypeId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFileArchive_FileType_FileTypeId.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFileArchive_FileType_FileTypeId.Caption = "资料类型";
            this.colFileArchive_FileType_FileTypeId.ColumnEdit = this.repositoryItemLookUpEdit_FileArchive_FileType;
            this.colFileArchive_FileType_FileTypeId.FieldName = "FileArchive_FileType_FileTypeId";
            this.colFileArchive_FileType_FileTypeId.Name = "colFileArchive_FileType_FileTypeId";
            this.colFileArchive_FileType_FileTypeId.Visible = true;
            this.colFileArchive_FileType_FileTypeId.VisibleIndex = 1;
            this.colFileArchive_FileType_FileTypeId.Width = 120;
            // 
            // repositoryItemLookUpEdit_FileArchive_FileType
            // 
            this.repositoryItemLookUpEdit_FileArchive_FileType.AutoHeight = false;
            this.repositoryItemLookUpEdit_FileArchive_FileType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_FileArchive_FileType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SKUName", "资料类型")});
            this.repositoryItemLookUpEdit_FileArchive_FileType.DisplayMember = "SKUName";
            this.repositoryItemLookUpEdit_FileArchive_FileType.Name = "repositoryItemLookUpEdit_FileArchive_FileType";
            this.repositoryItemLookUpEdit_FileArchive_FileType.NullText = "";
            this.repositoryItemLookUpEdit_FileArchive_FileType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpEdit_FileArchive_FileType.ValueMember = "SKUId";
            // 
            // colFIleArchive_FileType_IsFavorite
            // 
            this.colFIleArchive_FileType_IsFavorite.AppearanceHeader.Options.UseTextOptions = true;
            this.colFIleArchive_FileType_IsFavorite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFIleArchive_FileType_IsFavorite.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFIleArchive_FileType_IsFavorite.Caption = "优先级0";
            this.colFIleArchive_FileType_IsFavorite.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colFIleArchive_FileType_IsFavorite.FieldName = "IsFavorite";
            this.colFIleArchive_FileType_IsFavorite.Name = "colFIleArchive_FileType_IsFavorite";
            this.colFIleArchive_FileType_IsFavorite.Visible = true;
            this.colFIleArchive_FileType_IsFavorite.VisibleIndex = 2;
            this.colFIleArchive_FileType_IsFavorite.Width = 120;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colFileArchive_FileType_IsAsDefault
            // 
            this.colFileArchive_FileType_IsAsDefault.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileArchive_FileType_IsAsDefault.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFileArchive_FileType_IsAsDefault.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFileArchive_FileType_IsAsDefault.Caption = "优先级1";
            this.colFileArchive_FileType_IsAsDefault.ColumnEdit = this.repositoryItemCheckEdit2;
            this.colFileArchive_FileType_IsAsDefault.FieldName = "IsAsDefault";
            this.colFileArchive_FileType_IsAsDefault.Name = "colFileArchive_FileType_IsAsDefault";
            this.colFileArchive_FileType_IsAsDefault.Visible = true;
            this.colFileArchive_FileType_IsAsDefault.VisibleIndex = 3;
            this.colFileArchive_FileType_IsAsDefault.Width = 120;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // colFileArchive_FileType_IsForSearch
            // 
            this.colFileArchive_FileType_IsForSearch.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileArchive_FileType_IsForSearch.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFileArchive_FileType_IsForSearch.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFileArchive_FileType_IsForSearch.Caption = "无关键字查看";
            this.colFileArchive_FileType_IsForSearch.ColumnEdit = this.repositoryItemCheckEdit3;
            this.colFileArchive_FileType_IsForSearch.FieldName = "IsForSearch";
            this.colFileArchive_FileType_IsForSearch.Name = "colFileArchive_FileType_IsForSearch";
            this.colFileArchive_FileType_IsForSearch.Visible = true;
            this.colFileArchive_FileType_IsForSearch.VisibleIndex = 4;
            this.colFileArchive_FileType_IsForSearch.Width = 120;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.gridDeletewp);
            this.panelControl3.Controls.Add(this.gridAddwp);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 370);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(831, 44);
            this.panelControl3.TabIndex = 32;
            // 
            // gridDeletewp
            // 
            this.gridDeletewp.Image = ((System.Drawing.Image)(resources.GetObject("gridDeletewp.Image")));
            this.gridDeletewp.Location = new System.Drawing.Point(109, 11);
            this.gridDeletewp.Name = "gridDeletewp";
            this.gridDeletewp.Size = new System.Drawing.Size(92, 23);
            this.gridDeletewp.TabIndex = 2;
            this.gridDeletewp.Text = "删除";
            this.gridDeletewp.Click += new System.EventHandler(this.gridButtomEvent2);
            // 
            // gridAddwp
            // 
            this.gridAddwp.Image = ((System.Drawing.Image)(resources.GetObject("gridAddwp.Image")));
            this.gridAddwp.Location = new System.Drawing.Point(11, 11);
            this.gridAddwp.Name = "gridAddwp";
            this.gridAddwp.Size = new System.Drawing.Size(92, 23);
            this.gridAddwp.TabIndex = 0;
            this.gridAddwp.Text = "增加";
            this.gridAddwp.Click += new System.EventHandler(this.gridButtomEvent);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnCommitT);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 420);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(939, 50);
            this.panelBottom.TabIndex = 154;
            // 
            // btnCommitT
            // 
            this.btnCommitT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommitT.Location = new System.Drawing.Point(821, 15);
            this.btnCommitT.Name = "btnCommitT";
            this.btnCommitT.Size = new System.Drawing.Size(106, 23);
            this.btnCommitT.TabIndex = 0;
            this.btnCommitT.Text = "修改";
            this.btnCommitT.Click += new System.EventHandler(this.commitEvent);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(55, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 199;
            this.label1.Text = "意见返馈信箱";
            // 
            // tbFeedback
            // 
            this.tbFeedback.Location = new System.Drawing.Point(128, 142);
            this.tbFeedback.Name = "tbFeedback";
            this.tbFeedback.Size = new System.Drawing.Size(119, 20);
            this.tbFeedback.TabIndex = 200;
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(939, 470);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelBottom);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "FOnline参数设置/信息导入";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.pclosedEvent);
            this.Load += new System.EventHandler(this.PFormLoad);
            this.Shown += new System.EventHandler(this.shownEvent);
            ((System.ComponentModel.ISupportInitialize)(this.tbWebUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOFDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsPrintTasalbar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsForSmall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOFConnectionOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chUseStrictPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chUseCustomBackImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUpdateInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUpdateURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsShowPassword.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbHTTPPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFTPPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileArchive_UploadPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPasswordUpload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUser.Properties)).EndInit();
            this.xtraTabPage_FileType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Category)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_FileArchive_FileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbFeedback.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void btn_createFolder_Click(object sender, EventArgs e)
        {
            // An empty name is rejected before any remote call is made.
            if (this.tbFileArchive_UploadPath.Text.Trim().Length == 0)
            {
                MessageBox.Show("folder name can't be empty!");
                return;
            }
            //
            if (this.tbFileArchive_UploadPath.Text.Trim().Contains("/") || this.tbFileArchive_UploadPath.Text.Trim().Contains("\\"))
            {
                MessageBox.Show("不能包含 / 和 \\ 符号");
                return;
            }
            //
            FOnlineFileStaffs.webdata.DirectoryExists_OutPut _existed = FOnlineFileStaffs.webdata.DirectoryExistsHttp(DefaultSettings.Http_Upload_DirOnRemote + "/" + this.tbFileArchive_UploadPath.Text.Trim());
            //
            if (!_existed.is_succeeded)
            {
                MessageBox.Show(_existed.msg);
                return;
            }
            //
            if (!_existed.is_exists)
            {
                // The create call is made only when the folder was reported missing; an existing
                // folder only gets a notice.
                FOnlineFileStaffs.webdata.CreateDir_OutPut _createdir = FOnlineFileStaffs.webdata.CreateDirectoryHttp(DefaultSettings.Http_Upload_DirOnRemote + "/" + this.tbFileArchive_UploadPath.Text.Trim());
                if (!_createdir.is_succeeded)
                {
                    MessageBox.Show(_createdir.msg);
                    return;
                }
                MessageBox.Show(this.tbFileArchive_UploadPath.Text.Trim() + "已建立!");
            }
            else
            {
                MessageBox.Show(this.tbFileArchive_UploadPath.Text.Trim() + "已经存在！");
            }
        }

        /// <summary>
        /// 保存所有设置
        /// </summary>
        private void AcceptData() {
            // One command is reused for both updates, with Parameters.Clear between them so the
            // second update does not carry the first update's names.
            SqlCommand _sqlcmd = new SqlCommand(string.Empty, Conn);
            SetProcessMsg("正在保存连接设置...");
            // No WHERE clause, so every row of the table is updated.
            _sqlcmd.CommandText = "update rtFO_SettlementCenterBankSetting set FO_Orion_ServerName=@FO_Orion_ServerName,FO_Orion_Port=@FO_Orion_Port,FO_Orion_Database=@FO_Orion_Database,FO_Orion_Remark=@FO_Orion_Remark,FO_Orion_User=@FO_Orion_User,FO_Orion_Password=@FO_Orion_Password";
            // Address, remark and password pass through ConvertAsciiToUnicode; port, database and
            // user are stored as typed after trimming.
            _sqlcmd.Parameters.Add("FO_Orion_ServerName", System.Data.SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(tbWebAddress.Text.Trim());
            _sqlcmd.Parameters.Add("FO_Orion_Port", System.Data.SqlDbType.NVarChar, 50).Value = tbWebPort.Text.Trim();
            _sqlcmd.Parameters.Add("FO_Orion_Database", System.Data.SqlDbType.NVarChar, 50).Value = tbWebDatabase.Text.Trim();
            _sqlcmd.Parameters.Add("FO_Orion_Remark", System.Data.SqlDbType.NVarChar, 500).Value = ConvertAsciiToUnicode(tbWebRemark.Text.Trim());
            _sqlcmd.Parameters.Add("FO_Orion_User", System.Data.SqlDbType.NVarChar, 50).Value = tbWebUsername.Text.Trim();
            _sqlcmd.Parameters.Add("FO_Orion_Password", System.Data.SqlDbType.NVarChar, 500).Value = ConvertAsciiToUnicode(tbWebPassword.Text.Trim());
            try {
                _sqlcmd.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException ex) {
                // On failure the method returns, so neither the second update nor DefaultSettings
                // is touched.
                SetOrShowErrMsg("保存连接设置时出错：" + ex.Message);
                return;
            }
            //
            SetProcessMsg("正在保存系统参数...");
            _sqlcmd.Parameters.Clear();
            // Like the first update, this statement has no WHERE clause and sets every row.
            _sqlcmd.CommandText = "update FOnlineQAndASetting set update_url=@update_url,is_connected_of=@is_connected_of,of_dbname=@of_dbname,is_for_small=@is_for_small,is_print_tasalbar=@is_print_tasalbar,fileArchive_folder=@fileArchive_folder,fileArchive_uploadurl=@fileArchive_uploadurl,fileArchive_upload_username=@fileArchive_upload_username,fileArchive_upload_password=@fileArchive_upload_password,fileArchive_downloadurl=@fileArchive_downloadurl,is_use_custom_back_image=@is_use_custom_back_image,feedback_emailtextbox=@feedback_emailtextbox,is_use_strict_pass=@is_use_strict_pass";
            _sqlcmd.Parameters.Add("update_url", System.Data.SqlDbType.NVarChar, 1000).Value = tbUpdateURL.Text.Trim();
            _sqlcmd.Parameters.Add("is_connected_of", System.Data.SqlDbType.Bit).Value = cbOFConnectionOn.Checked;
            _sqlcmd.Parameters.Add("of_dbname", System.Data.SqlDbType.VarChar, 50).Value = tbOFDB.Text.Trim();
            _sqlcmd.Parameters.Add("is_for_small", System.Data.SqlDbType.Bit).Value = chIsForSmall.Checked;
            _sqlcmd.Parameters.Add("is_print_tasalbar", System.Data.SqlDbType.Bit).Value = chIsPrintTasalbar.Checked;
            _sqlcmd.Parameters.Add("fileArchive_folder", System.Data.SqlDbType.NVarChar, 100).Value = tbFileArchive_UploadPath.Text.Trim();
            _sqlcmd.Parameters.Add("fileArchive_uploadurl", System.Data.SqlDbType.NVarChar, 500).Value = tbFTPPath.Text.Trim();
            // User name and password are stored encrypted with Encrypt, while DefaultSettings
            // below receives the plain trimmed text.
            _sqlcmd.Parameters.Add("fileArchive_upload_username", System.Data.SqlDbType.NVarChar, 500).Value = Encrypt(tbUser.Text.Trim());
            _sqlcmd.Parameters.Add("fileArchive_upload_password", System.Data.SqlDbType.NVarChar, 500).Value = Encrypt(tbPasswordUpload.Text.Trim());
            _sqlcmd.Parameters.Add("fileArchive_downloadurl", System.Data.SqlDbType.NVarChar, 500).Value = tbHTTPPath.Text.Trim();
            _sqlcmd.Parameters.Add("is_use_custom_back_image", System.Data.SqlDbType.Bit).Value = chUseCustomBackImage.Checked;
            _sqlcmd.Parameters.Add("feedback_emailtextbox", System.Data.SqlDbType.NVarChar, 50).Value = tbFeedback.Text.Trim();
            _sqlcmd.Parameters.Add("is_use_strict_pass", System.Data.SqlDbType.Bit).Value = chUseStrictPass.Checked;
            try {
                _sqlcmd.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException ex) {
                SetOrShowErrMsg("保存系统参数时出错：" + ex.Message);
                return;
            }
            _sqlcmd.Parameters.Clear();
            _sqlcmd.Dispose();
            //
            DefaultSettings.is_show_pass = chIsShowPassword.Checked;
            DefaultSettings.UpdateURL = tbUpdateURL.Text.Trim();
            DefaultSettings.IsConnectedOF = cbOFConnectionOn.Checked;
            DefaultSettings.OF_DBName = tbOFDB.Text.Trim();
            DefaultSettings.IsForSmall = chIsForSmall.Checked;
            DefaultSettings.IsPrintTasalbar = chIsPrintTasalbar.Checked;
            DefaultSettings.FileArchive_Folder = tbFileArchive_UploadPath.Text.Trim();
            DefaultSettings.FileArchive_UploadURL = tbFTPPath.Text.Trim();
            DefaultSettings.FileArchive_Upload_UserName = tbUser.Text.Trim();
            DefaultSettings.FileArchive_Upload_Password = tbPasswordUpload.Text.Trim();
            DefaultSettings.FileArchive_DownloadURL = tbHTTPPath.Text.Trim();
            // The editor's mask keeps whole numbers; Convert.ToInt32 of a decimal rounds half to
            // even, so 2.5 would become 2.
            DefaultSettings.update_interval = Convert.ToInt32(tbUpdateInterval.Value);
            //
            SetProcessMsg("正在写入参数文件...");
            // The parameter file is written last, so a failure here comes after the database rows
            // are already updated.
            if (!DefaultSettings.CreateOrSaveParamsFile()) {
                SetOrShowErrMsg("参数文件保存失败");
                return;
            }
            SetProcessMsg("保存完成");
            // The log entry is written only after every step has succeeded.
            SRLOG("修改参数设置", string.Empty);
        }
    }
}
