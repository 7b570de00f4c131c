/*
 * Lets a user call up a production card by its year.month-index number, edit its work records in
 * the Damjlaga grid, its workshop weights, barcode and note, save them back to SQL Server, and
 * move the card to its next workshop. PMain_Load fills the performer, machine and SuljmelDetail
 * lookup tables into the shared DataSet ds. btCallCard_Click then drops the previous card's tables
 * and reloads the header, the Damjlaga rows, the weights and the barcode for iCardID. Grid events
 * record each edited row in ChangedRows and raise the IsChanged, IsChangedWeight and
 * IsChangedOther flags that colour the state labels. btDone_Click saves in a fixed order: weights,
 * then barcode and note, then changed Damjlaga rows, and it stops at the first step that fails;
 * the three move menu items refuse to run while Damjlaga or weight edits are unsaved.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using PluginInterface;
using System.Drawing;

namespace FenlenixCardDuudah
{
    public partial class PMain : FormPlugin
    {


        #region Init
        /// <summary>
        /// Backing field for IsChanged, which tracks unsaved edits in the Damjlaga grid.
        /// </summary>
        private bool _isChanged;
        /// <summary>
        /// The setter only acts when the value really changes, so setting the same value twice
        /// leaves the label alone. IsChanged and IsChangedWeight both report through lbChangeState,
        /// so the label returns to the unchanged text only when the other flag is also false.
        /// </summary>
        private bool IsChanged
        {
            set
            {
                if (value != _isChanged)
                {
                    _isChanged = value;
                    if (_isChanged)
                    {
                        lbChangeState.Text = "Өөрчлөгдсөн!";
                        lbChangeState.ForeColor = Color.Red;
                    }
                    else
                    {
                        if (!IsChangedWeight)
                        {
                            lbChangeState.Text = "Өөрчлөгдөөгүй";
                            lbChangeState.ForeColor = Color.Black;
                        }
                    }
                }
            }
            get { return _isChanged; }
        }

        /// <summary>
        /// Tracks unsaved barcode or note edits and shows them by colouring lbBarcode and lbDesc
        /// red, not through lbChangeState. Unlike IsChanged, this setter repaints on every
        /// assignment, even when the value is the same.
        /// </summary>
        private bool _isChangedOther;
        private bool IsChangedOther
        {
            set
            {
                {
                    _isChangedOther = value;
                    if (_isChangedOther)
                    {
                        lbBarcode.Appearance.ForeColor = Color.Red;
                        lbDesc.Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        lbBarcode.Appearance.ForeColor = Color.Black;
                        lbDesc.Appearance.ForeColor = Color.Black;
                    }
                }
            }
            get { return _isChangedOther; }
        }

        /// <summary>
        /// Weight-grid counterpart of IsChanged that shares lbChangeState with it. For example, if
        /// a Damjlaga row is edited and the weights are then saved, setting this to false leaves
        /// the label red because IsChanged is still true.
        /// </summary>
        private bool _isChangedWeight;
        private bool IsChangedWeight
        {
            set
            {
                {
                    _isChangedWeight = value;
                    if (_isChangedWeight)
                    {
                        lbChangeState.Text = "Өөрчлөгдсөн!";
                        lbChangeState.ForeColor = Color.Red;
                    }
                    else
                    {
                        if (!IsChanged)
                        {
                            lbChangeState.Text = "Өөрчлөгдөөгүй";
                            lbChangeState.ForeColor = Color.Black;
                        }
                    } 
                }
            }
            get { return _isChangedWeight; }
        }

        /// <summary>
        /// When true, btCallCard_Click returns quietly on an empty index box instead of showing the
        /// prompt.
        /// </summary>
        private bool IsNotShowMSG_onCallCard;

        /// <summary>
        /// Holds every table the form uses: the lookups from PMain_Load, the called card's tables,
        /// and the scratch table "entry" that many queries overwrite. "entry" must be read right
        /// after the Fill that filled it.
        /// </summary>
        DataSet ds = new DataSet();

        /// <summary>
        /// -1 means no card is loaded; the move items and msManageTimeToFinish refuse to run in
        /// that state. CardNo keeps the last composed number, such as "15.03-127", so
        /// btCallCard_Click can put it back into the boxes.
        /// </summary>
        int iCardID = -1;
        string CardNo = "";

        /// <summary>
        /// Names of the tables in ds. btCallCard_Click drops the three card tables by these names
        /// before it loads another card.
        /// </summary>
        string tCardWeight = "CardWeight"; 
        string tCardHeader = "CardHeader";
        string tCardDamjlaga = "CardDamjlaga";
        string tWhoDone = "WhoDone";
        string tFenlenixMachine = "FenlenixMachine";
        string tSuljmelDetail = "SuljmelDetail";
        string tBarcode = "Barcode";

        /// <summary>
        /// Each entry marks one Damjlaga row by the pair DamjlagaInfoID plus serverdate. Two rows
        /// of the same Damjlaga, such as one copied by btAddRow, differ only by serverdate.
        /// SaveDamjlagas writes only rows that match an entry.
        /// </summary>
        List<ChangedRow> ChangedRows = new List<ChangedRow>();
        /// <summary>
        /// Holds both null and DBNull.Value, so Null.Contains(v) is true for either empty value
        /// that a grid cell or DataRow field can return.
        /// </summary>
        List<object> Null = new List<object>();
        /// <summary>
        /// SaveOther reruns its update whenever a SqlException's Data["HelpLink.EvtID"] equals this
        /// value.
        /// </summary>
        string ErrorEvtID_ProcessID = "1205";

        public PMain()
        {
            InitializeComponent();
            // Both empty forms are added here, after the designer controls exist and before any
            // handler can use the list.
            Null.Add(null);
            Null.Add(DBNull.Value);
        }

        #endregion

        #region Events
        /// <summary>
        /// Applies the edit and delete permissions, loads the lookup tables that the grid editors
        /// bind to, and presets the card-year box.
        /// </summary>
        private void PMain_Load(object sender, EventArgs e)
        {
            if (!isEditable)
            {
                gvDamjlaga.OptionsBehavior.Editable = false;
                btDone.Enabled = false;
            }
            if (!isDeletable)
            {
                tsmDeleteDamjlaga.Enabled = false;
            }

            // The same @user_id value is stamped on every communicator row in the query below, so
            // those rows pass the UserID filter in gvDamjlaga_ShownEditor.
            DBRes.AddParam(new SqlParameter("@user_id", SqlDbType.Int)).Value = UserID;
            // Labor rows keep their positive LaborID as WhoDoneID, while communicators get
            // CommunicatorID negated (7 becomes -7); SaveDamjlagas relies on that sign. The left
            // joins give one labor row per user branch and per Damjlaga, and IsMinDamjlaga is 1
            // only on the row with the labor's lowest DamjlagaInfoID, so filtering on it keeps one
            // row per labor. Rows with a blank code are dropped, and SQL Server sorts NULL
            // FiredDate first, which lists unfired people first.
            DBRes.Fill(ds, @"SELECT c.*
                FROM
                (
                    SELECT
                        l.LaborID WhoDoneID,
                        l.LaborCode WhoDoneCode,
                        l.FirstName + ISNULL('.' + SUBSTRING(l.LastName,1,1) ,'') WhoDoneName,
                        N'[Ажилчин]' WhoDoneType,
                        CAST(1 AS Bit) IsLabor,
                        dbo.DateToStr(l.FiredDate) FiredDate, sae.EeljName, ls.SAEID,
                        lp.PositionName,
                        up.UserID,
                        ld.DamjlagaInfoID,
                        case
                            when ld.DamjlagaInfoID is null then null
                            when ld.DamjlagaInfoID = ll.minID then 1
                            else 0 end IsMinDamjlaga
                    FROM
                        tLabor l with (nolock) LEFT JOIN
                        tLaborSAE ls with (nolock) ON l.LaborID=ls.LaborID LEFT JOIN
                        tFenlenixAutoEelj sae with (nolock) ON ls.SAEID=sae.SAEID INNER JOIN
                        tLaborPosition lp with (nolock) ON l.LaborPositionID=lp.LaborPositionID left JOIN
                        tUserBranch up with (nolock) on l.BranchID = up.BranchID left join
                        tLaborDamjlaga ld with (nolock) on l.LaborID = ld.LaborID left join
                        (
                            select ll.LaborID, Min(ll.DamjlagaInfoID) minID
                            from tLaborDamjlaga ll with (nolock)
                            group by ll.LaborID
                        ) ll on l.LaborID = ll.LaborID

                    UNION ALL

                    SELECT
                        vc.CommunicatorID * -1 WhoDoneID,
                        vc.CommName WhoDoneCode,
                        vc.CommName WhoDoneName,
                        N'[Байгууллага]' WhoDoneType,
                        CAST(0 AS Bit) IsLabor,
                        NULL FiredDate,
                        NULL EeljName,
                        NULL SAEID,
                        NULL PositionName,
                        @user_id UserID,
                        NULL DamjlagaInfoID,
                        null IsMinDamjlaga
                    FROM vCommunicator vc
                ) c
                WHERE c.WhoDoneCode IS NOT NULL AND c.WhoDoneCode <> '' AND c.WhoDoneCode <> ' '
                ORDER BY c.FiredDate, c.WhoDoneType, c.WhoDoneName, c.WhoDoneCode", tWhoDone);
            // The editor is bound to the whole table here; gvDamjlaga_ShownEditor narrows it per
            // row each time the editor opens.
            repWhoDone.DataSource = ds.Tables[tWhoDone];

            DBRes.Fill(ds,
                "SELECT MachineName, FenlenixMachineID FROM tFenlenixMachine ORDER BY MachineName",
                tFenlenixMachine);
            repFenlenixMachine.DataSource = ds.Tables[tFenlenixMachine];

            DBRes.Fill(ds,
                "SELECT SuljmelDetailID, DetailName FROM tSuljmelDetail ORDER BY DetailName",
                tSuljmelDetail);
            repSuljmelDetail.DataSource = ds.Tables[tSuljmelDetail];


            // Takes the last two digits of the server year: a year of 2015 gives
            // "2015".Substring(2) = "15".
            cbCardNoYear.Text = GetServerDate().Year.ToString().Substring(2);
            // Focus starts in the month box, so the user can type the card number right away.
            tbCardNoMonth.Select();

            // The barcode label and box are made visible when the user has any row in
            // tUserBarcode.
            DBRes.Fill(ds, "SELECT * FROM tUserBarcode WHERE UserID = " + UserID.ToString(), "entry");
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                lbBarcode.Visible = true;
                tbBarcode.Visible = true;
            }

            // Only the column is hidden; Cost values are still loaded and still written by
            // SaveDamjlagas.
            if (!is_can_see_cost)
            {
                gvDamjlaga.Columns["Cost"].Visible = false;
            }

        }

        /// <summary>
        /// Loads the card whose number is in the three boxes. It also runs from the Enter key in
        /// either number box, from tsmShowEtsesCards and after each move.
        /// </summary>
        private void btCallCard_Click(object sender, EventArgs e)
        {
            if (IsChanged || IsChangedWeight)
            {
                // Yes saves through btDone_Click. No lets the code below clear ChangedRows, which
                // discards the grid edits.
                if (MessageBox.Show("Та " + CardNo + " картад хийсэн өөрчлөлтөө хадгалах уу?",
                    "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    btDone_Click(null,null);
                    // A flag that is still set means a save step failed. The boxes are rebuilt
                    // from CardNo, so "15.03-127" gives "15", "03" and "127", and the user stays
                    // on the card whose edits are still in the grid.
                    if (IsChanged || IsChangedWeight)
                    {
                        cbCardNoYear.Text = CardNo.Substring(0, 2);
                        tbCardNoMonth.Text = CardNo.Substring(3, 2);
                        tbCardNoIndex.Text = CardNo.Substring(6, CardNo.Length - 6);
                        return;
                    }
                }
            }
            // From here the previous card is discarded, whether it was saved or not.
            ChangedRows.Clear();
            IsChanged = false;

            // The previous card's tables are dropped so that no rows of that card remain in ds
            // when the new card is filled.
            if (ds.Tables.IndexOf(tCardDamjlaga) >= 0)
            {
                ds.Tables.Remove(tCardDamjlaga);
            }
            if (ds.Tables.IndexOf(tCardWeight) >= 0)
            {
                ds.Tables.Remove(tCardWeight);
            }
            if (ds.Tables.IndexOf(tCardHeader) >= 0)
            {
                ds.Tables.Remove(tCardHeader);
            }
            gcDamjlaga.DataSource = null;
            gcCardWeight.DataSource = null;

            // Clearing tbDesc fires tbDesc_EditValueChanged, which sets IsChangedOther. Only
            // LoadCardOther resets that flag, and it runs only after a card is found.
            ClearCardHeader();
            iCardID = -1;
            // Save stays disabled until a card is loaded, so an empty or missing number leaves
            // nothing to save.
            btDone.Enabled = false;

            // Only the index box is checked; the year and month boxes are used as they are.
            if (tbCardNoIndex.Text.Length == 0)
            {
                if (!IsNotShowMSG_onCallCard)
                    MessageBox.Show("Картын дугаараа оруулна уу!");
                return;
            }
            // Builds the number in the format "year.month-index": "15", "03" and "127" give
            // "15.03-127".
            CardNo = cbCardNoYear.Text + "." + tbCardNoMonth.Text + "-" + tbCardNoIndex.Text;
            DBRes.AddParam(new SqlParameter("@CardNo", SqlDbType.NVarChar)).Value = CardNo;
            DBRes.Fill(ds, "SELECT CardID, IsCanAlter, IsSample FROM tCard WHERE CardNo=@CardNo", "entry");
            if (ds.Tables["entry"].Rows.Count == 0)
            {
                MessageBox.Show("'" + CardNo + "' дугаартай карт байхгүй байна!");
                return;
            }
            // The first matching card is used.
            iCardID = (int)ds.Tables["entry"].Rows[0]["CardID"];

            // Дэд системээс шилжүүлгийг хөгжүүлэлтийи цуцлав.
            if (!DefaultSettings.IsForSmall)
            {
                tsmShiljuuleh.Enabled = false;
                tsmDisSend.Enabled = false;
            }

            // The order matters. LoadCardHeader writes tbDesc and LoadCardOther writes tbBarcode,
            // and each write sets IsChangedOther; LoadCardOther clears the flag last, so the
            // freshly loaded card shows as unchanged.
            LoadCardHeader();
            LoadCardDamjlaga();
            LoadCardWeight();
            LoadCardOther();

            // The controls disabled above are re-enabled according to the form's permissions now
            // that a card is loaded.
            btDone.Enabled = isEditable;
            gvDamjlaga.OptionsBehavior.Editable = isEditable;
            tsmDeleteDamjlaga.Enabled = isDeletable;

            gvCardWeight.OptionsBehavior.Editable = isEditable;

            // If the card has ever been moved into the workshop coded 'nyrav', its weights become
            // read-only, even for users with edit rights.
            DBRes.Fill(ds, @"select m.id from
    tCard_Move m inner join
    tCard_Move_Line l on m.id = l.move_id
where m.to_tseh_id = dbo.GetTsehByCode('nyrav') and l.CardID=" + iCardID.ToString(), "entry");
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                gvCardWeight.OptionsBehavior.Editable = false;
            }

            gcWeight.AppearanceCaption.ForeColor = Color.Black;

            gcDamjlaga.Focus();
            // This is set after all loads so that the card opens with no weight change pending.
            IsChangedWeight = false;

        }

        /// <summary>
        /// Fills the per-workshop weight rows from spOneCardWeightGV, binds them and clears
        /// IsChangedWeight. SaveWeight calls it after writing, so the grid shows what the server
        /// holds.
        /// </summary>
        private void LoadCardWeight()
        {
            DBRes.AddParam(new SqlParameter("@CardID", SqlDbType.Int)).Value = iCardID;
            DBRes.Fill(ds, "spOneCardWeightGV", tCardWeight,
                            CommandType.StoredProcedure, false, Conn, null);
            gcCardWeight.DataSource = ds.Tables[tCardWeight];

            IsChangedWeight = false;
        }

        /// <summary>
        /// Copies the first row returned by spLoadOneCard into the read-only header boxes. The cast
        /// of IsSample expects that row to exist and to hold a non-null value.
        /// </summary>
        private void LoadCardHeader()
        {
            DBRes.AddParam(new SqlParameter("@CardID", SqlDbType.Int)).Value = iCardID;
            DBRes.Fill(ds, "spLoadOneCard", tCardHeader,
                            CommandType.StoredProcedure, false, Conn, null);

            tbZagvarCode.EditValue = ds.Tables[tCardHeader].Rows[0]["ZagvarCode"];
            tbQuantity.EditValue = ds.Tables[tCardHeader].Rows[0]["Quantity"];
            tbSize.EditValue = ds.Tables[tCardHeader].Rows[0]["Size"];
            tbVarName.EditValue = ds.Tables[tCardHeader].Rows[0]["VarName"];
            tbDesc.EditValue = ds.Tables[tCardHeader].Rows[0]["Desc"];
            tbZahialga.EditValue = ds.Tables[tCardHeader].Rows[0]["ZahDesc"];
            tbUtasNo.EditValue = ds.Tables[tCardHeader].Rows[0]["UtasNo"];
            tbGage.EditValue = ds.Tables[tCardHeader].Rows[0]["Gage"];
            tbDateStr.EditValue = ds.Tables[tCardHeader].Rows[0]["DateStr"];
            chIsSample.Checked = (bool)ds.Tables[tCardHeader].Rows[0]["IsSample"];
        }

        /// <summary>
        /// Puts the card's StikerNo into tbBarcode. That write fires tbBarcode_EditValueChanged, so
        /// IsChangedOther is reset afterwards; SaveOther calls this method for the same reason.
        /// </summary>
        private void LoadCardOther()
        {
            DBRes.Fill(ds, "SELECT StikerNo FROM tCard WHERE CardID = " + iCardID.ToString(), tBarcode);
            tbBarcode.EditValue = ds.Tables[tBarcode].Rows[0][0];

            IsChangedOther = false;
        }

        /// <summary>
        /// Reloads the Damjlaga rows for this card and user and rebinds the grid. Any row that
        /// exists only in memory, such as an unsaved one from btAddRow, is lost when this runs.
        /// </summary>
        private void LoadCardDamjlaga()
        {
            DBRes.AddParam(new SqlParameter("@CardID", SqlDbType.Int)).Value = iCardID;
            DBRes.AddParam(new SqlParameter("@UserID", SqlDbType.Int)).Value = UserID;
            DBRes.Fill(ds, "spLoadOneCardDamjlagaSmall", tCardDamjlaga,
                            CommandType.StoredProcedure, false, Conn, null);
            gcDamjlaga.DataSource = ds.Tables[tCardDamjlaga];
        }

        /// <summary>
        /// Blanks the header boxes between cards; the barcode box is left as it is.
        /// </summary>
        private void ClearCardHeader()
        {
            tbZagvarCode.EditValue = null;
            tbQuantity.EditValue = null;
            tbSize.EditValue = null;
            tbVarName.EditValue = null;
            tbDesc.EditValue = null;
            tbZahialga.EditValue = null;
            tbUtasNo.EditValue = null;
            tbGage.EditValue = null;
            tbDateStr.EditValue = null;
            chIsSample.Checked = false;
        }

        /// <summary>
        /// Runs on every Damjlaga cell change, including changes made by code through
        /// SetRowCellValue. It registers the row in ChangedRows, raises IsChanged, fills a missing
        /// start date, and keeps the minute totals of "fenlenix" rows in step.
        /// </summary>
        private void gvDamjlaga_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (!NULL.Contains(gvDamjlaga.GetRowCellValue(e.RowHandle, "IsFreezeRow")) &&
                Convert.ToBoolean(gvDamjlaga.GetRowCellValue(e.RowHandle, "IsFreezeRow")))
            {
                // FreezeRow удирдамж байгаа тохиолдолд бүх засварын боломжийг алга болгоно.
                return;
            }

            // Finds an existing ChangedRows entry with the same DamjlagaInfoID and serverdate as
            // the edited row.
            ChangedRow c = null;
            foreach (ChangedRow cr in ChangedRows)
                if (cr.DamjlagaInfoID == Convert.ToInt32(gvDamjlaga.GetRowCellValue(e.RowHandle, "DamjlagaInfoID"))
                    && Convert.ToDateTime(gvDamjlaga.GetRowCellValue(e.RowHandle, "serverdate")) == cr.serverdate)
                {
                    c = cr;
                    break;
                }
                // The new entry's server time is also written into the row's serverdate. For
                // example, the first edit stamps time T on the row, and the second edit then finds
                // the entry (id, T) instead of adding another one.
                if ( c == null) // Байгаад байгаа мөрөнд өөрчлөгдөж байвал өөрчлөгдөж байгааг нь бүртгэнэ.
                {
                    ChangedRow cr = new ChangedRow(Convert.ToInt32(gvDamjlaga.GetRowCellValue(e.RowHandle, "DamjlagaInfoID")), GetServerDate());
                    ChangedRows.Add(cr);
                    ds.Tables[tCardDamjlaga].Rows[gvDamjlaga.GetDataSourceRowIndex(e.RowHandle)]["serverdate"] = cr.serverdate;
                    c = cr;
                }

                // A change to TotalCost alone does not mark the card as changed.
                if (e.Column.FieldName != "TotalCost")
                {
                    IsChanged = true;
                }


                // Choosing a performer on a row that has no start date fills in the server time.
                // That SetRowCellValue runs this handler again for the DateStart column.
                if (e.Column.FieldName == "WhoDoneID" && !Null.Contains(gvDamjlaga.GetRowCellValue(e.RowHandle, "WhoDoneID")) &&
                    Null.Contains(gvDamjlaga.GetRowCellValue(e.RowHandle, "DateStart")))
                {
                    gvDamjlaga.SetRowCellValue(e.RowHandle, "DateStart", GetServerDate());
                }

                // Only rows of the workshop coded "fenlenix" get the automatic minute totals. A
                // quality-check row (IsChanarDamjlaga) receives the sum of the machine rows'
                // minutes.
                if (gvDamjlaga.GetRowCellValue(e.RowHandle, "TsehCode").ToString() == "fenlenix")
                {
                    if (!(Convert.ToBoolean(gvDamjlaga.GetRowCellValue(e.RowHandle, "IsChanarDamjlaga"))))
                    {
                        // When a machine row's minutes change, the quality row is recalculated
                        // from all machine rows.
                        if (e.Column.FieldName == "TimeWorked")
                        {
                            // The sum is built by one server query per row: minutes 30 and 45 give
                            // SELECT 0+30 = 30, then SELECT 30+45 = 75. Rows without a machine or
                            // without minutes are skipped. If there are several quality rows, the
                            // last one found is the one updated.
                            double sumTimeWorked = 0;
                            int ChanarRowHandle = -1;
                            for (int i = 0; i < gvDamjlaga.RowCount; i++)
                            {
                                if ((!Convert.ToBoolean(gvDamjlaga.GetRowCellValue(i, "IsChanarDamjlaga"))) &&
                                    !Null.Contains(gvDamjlaga.GetRowCellValue(i, "FenlenixMachineID")))
                                {
                                    if (!Null.Contains(gvDamjlaga.GetRowCellValue(i, "TimeWorked")))
                                    {
                                        DBRes.AddParam(new SqlParameter("@TimeWorked", SqlDbType.Float)).Value =
                                            gvDamjlaga.GetRowCellValue(i, "TimeWorked");
                                        DBRes.AddParam(new SqlParameter("@SumTimeWorked", SqlDbType.Float)).Value = sumTimeWorked;
                                        DBRes.Fill(ds, "SELECT @SumTimeWorked + @TimeWorked tt", "entry");
                                        sumTimeWorked = Convert.ToDouble(ds.Tables["entry"].Rows[0][0]);
                                    }
                                }
                                else if (Convert.ToBoolean(gvDamjlaga.GetRowCellValue(i, "IsChanarDamjlaga")))
                                {
                                    ChanarRowHandle = i;
                                }
                            }
                            // The quality row is only updated once it has a performer. Setting its
                            // TimeWorked runs this handler again with the TimeWorked column on a
                            // quality row, and the else branch skips that column, so the recursion
                            // stops.
                            if (ChanarRowHandle >= 0 && !Null.Contains(gvDamjlaga.GetRowCellValue(ChanarRowHandle, "WhoDoneID")))
                            {
                                gvDamjlaga.SetRowCellValue(ChanarRowHandle, "TimeWorked", sumTimeWorked);
                            }
                        }
                    }
                    else
                    {
                        // When any other field of a quality row changes, such as its performer or
                        // end date, the row's minutes are recalculated from the machine rows,
                        // leaving the row itself out.
                        if (e.Column.FieldName != "TimeWorked")
                        {
                            double sumTimeWorked = 0;
                            for (int i = 0; i < gvDamjlaga.RowCount; i++)
                            {
                                if (e.RowHandle != i &&
                                    !Null.Contains(gvDamjlaga.GetRowCellValue(i, "TimeWorked")) &&
                                    !Null.Contains(gvDamjlaga.GetRowCellValue(i, "FenlenixMachineID")))
                                {
                                    DBRes.AddParam(new SqlParameter("@TimeWorked", SqlDbType.Float)).Value =
                                        gvDamjlaga.GetRowCellValue(i, "TimeWorked");
                                    DBRes.AddParam(new SqlParameter("@SumTimeWorked", SqlDbType.Float)).Value = sumTimeWorked;
                                    DBRes.Fill(ds, "SELECT @SumTimeWorked + @TimeWorked tt", "entry");
                                    sumTimeWorked = Convert.ToDouble(ds.Tables["entry"].Rows[0][0]);
                                }
                            }
                            // The total is written even when it is 0, for example when no machine
                            // row has minutes yet.
                            gvDamjlaga.SetRowCellValue(e.RowHandle, "TimeWorked", sumTimeWorked);
                        }
                    }
                }

        }

        /// <summary>
        /// Saves weights first, then barcode and note, then Damjlaga rows. A false result from
        /// either of the first two stops the chain, and the flags that stay set let
        /// btCallCard_Click see the failure.
        /// </summary>
        private void btDone_Click(object sender, EventArgs e)
        {
            if (!SaveWeight())
                return;
            if (!SaveOther())
                return;
            SaveDamjlagas();
        }

        /// <summary>
        /// Writes each registered row to tCDWhoDo and, when an end date is set, to the completion
        /// tables, all through one reused SqlCommand. It stops at the first invalid row or SQL
        /// error. Rows before that point are already written but keep their ChangedRows entries;
        /// because their new CDWhoDoID is stored, a later save updates them instead of inserting
        /// them again.
        /// </summary>
        private void SaveDamjlagas()
        {
            string error = "";
            int CDWhoDoID = -1;
            SqlCommand cmd = new SqlCommand("", Conn);
            // The loop walks the table rows, not ChangedRows, so an entry whose row was removed
            // from the table matches nothing here.
            foreach (DataRow dr in ds.Tables[tCardDamjlaga].Rows)
            {
                bool changed = false;
                foreach (ChangedRow cr in ChangedRows)
                    if (cr.DamjlagaInfoID == Convert.ToInt32(dr["DamjlagaInfoID"]) && Convert.ToDateTime(dr["serverdate"]) == cr.serverdate)
                    {
                        changed = true;
                        break;
                    }

                if (changed)
                {
                    // The command is reused, so the previous row's parameters and id are cleared
                    // first.
                    cmd.Parameters.Clear();
                    error = "";
                    CDWhoDoID = -1;

                    // All problems found on this row are collected into one message.
                    if (Null.Contains(dr["DateStart"]))
                    {
                        error += "дамжлагын эхлэх огноог оруулаагүй байна!\n";
                    }
                    if (Null.Contains(dr["Quantity"]) || !MiniFunc.IsNumeric(dr["Quantity"].ToString()))
                    {
                        error += "тоо ширхэгийг оруулаагүй эсвэл буруу оруулсан байна!\n";
                    }
                    if (Null.Contains(dr["WhoDoneID"]))
                    {
                        error += "гүйцэтгэгчийг оруулаагүй байна!\n";
                    }
                    if (!Null.Contains(dr["FenlenixMachineID"]) && !Null.Contains(dr["IsChanarDamjlaga"]) &&
                        Convert.ToBoolean(dr["IsChanarDamjlaga"]))
                    {
                        error += "чанарын дамжлагад сүлжсэн машин оруулах ёсгүй!\n";
                    }
                    if (Convert.ToBoolean(dr["IsFreezeRow"]))
                    {
                        error += "энэ дамжлагад бүртгэл хийх боломжгүй байна. Учир нь нөгөө сүлжих цехээс шилжүүлээгүй байна!\n";
                    }
                    // Looks up the first tWhoDone row for this performer; FiredDate comes from
                    // tLabor, so every row of the same labor carries the same value.
                    if (!Null.Contains(dr["WhoDoneID"]) &&
                        !Null.Contains(ds.Tables[tWhoDone].Select("WhoDoneID=" + dr["WhoDoneID"].ToString())[0]["FiredDate"]))
                    {
                        error += "таны сонгосон гүйцэтгэгч ажлаас халагдсан байна!\n";
                    }
                    if (error != "")
                    {
                        MessageBox.Show(dr["DamjlagaName"].ToString() + " дээрхи " + dr["WhoDoneCode"].ToString() +
                            " кодтой ажилтан бүхий бүртгэлийн мөр алдаатай байна:\n" + error);
                        return;
                    }

                    #region CDWhoDo
                    // A row with a CDWhoDoID already exists on the server and is updated inside
                    // its own transaction; otherwise it is inserted and scope_identity returns the
                    // new id.
                    if (!Null.Contains(dr["CDWhoDoID"]))
                    {
                        CDWhoDoID = Convert.ToInt32(dr["CDWhoDoID"]);
                        cmd.CommandText = @"begin tran; update tCDWhoDo set
    CardDamjlagaID = @CardDamjlagaID,
    LaborID = @LaborID,
    CommID = @CommID,
    Quantity = @Quantity,
    FenlenixMachineID = @FenlenixMachineID,
    DateStart = @DateStart,
    UnelgeeFirst = @Cost,
    UnelgeeRegular = @CostRegular,
    [Desc] = @Desc,
    SuljmelDetailID = @SuljmelDetailID,
    FenlenixAutoEeljID = @SAEID,
    TimeWorked = @TimeWorked
where CDWhoDoID = @CDWhoDoID; if @@error<>0 begin rollback tran; return; end commit tran;";

                        cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = CDWhoDoID;
                    }
                    else
                    {
                        cmd.CommandText = @"insert into tCDWhoDo (
    CardDamjlagaID,
    LaborID,
    CommID,
    Quantity,
    FenlenixMachineID,
    DateStart,
    UnelgeeFirst,
    UnelgeeRegular,
    [Desc],
    SuljmelDetailID,
    FenlenixAutoEeljID,
    TimeWorked
)
select
    @CardDamjlagaID,
    @LaborID,
    @CommID,
    @Quantity,
    @FenlenixMachineID,
    @DateStart,
    @Cost,
    @CostRegular,
    @Desc,
    @SuljmelDetailID,
    @SAEID,
    @TimeWorked

select scope_identity()";
                    }
                    cmd.CommandType = CommandType.Text;

                    cmd.Parameters.Add("@CardDamjlagaID", SqlDbType.Int).Value = dr["CardDamjlagaID"];
                    cmd.Parameters.Add("@Quantity", SqlDbType.Int).Value = dr["Quantity"];

                    cmd.Parameters.Add("@LaborID", SqlDbType.Int).Value = DBNull.Value;
                    cmd.Parameters.Add("@CommID", SqlDbType.Int).Value = DBNull.Value; ;
                    cmd.Parameters.Add("@SAEID", SqlDbType.Int).Value = DBNull.Value;
                    // The sign of WhoDoneID picks the target column: 12 becomes LaborID 12, while
                    // -7 becomes CommID 7. For labor, SAEID is taken from the first matching
                    // tWhoDone row when it is present.
                    if (Convert.ToInt32(dr["WhoDoneID"]) > 0)
                    {
                        cmd.Parameters["@LaborID"].Value = dr["WhoDoneID"];
                        if (!Null.Contains(ds.Tables[tWhoDone].Select("WhoDoneID=" + dr["WhoDoneID"].ToString())[0]["SAEID"]))
                        {
                            cmd.Parameters["@SAEID"].Value = ds.Tables[tWhoDone].Select("WhoDoneID=" + dr["WhoDoneID"].ToString())[0]["SAEID"];
                        }
                    }
                    else
                    {
                        cmd.Parameters["@CommID"].Value = Convert.ToInt32(dr["WhoDoneID"]) * -1;
                    }


                    // Empty machine and SuljmelDetail values are sent as DBNull.
                    cmd.Parameters.Add("@FenlenixMachineID", SqlDbType.Int).Value = DBNull.Value;
                    if (!Null.Contains(dr["FenlenixMachineID"]))
                    {
                        cmd.Parameters["@FenlenixMachineID"].Value = dr["FenlenixMachineID"];
                    }

                    cmd.Parameters.Add("@DateStart", SqlDbType.DateTime).Value = dr["DateStart"];

                    cmd.Parameters.Add("@SuljmelDetailID", SqlDbType.Int).Value = DBNull.Value;
                    if (!Null.Contains(dr["SuljmelDetailID"]))
                    {
                        cmd.Parameters["@SuljmelDetailID"].Value = dr["SuljmelDetailID"];
                    }

                    // DBNull.ToString() gives "", so an empty note is saved as an empty string,
                    // not as NULL.
                    cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = dr["Desc"].ToString().Trim();


                    // IsAfterCost rows save their minutes unchanged. Other rows scale the minutes
                    // by Quantity/QuantityOld: 60 minutes with QuantityOld 20 and Quantity 10
                    // gives 60/20*10 = 30.
                    cmd.Parameters.Add("@TimeWorked", SqlDbType.Float).Value = DBNull.Value;
                    if (!Null.Contains(dr["TimeWorked"]))
                    {
                        if (Convert.ToBoolean(dr["IsAfterCost"]))
                        {
                            cmd.Parameters["@TimeWorked"].Value = dr["TimeWorked"];
                        }
                        else
                        {
                            cmd.Parameters["@TimeWorked"].Value =
                            Convert.ToDouble(dr["TimeWorked"]) / Convert.ToDouble(dr["QuantityOld"]) * Convert.ToDouble(dr["Quantity"]);
                        }
                    }

                    // IsAfterCost rows send Cost and CostRegular as set by the FLineCost dialog.
                    // Other rows scale UnelgeeFirst and UnelgeeRegular the same way: 100/20*10 =
                    // 50. A missing base value counts as 0.
                    if (Convert.ToBoolean(dr["IsAfterCost"]))
                    {
                        cmd.Parameters.Add("@Cost", SqlDbType.Float).Value = dr["Cost"];
                        cmd.Parameters.Add("@CostRegular", SqlDbType.Float).Value = dr["CostRegular"];
                    }
                    else
                    {
                        double cost = 0;
                        double CostRegular = 0;
                        if (!Null.Contains(dr["UnelgeeFirst"]))
                        {
                            cost = Convert.ToDouble(dr["UnelgeeFirst"]);
                        }
                        if (!Null.Contains(dr["UnelgeeRegular"]))
                        {
                            CostRegular = Convert.ToDouble(dr["UnelgeeRegular"]);
                        }

                        cmd.Parameters.Add("@Cost", SqlDbType.Float).Value =
                            cost / Convert.ToDouble(dr["QuantityOld"]) * Convert.ToDouble(dr["Quantity"]);

                        cmd.Parameters.Add("@CostRegular", SqlDbType.Float).Value =
                            CostRegular / Convert.ToDouble(dr["QuantityOld"]) * Convert.ToDouble(dr["Quantity"]);    
                    }

                    try
                    {
                        // The new id is written back into the row, so saving again before a reload
                        // issues an update instead of a second insert.
                        if (CDWhoDoID > -1)
                        {
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            CDWhoDoID = Convert.ToInt32(cmd.ExecuteScalar());
                            dr["CDWhoDoID"] = CDWhoDoID;
                        }
                    }
                    catch (SqlException ex)
                    {
                        cmd.Parameters.Clear();
                        cmd.Dispose();
                        PluginInterface.FormPlugin.SetOrShowErrMsg(ex.Message);
                        return;
                    }
                    #endregion

                    #region CDCompleted
                    // The first end date is inserted through spInsertCardDamjlagaCompleted; once
                    // the row has a CDCompletedID, later changes only update DateInState.
                    if (!Null.Contains(dr["DateEnd"]))
                    {
                        if (Null.Contains(dr["CDCompletedID"]))
                        {
                            cmd.Parameters.Clear();
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "spInsertCardDamjlagaCompleted";

                            cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = CDWhoDoID;
                            cmd.Parameters.Add("@DateEnd", SqlDbType.DateTime).Value = dr["DateEnd"];
                            if (!Null.Contains(dr["TimeWorked"]))
                            {
                                cmd.Parameters.Add("@TimeWorked", SqlDbType.Float).Value = dr["TimeWorked"];
                            }
                            else
                            {
                                cmd.Parameters.Add("@TimeWorked", SqlDbType.Float).Value = DBNull.Value;
                            }
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (SqlException ex)
                            {
                                cmd.Parameters.Clear();
                                cmd.Dispose();
                                PluginInterface.FormPlugin.SetOrShowErrMsg(ex.Message);
                                return;
                            }
                        }
                        else
                        {
                            cmd.Parameters.Clear();
                            cmd.CommandType = CommandType.Text;
                            cmd.CommandText = "UPDATE tCDCompleted SET DateInState=@DateInState WHERE CDWhoDoID=" + CDWhoDoID.ToString();
                            cmd.Parameters.Add("@DateInState", SqlDbType.DateTime).Value = dr["DateEnd"];
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (SqlException ex)
                            {
                                cmd.Parameters.Clear();
                                cmd.Dispose();
                                PluginInterface.FormPlugin.SetOrShowErrMsg(ex.Message);
                                return;
                            }
                        }
                    }
                    #endregion
                }
            }
            // All registered rows are saved at this point. Reloading brings in the server's ids,
            // including CDCompletedID, for the next edit.
            cmd.Parameters.Clear();
            cmd.Dispose();
            ChangedRows.Clear();
            IsChanged = false;
            LoadCardDamjlaga();
            MessageBox.Show("Амжилттай хадгалагдлаа!");
        }

        #region SaveWeight()
        /// <summary>
        /// Writes every weight row, not only the edited ones, each in its own transaction. A
        /// failure returns false and leaves IsChangedWeight set; success reloads the rows, which
        /// clears the flag.
        /// </summary>
        bool SaveWeight()
        {
            if (!IsChangedWeight)
                return true;

            foreach (DataRow dr in ds.Tables[tCardWeight].Rows)
            {
                SqlCommand cmd = new SqlCommand("", Conn);
                // The row id is put into the SQL text, while the two weights are sent as
                // parameters.
                cmd.CommandText = @"begin tran update tCard_Tseh_Order
set temp_weight_in = @weight_in,
temp_weight_out = @weight_out
 where id=" + dr["id"].ToString() + @"
if @@error<>0 begin rollback tran return end 
commit tran";
                cmd.Parameters.Add("@weight_in", SqlDbType.Float).Value = dr["temp_weight_in"];
                cmd.Parameters.Add("@weight_out", SqlDbType.Float).Value = dr["temp_weight_out"];
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(ex.Message);
                    cmd.Dispose();
                    return false;
                }
                cmd.Dispose();
            }
            // Reloading resets IsChangedWeight through LoadCardWeight.
            LoadCardWeight();
            return true;
        }
        #endregion

        /// <summary>
        /// Saves the barcode and note. It checks the barcode's format and rejects a barcode already
        /// used by a card of another model, size or colour. It then saves both values, copies the
        /// barcode to sibling cards that have none, and offers to overwrite siblings that hold a
        /// different barcode.
        /// </summary>
        bool SaveOther()
        {
            if (!IsChangedOther)
                return true;

            // Only codes 12 or 13 characters long go through CheckCode; other non-empty lengths
            // pass here unchecked.
            if (tbBarcode.Text.Trim().Length == 13 || tbBarcode.Text.Trim().Length == 12)
            {
                if (!CheckCode(tbBarcode.Text.Trim()))
                {
                    MessageBox.Show("GS1-13 баркодонд буруу утга оруулсан байна!");
                    return false;
                }
            }

            if (tbBarcode.Text.Trim().Length > 0)
            {
                DBRes.AddParam(new SqlParameter("@cardid", SqlDbType.Int)).Value = iCardID;
                DBRes.AddParam(new SqlParameter("@barcode", SqlDbType.NVarChar, 50)).Value = tbBarcode.Text.Trim();
                // Finds cards with this StikerNo whose ZagvarID, ClothesSizeID or VarName differ
                // from this card's properties. Cards of the same model, size and colour may share
                // the barcode, so they are not reported.
                DBRes.Fill(ds, @"select distinct z.ZagvarCode, zv.VarName, s.Size
from
	tCardProperty cp with (nolock) inner join
	tZagvarVar zv with (nolock) on cp.ZagvarVarID = zv.ZagvarVarID inner join
	tCard c with (nolock) on cp.CardID = c.CardID inner join
	(
		select cp.ZagvarID, cp.ClothesSizeID, zv.VarName
		from
			tCardProperty cp with (nolock) inner join
			tZagvarVar zv with (nolock) on cp.ZagvarVarID = zv.ZagvarVarID
		where cp.CardID = @cardid
	) l on
		cp.ZagvarID <> l.ZagvarID or
		cp.ClothesSizeID <> l.ClothesSizeID or
		zv.VarName <> l.VarName inner join
	tZagvar z with (nolock) on cp.ZagvarID = z.ZagvarID inner join
	tClothesSize s with (nolock) on cp.ClothesSizeID = s.ClothesSizeID
where c.StikerNo = @barcode", "entry");
                if (ds.Tables["entry"].Rows.Count > 0)
                {
                    MessageBox.Show(ds.Tables["entry"].Rows[0]["ZagvarCode"].ToString() + " загварын "
                        + ds.Tables["entry"].Rows[0]["VarName"].ToString() + " өнгө, "
                        + ds.Tables["entry"].Rows[0]["Size"].ToString() + " размерт энэ баркодыг аль хэдийн оруулсан байна!\n"
                        + "Баркод давхардаж болохгүй!");
                    return false;
                }
            }

            // In one transaction: update this card's barcode and note; then, if a barcode was
            // given, copy it to every other card with the same ZagvarID, ClothesSizeID and VarName
            // whose StikerNo is blank. An empty box sends NULL and clears only this card.
            SqlCommand cmd = new SqlCommand(@"begin tran;
UPDATE tCard SET StikerNo=@barcode, [Desc]=@desc WHERE CardID=@cardid;
if @@ERROR <> 0
begin
	rollback tran;
	return;
end

if @barcode is not null
begin
	update c set StikerNo = @barcode
	from
		tCardProperty cp with (nolock) inner join
		tZagvarVar zv with (nolock) on cp.ZagvarVarID = zv.ZagvarVarID inner join
		tCardProperty cp1 with (nolock) on
			cp.ZagvarID = cp1.ZagvarID and
			cp.ClothesSizeID = cp1.ClothesSizeID inner join
		tZagvarVar zv1 with (nolock) on
			cp1.ZagvarVarID = zv1.ZagvarVarID and
			zv.VarName = zv1.VarName inner join
		tCard c on cp1.CardID = c.CardID
	where
		nullif(ltrim(rtrim(c.StikerNo)), '') is null and
		cp1.CardID <> @cardid and
		cp.CardID = @cardid;
	if @@ERROR <> 0
	begin
		rollback tran;
		return;
	end
end

commit tran;", Conn);
            if (tbBarcode.Text.Trim().Length > 0)
            {
                cmd.Parameters.Add("@barcode", SqlDbType.NVarChar, 50).Value = tbBarcode.Text.Trim();
            }
            else
            {
                cmd.Parameters.Add("@barcode", SqlDbType.NVarChar, 50).Value = DBNull.Value;
            }
            // The note is saved by the same statement, so it is written even when the barcode has
            // not changed.
            cmd.Parameters.Add("@desc", SqlDbType.NVarChar, 200).Value = tbDesc.Text.Trim();
            cmd.Parameters.Add("@cardid", SqlDbType.Int).Value = iCardID;

            bool TryToSave = true;
            // Reruns the same command for as long as each failure carries ErrorEvtID_ProcessID;
            // there is no retry limit. Any other SqlException ends the save with false.
            while (TryToSave)
            {
                try
                {
                    cmd.ExecuteNonQuery();
                    TryToSave = false;
                }
                catch (SqlException ex)
                {
                    if (ex.Data["HelpLink.EvtID"] != null &&
                        ex.Data["HelpLink.EvtID"].ToString() == ErrorEvtID_ProcessID)
                    {
                        continue;
                    }
                    PluginInterface.FormPlugin.SetOrShowErrMsg(ex.Message);
                    return false;

                }
            }

            // Clears the parameters so the same command can carry the optional overwrite below
            // with fresh ones.
            cmd.Parameters.Clear();

            if (tbBarcode.Text.Trim().Length > 0)
            {
                DBRes.AddParam(new SqlParameter("@cardid", SqlDbType.Int)).Value = iCardID;
                DBRes.AddParam(new SqlParameter("@barcode", SqlDbType.NVarChar, 50)).Value = tbBarcode.Text.Trim();
                // Finds sibling cards (same model, size and colour) that already hold a different,
                // non-blank barcode.
                DBRes.Fill(ds, @"select c.CardID, c.CardNo
from
	tCardProperty cp with (nolock) inner join
	tZagvarVar zv with (nolock) on cp.ZagvarVarID = zv.ZagvarVarID inner join
	tCardProperty cp1 with (nolock) on
		cp.ZagvarID = cp1.ZagvarID and
		cp.ClothesSizeID = cp1.ClothesSizeID inner join
	tZagvarVar zv1 with (nolock) on
		cp1.ZagvarVarID = zv1.ZagvarVarID and
		zv.VarName = zv1.VarName inner join
	tCard c with (nolock) on cp1.CardID = c.CardID
where
	nullif(ltrim(rtrim(c.StikerNo)), '') is not null and
	c.StikerNo <> @barcode and
	cp1.CardID <> @cardid and
	cp.CardID = @cardid", "entry");
                if (ds.Tables["entry"].Rows.Count > 0)
                {
                    // The default button is No. Declining keeps the siblings' barcodes, and the
                    // save still counts as successful.
                    if (MessageBox.Show("Загвар, өнгө, размер нь энэ карттай ижил боловч таны оруулснаас өөр баркодтой картууд байна.\nТэдгээрийн баркодыг энэ баркодоор солих уу?",
                        "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        cmd.CommandText =
@"update c set StikerNo = @barcode
from
	tCardProperty cp with (nolock) inner join
	tZagvarVar zv with (nolock) on cp.ZagvarVarID = zv.ZagvarVarID inner join
	tCardProperty cp1 with (nolock) on
		cp.ZagvarID = cp1.ZagvarID and
		cp.ClothesSizeID = cp1.ClothesSizeID inner join
	tZagvarVar zv1 with (nolock) on
		cp1.ZagvarVarID = zv1.ZagvarVarID and
		zv.VarName = zv1.VarName inner join
	tCard c on cp1.CardID = c.CardID
where
	nullif(ltrim(rtrim(c.StikerNo)), '') is not null and
	c.StikerNo <> @barcode and
	cp1.CardID <> @cardid and
	cp.CardID = @cardid";

                        cmd.Parameters.Add("@barcode", SqlDbType.NVarChar, 50).Value = tbBarcode.Text.Trim();
                        cmd.Parameters.Add("@cardid", SqlDbType.Int).Value = iCardID;
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlException ex)
                        {
                            PluginInterface.FormPlugin.SetOrShowErrMsg(ex.Message);
                            return false;
                        }
                    }
                }
            }

            cmd.Dispose();

            // Reloading puts the saved barcode back into the box and resets IsChangedOther.
            LoadCardOther();
            return true;
        }

        /// <summary>
        /// Accepts only a string of 13 digits whose last digit equals the check digit that
        /// CalculateChecksum computes from the first 12. If CalculateChecksum returns 7, the code
        /// must end in '7'. Null, any other length, or any non-digit character returns false.
        /// </summary>
        bool CheckCode(string code)
        {
            if (code == null || code.Length != 13)
                return false;

            int digit;

            // Check whether not only digits.
            foreach (char c in code)
            {
                if (!int.TryParse(c.ToString(), out digit))
                    return false;
            }

            // Get the check digit from the code by character position,
            // using ASCII '0' as offset.
            char checkCorrect = (char)('0' + CalculateChecksum(code.Substring(0, 12)));

            return code[12] == checkCorrect;
        }

        /// <summary>
        /// Deletes the focused Damjlaga record. An unsaved row is only removed from the table; a
        /// saved one is deleted or blanked on the server and the grid is reloaded.
        /// </summary>
        private void tsmDeleteDamjlaga_Click(object sender, EventArgs e)
        {
            if (gvDamjlaga.FocusedRowHandle < 0)
                return;

            int CDWhoDoID = -1;
            // Rows with a CDWhoDoID exist on the server. A row without one was added in memory and
            // is removed at once, without confirmation.
            if (!Null.Contains(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "CDWhoDoID")))
            {
                CDWhoDoID = Convert.ToInt32(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "CDWhoDoID"));
                int WhoDoneID = -1;
                if (!Null.Contains(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "WhoDoneID")))
                {
                    WhoDoneID = Convert.ToInt32(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "WhoDoneID"));
                }
            }
            else
            {
                ds.Tables[tCardDamjlaga].Rows.RemoveAt(gvDamjlaga.GetDataSourceRowIndex(gvDamjlaga.FocusedRowHandle));
                return;
            }

            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?",
                "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;


            // This check runs after the confirmation. A record whose salary has already been
            // computed cannot be deleted.
            if ((bool)gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "IsTsalinTootsson"))
            {
                MessageBox.Show("Цалинг нь тооцсон тул устгах боломжгүй!");
                return;
            }
            // If other records share this CardDamjlagaID, this one is deleted. If it is the last
            // one, it is blanked and its quantity reset to @CardQty, so the Damjlaga slot remains.
            // Its dependent rows are then removed and spUpdateCardCanGoToNext is run; any error
            // rolls back everything.
            SqlCommand cmd = new SqlCommand(@"begin tran
if
(select count(CDWhoDoID) c
from tCDWhoDo
where CardDamjlagaID=" + gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "CardDamjlagaID").ToString() + @")
> 1
begin
    delete from tCDWhoDo where CDWhoDoID = @CDWhoDoID
    if @@error <> 0 begin rollback tran return end
end
else
begin
    update tCDWhoDo set 
        Quantity=@CardQty,
        LaborID=null, 
        CommID=null,
        FenlenixMachineID=null,
        DateStart=null,
        [Desc]=null,
        DateUnelgee=null,
        DescUnelgee=null,
        UserIDUnelgee=null,
        SuljmelDetailID=null,
        FenlenixAutoEeljID=null
        where CDWhoDoID=@CDWhoDoID
    if @@error <> 0 begin rollback tran return end
end

delete from tCDCompleted where CDWhoDoID=@CDWhoDoID if @@error <> 0 begin rollback tran return end
delete from tCDState where CDWhoDoID=@CDWhoDoID if @@error <> 0 begin rollback tran return end
delete from tCDWhoDo_CF where CDWhoDoID=@CDWhoDoID if @@error <> 0 begin rollback tran return end

exec spUpdateCardCanGoToNext @CardID if @@error <> 0 begin rollback tran return end
commit tran", Conn);
            cmd.Parameters.Add("@CardID", SqlDbType.Int).Value = iCardID;
            cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = CDWhoDoID;
            // The card quantity is taken from the header box's text.
            cmd.Parameters.Add("@CardQty", SqlDbType.Int).Value = tbQuantity.Text.Trim();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // The row's ChangedRows entry is removed. The break right after Remove keeps the
            // foreach from reading the changed list.
            foreach (ChangedRow cr in ChangedRows)
            {
                if (cr.DamjlagaInfoID == Convert.ToInt32(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "DamjlagaInfoID"))
                    && Convert.ToDateTime(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "serverdate")) == cr.serverdate)
                {
                    ChangedRows.Remove(cr);
                    break;
                }
            }

            // Reloading shows the server's result, whether the record was deleted or blanked.
            LoadCardDamjlaga();
        }

        private void tbCardNoMonth_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter calls the card even when the index box is empty, in which case
            // btCallCard_Click shows its prompt.
            if (e.KeyCode == Keys.Enter)
            {
                btCallCard_Click(null, null);
            }
        }

        private void tbCardNoIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btCallCard_Click(null, null);
            }
        }

        private void tbCardNoMonth_EditValueChanged(object sender, EventArgs e)
        {
            // After two characters, such as "03", focus jumps to the index box with its text
            // selected for overtyping.
            if (tbCardNoMonth.Text.Length == 2)
            {
                tbCardNoIndex.Select();
                tbCardNoIndex.SelectAll();
            }
        }

        private void gvDamjlaga_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            // Moving into the end-date column of a row that has a performer but no end date fills
            // in the server time. That SetRowCellValue goes through gvDamjlaga_CellValueChanged,
            // so the row is registered for saving.
            if (e.FocusedColumn.FieldName == "DateEnd")
            {
                try
                {
                    if (gvDamjlaga.GetRowCellValue(gvDamjlaga.GetSelectedRows()[0], "WhoDoneID") != DBNull.Value &&
                       gvDamjlaga.GetRowCellValue(gvDamjlaga.GetSelectedRows()[0], "WhoDoneID") != null)
                    {
                        if (gvDamjlaga.GetRowCellValue(gvDamjlaga.GetSelectedRows()[0], "DateEnd") == DBNull.Value ||
                            gvDamjlaga.GetRowCellValue(gvDamjlaga.GetSelectedRows()[0], "DateEnd") == null)
                        {
                            gvDamjlaga.SetRowCellValue(gvDamjlaga.GetSelectedRows()[0], "DateEnd", GetServerDate());
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        private void btShowZagvarImage_Click(object sender, EventArgs e)
        {
        }

        private void tbBarcode_EditValueChanged(object sender, EventArgs e)
        {
            // Any barcode edit, including the one LoadCardOther makes, marks the barcode and note
            // as changed.
            IsChangedOther = true;
        }

        /// <summary>
        /// Opens the ZagvarDamjlagaLaborTime module for the called card's model. When it reports
        /// success, the non-quality rows are marked as changed so the next save writes them.
        /// </summary>
        private void msManageTimeToFinish_Click(object sender, EventArgs e)
        {
            object[] p_in = new object[] { -1, "" };
            if (iCardID > -1)
            {
                // Uses the ZagvarID from the first tCardProperty row of the card.
                DBRes.Fill(ds, "SELECT ZagvarID FROM tCardProperty WHERE CardID=" + iCardID.ToString(), "entry");
                p_in[0] = ds.Tables["entry"].Rows[0][0];
            }
            else
            {
                MessageBox.Show("Та ямар нэгэн карт дуудсан байх ёстой!");
                return;
            }

            // The second argument is passed as "Stoll", and TopMost is cleared before the module
            // is shown.
            p_in[1] = "Stoll";
            TopMost = false;
            object[] p_out = ShowModule("ZagvarDamjlagaLaborTime", p_in).resultList;

            // An empty result list means the module returned nothing, and no rows are touched.
            if (p_out.Length == 0)
            {
                return;
            }
            if ((bool)p_out[0])
            {
                // For each non-quality row, the cell-change handler is called directly: machine
                // rows as a FenlenixMachineID change, other rows with a performer as a DateEnd
                // change. Each call registers the row in ChangedRows and sets IsChanged; the
                // handler does not use sender, so null is passed.
                for (int i = 0; i < gvDamjlaga.RowCount; i++)
                {
                    if (!(bool)gvDamjlaga.GetRowCellValue(i, "IsChanarDamjlaga"))
                    {
                        if (!Null.Contains(gvDamjlaga.GetRowCellValue(i, "FenlenixMachineID")))
                        {
                            gvDamjlaga_CellValueChanged(null, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(
                                i, gvDamjlaga.Columns.ColumnByFieldName("FenlenixMachineID"),
                                gvDamjlaga.GetRowCellValue(i, "FenlenixMachineID")));
                        }
                        else if (!Null.Contains(gvDamjlaga.GetRowCellValue(i, "WhoDoneID")))
                        {
                            gvDamjlaga_CellValueChanged(null, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(
                                i, gvDamjlaga.Columns.ColumnByFieldName("DateEnd"),
                                gvDamjlaga.GetRowCellValue(i, "DateEnd")));
                        }
                    }
                }
            }

        }

        private void gvDamjlaga_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Rows with IsFreezeRow set are drawn light grey, matching the editing block in
            // gvDamjlaga_ShowingEditor.
            if (!Null.Contains(gvDamjlaga.GetRowCellValue(e.RowHandle, "IsFreezeRow")) &&
                (bool)gvDamjlaga.GetRowCellValue(e.RowHandle, "IsFreezeRow"))
            {
                e.Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// On frozen rows only the Cost column opens an editor. That editor is read-only with a
        /// button, so the FLineCost dialog is the only thing a user can reach there.
        /// </summary>
        private void gvDamjlaga_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (!Null.Contains(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "IsFreezeRow")) &&
                (bool)gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "IsFreezeRow"))
            {
                if (gvDamjlaga.FocusedColumn.FieldName == "Cost")
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void btToTsehOrder_Click(object sender, EventArgs e)
        {
            // Opens FTsehOrder for the current card as a modal dialog and disposes it when it
            // closes.
            FTsehOrder frm = new FTsehOrder();
            frm.iCardID = this.iCardID;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Moves the card to its next workshop through the FenlenixCardMove module. It needs a
        /// called card with no unsaved Damjlaga or weight edits.
        /// </summary>
        private void tsmShiljuuleh_Click(object sender, EventArgs e)
        {
            if (iCardID == -1)
            {
                MessageBox.Show("Та ямар нэг картыг дуудсан байх ёстой!");
                return;
            }

            if (IsChanged || IsChangedWeight)
            {
                MessageBox.Show("Та эхлээд картад оруулсан өөрчлөлтөө хадгална уу!");
                return;
            }
            // Two queries find the route: the first gives the workshop the card last moved into
            // and its step number, the second gives the next step after that.
            int ToTsehID = -1;
            int FromTsehID = -1;
            double Order = 0;

            // хаанаас шилжүүлэг хийх бол, 
            DBRes.Fill(ds, @"select m.to_tseh_id, l.to_order from
	tCard_Move m inner join
	tCard_Move_Line l on m.id = l.move_id inner join
	(
		select l.CardID, MAX(m.date_moved) mdate
		from
			tCard_Move m inner join
			tCard_Move_Line l on m.id = l.move_id
		where l.CardID = " + iCardID.ToString() + @"
		group by l.CardID
	) mm on m.date_moved = mm.mdate and l.CardID = mm.CardID inner join
	tCard_Tseh_Order o on l.CardID = o.CardID and l.to_order = o.[Order]
where o.date_completed is not null", "entry");
            // The card counts as being in the workshop of its latest move, but only if that move's
            // target step has date_completed set. For example, a last move into step 3 with step 3
            // completed gives that workshop and Order 3.
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                FromTsehID = Convert.ToInt32(ds.Tables["entry"].Rows[0][0]);
                Order = Convert.ToDouble(ds.Tables["entry"].Rows[0]["to_order"]);
            }
            else
            {
                MessageBox.Show("Хаанаас шилжүүлэг хийх нь тодорхойгүй байна!\n" +
                    "Одоо байгаа цех дээрхи ажлын бүртгэл нь дуусаагүй байж магадгүй. Дахин шалгана уу!");
                return;
            }

            // хаашаа шилжүүлэг хийх бол, 
            DBRes.Fill(ds, @"select o.TsehID, ts.code from
	tCard_Tseh_Order o inner join
	(
		select o.CardID, MIN(o.[Order]) mOrder from tCard_Tseh_Order o
		where o.CardID = " + iCardID.ToString() + @" and o.[Order] > " + Order.ToString() + @"
		group by o.CardID
	) oo on o.[Order] = oo.mOrder and o.CardID = oo.CardID inner join
	tTseh ts on o.TsehID = ts.TsehID
where o.date_moved is null", "entry");
            // The next step is the smallest Order above the current one that has no date_moved;
            // from step 3 this is step 4 if step 4 has not yet been moved. Order is written into
            // the SQL text.
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                ToTsehID = Convert.ToInt32(ds.Tables["entry"].Rows[0][0]);

                // Unless IsForSmall is set, moves into the workshops coded oyox, etses or nyrav
                // are refused here and must be made in the other module.
                if (!DefaultSettings.IsForSmall && (ds.Tables["entry"].Rows[0]["code"].ToString() == "oyox" ||
                    ds.Tables["entry"].Rows[0]["code"].ToString() == "etses" ||
                    ds.Tables["entry"].Rows[0]["code"].ToString() == "nyrav"))
                {
                    MessageBox.Show(@"""Карт шилжүүлэх"" модулийг ашиглаж шилжүүлгээ хийнэ үү!");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Хаашаа шилжүүлэг хийх нь тодорхойгүй байна!\n" +
                    "Карт шилжиж дууссан байж магадгүй. Дахин шалгана уу!");
                return;
            }

            // Passes the card, the current workshop, the next workshop and 0; tsmDisSend passes 1
            // in the same position.
            object[] retStrMove = new object[] { iCardID, FromTsehID, ToTsehID, 0};
            TopMost = false;
            object[] RetMove = ShowModule("FenlenixCardMove", retStrMove).resultList;
            // The card is reloaded whatever the module returned.
            btCallCard_Click(null, null);
        }

        private void gvCardWeight_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any weight cell change marks the weights as unsaved.
            IsChangedWeight = true;

            if (e.Column.FieldName == "temp_weight_in" &&
                !Null.Contains(gvCardWeight.GetRowCellValue(gvCardWeight.FocusedRowHandle, "temp_weight_in")))
            {
                double in_weight = Convert.ToDouble(gvCardWeight.GetRowCellValue(gvCardWeight.FocusedRowHandle, "temp_weight_in"));
                // For example, 1250 becomes 1.25. SetRowCellValue runs this handler again with
                // 1.25, which is at most 40, so no further conversion happens. The focused row is
                // the one read and written.
                if (in_weight > 40) // 40кг-с их жин картанд байх ёсгүй учраас граммаар оруулсныг кг болгож байна.
                {
                    in_weight = in_weight / 1000;
                    gvCardWeight.SetRowCellValue(gvCardWeight.FocusedRowHandle, "temp_weight_in", in_weight);
                }
            }
            if (e.Column.FieldName == "temp_weight_out" &&
                !Null.Contains(gvCardWeight.GetRowCellValue(gvCardWeight.FocusedRowHandle, "temp_weight_out")))
            {
                double out_weight = Convert.ToDouble(gvCardWeight.GetRowCellValue(gvCardWeight.FocusedRowHandle, "temp_weight_out"));
                if (out_weight > 40) // 40кг-с их жин картанд байх ёсгүй учраас граммаар оруулсныг кг болгож байна.
                {
                    out_weight = out_weight / 1000;
                    gvCardWeight.SetRowCellValue(gvCardWeight.FocusedRowHandle, "temp_weight_out", out_weight);
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies the focused Damjlaga row into a new in-memory row placed below it and registers
        /// the copy in ChangedRows, so the next save inserts it as another record for the same
        /// CardDamjlagaID.
        /// </summary>
        private void btAddRow_Click(object sender, EventArgs e)
        {
            if (gvDamjlaga.FocusedRowHandle < 0)
            {
                MessageBox.Show(@"Ямар нэгэн дамжлагын мөр сонгоогүй байна!
Шинэ мөр таны сонгосон мөрийн доор нэмэгдэх ёстой!");
                return;
            }

            DataRow SelectedRow = ds.Tables[tCardDamjlaga].Rows[gvDamjlaga.GetDataSourceRowIndex(gvDamjlaga.FocusedRowHandle)];
            DataRow NewRow = ds.Tables[tCardDamjlaga].NewRow();

            // CDWhoDoID, CDCompletedID and DateEnd are not copied, so SaveDamjlagas takes the
            // insert path for this row.
            NewRow["CDRID"] = SelectedRow["CDRID"];
            NewRow["CardDamjlagaID"] = SelectedRow["CardDamjlagaID"];
            NewRow["Quantity"] = SelectedRow["Quantity"];
            NewRow["DamjlagaInfoID"] = SelectedRow["DamjlagaInfoID"];
            NewRow["IsLabor"] = SelectedRow["IsLabor"];
            NewRow["WhoDoneID"] = SelectedRow["WhoDoneID"];
            NewRow["FenlenixMachineID"] = SelectedRow["FenlenixMachineID"];
            NewRow["CommID"] = SelectedRow["CommID"];
            NewRow["SuljmelDetailID"] = SelectedRow["SuljmelDetailID"];
            NewRow["TsehName"] = SelectedRow["TsehName"];
            NewRow["TsehCode"] = SelectedRow["TsehCode"];
            NewRow["DamjlagaName"] = SelectedRow["DamjlagaName"];
            NewRow["WhoDoneCode"] = SelectedRow["WhoDoneCode"];
            NewRow["MachineName"] = SelectedRow["MachineName"];
            // The copy gets the current server time as its start date.
            NewRow["DateStart"] = GetServerDate();
            NewRow["DetailName"] = SelectedRow["DetailName"];
            NewRow["UnelgeeFirst"] = SelectedRow["UnelgeeFirst"];
            NewRow["UnelgeeRegular"] = SelectedRow["UnelgeeRegular"];
            NewRow["TimeWorked"] = SelectedRow["TimeWorked"];
            NewRow["IsChanarDamjlaga"] = SelectedRow["IsChanarDamjlaga"];
            // The copy is editable even when the source row is frozen.
            NewRow["IsFreezeRow"] = false;
            NewRow["Order"] = SelectedRow["Order"];
            NewRow["IsTsalintootsson"] = false;
            // A fresh server time gives the copy its own ChangedRows key, separate from its
            // source, which has the same DamjlagaInfoID.
            NewRow["serverdate"] = GetServerDate();
            NewRow["IsAfterCost"] = SelectedRow["IsAfterCost"];
            NewRow["LaborCount"] = SelectedRow["LaborCount"];
            NewRow["QuantityOld"] = SelectedRow["QuantityOld"];

            // The new row is inserted right after the focused position when that position lies
            // inside the table; otherwise it is appended.
            if (ds.Tables[tCardDamjlaga].Rows.Count > gvDamjlaga.FocusedRowHandle + 1)
            {
                ds.Tables[tCardDamjlaga].Rows.InsertAt(NewRow, gvDamjlaga.FocusedRowHandle + 1);
            }
            else
            {
                ds.Tables[tCardDamjlaga].Rows.Add(NewRow);
            }

            // The copy is registered at once, so it is saved even if none of its cells are edited.
            ChangedRow cr = new ChangedRow(Convert.ToInt32(NewRow["DamjlagaInfoID"]));
            cr.serverdate = Convert.ToDateTime(NewRow["serverdate"]);

            ChangedRows.Add(cr);
        }

        private void btRemoveRow_Click(object sender, EventArgs e)
        {
            // Uses the same path as the context menu's delete, including its confirmation.
            if (gvDamjlaga.FocusedRowHandle < 0)
                return;
            tsmDeleteDamjlaga_Click(null, null);
        }

        /// <summary>
        /// Opens the FenlenixCardShiljuuleg module for the card's latest move, passing 1 in the
        /// last position. It needs a called card with no unsaved Damjlaga or weight edits.
        /// </summary>
        private void tsmDisSend_Click(object sender, EventArgs e)
        {
            if (iCardID == -1)
            {
                MessageBox.Show("Та ямар нэг картыг дуудсан байх ёстой!");
                return;
            }

            if (IsChanged || IsChangedWeight)
            {
                MessageBox.Show("Та эхлээд картад оруулсан өөрчлөлтөө хадгална уу!");
                return;
            }
            int ToTsehID = -1;
            int FromTsehID = -1;

            // хаанаас шилжүүлэг хийгдсэнийг олж авна,
            DBRes.Fill(ds, @"select m.to_tseh_id, m.from_tseh_id from
	tCard_Move m inner join
	tCard_Move_Line l on m.id = l.move_id inner join
	(
		select l.CardID, MAX(m.date_moved) mdate
		from
			tCard_Move m inner join
			tCard_Move_Line l on m.id = l.move_id
		where l.CardID = " + iCardID.ToString() + @"
		group by l.CardID
	) mm on m.date_moved = mm.mdate and l.CardID = mm.CardID
where m.from_tseh_id <> dbo.GetTsehByCode('created')", "entry");
            // Only a latest move that did not start from the workshop coded 'created' is found;
            // otherwise there is nothing to reverse, and the message below is shown.
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                ToTsehID = Convert.ToInt32(ds.Tables["entry"].Rows[0]["to_tseh_id"]);
                FromTsehID = Convert.ToInt32(ds.Tables["entry"].Rows[0]["from_tseh_id"]);
            }
            else
            {
                MessageBox.Show("Буцаах шилжүүлэг энэ картад хийгдээгүй байна!");
                return;
            }

            object[] retStrMove = new object[] { iCardID, FromTsehID, ToTsehID, 1 };
            TopMost = false;
            object[] RetMove = ShowModule("FenlenixCardShiljuuleg", retStrMove).resultList;

            // The card is reloaded after the module closes.
            btCallCard_Click(null, null);

        }

        /// <summary>
        /// Opens FLineCost for the focused record when the ellipsis button is pressed. The record
        /// must be saved and be an IsAfterCost row.
        /// </summary>
        private void repAjilbarEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
                return;

            int CDWhoDoID = -1;
            // The dialog works on the server record, so a row that has not been saved yet is
            // refused.
            if (!Null.Contains(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "CDWhoDoID")))
            {
                CDWhoDoID = Convert.ToInt32(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "CDWhoDoID"));
            }
            else
            {
                MessageBox.Show("Шинээр нэмсэн мөрийн ажилбарыг өөрчлөхийн тулд эхлээд Хадгалах ёстой. Дараа нь ажилбар дээр засвар хийх боломжтой болно!");
                return;
            }

            if (!Convert.ToBoolean(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "IsAfterCost")))
            {
                MessageBox.Show("Энэ дамжлагын цалингийн үнэлгээг эндээс оруулах боломжгүй!");
                return;
            }

            // This local flag, not the form's permission field, tells the dialog whether frozen
            // rows may be changed.
            bool isEditable = true;
            if (!Null.Contains(gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "IsFreezeRow")) &&
                (bool)gvDamjlaga.GetRowCellValue(gvDamjlaga.FocusedRowHandle, "IsFreezeRow"))
            {
                isEditable = false;
            }

            FLineCost frmCost = new FLineCost();
            frmCost.Conn = Conn;
            frmCost.iCDWhoDoID = CDWhoDoID;
            frmCost.IsSample = chIsSample.Checked;
            frmCost.isEditable = isEditable;
            // On OK, the dialog's cost, regular cost and minutes are written back. Each
            // SetRowCellValue runs gvDamjlaga_CellValueChanged, so the row is saved next time.
            if (frmCost.ShowDialog() == DialogResult.OK)
            {
                gvDamjlaga.SetRowCellValue(gvDamjlaga.FocusedRowHandle, "Cost", frmCost.TotalCost);
                gvDamjlaga.SetRowCellValue(gvDamjlaga.FocusedRowHandle, "CostRegular", frmCost.TotalCostRegular);
                gvDamjlaga.SetRowCellValue(gvDamjlaga.FocusedRowHandle, "TimeWorked", frmCost.TotalMinute);
            }
            frmCost.Dispose();
        }


        /// <summary>
        /// Filtered view of the performer table, shared between ShownEditor, which creates it, and
        /// HiddenEditor, which disposes it.
        /// </summary>
        DataView clone = null;
        /// <summary>
        /// Narrows the performer list to the row's Damjlaga when the performer editor opens, and
        /// closes the minutes editor on rows that may not take minutes.
        /// </summary>
        private void gvDamjlaga_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (grid.FocusedColumn.FieldName == "WhoDoneID" && grid.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
            {
                int DamjlagaInfoID = Convert.ToInt32(grid.GetRowCellValue(grid.FocusedRowHandle, "DamjlagaInfoID"));
                int LaborCount = Convert.ToInt32(grid.GetRowCellValue(grid.FocusedRowHandle, "LaborCount"));
                string controlName = grid.ActiveEditor.Parent.Name;
                DevExpress.XtraEditors.LookUpEdit lookUp = grid.ActiveEditor as DevExpress.XtraEditors.LookUpEdit;
                DataTable originalDS = lookUp.Properties.DataSource as DataTable;
                clone = new DataView(originalDS);
                // With LaborCount 0, every unfired person of this user is listed once, through
                // IsMinDamjlaga, together with the communicators. Otherwise only labor tied to
                // this row's DamjlagaInfoID is listed; communicators have no DamjlagaInfoID and
                // drop out.
                if (LaborCount == 0)
                {
                    clone.RowFilter = "UserID = " + FormPlugin.UserID.ToString() +
                        " and FiredDate is null and (IsMinDamjlaga is null or IsMinDamjlaga = 1)";
                }
                else
                {
                    clone.RowFilter = "UserID = " + FormPlugin.UserID.ToString() +
                        " and FiredDate is null and DamjlagaInfoID=" + DamjlagaInfoID.ToString();
                }                

                lookUp.Properties.DataSource = clone;

                // When the Damjlaga has a LaborCount of 1 and anyone matches, the first match is
                // picked and the editor closed, so the user does not have to choose.
                if (LaborCount == 1 && clone.Count > 0)
                {
                    grid.SetRowCellValue(grid.FocusedRowHandle, "WhoDoneID", clone[0]["WhoDoneID"]);
                    grid.CloseEditor();
                }
            }
            // Minutes can be typed only on "fenlenix" rows that have a machine. Other rows close the
            // editor right away.
            if (grid.FocusedColumn.FieldName == "TimeWorked")
            {
                DataRow activeRow = grid.GetFocusedDataRow();

                if (activeRow["TsehCode"].ToString() != "fenlenix" ||
                    NULL.Contains(activeRow["FenlenixMachineID"]))
                {
                    grid.CloseEditor();
                }

            }
        }

        private void gvDamjlaga_HiddenEditor(object sender, EventArgs e)
        {
            // The filtered view is released when the editor closes; the next ShownEditor builds a
            // new one.
            if (clone != null)
            {
                clone.Dispose();
                clone = null;
            }
        }

        private void tsmShowEtsesCards_Click(object sender, EventArgs e)
        {
            // When the user picks a card in the dialog, its number is split the same way as CardNo
            // ("15.03-127" gives "15", "03" and "127") and the card is called.
            FShowEtsesCards FrmShowEtses = new FShowEtsesCards();
            FrmShowEtses.Conn = Conn;
            if (FrmShowEtses.ShowDialog() == DialogResult.OK)
            {
                cbCardNoYear.Text = FrmShowEtses.CardNo.Substring(0, 2);
                tbCardNoMonth.Text = FrmShowEtses.CardNo.Substring(3, 2);
                tbCardNoIndex.Text = FrmShowEtses.CardNo.Substring(6, FrmShowEtses.CardNo.Length - 6);
                btCallCard_Click(null, null);
            }
        }

        private void tbDesc_EditValueChanged(object sender, EventArgs e)
        {
            // A note edit marks the barcode and note as changed, so SaveOther writes them.
            IsChangedOther = true;
        }

        /// <summary>
        /// Moves the card to its next workshop right here, inside one SqlTransaction, without
        /// opening the move module. It uses a temporary selection row, a date check,
        /// spCreateCardShiljuuleg and, for moves out of "fenlenix", a finance posting.
        /// </summary>
        private void tsmShinjuulehDirect_Click(object sender, EventArgs e)
        {
            if (iCardID == -1)
            {
                MessageBox.Show("Та ямар нэг картыг дуудсан байх ёстой!");
                return;
            }

            if (IsChanged || IsChangedWeight)
            {
                MessageBox.Show("Та эхлээд картад оруулсан өөрчлөлтөө хадгална уу!");
                return;
            }
            int ToTsehID = -1;
            int FromTsehID = -1;
            double Order = 0;
            string fromTsehCode = "";

            // хаанаас шилжүүлэг хийх бол, 
            DBRes.Fill(ds, @"select m.to_tseh_id, l.to_order, ts.code tseh_code from
	tCard_Move m inner join
	tCard_Move_Line l on m.id = l.move_id inner join
	(
		select l.CardID, MAX(m.date_moved) mdate
		from
			tCard_Move m inner join
			tCard_Move_Line l on m.id = l.move_id
		where l.CardID = " + iCardID.ToString() + @"
		group by l.CardID
	) mm on m.date_moved = mm.mdate and l.CardID = mm.CardID inner join
	tCard_Tseh_Order o on l.CardID = o.CardID and l.to_order = o.[Order] inner join
    tTseh ts on m.to_tseh_id = ts.TsehID
where o.date_completed is not null", "entry");
            // The current workshop's code is kept because only moves out of "fenlenix" post to the
            // finance database below.
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                ToTsehID = Convert.ToInt32(ds.Tables["entry"].Rows[0]["to_tseh_id"]);
                Order = Convert.ToDouble(ds.Tables["entry"].Rows[0]["to_order"]);
                fromTsehCode = ds.Tables["entry"].Rows[0]["tseh_code"].ToString();
            }
            else
            {
                MessageBox.Show("Хаанаас шилжүүлэг хийх нь тодорхойгүй байна!\n" +
                    "Одоо байгаа цех дээрхи ажлын бүртгэл нь дуусаагүй байж магадгүй. Дахин шалгана уу!");
                return;
            }

            // хаашаа шилжүүлэг хийх бол, 
            DBRes.Fill(ds, @"select o.TsehID, ts.code from
	tCard_Tseh_Order o inner join
	(
		select o.CardID, MIN(o.[Order]) mOrder from tCard_Tseh_Order o
		where o.CardID = " + iCardID.ToString() + @" and o.[Order] > " + Order.ToString() + @"
		group by o.CardID
	) oo on o.[Order] = oo.mOrder and o.CardID = oo.CardID inner join
	tTseh ts on o.TsehID = ts.TsehID
where o.date_moved is null", "entry");
            // In this method, FromTsehID receives the next workshop and ToTsehID holds the current
            // one; the parameters below are given in that crossed order.
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                FromTsehID = Convert.ToInt32(ds.Tables["entry"].Rows[0][0]);

                if (ds.Tables["entry"].Rows[0]["code"].ToString() == "nyrav")
                {
                    MessageBox.Show(@"Нярав руу хийх шилжүүлгийг ""Карт шилжүүлэх"" модулийг ашиглан хийнэ үү!");
                    return;
                }                
            }
            else
            {
                MessageBox.Show("Хаашаа шилжүүлэг хийх нь тодорхойгүй байна!\n" +
                    "Карт шилжиж дууссан байж магадгүй. Дахин шалгана уу!");
                return;
            }


            // One timestamp keys everything that follows: the temporary row, the date check, the
            // move and the cleanup delete.
            Params.ShiljuulegDate = GetServerDate();
            
            // The current workshop (held in ToTsehID) is sent as @FromTsehID, and the next
            // workshop (held in FromTsehID) as @ToTsehID.
            DBRes.AddParam(new SqlParameter("@FromTsehID", SqlDbType.Int)).Value = ToTsehID;
            DBRes.AddParam(new SqlParameter("@ToTsehID", SqlDbType.Int)).Value = FromTsehID;
            DBRes.AddParam(new SqlParameter("@UserID", SqlDbType.Int)).Value = UserID;
            DBRes.AddParam(new SqlParameter("@Date", SqlDbType.DateTime)).Value = Params.ShiljuulegDate;
            DBRes.AddParam(new SqlParameter("@ShiljuulegType", SqlDbType.VarChar, 20)).Value = "regular";
            DBRes.AddParam(new SqlParameter("@CardID", SqlDbType.Int)).Value = iCardID;

            // Only the first row of tPossibleCards is used; an empty result stops the move.
            DBRes.Fill(ds, "spLoadShiljuulehCards", "tPossibleCards", CommandType.StoredProcedure, false, Conn, null);
            
            if (ds.Tables["tPossibleCards"].Rows.Count == 0)
            {
                MessageBox.Show("Хаашаа шилжүүлэг хийх нь тодорхойгүй байна!\n" +
                    "Карт шилжиж дууссан байж магадгүй. Дахин шалгана уу!");
                return;
            }

            // The transaction starts before the weight check, so every exit from here on rolls it
            // back first.
            SqlTransaction tran = Conn.BeginTransaction();
            DataRow dr = ds.Tables["tPossibleCards"].Rows[0];

            if (NULL.Contains(dr["weight_to"]))
            {
                try
                {
                    tran.Rollback();
                }
                catch { }
                MessageBox.Show("Картын жинг зарим цех дээр оруулаагүй байна!");
                return;
            }

            SqlCommand cmd = new SqlCommand("", Conn);
            cmd.Transaction = tran;

            // CardID is written into the SQL text; the date, user, weight and orders are sent as
            // parameters.
            cmd.CommandText = @"INSERT INTO tTemp_CardShiljuulegChoosed (ShiljuulegDate, CardID, UserID, weight_to, from_order, to_order) 
SELECT @Date, " + dr["CardID"].ToString() +
                @", @UserID, @weight, @from_order, @to_order";

            cmd.Parameters.Add("@Date", SqlDbType.DateTime).Value = Params.ShiljuulegDate;
            cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
            cmd.Parameters.Add("@weight", SqlDbType.Float).Value = dr["weight_to"];
            // DBNull.ToString() gives "", so an empty order is sent as DBNull.
            if (dr["from_order"].ToString().Trim().Length > 0)
            {
                cmd.Parameters.Add("@from_order", SqlDbType.Float).Value = dr["from_order"];
            }
            else
            {
                cmd.Parameters.Add("@from_order", SqlDbType.Float).Value = DBNull.Value;
            }
            if (dr["to_order"].ToString().Trim().Length > 0)
            {
                cmd.Parameters.Add("@to_order", SqlDbType.Float).Value = dr["to_order"];
            }
            else
            {
                cmd.Parameters.Add("@to_order", SqlDbType.Float).Value = DBNull.Value;
            }

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException exc)
            {
                try
                {
                    tran.Rollback();
                }
                catch { }
                PluginInterface.FormPlugin.SetOrShowErrMsg(exc.Message);
                return;
            }
            cmd.Parameters.Clear();
            cmd.Dispose();

            #region Ахиад шииж хэсэх үйлдлүүд
            // This runs inside the transaction. Any row it returns means a later move already
            // exists, so everything is rolled back.
            DBRes.AddParam(new SqlParameter("@ShiljuulegDate", SqlDbType.DateTime)).Value = Params.ShiljuulegDate;
            DBRes.AddParam(new SqlParameter("@SendDate", SqlDbType.DateTime)).Value = Params.ShiljuulegDate; 
            DBRes.AddParam(new SqlParameter("@UserID", SqlDbType.Int)).Value = UserID;
            DBRes.Fill(ds, "spCardFaultyDatesMoved", "entry", CommandType.StoredProcedure, false, Conn, tran);
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                try
                {
                    tran.Rollback();
                }
                catch { }
                MessageBox.Show("Энэ картанд одоо шилжүүлэх гэж буй \"" +
                    String.Format("{0:yyyy/MM/dd HH:mm}", Params.ShiljuulegDate) +
                    "\" огнооны дараа хийгдсэн шилжүүлэг байна!");
                return;
            }
            #endregion

            // The command is replaced by the stored procedure on the same connection and
            // transaction, with the shared timestamp as both dates.
            cmd = new SqlCommand("spCreateCardShiljuuleg", Conn);
            cmd.Transaction = tran;

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@date_moved", SqlDbType.DateTime).Value = Params.ShiljuulegDate;
            cmd.Parameters.Add("@ShiljuulegDate", SqlDbType.DateTime).Value = Params.ShiljuulegDate;
            cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;

            try
            {
                cmd.ExecuteNonQuery();
                
            }
            catch (SqlException exc)
            {
                
                try
                {
                    tran.Rollback();
                }
                catch { }
                PluginInterface.FormPlugin.SetOrShowErrMsg(exc.Message);
                return;
            }

            // Only moves out of the "fenlenix" workshop post the yarn issue to the finance database,
            // and only when IsConnectedOF is set.
            if (DefaultSettings.IsConnectedOF && fromTsehCode == "fenlenix")
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();

                // The configured name is wrapped in brackets if it lacks them, so "Fin" becomes
                // "[Fin]". It then replaces the [DRAVONIXFinance] placeholder in the stored
                // script.
                string dravonix_finance = DefaultSettings.OF_DBName;
                if (dravonix_finance[dravonix_finance.Length - 1] != ']')
                {
                    dravonix_finance += "]";
                }
                if (dravonix_finance[0] != '[')
                {
                    dravonix_finance = "[" + dravonix_finance;
                }
                // Loads the stored finance script from the resources and replaces its
                // [DRAVONIXFinance] placeholder with the bracketed database name.
                string exec = PluginInterface._static.rm.GetString("OF_SaveUtas_DU_Zarlaga");
                cmd.CommandText = exec.Replace("[DRAVONIXFinance]", dravonix_finance);

                cmd.Parameters.Add("@date", SqlDbType.DateTime).Value = Params.ShiljuulegDate;
                cmd.Parameters.Add("@ShiljuulegDate", SqlDbType.DateTime).Value = Params.ShiljuulegDate; 
                cmd.Parameters.Add("@user_id", SqlDbType.Int).Value = UserID;
                // Passed as true because this script runs on cmd, which is enlisted in tran.
                cmd.Parameters.Add("@is_in_other_tran", SqlDbType.Bit).Value = true;
                try
                {
                    cmd.ExecuteNonQuery();                    
                }
                catch (SqlException exc)
                {
                    try
                    {
                        tran.Rollback();
                    }
                    catch { }
                    MessageBox.Show("Сүлжихээс гарч буй картуудын ашигласан утсыг санхүүгийн баазын Дуусаагүй үйлдвэрээс зарлага хийх үед алдаа гарлаа: " + exc.Message);
                    return;
                }
            }          
            
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();

            // Removes this user's temporary selection row for this timestamp before committing.
            cmd.CommandText = @"DELETE FROM tTemp_CardShiljuulegChoosed WHERE ShiljuulegDate=@ShiljuulegDate AND UserID=@UserID";
            cmd.Parameters.Add("@ShiljuulegDate", SqlDbType.DateTime).Value = Params.ShiljuulegDate;
            cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;

            try
            {
                cmd.ExecuteNonQuery();

            }
            catch (SqlException exc)
            {

                try
                {
                    tran.Rollback();
                }
                catch { }
                PluginInterface.FormPlugin.SetOrShowErrMsg(exc.Message);
                return;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            // Commits the move, the posting and the cleanup together, then reloads the card to
            // show its new state.
            tran.Commit();
            btCallCard_Click(null, null);
        }
    }
}
