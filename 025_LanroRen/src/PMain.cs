/*
 * Presents a two-tab settings form whose grids, lookup editors and budget fields all draw on one
 * DataSet, sds, which PMain_Load fills table by table through DBRes.Fill before binding each grid.
 * Most grids are read-only lists changed through buttons. An add button either opens a picker
 * dialog and appends the returned ID to an SQL text, or lets a detail dialog do the saving. A
 * delete button appends the selected row's key, and after success the affected table is refilled
 * and rebound. The sessions grid and the viewWakeTimes grid are edited in place: new rows live
 * only in sds until their RowUpdated handler inserts them and writes the returned key back, so
 * later edits and deletes reach the database. Every SqlCommand is built on Conn, which this code
 * never opens or closes, so it must already be open; the budget values come from the first row of
 * one table and go back through btnSave_Click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using System.Data;
using System.Data.SqlClient;


namespace LanroRen
{
    /// <summary>
    /// Database errors are reported through SetOrShowErrMsg, except in toolStripButton2_Click,
    /// RemSession_Click and btnWakeTimesDel_Click, which call MessageBox.Show directly.
    /// </summary>
    public class PMain : FormPlugin
    {
        #region strings
        /// <summary>
        /// The five instance strings are DataSet table names that Fill calls write into, each
        /// paired with a static source name: STable with DtUsers, VhFill with VhTable, GPFill with
        /// GPTable, SsF with SsN and UsFill with UsTable.
        /// </summary>
        private string STable = StringDecoder.bt(1547665286);
        private string VhFill = StringDecoder.bt(1547665289);
        private string GPFill = StringDecoder.bt(1547665319);
        private string SsF = StringDecoder.bt(1547665342);
        private string UsFill = StringDecoder.bt(1547665239);

        /// <summary>
        /// Lookup tables filled on Load for the grid editors: SLookupTable into SSession feeds
        /// repWakeBranch, STselfDep into STselfDepFill feeds repSessionVh, and STbranches into
        /// STbranchFill feeds repSessionBranch.
        /// </summary>
        private static readonly string SLookupTable = StringDecoder.bt(1547663606);
        private static readonly string SSession = StringDecoder.bt(1547665248);
        private static readonly string STselfDep = StringDecoder.bt(1547665268);
        private static readonly string STselfDepFill = StringDecoder.bt(1547664272);
        private static readonly string STbranches = StringDecoder.bt(1547665177);
        private static readonly string STbranchFill = StringDecoder.bt(1547665108);
        /// <summary>
        /// BTableName is filled into BTableFill; only its first row is read, and BFSumIncome,
        /// BFOutcome and BFCRK name the columns copied into the budget editors.
        /// </summary>
        private static readonly string BTableName = StringDecoder.bt(1547665124);
        private static readonly string BTableFill = StringDecoder.bt(1547665144);
        private static readonly string BFSumIncome = StringDecoder.bt(1547665034);
        private static readonly string BFOutcome = StringDecoder.bt(1547665060);
        private static readonly string BFCRK = StringDecoder.bt(1547665072);
        /// <summary>
        /// Source and target names for the list grids: DtDepart into SdsAllowedDeparts, Dttsex into
        /// DtAllowToUsers, GtTscGroup into GtFill and brn into brnf; the handlers repeat these same
        /// pairs when they refill after a change.
        /// </summary>
        private static readonly string DtDepart = StringDecoder.bt(1547664979);
        private static readonly string SdsAllowedDeparts = StringDecoder.bt(1547664952);
        private static readonly string Dttsex = StringDecoder.bt(1547664845);
        private static readonly string DtAllowToUsers = StringDecoder.bt(1547664819);
        private static readonly string DtUsers = StringDecoder.bt(1547664708);
        private static readonly string GtTscGroup = StringDecoder.bt(1547664624);
        private static readonly string GtFill = StringDecoder.bt(1547664510);
        private static readonly string VhTable = StringDecoder.bt(1547664400);
        private static readonly string GPTable = StringDecoder.bt(1547664432);
        private static readonly string SsN = StringDecoder.bt(1547658159);
        private static readonly string UsTable = StringDecoder.bt(1547658070);
        private static readonly string brn = StringDecoder.bt(1547657985);
        private static readonly string brnf = StringDecoder.bt(1547657801);
        /// <summary>
        /// SQL prefixes that handlers complete by appending an integer ID as text, so each must end
        /// where a number can follow: InsIntoEmployeeDepartment, DelFromEmployeeDepartmentDEP,
        /// InsIntoDepUserDEP, DelFromEmployeeDepartmentUEP, TscSelfDelSQL, TscGroupAddSQL,
        /// TscGroupDelSQL, VhDelSQL, GpAddSQL, GpDelSQL and tseh_queuesDELSP.
        /// </summary>
        private static readonly string InsIntoEmployeeDepartment = StringDecoder.bt(1547657828);
        /// <summary>
        /// KeyInfo is the key looked up in a caught exception's Data; when that entry equals
        /// ExUnqConstraint, the add handlers show the "list already contains" notice instead of the
        /// generic database error.
        /// </summary>
        private static readonly string KeyInfo = StringDecoder.bt(1547661958);
        private static readonly string ExUnqConstraint = StringDecoder.bt(1547661971);
        /// <summary>
        /// IdField and PKey are both read as row keys: IdField for department, department-user,
        /// TsehGroup and Gpt rows, PKey for TscSelf, files, sessions, viewWakeTimes and user branch
        /// rows.
        /// </summary>
        private static readonly string IdField = StringDecoder.bt(1547662466);
        private static readonly string DelFromEmployeeDepartmentDEP = StringDecoder.bt(1547657775);
        private static readonly string InsIntoDepUserDEP = StringDecoder.bt(1547657712);
        private static readonly string DelFromEmployeeDepartmentUEP = StringDecoder.bt(1547657657);
        private static readonly string PKey = StringDecoder.bt(1547657480);
        private static readonly string SDelQuestion = StringDecoder.bt(1547657434);
        private static readonly string TscSelfDelSQL = StringDecoder.bt(1547657461);
        private static readonly string TscGroupAddSQL = StringDecoder.bt(1547657373);
        private static readonly string TscGroupDelSQL = StringDecoder.bt(1547657265);
        /// <summary>
        /// STRKEY and STRKEY2 serve the delete handlers the way ExUnqConstraint serves the add
        /// handlers: a Data entry equal to STRKEY shows STRKEY2 in place of the generic error.
        /// </summary>
        private static readonly string STRKEY = StringDecoder.bt(1547659242);
        private static readonly string STRKEY2 = StringDecoder.bt(1547659248);
        private static readonly string VhDelSQL = StringDecoder.bt(1547659053);
        private static readonly string VhDelErr = StringDecoder.bt(1547658965);
        private static readonly string GpAddSQL = StringDecoder.bt(1547658994);
        private static readonly string GpDelSQL = StringDecoder.bt(1547658819);
        /// <summary>
        /// Column names of the sessions table; addSession_Click seeds SessionStart and SessionStop
        /// with false and IsDischarge with true, and SessionChanged refuses to save a row while
        /// SessionBrRID or SessionVhRID holds a value found in NULL.
        /// </summary>
        private static readonly string SessionVhRID = StringDecoder.bt(1547658778);
        private static readonly string SessionBrRID = StringDecoder.bt(1547658611);
        private static readonly string SessionStart = StringDecoder.bt(1547658796);
        private static readonly string SessionStop = StringDecoder.bt(1547658814);
        private static readonly string IsDischarge = StringDecoder.bt(1547658700);
        /// <summary>
        /// SpGdelsql deletes one session by PartPKey; PartPKey is also the key parameter for
        /// SpEdit, D_gwtDELSP and SpBrnEdt.
        /// </summary>
        private static readonly string SpGdelsql = StringDecoder.bt(1547658718);
        private static readonly string PartPKey = StringDecoder.bt(1547658634);
        private static readonly string SessErr = StringDecoder.bt(1547658510);
        /// <summary>
        /// SpCreate and SpEdit are the insert and update texts for sessions; SpCreate must return
        /// the new key as its first result value because SessionChanged reads it with
        /// ExecuteScalar.
        /// </summary>
        private static readonly string SpCreate = StringDecoder.bt(1547658371);
        private static readonly string SpEdit = StringDecoder.bt(1547658301);
        /// <summary>
        /// Parameter names matched to session columns in SessionChanged: SessionRID takes
        /// SessionBrRID, PSessionVhRID takes SessionVhRID, and the three Bit parameters take the
        /// start, stop and discharge flags.
        /// </summary>
        private static readonly string SessionRID = StringDecoder.bt(1547660121);
        private static readonly string PSessionVhRID = StringDecoder.bt(1547660149);
        private static readonly string PSessionStart = StringDecoder.bt(1547660036);
        private static readonly string PSessionStop = StringDecoder.bt(1547660055);
        private static readonly string PIsDischarge = StringDecoder.bt(1547660066);
        private static readonly string SessE = StringDecoder.bt(1547660085);
        private static readonly string D_gwtDELSP = StringDecoder.bt(1547659999);
        private static readonly string D_gwtDELSPErr = StringDecoder.bt(1547659919);
        /// <summary>
        /// SpBrnAdd and SpBrnEdt save viewWakeTimes rows; SpBrnAdd likewise must return the new
        /// key, which rowAct_updated reads with ExecuteScalar.
        /// </summary>
        private static readonly string SpBrnAdd = StringDecoder.bt(1547659844);
        private static readonly string SpBrnEdt = StringDecoder.bt(1547659751);
        /// <summary>
        /// Parameter and column pairs used by rowAct_updated: PStart with EStart, PEnd with EEnd,
        /// PRate with ERate, and PBranchRID with BranchRID.
        /// </summary>
        private static readonly string PStart = StringDecoder.bt(1547659629);
        private static readonly string EStart = StringDecoder.bt(1547659643);
        private static readonly string PEnd = StringDecoder.bt(1547659528);
        private static readonly string EEnd = StringDecoder.bt(1547659544);
        private static readonly string PRate = StringDecoder.bt(1547659563);
        private static readonly string ERate = StringDecoder.bt(1547659460);
        private static readonly string PBranchRID = StringDecoder.bt(1547659472);
        private static readonly string BranchRID = StringDecoder.bt(1547663403);
        private static readonly string tseh_queuesDELSP = StringDecoder.bt(1547659392);
        /// <summary>
        /// EditBudget runs with PSumIncome and POutcome as Decimal and PCRK as Bit; OkE_BudgetSave
        /// is the message shown after it succeeds.
        /// </summary>
        private static readonly string EditBudget = StringDecoder.bt(1547659337);
        private static readonly string PSumIncome = StringDecoder.bt(1547661271);
        private static readonly string POutcome = StringDecoder.bt(1547661294);
        private static readonly string PCRK = StringDecoder.bt(1547661307);
        private static readonly string OkE_BudgetSave = StringDecoder.bt(1547661211);

        /// <summary>
        /// One DataSet shared by all grids and lookup editors; loaders and handlers address its
        /// tables by the names above and rebind the grid to sds.Tables[name] after each refill.
        /// </summary>
        private DataSet sds = new DataSet();
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls only; no data is read until the Load event, wired in
        /// InitializeComponent, runs PMain_Load.
        /// </summary>
        public PMain()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region meth
        /// <summary>
        /// The lookup tables are filled and attached to repWakeBranch, repSessionVh and
        /// repSessionBranch before the grids using those editors are loaded, so bound cells can
        /// show display text for their stored IDs from the start.
        /// </summary>
        private void PMain_Load(object sender, EventArgs e)
        {
            DBRes.Fill(sds, SLookupTable, SSession);
            repWakeBranch.DataSource = sds.Tables[SSession];

            DBRes.Fill(sds, STselfDep, STselfDepFill);
            repSessionVh.DataSource = sds.Tables[STselfDepFill];

            DBRes.Fill(sds,STbranches, STbranchFill);
            repSessionBranch.DataSource = sds.Tables[STbranchFill];

            DBRes.Fill(sds,BTableName,BTableFill);
            // The budget table must hold at least one row, since Rows[0] is read with no count
            // check; later rows are ignored.
            calcSumIncome.EditValue = sds.Tables[BTableFill].Rows[0][BFSumIncome];
            calcOutcome.EditValue = sds.Tables[BTableFill].Rows[0][BFOutcome];
            // NULL lists the values treated as empty; when the flag column holds one of them,
            // chkCrk keeps its unchecked default instead of reaching Convert.ToBoolean, which
            // throws on DBNull.
            if (!NULL.Contains((sds.Tables[BTableFill].Rows[0][BFCRK]))) 
            {
                chkCrk.Checked = Convert.ToBoolean(sds.Tables[BTableFill].Rows[0][BFCRK]);
            }
            #region calltables
            // load_Users and LoadUsers are separate: the first binds gridTscSelf, the second
            // gridWakeTimes.
            load_Dept();
            load_Users();
            LoadTsehGroup();
            LoadVHF();
            LoadGPT();
            LoadSession();
            LoadUsers();
            LoadBranches();
            #endregion
            // isLoading is set to false only after all tables above have been filled and bound.
            isLoading = false;
        }
   
        /// <summary>
        /// Fills and binds the two department lists; the department handlers repeat one half of
        /// this inline after a change instead of calling it.
        /// </summary>
        private void load_Dept()
        {
            DBRes.Fill(sds, DtDepart, SdsAllowedDeparts);
            gridDeparts.DataSource = sds.Tables[SdsAllowedDeparts];
            DBRes.Fill(sds, Dttsex, DtAllowToUsers);
            gridDepUsers.DataSource = sds.Tables[DtAllowToUsers];
        }

        /// <summary>
        /// Also the refresh path after toolStripButton1_Click and toolStripButton2_Click change the
        /// TscSelf list.
        /// </summary>
        private void load_Users()
        {
            DBRes.Fill(sds, DtUsers, STable);
            gridTscSelf.DataSource = sds.Tables[STable];
        }
        /// <summary>
        /// Reused by btnTscGrDel_Click; btnTsexAdd_Click repeats its two lines inline.
        /// </summary>
        void LoadTsehGroup()
        {
            DBRes.Fill(sds, GtTscGroup, GtFill);
            gridTsehGroup.DataSource = sds.Tables[GtFill];
        }

        /// <summary>
        /// Binds the table edited in place in viewWakeTimes; rows added there stay local until
        /// rowAct_updated saves them.
        /// </summary>
        private void LoadUsers()
        {
            DBRes.Fill(sds, UsTable, UsFill);
            gridWakeTimes.DataSource = sds.Tables[UsFill];
        }

        /// <summary>
        /// Reused after btnTgDel_Click; btnTgAdd_Click repeats the same Fill inline.
        /// </summary>
        private void LoadGPT()
        {
            DBRes.Fill(sds, GPTable, GPFill);
            gridGpt.DataSource = sds.Tables[GPFill];
        }

        /// <summary>
        /// Reused after user branches are added or deleted.
        /// </summary>
        void LoadBranches()
        {
            DBRes.Fill(sds, brn, brnf);
            gridUserBranch.DataSource = sds.Tables[brnf];
        }
        /// <summary>
        /// Binds the table edited in viewSessions; addSession_Click inserts rows into it directly.
        /// </summary>
        private void LoadSession()
        {
            DBRes.Fill(sds, SsN, SsF);
            gridSessions.DataSource = sds.Tables[SsF];
        }

        /// <summary>
        /// Reused after the files dialogs return OK and after a file row is deleted.
        /// </summary>
        private void LoadVHF()
        {
            DBRes.Fill(sds, VhTable, VhFill);
            gridFiles.DataSource = sds.Tables[VhFill];
        }
        #endregion

        #region grid
        /// <summary>
        /// FUser returns the picked ID in iUserID on OK; the ID is appended to
        /// InsIntoEmployeeDepartment, and only a successful insert refills SdsAllowedDeparts.
        /// Cancel runs no SQL.
        /// </summary>
        private void btnDepAdd_Click(object sender, EventArgs e)
        {
            var Addform = new FUser { Conn = Conn };
            if (Addform.ShowDialog() == DialogResult.OK)
            {
                var cmd = new SqlCommand(InsIntoEmployeeDepartment + Addform.iUserID, Conn);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    // The null check comes first so ToString is never called on a missing Data
                    // entry; a match means the ID is already in the list and gets a short notice
                    // instead of the generic database error.
                    if (ex.Data[KeyInfo] != null && ex.Data[KeyInfo].ToString() == ExUnqConstraint)
                    {
                        MessageBox.Show(@"Список содержит указанный объект");
                    }
                    else
                    {
                        SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                    }
                    // Returning here leaves the list as it was, since the refill below runs only
                    // after a successful insert.
                    return;
                }
                DBRes.Fill(sds, DtDepart, SdsAllowedDeparts);
                gridDeparts.DataSource = sds.Tables[SdsAllowedDeparts];
            }
            Addform.Dispose();
        }

        /// <summary>
        /// Removes without a confirmation prompt. The key comes from the first selected row; with
        /// nothing selected the index [0] throws, and a cell that is not a boxed int makes the cast
        /// throw, both ending in the silent return.
        /// </summary>
        private void tsbtnDepRemove_Click(object sender, EventArgs e)
        {
            var key = -1;
            try
            {
                key = (int)(viewDeparts.GetRowCellValue(viewDeparts.GetSelectedRows()[0], IdField));
            }
            catch
            {
                return;
            }
            var cmd = new SqlCommand(DelFromEmployeeDepartmentDEP + key, Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                return;
            }
            DBRes.Fill(sds, DtDepart, SdsAllowedDeparts);
            gridDeparts.DataSource = sds.Tables[SdsAllowedDeparts];
        }

        /// <summary>
        /// Same flow as btnDepAdd_Click, but with InsIntoDepUserDEP and the DtAllowToUsers list.
        /// </summary>
        private void btnDepUsAdd_Click(object sender, EventArgs e)
        {
            var Addform = new FUser { Conn = Conn };
            if (Addform.ShowDialog() == DialogResult.OK)
            {
                var cmd = new SqlCommand(InsIntoDepUserDEP + Addform.iUserID, Conn);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    if (ex.Data[KeyInfo] != null && ex.Data[KeyInfo].ToString() == ExUnqConstraint)
                    {
                        MessageBox.Show(@"Список содержит указанный объект");
                    }
                    else
                    {
                        SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                    }
                    return;
                }
                DBRes.Fill(sds, Dttsex, DtAllowToUsers);
                gridDepUsers.DataSource = sds.Tables[DtAllowToUsers];
            }
            Addform.Dispose();
        }

        /// <summary>
        /// Same as tsbtnDepRemove_Click for the department users list, again with no confirmation.
        /// </summary>
        private void btnDepUsDel_Click(object sender, EventArgs e)
        {
            var key = -1;
            try
            {
                key = (int)(viewDepUsers.GetRowCellValue(viewDepUsers.GetSelectedRows()[0], IdField));
            }
            catch
            {
                return;
            }
            var cmd = new SqlCommand(DelFromEmployeeDepartmentUEP + key, Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                return;
            }
            DBRes.Fill(sds, Dttsex, DtAllowToUsers);
            gridDepUsers.DataSource = sds.Tables[DtAllowToUsers];
        }

        /// <summary>
        /// Runs no SQL itself; whatever FUserTseh saves is picked up by reloading the TscSelf list
        /// when the dialog returns OK.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            var Addform = new FUserTseh { Conn = Conn};
            if (Addform.ShowDialog() == DialogResult.OK)
            {
                load_Users();
            }
            Addform.Dispose();
        }

        /// <summary>
        /// Convert.ToInt32 turns a null into 0 without throwing, so only values it can't convert,
        /// such as DBNull, end in the silent return.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            int key = -1;
            try
            {
                key = Convert.ToInt32(viewTscSelf.GetFocusedRowCellValue(PKey));
            }
            catch
            {
                return;
            }
            if (MessageBox.Show(@"Удалить выбранную запись?", SDelQuestion, 
                MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            var cmd = new SqlCommand(TscSelfDelSQL + key, Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // Shows the raw database message in a box rather than going through
                // SetOrShowErrMsg, and skips the reload.
                MessageBox.Show(ex.Message);
                return;
            }
            cmd.Dispose();
            load_Users();
        }

        /// <summary>
        /// Same add flow with TscGroupAddSQL; on success the GtFill table is refilled and rebound.
        /// </summary>
        private void btnTsexAdd_Click(object sender, EventArgs e)
        {
            var Addform = new FUser { Conn = Conn };
            if (Addform.ShowDialog() == DialogResult.OK)
            {
                var cmd = new SqlCommand(TscGroupAddSQL + Addform.iUserID, Conn);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    if (ex.Data[KeyInfo] != null && ex.Data[KeyInfo].ToString() == ExUnqConstraint)
                    {
                        MessageBox.Show(@"Список содержит указанный объект");
                    }
                    else
                    {
                        SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                    }
                    return;
                }
                DBRes.Fill(sds, GtTscGroup, GtFill);
                gridTsehGroup.DataSource = sds.Tables[GtFill];
            }
            Addform.Dispose();
        }
        private void btnTscGrDel_Click(object sender, EventArgs e)
        {

            // The guard counts selected rows, but the key below is read from the focused row; any
            // answer other than No lets the delete proceed.
            if (this.viewTsehGroup.GetSelectedRows().Length == 0)//Нет вызбранных строк на удаление
            {
                return;
            }

            if (MessageBox.Show(@"Удалить выбранную запись?", SDelQuestion, 
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            var cmd = new SqlCommand(TscGroupDelSQL + this.viewTsehGroup.GetFocusedDataRow()[IdField], Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // A Data entry equal to STRKEY shows the STRKEY2 text; the list is not reloaded on
                // any failure.
                if(ex.Data[KeyInfo] != null && ex.Data[KeyInfo].ToString() == STRKEY)
                {
                    MessageBox.Show(STRKEY2);
                }
                else
                {
                    SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                }
                return;
            }
            LoadTsehGroup();
        }
        /// <summary>
        /// FUNZ_detail without EntryId opens for a new record; the list reloads only on OK.
        /// </summary>
        private void btnFilesAdd_Click(object sender, EventArgs e)
        {
            var Addform = new FUNZ_detail {Conn = Conn};
            if (Addform.ShowDialog() == DialogResult.OK)
            {
                LoadVHF();
            }
            Addform.Dispose();
        }

        private void btnFilesEdit_Click(object sender, EventArgs e)
        {
            var key = -1;
            // Negative handles, which the grid uses for no row and for non-data rows, end the
            // handler before any dialog opens.
            if (viewFiles.FocusedRowHandle >= 0)
            {
                key = System.Convert.ToInt32(viewFiles.GetRowCellValue(viewFiles.FocusedRowHandle, PKey));
            }
            else
            {
                return;
            }
            // Setting EntryId opens the same dialog on the existing record with that key.
            var Addform = new FUNZ_detail { Conn = Conn, EntryId = key };
            if (Addform.ShowDialog() == DialogResult.OK)
            {
                LoadVHF();
            }
            Addform.Dispose();
        }

        private void btnFilesDel_Click(object sender, EventArgs e)
        {
            var key = -1;
            if (viewFiles.FocusedRowHandle >= 0)
            {
                key = System.Convert.ToInt32(viewFiles.GetRowCellValue(viewFiles.FocusedRowHandle, PKey));
            }
            else
            {
                return;
            }
            // Proceeds only on an explicit Yes.
            if (MessageBox.Show(@"Удалить выбранную запись?", SDelQuestion, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            var cmd = new SqlCommand(VhDelSQL + key, Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // VhDelErr is placed before the database message.
                SetOrShowErrMsg(VhDelErr + ex.Message);
                return;
            }

            LoadVHF();
        }

        /// <summary>
        /// Unlike the other FUser add handlers, any exception lands in one generic message, with no
        /// duplicate check.
        /// </summary>
        private void btnTgAdd_Click(object sender, EventArgs e)
        {
            var Addform = new FUser { Conn = Conn };
            if (Addform.ShowDialog() == DialogResult.OK)
            {
                var cmd = new SqlCommand(GpAddSQL + Addform.iUserID, Conn);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                    return;
                }
                DBRes.Fill(sds, GPTable, GPFill);
                gridGpt.DataSource = sds.Tables[GPFill];
            }
            Addform.Dispose();
        }

        private void btnTgDel_Click(object sender, EventArgs e)
        {

            if (this.viewGpt.GetSelectedRows().Length == 0)//Нет вызбранных строк на удаление
            {
                return;
            }

            if (MessageBox.Show(@"Удалить выбранную запись?", SDelQuestion, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // The key comes from the first selected row's IdField; any SqlException is shown as a
            // fixed text about linked records followed by the database message.
            var cmd = new SqlCommand(GpDelSQL+ this.viewGpt.GetRowCellValue(this.viewGpt.GetSelectedRows()[0], IdField), Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg(@"Не возможно удалить запись: нарушена целостность связей  позиций компонента/возможно компонент улже используется сотрудниками" + ex.Message);
                return;
            }
            LoadGPT();
        }
        private void addSession_Click(object sender, EventArgs e)
        {
            // Commits a pending cell edit so its value reaches the row before the table changes
            // under the view.
            viewSessions.PostEditor();
            // NewRow only creates a detached row with the table's columns; it joins the table at
            // InsertAt or Add below.
            var row = sds.Tables[SsF].NewRow();
            if (this.viewSessions.FocusedRowHandle >= 0)
            {
                // The new row takes SessionVhRID from the focused row; with no focused row it
                // stays empty, and SessionChanged won't save the row until a value is picked.
                row[SessionVhRID] = viewSessions.GetFocusedDataRow()[SessionVhRID];
            }
            // Starting flags: start and stop off, discharge on; SessionChanged sends these as Bit
            // values if the user leaves them unchanged.
            row[SessionStart] = false;
            row[SessionStop] = false;
            row[IsDischarge] = true;
            var at = -1;
            // In the table the new row goes right after the focused row when rows follow it. Otherwise it is
            // appended. With 5 rows and focus on 2 it is inserted at 3. With focus on 4, 5 > 5 is
            // false, so it is appended and focus moves to RowCount - 1.
            if (sds.Tables[SsF].Rows.Count > this.viewSessions.FocusedRowHandle + 1 && this.viewSessions.FocusedRowHandle >= 0)
            {
                at = this.viewSessions.FocusedRowHandle + 1;
                sds.Tables[SsF].Rows.InsertAt(row, at);
            }
            else
            {
                sds.Tables[SsF].Rows.Add(row);//Иначе добавляем в конец
                at = this.viewSessions.RowCount - 1;
            }
            // The grid may show the new row elsewhere than its table position, so its handle is
            // looked up before focusing it.
            for (var h = 0; h < this.viewSessions.DataRowCount; h++)
            {
                if (this.viewSessions.GetDataRow(h) == row)
                {
                    at = h;
                    break;
                }
            }
            // If the loop finds no match, at keeps the handle chosen above; the editor then opens
            // on the first visible column of that row.
            this.viewSessions.FocusedRowHandle = at;
            this.viewSessions.FocusedColumn = this.viewSessions.VisibleColumns[0];
            this.viewSessions.ShowEditor();
        }

        /// <summary>
        /// Rows whose PKey does not convert to an int, such as new rows holding DBNull, were never
        /// saved, so they are only dropped from the table. Saved rows are deleted by SpGdelsql
        /// inside a transaction that is rolled back on SqlException, leaving the grid unchanged.
        /// </summary>
        private void RemSession_Click(object sender, EventArgs e)
        {
            viewSessions.PostEditor();
            var key = -1;
            try
            {
                key = Convert.ToInt32(this.viewSessions.GetFocusedDataRow()[PKey]);
            }
            catch
            {
                key = -1;
            }
            if (key == -1)
            {
                sds.Tables[SsF].Rows.Remove(this.viewSessions.GetFocusedDataRow());
                return;
            }
            var com = new SqlCommand(SpGdelsql, Conn);
            var tra = Conn.BeginTransaction();
            com.Transaction = tra;
            com.Parameters.Add(PartPKey, SqlDbType.Int).Value = key;
            try
            {
                com.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                tra.Rollback();
                MessageBox.Show(@"Произошла ошибка при удалении сеанса са связи: " + ex.Message);
                return;
            }
            com.Dispose();
            tra.Commit();
            // Removal happens only after Commit; GetDataSourceRowIndex maps the view handle to the
            // table position, which can differ once the view is sorted.
            sds.Tables[SsF].Rows.RemoveAt(this.viewSessions.GetDataSourceRowIndex(this.viewSessions.FocusedRowHandle));
            // Keeps focus in range: with 5 rows and the last one (handle 4) removed, RowCount
            // becomes 4, 4 >= 3 holds, and focus moves to handle 3.
            if (this.viewSessions.FocusedRowHandle >= this.viewSessions.RowCount - 1)
            {
                this.viewSessions.FocusedRowHandle = (this.viewSessions.RowCount - 1);
            }
        }

        /// <summary>
        /// Runs on RowUpdated once edits to a sessions row are committed. A row whose PKey converts
        /// to an int is updated with SpEdit; otherwise SpCreate inserts it and the returned key is
        /// written into PKey, so the next update takes the SpEdit path and RemSession_Click deletes
        /// the row in the database.
        /// </summary>
        private void SessionChanged(object sender, RowObjectEventArgs e)
        {           
            viewSessions.PostEditor();
            var dr = viewSessions.GetFocusedDataRow();
            // Both lookups are required; a row failing this stays in the grid unsaved and is sent
            // again the next time it is updated.
            if (NULL.Contains(dr[SessionBrRID]) || NULL.Contains(dr[SessionVhRID]))
            {
                MessageBox.Show(SessErr);
                return;
            }
            var key = -1;
            try
            {
                key = Convert.ToInt32(dr[PKey]);
            }
            catch
            {
                key = -1;
            }
            var com = new SqlCommand(String.Empty, Conn);
            if (key == -1)
            {
                com.CommandText = SpCreate;
            }
            else
            {
                com.CommandText = SpEdit;
                com.Parameters.Add(PartPKey, SqlDbType.Int).Value = key;
            }
            // Values pass straight from the row, and a DBNull cell is sent as a database NULL.
            com.Parameters.Add(SessionRID, SqlDbType.Int).Value = dr[SessionBrRID];
            com.Parameters.Add(PSessionVhRID, SqlDbType.Int).Value = dr[SessionVhRID];
            com.Parameters.Add(PSessionStart, SqlDbType.Bit).Value = dr[SessionStart];
            com.Parameters.Add(PSessionStop, SqlDbType.Bit).Value = dr[SessionStop];
            com.Parameters.Add(PIsDischarge, SqlDbType.Bit).Value = dr[IsDischarge];
            try
            {
                if (key == -1)
                {
                    key = Convert.ToInt32(com.ExecuteScalar());
                    dr[PKey] = key;
                }
                else
                {
                    com.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // On failure PKey is not set, so a new row stays unsaved and goes through SpCreate
                // again on its next update.
                SetOrShowErrMsg(SessE + ex.Message);
                return;
            }
            com.Parameters.Clear();
            com.Dispose();
        }
        /// <summary>
        /// Appends an empty row and opens the editor on the first visible column of the last
        /// handle; nothing is saved until rowAct_updated runs for that row.
        /// </summary>
        private void btnWakeTimesAdd_Click(object sender, EventArgs e)
        {
            var row = sds.Tables[UsFill].NewRow();
            sds.Tables[UsFill].Rows.Add(row);
            this.viewWakeTimes.FocusedRowHandle = (this.viewWakeTimes.RowCount - 1);
            this.viewWakeTimes.FocusedColumn = this.viewWakeTimes.VisibleColumns[0];
            this.viewWakeTimes.ShowEditor();
        }

        /// <summary>
        /// Same split as RemSession_Click: unsaved rows are only dropped locally and saved ones are
        /// deleted by D_gwtDELSP, here without a transaction and without posting the editor first.
        /// </summary>
        private void btnWakeTimesDel_Click(object sender, EventArgs e)
        {
            var key = -1;
            try
            {
                key = Convert.ToInt32(this.viewWakeTimes.GetFocusedDataRow()[PKey]);
            }
            catch
            {
                key = -1;
            }
            if (key == -1)
            {
                sds.Tables[UsFill].Rows.Remove(this.viewWakeTimes.GetFocusedDataRow());
                return;
            }
            var com = new SqlCommand(D_gwtDELSP, Conn);
            com.Parameters.Add(PartPKey, SqlDbType.Int).Value = key;
            try
            {
                com.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(D_gwtDELSPErr + ex.Message);
                return;
            }
            com.Dispose();
            // The row leaves the table only after a successful delete; focus is then kept in range
            // as in RemSession_Click.
            sds.Tables[UsFill].Rows.RemoveAt(this.viewWakeTimes.GetDataSourceRowIndex(this.viewWakeTimes.FocusedRowHandle));
            if (this.viewWakeTimes.FocusedRowHandle >= this.viewWakeTimes.RowCount - 1)
            {
                this.viewWakeTimes.FocusedRowHandle = (this.viewWakeTimes.RowCount - 1);
            }
        }

        /// <summary>
        /// RowUpdated handler for viewWakeTimes. Add versus edit is decided by whether PKey is in
        /// NULL, not by an int conversion as in SessionChanged, and the scalar from SpBrnAdd is
        /// stored into PKey as returned. No field is checked first, so empty cells go out as NULL
        /// parameters.
        /// </summary>
        private void rowAct_updated(object sender, RowObjectEventArgs e)
        {
            this.viewWakeTimes.PostEditor();
            var dr = this.viewWakeTimes.GetFocusedDataRow();
            var com = new SqlCommand(String.Empty, Conn);            
            if (NULL.Contains(dr[PKey]))
            {
                com.CommandText = SpBrnAdd;
            }
            else
            {
                com.CommandText = SpBrnEdt;
                com.Parameters.Add(PartPKey, SqlDbType.Int).Value = dr[PKey];
            }
            com.Parameters.Add(PStart, SqlDbType.DateTime).Value = dr[EStart];
            com.Parameters.Add(PEnd, SqlDbType.DateTime).Value = dr[EEnd];
            com.Parameters.Add(PRate, SqlDbType.Float).Value = dr[ERate];
            com.Parameters.Add(PBranchRID, SqlDbType.Int).Value = dr[BranchRID];
            try
            {
                if (NULL.Contains(dr[PKey]))
                {
                    dr[PKey] = com.ExecuteScalar();
                }
                else
                {
                    com.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // On failure a new row keeps its empty PKey, and its next update tries SpBrnAdd
                // again.
                SetOrShowErrMsg(@"Не удалось обновить данные в таблице подразделений: " + ex.Message);
                return;
            }
            com.Dispose();
        }

        /// <summary>
        /// FUserBranch does its own saving; this handler only reloads the list on OK.
        /// </summary>
        private void btnUserBranchAdd_Click(object sender, EventArgs e)
        {
            var Addform = new FUserBranch { Conn = Conn };
            if (Addform.ShowDialog() == DialogResult.OK)
            {
                LoadBranches();
            }
            Addform.Dispose();
        }
       
        private void btnUserBranchDel_Click(object sender, EventArgs e)
        {
            if (this.viewUserBranch.GetSelectedRows().Length == 0)//Нет вызбранных строк на удаление
            {
                return;
            }

            if (MessageBox.Show(@"Удалить выбранную запись?", SDelQuestion, 
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // The key is the PKey of the first selected row, appended to tseh_queuesDELSP.
            var cmd = new SqlCommand(tseh_queuesDELSP + this.viewUserBranch.GetRowCellValue(this.viewUserBranch.GetSelectedRows()[0],PKey), Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Catches any exception type but still checks Data against STRKEY, as
                // btnTscGrDel_Click does.
                if (ex.Data[KeyInfo] != null && ex.Data[KeyInfo].ToString() == STRKEY)
                {
                    MessageBox.Show(STRKEY2);
                }
                else
                {
                    SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                }
                return;
            }
            cmd.Dispose();
            LoadBranches();
        }
        #endregion
        #region buttons methods
        /// <summary>
        /// calcSumIncome.Value and calcOutcome.Value go out as Decimal and chkCrk.Checked as Bit.
        /// Parameters are cleared and the command disposed on both paths, and IsDBChanged is set
        /// only after the update succeeds.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var cmd = new SqlCommand(EditBudget, Conn)
            {
                Parameters =
                {
                    {PSumIncome, SqlDbType.Decimal}, {POutcome, SqlDbType.Decimal},
                    {PCRK, SqlDbType.Bit}
                }
            };
            cmd.Parameters[PSumIncome].Value = calcSumIncome.Value;
            cmd.Parameters[POutcome].Value = calcOutcome.Value;
            cmd.Parameters[PCRK].Value = chkCrk.Checked;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();
                SetOrShowErrMsg(exp.Message);
                return;
            }
            cmd.Parameters.Clear();
            cmd.Dispose();
            IsDBChanged = true;
            MessageBox.Show(this, OkE_BudgetSave);
        }
        #endregion

        #region Designer
        /// <summary>
        /// components is released only when disposing is true, that is from Dispose() and not from
        /// a finalizer; base.Dispose runs either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a tab control filling the form: tabMain holds the list group boxes, the
        /// viewWakeTimes and files grids and the budget editors with btnSave, while tabSessions
        /// holds gridSessions docked above a bottom button panel. The BeginInit and SuspendLayout
        /// calls at the top are matched by EndInit and ResumeLayout at the end, so properties set
        /// between them are applied together. Only viewWakeTimes and viewSessions are left
        /// editable, and only they get RowUpdated handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpDeparts = new System.Windows.Forms.GroupBox();
            this.gridDepUsers = new DevExpress.XtraGrid.GridControl();
            this.viewDepUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDepUsersName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDepUsDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnDepUsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblDepUsers = new DevExpress.XtraEditors.LabelControl();
            this.gridDeparts = new DevExpress.XtraGrid.GridControl();
            this.viewDeparts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDepartsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDepRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnDepAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblDeparts = new DevExpress.XtraEditors.LabelControl();
            this.grpTsehGroup = new System.Windows.Forms.GroupBox();
            this.lblTsehGroup = new DevExpress.XtraEditors.LabelControl();
            this.btnTscGrDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnTsexAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gridTsehGroup = new DevExpress.XtraGrid.GridControl();
            this.viewTsehGroup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTsehGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTsehGroupCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grpTscSelf = new System.Windows.Forms.GroupBox();
            this.gridTscSelf = new DevExpress.XtraGrid.GridControl();
            this.viewTscSelf = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTscSelfUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTscSelfName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnTscSelfDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnTscSelfAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblTscSelf = new DevExpress.XtraEditors.LabelControl();
            this.grpGpt = new System.Windows.Forms.GroupBox();
            this.lblGpt = new DevExpress.XtraEditors.LabelControl();
            this.btnTgDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnTgAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gridGpt = new DevExpress.XtraGrid.GridControl();
            this.viewGpt = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGptName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabMain = new DevExpress.XtraTab.XtraTabPage();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.lblOutcome = new DevExpress.XtraEditors.LabelControl();
            this.calcOutcome = new DevExpress.XtraEditors.CalcEdit();
            this.lblSumIncome = new DevExpress.XtraEditors.LabelControl();
            this.calcSumIncome = new DevExpress.XtraEditors.CalcEdit();
            this.grpUserBranch = new System.Windows.Forms.GroupBox();
            this.lblUserBranch = new DevExpress.XtraEditors.LabelControl();
            this.btnUserBranchDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnUserBranchAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gridUserBranch = new DevExpress.XtraGrid.GridControl();
            this.viewUserBranch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUserBranchCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserBranchName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpFiles = new System.Windows.Forms.GroupBox();
            this.gridFiles = new DevExpress.XtraGrid.GridControl();
            this.viewFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFilesName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilesField2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilesField3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnFilesEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilesDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblFiles = new DevExpress.XtraEditors.LabelControl();
            this.grpWakeTimes = new System.Windows.Forms.GroupBox();
            this.gridWakeTimes = new DevExpress.XtraGrid.GridControl();
            this.viewWakeTimes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWakeStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repWakeStart = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colWakeEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repWakeEnd = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colWakeBranch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repWakeBranch = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colWakeRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnWakeTimesDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnWakeTimesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblWakeTimes = new DevExpress.XtraEditors.LabelControl();
            this.tabSessions = new DevExpress.XtraTab.XtraTabPage();
            this.gridSessions = new DevExpress.XtraGrid.GridControl();
            this.viewSessions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSessionVh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSessionVh = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSessionBranch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSessionBranch = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colIsDischarge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repIsDischarge = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colSessionStop = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSessionStop = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colSessionStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSessionStart = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pnlSessionButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnRemSession = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddSession = new DevExpress.XtraEditors.SimpleButton();
            this.chkCrk = new System.Windows.Forms.CheckBox();
            this.grpDeparts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDepUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDepUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeparts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeparts)).BeginInit();
            this.grpTsehGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTsehGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTsehGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTsehGroupCheck)).BeginInit();
            this.grpTscSelf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTscSelf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTscSelf)).BeginInit();
            this.grpGpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcOutcome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcSumIncome.Properties)).BeginInit();
            this.grpUserBranch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewUserBranch)).BeginInit();
            this.grpFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFiles)).BeginInit();
            this.grpWakeTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWakeTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWakeTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeStart.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeEnd.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeBranch)).BeginInit();
            this.tabSessions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSessionVh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSessionBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIsDischarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSessionStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSessionStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSessionButtons)).BeginInit();
            this.pnlSessionButtons.SuspendLayout();
            this.SuspendLayout();

            this.gridColumn1.Name = StringDecoder.bt(1547661375);
            this.gridColumn2.Name = StringDecoder.bt(1547663296);
            this.gridColumn3.Name = StringDecoder.bt(1547663323);
            this.gridColumn4.Name = StringDecoder.bt(1547663341);
            this.gridColumn5.Name = StringDecoder.bt(1547663354);

            this.grpDeparts.Controls.Add(this.gridDepUsers);
            this.grpDeparts.Controls.Add(this.btnDepUsDel);
            this.grpDeparts.Controls.Add(this.btnDepUsAdd);
            this.grpDeparts.Controls.Add(this.lblDepUsers);
            this.grpDeparts.Controls.Add(this.gridDeparts);
            this.grpDeparts.Controls.Add(this.btnDepRemove);
            this.grpDeparts.Controls.Add(this.btnDepAdd);
            this.grpDeparts.Controls.Add(this.lblDeparts);
            this.grpDeparts.Location = new System.Drawing.Point(457, -11);
            this.grpDeparts.Name = StringDecoder.bt(1547661130);
            this.grpDeparts.Size = new System.Drawing.Size(297, 156);
            this.grpDeparts.TabIndex = 13;
            this.grpDeparts.TabStop = false;

            this.gridDepUsers.Location = new System.Drawing.Point(147, 52);
            this.gridDepUsers.MainView = this.viewDepUsers;
            this.gridDepUsers.Name = StringDecoder.bt(1547661147);
            this.gridDepUsers.Size = new System.Drawing.Size(135, 68);
            this.gridDepUsers.TabIndex = 45;
            this.gridDepUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDepUsers});

            this.viewDepUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDepUsersName});
            this.viewDepUsers.GridControl = this.gridDepUsers;
            this.viewDepUsers.Name = StringDecoder.bt(1547661175);
            this.viewDepUsers.OptionsBehavior.Editable = false;
            this.viewDepUsers.OptionsView.ColumnAutoWidth = false;
            this.viewDepUsers.OptionsView.ShowColumnHeaders = false;
            this.viewDepUsers.OptionsView.ShowGroupPanel = false;

            this.colDepUsersName.Caption = StringDecoder.bt(1547661059);
            this.colDepUsersName.FieldName = StringDecoder.bt(1547662420);
            this.colDepUsersName.Name = StringDecoder.bt(1547661086);
            this.colDepUsersName.Visible = true;
            this.colDepUsersName.VisibleIndex = 0;
            this.colDepUsersName.Width = 90;

            this.btnDepUsDel.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547661101))));
            this.btnDepUsDel.Location = new System.Drawing.Point(188, 126);
            this.btnDepUsDel.Name = StringDecoder.bt(1547661005);
            this.btnDepUsDel.Size = new System.Drawing.Size(35, 23);
            this.btnDepUsDel.TabIndex = 44;
            this.btnDepUsDel.Click += new System.EventHandler(this.btnDepUsDel_Click);

            this.btnDepUsAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547661027))));
            this.btnDepUsAdd.Location = new System.Drawing.Point(147, 126);
            this.btnDepUsAdd.Name = StringDecoder.bt(1547660932);
            this.btnDepUsAdd.Size = new System.Drawing.Size(35, 23);
            this.btnDepUsAdd.TabIndex = 43;
            this.btnDepUsAdd.Click += new System.EventHandler(this.btnDepUsAdd_Click);

            this.lblDepUsers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDepUsers.Location = new System.Drawing.Point(147, 20);
            this.lblDepUsers.Name = StringDecoder.bt(1547660959);
            this.lblDepUsers.Size = new System.Drawing.Size(135, 26);
            this.lblDepUsers.TabIndex = 42;
            this.lblDepUsers.Text = StringDecoder.bt(1547660968);

            this.gridDeparts.Location = new System.Drawing.Point(6, 52);
            this.gridDeparts.MainView = this.viewDeparts;
            this.gridDeparts.Name = StringDecoder.bt(1547660807);
            this.gridDeparts.Size = new System.Drawing.Size(135, 68);
            this.gridDeparts.TabIndex = 41;
            this.gridDeparts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDeparts});

            this.viewDeparts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDepartsName});
            this.viewDeparts.GridControl = this.gridDeparts;
            this.viewDeparts.Name = StringDecoder.bt(1547660818);
            this.viewDeparts.OptionsBehavior.Editable = false;
            this.viewDeparts.OptionsView.ColumnAutoWidth = false;
            this.viewDeparts.OptionsView.ShowColumnHeaders = false;
            this.viewDeparts.OptionsView.ShowGroupPanel = false;

            this.colDepartsName.Caption = StringDecoder.bt(1547661059);
            this.colDepartsName.FieldName = StringDecoder.bt(1547662420);
            this.colDepartsName.Name = StringDecoder.bt(1547660833);
            this.colDepartsName.Visible = true;
            this.colDepartsName.VisibleIndex = 0;
            this.colDepartsName.Width = 90;

            this.btnDepRemove.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547660860))));
            this.btnDepRemove.Location = new System.Drawing.Point(47, 126);
            this.btnDepRemove.Name = StringDecoder.bt(1547660767);
            this.btnDepRemove.Size = new System.Drawing.Size(35, 23);
            this.btnDepRemove.TabIndex = 40;
            this.btnDepRemove.Click += new System.EventHandler(this.tsbtnDepRemove_Click);

            this.btnDepAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547660788))));
            this.btnDepAdd.Location = new System.Drawing.Point(6, 126);
            this.btnDepAdd.Name = StringDecoder.bt(1547660680);
            this.btnDepAdd.Size = new System.Drawing.Size(35, 23);
            this.btnDepAdd.TabIndex = 39;
            this.btnDepAdd.Click += new System.EventHandler(this.btnDepAdd_Click);

            this.lblDeparts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDeparts.Location = new System.Drawing.Point(6, 20);
            this.lblDeparts.Name = StringDecoder.bt(1547660706);
            this.lblDeparts.Size = new System.Drawing.Size(135, 26);
            this.lblDeparts.TabIndex = 38;
            this.lblDeparts.Text = StringDecoder.bt(1547660735);

            this.grpTsehGroup.Controls.Add(this.lblTsehGroup);
            this.grpTsehGroup.Controls.Add(this.btnTscGrDel);
            this.grpTsehGroup.Controls.Add(this.btnTsexAdd);
            this.grpTsehGroup.Controls.Add(this.gridTsehGroup);
            this.grpTsehGroup.Location = new System.Drawing.Point(429, 285);
            this.grpTsehGroup.Name = StringDecoder.bt(1547660564);
            this.grpTsehGroup.Size = new System.Drawing.Size(217, 164);
            this.grpTsehGroup.TabIndex = 16;
            this.grpTsehGroup.TabStop = false;

            this.lblTsehGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTsehGroup.Location = new System.Drawing.Point(6, 9);
            this.lblTsehGroup.Name = StringDecoder.bt(1547660581);
            this.lblTsehGroup.Size = new System.Drawing.Size(254, 26);
            this.lblTsehGroup.TabIndex = 3;
            this.lblTsehGroup.Text = StringDecoder.bt(1547660606);

            this.btnTscGrDel.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547660453))));
            this.btnTscGrDel.Location = new System.Drawing.Point(47, 135);
            this.btnTscGrDel.Name = StringDecoder.bt(1547660365);
            this.btnTscGrDel.Size = new System.Drawing.Size(34, 23);
            this.btnTscGrDel.TabIndex = 2;
            this.btnTscGrDel.Click += new System.EventHandler(this.btnTscGrDel_Click);

            this.btnTsexAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547660395))));
            this.btnTsexAdd.Location = new System.Drawing.Point(6, 135);
            this.btnTsexAdd.Name = StringDecoder.bt(1547660308);
            this.btnTsexAdd.Size = new System.Drawing.Size(35, 23);
            this.btnTsexAdd.TabIndex = 1;
            this.btnTsexAdd.Click += new System.EventHandler(this.btnTsexAdd_Click);

            this.gridTsehGroup.Location = new System.Drawing.Point(6, 41);
            this.gridTsehGroup.MainView = this.viewTsehGroup;
            this.gridTsehGroup.Name = StringDecoder.bt(1547660343);
            this.gridTsehGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTsehGroupCheck});
            this.gridTsehGroup.Size = new System.Drawing.Size(199, 88);
            this.gridTsehGroup.TabIndex = 0;
            this.gridTsehGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTsehGroup});

            this.viewTsehGroup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTsehGroupName});
            this.viewTsehGroup.GridControl = this.gridTsehGroup;
            this.viewTsehGroup.Name = StringDecoder.bt(1547654083);
            this.viewTsehGroup.OptionsBehavior.Editable = false;
            this.viewTsehGroup.OptionsView.ColumnAutoWidth = false;
            this.viewTsehGroup.OptionsView.ShowColumnHeaders = false;
            this.viewTsehGroup.OptionsView.ShowGroupPanel = false;

            this.colTsehGroupName.Caption = StringDecoder.bt(1547662706);
            this.colTsehGroupName.FieldName = StringDecoder.bt(1547662420);
            this.colTsehGroupName.Name = StringDecoder.bt(1547654111);
            this.colTsehGroupName.OptionsColumn.AllowEdit = false;
            this.colTsehGroupName.Visible = true;
            this.colTsehGroupName.VisibleIndex = 0;
            this.colTsehGroupName.Width = 100;

            this.repTsehGroupCheck.AutoHeight = false;
            this.repTsehGroupCheck.Name = StringDecoder.bt(1547654122);

            this.grpTscSelf.Controls.Add(this.gridTscSelf);
            this.grpTscSelf.Controls.Add(this.btnTscSelfDel);
            this.grpTscSelf.Controls.Add(this.btnTscSelfAdd);
            this.grpTscSelf.Controls.Add(this.lblTscSelf);
            this.grpTscSelf.Location = new System.Drawing.Point(5, -11);
            this.grpTscSelf.Name = StringDecoder.bt(1547654029);
            this.grpTscSelf.Size = new System.Drawing.Size(204, 290);
            this.grpTscSelf.TabIndex = 41;
            this.grpTscSelf.TabStop = false;

            this.gridTscSelf.Location = new System.Drawing.Point(6, 47);
            this.gridTscSelf.MainView = this.viewTscSelf;
            this.gridTscSelf.Name = StringDecoder.bt(1547654042);
            this.gridTscSelf.Size = new System.Drawing.Size(191, 208);
            this.gridTscSelf.TabIndex = 41;
            this.gridTscSelf.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTscSelf});

            this.viewTscSelf.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTscSelfUser,
            this.colTscSelfName});
            this.viewTscSelf.GridControl = this.gridTscSelf;
            this.viewTscSelf.Name = StringDecoder.bt(1547654059);
            this.viewTscSelf.OptionsBehavior.Editable = false;
            this.viewTscSelf.OptionsView.ColumnAutoWidth = false;
            this.viewTscSelf.OptionsView.ShowColumnHeaders = false;
            this.viewTscSelf.OptionsView.ShowGroupPanel = false;

            this.colTscSelfUser.Caption = StringDecoder.bt(1547654072);
            this.colTscSelfUser.FieldName = StringDecoder.bt(1547663380);
            this.colTscSelfUser.Name = StringDecoder.bt(1547654072);
            this.colTscSelfUser.Visible = true;
            this.colTscSelfUser.VisibleIndex = 0;
            this.colTscSelfUser.Width = 90;

            this.colTscSelfName.Caption = StringDecoder.bt(1547661059);
            this.colTscSelfName.FieldName = StringDecoder.bt(1547662420);
            this.colTscSelfName.Name = StringDecoder.bt(1547661059);
            this.colTscSelfName.Visible = true;
            this.colTscSelfName.VisibleIndex = 1;
            this.colTscSelfName.Width = 60;

            this.btnTscSelfDel.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547653974))));
            this.btnTscSelfDel.Location = new System.Drawing.Point(47, 261);
            this.btnTscSelfDel.Name = StringDecoder.bt(1547653995);
            this.btnTscSelfDel.Size = new System.Drawing.Size(35, 23);
            this.btnTscSelfDel.TabIndex = 40;
            this.btnTscSelfDel.Click += new System.EventHandler(this.toolStripButton2_Click);

            this.btnTscSelfAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547653890))));
            this.btnTscSelfAdd.Location = new System.Drawing.Point(6, 261);
            this.btnTscSelfAdd.Name = StringDecoder.bt(1547653912);
            this.btnTscSelfAdd.Size = new System.Drawing.Size(35, 23);
            this.btnTscSelfAdd.TabIndex = 39;
            this.btnTscSelfAdd.Click += new System.EventHandler(this.toolStripButton1_Click);

            this.lblTscSelf.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTscSelf.Location = new System.Drawing.Point(7, 15);
            this.lblTscSelf.Name = StringDecoder.bt(1547653940);
            this.lblTscSelf.Size = new System.Drawing.Size(191, 26);
            this.lblTscSelf.TabIndex = 38;
            this.lblTscSelf.Text = StringDecoder.bt(1547653825);

            this.grpGpt.Controls.Add(this.lblGpt);
            this.grpGpt.Controls.Add(this.btnTgDel);
            this.grpGpt.Controls.Add(this.btnTgAdd);
            this.grpGpt.Controls.Add(this.gridGpt);
            this.grpGpt.Location = new System.Drawing.Point(457, 151);
            this.grpGpt.Name = StringDecoder.bt(1547653810);
            this.grpGpt.Size = new System.Drawing.Size(297, 128);
            this.grpGpt.TabIndex = 50;
            this.grpGpt.TabStop = false;

            this.lblGpt.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblGpt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGpt.Location = new System.Drawing.Point(6, 15);
            this.lblGpt.Name = StringDecoder.bt(1547653699);
            this.lblGpt.Size = new System.Drawing.Size(285, 13);
            this.lblGpt.TabIndex = 3;
            this.lblGpt.Text = StringDecoder.bt(1547653724);

            this.btnTgDel.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547653573))));
            this.btnTgDel.Location = new System.Drawing.Point(47, 99);
            this.btnTgDel.Name = StringDecoder.bt(1547653595);
            this.btnTgDel.Size = new System.Drawing.Size(35, 23);
            this.btnTgDel.TabIndex = 2;
            this.btnTgDel.Click += new System.EventHandler(this.btnTgDel_Click);

            this.btnTgAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547653623))));
            this.btnTgAdd.Location = new System.Drawing.Point(6, 99);
            this.btnTgAdd.Name = StringDecoder.bt(1547653517);
            this.btnTgAdd.Size = new System.Drawing.Size(35, 23);
            this.btnTgAdd.TabIndex = 1;
            this.btnTgAdd.Click += new System.EventHandler(this.btnTgAdd_Click);

            this.gridGpt.Location = new System.Drawing.Point(6, 34);
            this.gridGpt.MainView = this.viewGpt;
            this.gridGpt.Name = StringDecoder.bt(1547653529);
            this.gridGpt.Size = new System.Drawing.Size(284, 59);
            this.gridGpt.TabIndex = 0;
            this.gridGpt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewGpt});

            this.viewGpt.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGptName});
            this.viewGpt.GridControl = this.gridGpt;
            this.viewGpt.Name = StringDecoder.bt(1547653553);
            this.viewGpt.OptionsBehavior.AutoExpandAllGroups = true;
            this.viewGpt.OptionsBehavior.Editable = false;
            this.viewGpt.OptionsView.ColumnAutoWidth = false;
            this.viewGpt.OptionsView.ShowColumnHeaders = false;
            this.viewGpt.OptionsView.ShowGroupPanel = false;

            this.colGptName.Caption = StringDecoder.bt(1547662509);
            this.colGptName.FieldName = StringDecoder.bt(1547662420);
            this.colGptName.Name = StringDecoder.bt(1547653449);
            this.colGptName.Visible = true;
            this.colGptName.VisibleIndex = 0;
            this.colGptName.Width = 150;

            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = StringDecoder.bt(1547653476);
            this.tabControl.SelectedTabPage = this.tabMain;
            this.tabControl.Size = new System.Drawing.Size(993, 749);
            this.tabControl.TabIndex = 4;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabMain,
            this.tabSessions});

            this.tabMain.AutoScroll = true;
            this.tabMain.Controls.Add(this.chkCrk);
            this.tabMain.Controls.Add(this.btnSave);
            this.tabMain.Controls.Add(this.lblOutcome);
            this.tabMain.Controls.Add(this.calcOutcome);
            this.tabMain.Controls.Add(this.lblSumIncome);
            this.tabMain.Controls.Add(this.calcSumIncome);
            this.tabMain.Controls.Add(this.grpUserBranch);
            this.tabMain.Controls.Add(this.grpFiles);
            this.tabMain.Controls.Add(this.grpWakeTimes);
            this.tabMain.Controls.Add(this.grpTsehGroup);
            this.tabMain.Controls.Add(this.grpTscSelf);
            this.tabMain.Controls.Add(this.grpGpt);
            this.tabMain.Controls.Add(this.grpDeparts);
            this.tabMain.Name = StringDecoder.bt(1547653502);
            this.tabMain.Size = new System.Drawing.Size(987, 721);
            this.tabMain.Text = StringDecoder.bt(1547653389);

            this.btnSave.Location = new System.Drawing.Point(735, 552);
            this.btnSave.Name = StringDecoder.bt(1547653428);
            this.btnSave.Size = new System.Drawing.Size(62, 23);
            this.btnSave.TabIndex = 83;
            this.btnSave.Text = StringDecoder.bt(1547661588);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.lblOutcome.Location = new System.Drawing.Point(471, 487);
            this.lblOutcome.Name = StringDecoder.bt(1547653315);
            this.lblOutcome.Size = new System.Drawing.Size(258, 13);
            this.lblOutcome.TabIndex = 82;
            this.lblOutcome.Text = StringDecoder.bt(1547653343);

            this.calcOutcome.Location = new System.Drawing.Point(735, 484);
            this.calcOutcome.Name = StringDecoder.bt(1547653304);
            this.calcOutcome.Properties.DisplayFormat.FormatString = StringDecoder.bt(1547653202);
            this.calcOutcome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcOutcome.Properties.EditFormat.FormatString = StringDecoder.bt(1547653202);
            this.calcOutcome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcOutcome.Properties.Mask.EditMask = StringDecoder.bt(1547653202);
            this.calcOutcome.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.calcOutcome.Size = new System.Drawing.Size(62, 20);
            this.calcOutcome.TabIndex = 81;

            this.lblSumIncome.Location = new System.Drawing.Point(453, 463);
            this.lblSumIncome.Name = StringDecoder.bt(1547661526);
            this.lblSumIncome.Size = new System.Drawing.Size(276, 13);
            this.lblSumIncome.TabIndex = 80;
            this.lblSumIncome.Text = StringDecoder.bt(1547653211);

            this.calcSumIncome.Location = new System.Drawing.Point(735, 460);
            this.calcSumIncome.Name = StringDecoder.bt(1547655118);
            this.calcSumIncome.Properties.DisplayFormat.FormatString = StringDecoder.bt(1547653202);
            this.calcSumIncome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcSumIncome.Properties.EditFormat.FormatString = StringDecoder.bt(1547653202);
            this.calcSumIncome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcSumIncome.Properties.Mask.EditMask = StringDecoder.bt(1547653202);
            this.calcSumIncome.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.calcSumIncome.Size = new System.Drawing.Size(62, 20);
            this.calcSumIncome.TabIndex = 79;

            this.grpUserBranch.Controls.Add(this.lblUserBranch);
            this.grpUserBranch.Controls.Add(this.btnUserBranchDel);
            this.grpUserBranch.Controls.Add(this.btnUserBranchAdd);
            this.grpUserBranch.Controls.Add(this.gridUserBranch);
            this.grpUserBranch.Location = new System.Drawing.Point(215, 4);
            this.grpUserBranch.Name = StringDecoder.bt(1547655142);
            this.grpUserBranch.Size = new System.Drawing.Size(226, 290);
            this.grpUserBranch.TabIndex = 78;
            this.grpUserBranch.TabStop = false;

            this.lblUserBranch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblUserBranch.Location = new System.Drawing.Point(6, 15);
            this.lblUserBranch.Name = StringDecoder.bt(1547661822);
            this.lblUserBranch.Size = new System.Drawing.Size(191, 26);
            this.lblUserBranch.TabIndex = 39;
            this.lblUserBranch.Text = StringDecoder.bt(1547655158);

            this.btnUserBranchDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUserBranchDel.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547655017))));
            this.btnUserBranchDel.Location = new System.Drawing.Point(46, 261);
            this.btnUserBranchDel.Name = StringDecoder.bt(1547654924);
            this.btnUserBranchDel.Size = new System.Drawing.Size(34, 23);
            this.btnUserBranchDel.TabIndex = 2;
            this.btnUserBranchDel.Click += new System.EventHandler(this.btnUserBranchDel_Click);

            this.btnUserBranchAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUserBranchAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547654937))));
            this.btnUserBranchAdd.Location = new System.Drawing.Point(6, 261);
            this.btnUserBranchAdd.Name = StringDecoder.bt(1547654961);
            this.btnUserBranchAdd.Size = new System.Drawing.Size(34, 23);
            this.btnUserBranchAdd.TabIndex = 1;
            this.btnUserBranchAdd.Click += new System.EventHandler(this.btnUserBranchAdd_Click);

            this.gridUserBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridUserBranch.Location = new System.Drawing.Point(6, 47);
            this.gridUserBranch.MainView = this.viewUserBranch;
            this.gridUserBranch.Name = StringDecoder.bt(1547657801);
            this.gridUserBranch.Size = new System.Drawing.Size(213, 208);
            this.gridUserBranch.TabIndex = 0;
            this.gridUserBranch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewUserBranch});

            this.viewUserBranch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUserBranchCode,
            this.colUserBranchName});
            this.viewUserBranch.GridControl = this.gridUserBranch;
            this.viewUserBranch.Name = StringDecoder.bt(1547654863);
            this.viewUserBranch.OptionsBehavior.AutoExpandAllGroups = true;
            this.viewUserBranch.OptionsBehavior.Editable = false;
            this.viewUserBranch.OptionsView.ColumnAutoWidth = false;
            this.viewUserBranch.OptionsView.ShowColumnHeaders = false;
            this.viewUserBranch.OptionsView.ShowGroupPanel = false;

            this.colUserBranchCode.Caption = StringDecoder.bt(1547663803);
            this.colUserBranchCode.FieldName = StringDecoder.bt(1547663786);
            this.colUserBranchCode.Name = StringDecoder.bt(1547654874);
            this.colUserBranchCode.Visible = true;
            this.colUserBranchCode.VisibleIndex = 0;
            this.colUserBranchCode.Width = 90;

            this.colUserBranchName.Caption = StringDecoder.bt(1547663823);
            this.colUserBranchName.FieldName = StringDecoder.bt(1547662420);
            this.colUserBranchName.Name = StringDecoder.bt(1547654888);
            this.colUserBranchName.Visible = true;
            this.colUserBranchName.VisibleIndex = 1;

            this.grpFiles.Controls.Add(this.gridFiles);
            this.grpFiles.Controls.Add(this.btnFilesEdit);
            this.grpFiles.Controls.Add(this.btnFilesDel);
            this.grpFiles.Controls.Add(this.btnFilesAdd);
            this.grpFiles.Controls.Add(this.lblFiles);
            this.grpFiles.Location = new System.Drawing.Point(5, 521);
            this.grpFiles.Name = StringDecoder.bt(1547654790);
            this.grpFiles.Size = new System.Drawing.Size(385, 215);
            this.grpFiles.TabIndex = 76;
            this.grpFiles.TabStop = false;

            this.gridFiles.Location = new System.Drawing.Point(6, 28);
            this.gridFiles.MainView = this.viewFiles;
            this.gridFiles.Name = StringDecoder.bt(1547654806);
            this.gridFiles.Size = new System.Drawing.Size(373, 152);
            this.gridFiles.TabIndex = 43;
            this.gridFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFiles});

            this.viewFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFilesName,
            this.colFilesField2,
            this.colFilesField3});
            this.viewFiles.GridControl = this.gridFiles;
            this.viewFiles.Name = StringDecoder.bt(1547654821);
            this.viewFiles.OptionsBehavior.Editable = false;
            this.viewFiles.OptionsView.ColumnAutoWidth = false;
            this.viewFiles.OptionsView.ShowGroupPanel = false;

            this.colFilesName.AppearanceHeader.Options.UseTextOptions = true;
            this.colFilesName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFilesName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFilesName.Caption = StringDecoder.bt(1547654832);
            this.colFilesName.FieldName = StringDecoder.bt(1547662209);
            this.colFilesName.Name = StringDecoder.bt(1547654725);
            this.colFilesName.Visible = true;
            this.colFilesName.VisibleIndex = 0;
            this.colFilesName.Width = 120;

            this.colFilesField2.AppearanceHeader.Options.UseTextOptions = true;
            this.colFilesField2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFilesField2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFilesField2.Caption = StringDecoder.bt(1547654736);
            this.colFilesField2.FieldName = StringDecoder.bt(1547662228);
            this.colFilesField2.Name = StringDecoder.bt(1547654757);
            this.colFilesField2.Visible = true;
            this.colFilesField2.VisibleIndex = 1;
            this.colFilesField2.Width = 100;

            this.colFilesField3.AppearanceHeader.Options.UseTextOptions = true;
            this.colFilesField3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFilesField3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFilesField3.Caption = StringDecoder.bt(1547654768);
            this.colFilesField3.FieldName = StringDecoder.bt(1547662235);
            this.colFilesField3.Name = StringDecoder.bt(1547654665);
            this.colFilesField3.Visible = true;
            this.colFilesField3.VisibleIndex = 2;
            this.colFilesField3.Width = 100;

            this.btnFilesEdit.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547654692))));
            this.btnFilesEdit.Location = new System.Drawing.Point(47, 186);
            this.btnFilesEdit.Name = StringDecoder.bt(1547654713);
            this.btnFilesEdit.Size = new System.Drawing.Size(35, 23);
            this.btnFilesEdit.TabIndex = 42;
            this.btnFilesEdit.Click += new System.EventHandler(this.btnFilesEdit_Click);

            this.btnFilesDel.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547654608))));
            this.btnFilesDel.Location = new System.Drawing.Point(88, 186);
            this.btnFilesDel.Name = StringDecoder.bt(1547654643);
            this.btnFilesDel.Size = new System.Drawing.Size(35, 23);
            this.btnFilesDel.TabIndex = 41;
            this.btnFilesDel.Click += new System.EventHandler(this.btnFilesDel_Click);

            this.btnFilesAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547654536))));
            this.btnFilesAdd.Location = new System.Drawing.Point(6, 186);
            this.btnFilesAdd.Name = StringDecoder.bt(1547654572);
            this.btnFilesAdd.Size = new System.Drawing.Size(35, 23);
            this.btnFilesAdd.TabIndex = 40;
            this.btnFilesAdd.Click += new System.EventHandler(this.btnFilesAdd_Click);

            this.lblFiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFiles.Location = new System.Drawing.Point(6, 9);
            this.lblFiles.Name = StringDecoder.bt(1547661725);
            this.lblFiles.Size = new System.Drawing.Size(254, 13);
            this.lblFiles.TabIndex = 34;
            this.lblFiles.Text = StringDecoder.bt(1547654470);

            this.grpWakeTimes.Controls.Add(this.gridWakeTimes);
            this.grpWakeTimes.Controls.Add(this.btnWakeTimesDel);
            this.grpWakeTimes.Controls.Add(this.btnWakeTimesAdd);
            this.grpWakeTimes.Controls.Add(this.lblWakeTimes);
            this.grpWakeTimes.Location = new System.Drawing.Point(5, 300);
            this.grpWakeTimes.Name = StringDecoder.bt(1547654421);
            this.grpWakeTimes.Size = new System.Drawing.Size(418, 215);
            this.grpWakeTimes.TabIndex = 75;
            this.grpWakeTimes.TabStop = false;

            this.gridWakeTimes.Location = new System.Drawing.Point(6, 28);
            this.gridWakeTimes.MainView = this.viewWakeTimes;
            this.gridWakeTimes.Name = StringDecoder.bt(1547654434);
            this.gridWakeTimes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repWakeStart,
            this.repWakeEnd,
            this.repWakeBranch});
            this.gridWakeTimes.Size = new System.Drawing.Size(404, 152);
            this.gridWakeTimes.TabIndex = 37;
            this.gridWakeTimes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewWakeTimes});

            this.viewWakeTimes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWakeStart,
            this.colWakeEnd,
            this.colWakeBranch,
            this.colWakeRate});
            this.viewWakeTimes.GridControl = this.gridWakeTimes;
            this.viewWakeTimes.Name = StringDecoder.bt(1547654460);
            this.viewWakeTimes.OptionsView.ColumnAutoWidth = false;
            this.viewWakeTimes.OptionsView.ShowGroupPanel = false;
            this.viewWakeTimes.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.rowAct_updated);

            this.colWakeStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colWakeStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWakeStart.Caption = StringDecoder.bt(1547654358);
            this.colWakeStart.ColumnEdit = this.repWakeStart;
            this.colWakeStart.DisplayFormat.FormatString = StringDecoder.bt(1547654379);
            this.colWakeStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colWakeStart.FieldName = StringDecoder.bt(1547659643);
            this.colWakeStart.Name = StringDecoder.bt(1547654392);
            this.colWakeStart.Visible = true;
            this.colWakeStart.VisibleIndex = 0;
            this.colWakeStart.Width = 90;

            this.repWakeStart.AutoHeight = false;
            this.repWakeStart.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repWakeStart.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repWakeStart.DisplayFormat.FormatString = StringDecoder.bt(1547654379);
            this.repWakeStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repWakeStart.EditFormat.FormatString = StringDecoder.bt(1547654379);
            this.repWakeStart.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repWakeStart.Mask.EditMask = StringDecoder.bt(1547654295);
            this.repWakeStart.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repWakeStart.Name = StringDecoder.bt(1547654222);

            this.colWakeEnd.AppearanceHeader.Options.UseTextOptions = true;
            this.colWakeEnd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWakeEnd.Caption = StringDecoder.bt(1547654240);
            this.colWakeEnd.ColumnEdit = this.repWakeEnd;
            this.colWakeEnd.DisplayFormat.FormatString = StringDecoder.bt(1547654379);
            this.colWakeEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colWakeEnd.FieldName = StringDecoder.bt(1547659544);
            this.colWakeEnd.Name = StringDecoder.bt(1547654147);
            this.colWakeEnd.Visible = true;
            this.colWakeEnd.VisibleIndex = 1;
            this.colWakeEnd.Width = 90;

            this.repWakeEnd.AutoHeight = false;
            this.repWakeEnd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repWakeEnd.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repWakeEnd.DisplayFormat.FormatString = StringDecoder.bt(1547654379);
            this.repWakeEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repWakeEnd.EditFormat.FormatString = StringDecoder.bt(1547654379);
            this.repWakeEnd.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repWakeEnd.Mask.EditMask = StringDecoder.bt(1547654295);
            this.repWakeEnd.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repWakeEnd.Name = StringDecoder.bt(1547654174);

            this.colWakeBranch.AppearanceHeader.Options.UseTextOptions = true;
            this.colWakeBranch.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWakeBranch.Caption = StringDecoder.bt(1547654192);
            this.colWakeBranch.ColumnEdit = this.repWakeBranch;
            this.colWakeBranch.FieldName = StringDecoder.bt(1547663403);
            this.colWakeBranch.Name = StringDecoder.bt(1547656133);
            this.colWakeBranch.Visible = true;
            this.colWakeBranch.VisibleIndex = 2;

            this.repWakeBranch.AutoHeight = false;
            this.repWakeBranch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repWakeBranch.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringDecoder.bt(1547663380), StringDecoder.bt(1547654192))});
            this.repWakeBranch.DisplayMember = StringDecoder.bt(1547663380);
            this.repWakeBranch.Name = StringDecoder.bt(1547656144);
            this.repWakeBranch.NullText = string.Empty;
            this.repWakeBranch.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repWakeBranch.ValueMember = StringDecoder.bt(1547663403);

            this.colWakeRate.AppearanceHeader.Options.UseTextOptions = true;
            this.colWakeRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWakeRate.Caption = StringDecoder.bt(1547656174);
            this.colWakeRate.DisplayFormat.FormatString = StringDecoder.bt(1547653202);
            this.colWakeRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWakeRate.FieldName = StringDecoder.bt(1547659460);
            this.colWakeRate.Name = StringDecoder.bt(1547656065);
            this.colWakeRate.Visible = true;
            this.colWakeRate.VisibleIndex = 3;
            this.colWakeRate.Width = 100;

            this.btnWakeTimesDel.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547656092))));
            this.btnWakeTimesDel.Location = new System.Drawing.Point(36, 186);
            this.btnWakeTimesDel.Name = StringDecoder.bt(1547656122);
            this.btnWakeTimesDel.Size = new System.Drawing.Size(27, 23);
            this.btnWakeTimesDel.TabIndex = 36;
            this.btnWakeTimesDel.Click += new System.EventHandler(this.btnWakeTimesDel_Click);

            this.btnWakeTimesAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547656030))));
            this.btnWakeTimesAdd.Location = new System.Drawing.Point(6, 186);
            this.btnWakeTimesAdd.Name = StringDecoder.bt(1547656049);
            this.btnWakeTimesAdd.Size = new System.Drawing.Size(27, 23);
            this.btnWakeTimesAdd.TabIndex = 35;
            this.btnWakeTimesAdd.Click += new System.EventHandler(this.btnWakeTimesAdd_Click);

            this.lblWakeTimes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblWakeTimes.Location = new System.Drawing.Point(6, 9);
            this.lblWakeTimes.Name = StringDecoder.bt(1547655958);
            this.lblWakeTimes.Size = new System.Drawing.Size(404, 13);
            this.lblWakeTimes.TabIndex = 34;
            this.lblWakeTimes.Text = StringDecoder.bt(1547655971);

            this.tabSessions.Controls.Add(this.gridSessions);
            this.tabSessions.Controls.Add(this.pnlSessionButtons);
            this.tabSessions.Name = StringDecoder.bt(1547655930);
            this.tabSessions.Size = new System.Drawing.Size(987, 721);
            this.tabSessions.Text = StringDecoder.bt(1547655817);

            this.gridSessions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSessions.Location = new System.Drawing.Point(0, 0);
            this.gridSessions.MainView = this.viewSessions;
            this.gridSessions.Name = StringDecoder.bt(1547655746);
            this.gridSessions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repSessionVh,
            this.repSessionBranch,
            this.repIsDischarge,
            this.repSessionStop,
            this.repSessionStart});
            this.gridSessions.Size = new System.Drawing.Size(987, 677);
            this.gridSessions.TabIndex = 29;
            this.gridSessions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewSessions});

            this.viewSessions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSessionVh,
            this.colSessionBranch,
            this.colIsDischarge,
            this.colSessionStop,
            this.colSessionStart});
            this.viewSessions.GridControl = this.gridSessions;
            this.viewSessions.Name = StringDecoder.bt(1547655768);
            this.viewSessions.OptionsView.ColumnAutoWidth = false;
            this.viewSessions.OptionsView.ShowGroupPanel = false;
            this.viewSessions.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.SessionChanged);

            this.colSessionVh.AppearanceHeader.Options.UseTextOptions = true;
            this.colSessionVh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSessionVh.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colSessionVh.Caption = StringDecoder.bt(1547663823);
            this.colSessionVh.ColumnEdit = this.repSessionVh;
            this.colSessionVh.FieldName = StringDecoder.bt(1547658778);
            this.colSessionVh.Name = StringDecoder.bt(1547655806);
            this.colSessionVh.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, StringDecoder.bt(1547658778), StringDecoder.bt(1547655693))});
            this.colSessionVh.Visible = true;
            this.colSessionVh.VisibleIndex = 0;
            this.colSessionVh.Width = 150;

            this.repSessionVh.AutoHeight = false;
            this.repSessionVh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repSessionVh.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringDecoder.bt(1547662420), StringDecoder.bt(1547654832))});
            this.repSessionVh.DisplayMember = StringDecoder.bt(1547662420);
            this.repSessionVh.Name = StringDecoder.bt(1547655710);
            this.repSessionVh.NullText = string.Empty;
            this.repSessionVh.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repSessionVh.ValueMember = StringDecoder.bt(1547662466);

            this.colSessionBranch.AppearanceHeader.Options.UseTextOptions = true;
            this.colSessionBranch.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSessionBranch.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colSessionBranch.Caption = StringDecoder.bt(1547655723);
            this.colSessionBranch.ColumnEdit = this.repSessionBranch;
            this.colSessionBranch.FieldName = StringDecoder.bt(1547658611);
            this.colSessionBranch.Name = StringDecoder.bt(1547655626);
            this.colSessionBranch.Visible = true;
            this.colSessionBranch.VisibleIndex = 1;
            this.colSessionBranch.Width = 120;

            this.repSessionBranch.AutoHeight = false;
            this.repSessionBranch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repSessionBranch.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringDecoder.bt(1547662209), StringDecoder.bt(1547655641))});
            this.repSessionBranch.DisplayMember = StringDecoder.bt(1547662209);
            this.repSessionBranch.Name = StringDecoder.bt(1547655670);
            this.repSessionBranch.NullText = string.Empty;
            this.repSessionBranch.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repSessionBranch.ValueMember = StringDecoder.bt(1547657480);

            this.colIsDischarge.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsDischarge.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsDischarge.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colIsDischarge.Caption = StringDecoder.bt(1547655556);
            this.colIsDischarge.ColumnEdit = this.repIsDischarge;
            this.colIsDischarge.FieldName = StringDecoder.bt(1547658700);
            this.colIsDischarge.Name = StringDecoder.bt(1547655585);
            this.colIsDischarge.Visible = true;
            this.colIsDischarge.VisibleIndex = 2;
            this.colIsDischarge.Width = 120;

            this.repIsDischarge.AutoHeight = false;
            this.repIsDischarge.Name = StringDecoder.bt(1547655612);

            this.colSessionStop.AppearanceHeader.Options.UseTextOptions = true;
            this.colSessionStop.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSessionStop.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colSessionStop.Caption = StringDecoder.bt(1547655519);
            this.colSessionStop.ColumnEdit = this.repSessionStop;
            this.colSessionStop.FieldName = StringDecoder.bt(1547658814);
            this.colSessionStop.Name = StringDecoder.bt(1547655438);
            this.colSessionStop.Visible = true;
            this.colSessionStop.VisibleIndex = 3;
            this.colSessionStop.Width = 120;

            this.repSessionStop.AutoHeight = false;
            this.repSessionStop.Name = StringDecoder.bt(1547655453);

            this.colSessionStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colSessionStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSessionStart.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colSessionStart.Caption = StringDecoder.bt(1547655484);
            this.colSessionStart.ColumnEdit = this.repSessionStart;
            this.colSessionStart.FieldName = StringDecoder.bt(1547658796);
            this.colSessionStart.Name = StringDecoder.bt(1547655369);
            this.colSessionStart.Visible = true;
            this.colSessionStart.VisibleIndex = 4;
            this.colSessionStart.Width = 120;

            this.repSessionStart.AutoHeight = false;
            this.repSessionStart.Name = StringDecoder.bt(1547655396);

            this.pnlSessionButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSessionButtons.Controls.Add(this.btnRemSession);
            this.pnlSessionButtons.Controls.Add(this.btnAddSession);
            this.pnlSessionButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSessionButtons.Location = new System.Drawing.Point(0, 677);
            this.pnlSessionButtons.Name = StringDecoder.bt(1547655303);
            this.pnlSessionButtons.Size = new System.Drawing.Size(987, 44);
            this.pnlSessionButtons.TabIndex = 30;

            this.btnRemSession.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547655315))));
            this.btnRemSession.Location = new System.Drawing.Point(109, 11);
            this.btnRemSession.Name = StringDecoder.bt(1547655357);
            this.btnRemSession.Size = new System.Drawing.Size(92, 23);
            this.btnRemSession.TabIndex = 2;
            this.btnRemSession.Text = StringDecoder.bt(1547655261);
            this.btnRemSession.Click += new System.EventHandler(this.RemSession_Click);

            this.btnAddSession.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.bt(1547655272))));
            this.btnAddSession.Location = new System.Drawing.Point(11, 11);
            this.btnAddSession.Name = StringDecoder.bt(1547655191);
            this.btnAddSession.Size = new System.Drawing.Size(92, 23);
            this.btnAddSession.TabIndex = 0;
            this.btnAddSession.Text = StringDecoder.bt(1547655208);
            this.btnAddSession.Click += new System.EventHandler(this.addSession_Click);

            this.chkCrk.AutoSize = true;
            this.chkCrk.Location = new System.Drawing.Point(457, 529);
            this.chkCrk.Name = StringDecoder.bt(1547657153);
            this.chkCrk.Size = new System.Drawing.Size(353, 17);
            this.chkCrk.TabIndex = 84;
            this.chkCrk.Text = StringDecoder.bt(1547657187);
            this.chkCrk.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(993, 749);
            this.Controls.Add(this.tabControl);
            this.Name = StringDecoder.bt(1547657060);
            this.Text = StringDecoder.bt(1547657064);
            this.Load += new System.EventHandler(this.PMain_Load);
            this.grpDeparts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDepUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDepUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeparts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeparts)).EndInit();
            this.grpTsehGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTsehGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTsehGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTsehGroupCheck)).EndInit();
            this.grpTscSelf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTscSelf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTscSelf)).EndInit();
            this.grpGpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcOutcome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcSumIncome.Properties)).EndInit();
            this.grpUserBranch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewUserBranch)).EndInit();
            this.grpFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFiles)).EndInit();
            this.grpWakeTimes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridWakeTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWakeTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeStart.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeEnd.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWakeBranch)).EndInit();
            this.tabSessions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSessionVh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSessionBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIsDischarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSessionStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSessionStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSessionButtons)).EndInit();
            this.pnlSessionButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private System.Windows.Forms.GroupBox grpDeparts;
        private System.Windows.Forms.GroupBox grpTsehGroup;
        private DevExpress.XtraEditors.LabelControl lblTsehGroup;
        private DevExpress.XtraEditors.SimpleButton btnTscGrDel;
        private DevExpress.XtraEditors.SimpleButton btnTsexAdd;
        private DevExpress.XtraGrid.GridControl gridTsehGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTsehGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colTsehGroupName;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repTsehGroupCheck;
        private DevExpress.XtraGrid.GridControl gridDepUsers;
        /// <summary>
        /// Read-only; btnDepUsDel_Click reads IdField from its first selected row.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewDepUsers;
        private DevExpress.XtraGrid.Columns.GridColumn colDepUsersName;
        private DevExpress.XtraEditors.SimpleButton btnDepUsDel;
        private DevExpress.XtraEditors.SimpleButton btnDepUsAdd;
        private DevExpress.XtraEditors.LabelControl lblDepUsers;
        private DevExpress.XtraGrid.GridControl gridDeparts;
        /// <summary>
        /// Read-only; tsbtnDepRemove_Click reads IdField from its first selected row.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeparts;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartsName;
        private DevExpress.XtraEditors.SimpleButton btnDepRemove;
        private DevExpress.XtraEditors.SimpleButton btnDepAdd;
        private DevExpress.XtraEditors.LabelControl lblDeparts;
        private System.Windows.Forms.GroupBox grpTscSelf;
        private DevExpress.XtraGrid.GridControl gridTscSelf;
        /// <summary>
        /// Read-only; toolStripButton2_Click reads PKey from its focused row.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewTscSelf;
        private DevExpress.XtraGrid.Columns.GridColumn colTscSelfName;
        private DevExpress.XtraEditors.SimpleButton btnTscSelfDel;
        private DevExpress.XtraEditors.SimpleButton btnTscSelfAdd;
        private DevExpress.XtraEditors.LabelControl lblTscSelf;
        private DevExpress.XtraGrid.Columns.GridColumn colTscSelfUser;
        private System.Windows.Forms.GroupBox grpGpt;
        private DevExpress.XtraEditors.LabelControl lblGpt;
        private DevExpress.XtraEditors.SimpleButton btnTgDel;
        private DevExpress.XtraEditors.SimpleButton btnTgAdd;
        private DevExpress.XtraGrid.GridControl gridGpt;
        /// <summary>
        /// Read-only; btnTgDel_Click reads IdField from its first selected row.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewGpt;
        private DevExpress.XtraGrid.Columns.GridColumn colGptName;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabMain;
        private DevExpress.XtraTab.XtraTabPage tabSessions;
        private DevExpress.XtraGrid.GridControl gridSessions;
        /// <summary>
        /// Editable sessions view whose column FieldNames come from StringDecoder.bt calls with the
        /// same arguments as SessionVhRID, SessionBrRID, IsDischarge, SessionStop and SessionStart,
        /// so the handlers' names and the grid's must change together.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewSessions;
        private DevExpress.XtraGrid.Columns.GridColumn colSessionVh;
        /// <summary>
        /// Lookup editor for the SessionVhRID column; its ValueMember uses the same argument as
        /// IdField, and its data source is the STselfDepFill table set on Load.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSessionVh;
        private DevExpress.XtraGrid.Columns.GridColumn colSessionBranch;
        /// <summary>
        /// Lookup editor for the SessionBrRID column; its ValueMember matches PKey, and its source
        /// is the STbranchFill table.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSessionBranch;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDischarge;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repIsDischarge;
        private DevExpress.XtraGrid.Columns.GridColumn colSessionStop;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repSessionStop;
        private DevExpress.XtraGrid.Columns.GridColumn colSessionStart;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repSessionStart;
        private DevExpress.XtraEditors.PanelControl pnlSessionButtons;
        private DevExpress.XtraEditors.SimpleButton btnRemSession;
        private DevExpress.XtraEditors.SimpleButton btnAddSession;
        private System.Windows.Forms.GroupBox grpWakeTimes;
        private DevExpress.XtraGrid.GridControl gridWakeTimes;
        /// <summary>
        /// Editable view whose columns use the same names as EStart, EEnd, BranchRID and ERate, the
        /// columns rowAct_updated reads.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewWakeTimes;
        private DevExpress.XtraGrid.Columns.GridColumn colWakeStart;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repWakeStart;
        private DevExpress.XtraGrid.Columns.GridColumn colWakeEnd;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repWakeEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colWakeBranch;
        /// <summary>
        /// Lookup for the branch column; its ValueMember matches BranchRID, and its data source is
        /// the SSession table bound on Load.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repWakeBranch;
        private DevExpress.XtraGrid.Columns.GridColumn colWakeRate;
        private DevExpress.XtraEditors.SimpleButton btnWakeTimesDel;
        private DevExpress.XtraEditors.SimpleButton btnWakeTimesAdd;
        private DevExpress.XtraEditors.LabelControl lblWakeTimes;
        private System.Windows.Forms.GroupBox grpFiles;
        private DevExpress.XtraGrid.GridControl gridFiles;
        /// <summary>
        /// Read-only; the edit and delete handlers read PKey from its focused row.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewFiles;
        private DevExpress.XtraGrid.Columns.GridColumn colFilesName;
        private DevExpress.XtraGrid.Columns.GridColumn colFilesField2;
        private DevExpress.XtraGrid.Columns.GridColumn colFilesField3;
        private DevExpress.XtraEditors.SimpleButton btnFilesEdit;
        private DevExpress.XtraEditors.SimpleButton btnFilesDel;
        private DevExpress.XtraEditors.SimpleButton btnFilesAdd;
        private DevExpress.XtraEditors.LabelControl lblFiles;
        private System.Windows.Forms.GroupBox grpUserBranch;
        private DevExpress.XtraEditors.LabelControl lblUserBranch;
        private DevExpress.XtraEditors.SimpleButton btnUserBranchDel;
        private DevExpress.XtraEditors.SimpleButton btnUserBranchAdd;
        private DevExpress.XtraGrid.GridControl gridUserBranch;
        /// <summary>
        /// Read-only; btnUserBranchDel_Click reads PKey from its first selected row.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewUserBranch;
        private DevExpress.XtraGrid.Columns.GridColumn colUserBranchCode;
        private DevExpress.XtraGrid.Columns.GridColumn colUserBranchName;
        private DevExpress.XtraEditors.LabelControl lblSumIncome;
        /// <summary>
        /// Filled from BFSumIncome of the first budget row and saved as PSumIncome.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit calcSumIncome;
        private DevExpress.XtraEditors.LabelControl lblOutcome;
        /// <summary>
        /// Filled from BFOutcome of the first budget row and saved as POutcome.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit calcOutcome;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// Set from BFCRK when that value is not in NULL, and saved as PCRK.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCrk;
        #endregion
    }
}
