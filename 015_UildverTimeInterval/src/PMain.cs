/*
 * Loads production quantities for a chosen date range, interval, order, workshop, segment and
 * group, then shows them on four tabs, each with a pivot grid and a matching chart. PMain_Load
 * fills the filter lookups and adds four empty result tables to the shared DataSet ds. The filter
 * button runs LoadGrid1, which passes LoadingGrid1DB to ShowLoading so that table tGrid is filled
 * from a stored procedure. LoadGrid1 then re-sorts tGrid's default view four times and folds
 * adjacent rows with the same key into tGrid1 to tGrid4, which feed pvGrid1–4 and chart1–4. The
 * chart style combos only switch the view type of series already built, and the print buttons copy
 * one chart and its pivot grid into a report preview. PMain_Load must run before LoadGrid1,
 * because LoadGrid1 clears and fills tables that only PMain_Load adds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginInterface;
using System.Data.SqlClient;
using DevExpress.XtraPivotGrid;

// XtraGrid
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
// common
using DevExpress.Data;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Win;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraPivotGrid.Data;

namespace UildverTimeInterval
{
    public partial class PMain : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Builds the controls from the designer part; the pivots and charts stay empty until the
        /// form loads and the filter button is pressed.
        /// </summary>
        public PMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the default filters, fills the three lookup tables in ds, and adds the four empty
        /// result tables that LoadGrid1 later clears and refills on every run.
        /// </summary>
        private void PMain_Load(object sender, EventArgs e)
        {
            // The end date comes from GetServerDate rather than the local clock.
            deDateEnd.EditValue = base.GetServerDate();
            // The start is the first day of the month twelve months before the end date. For an
            // end date of 20 March in year Y, AddMonths(-12) gives 20 March of Y−1, and the day is
            // then set to 1.
            deDateStart.EditValue = new DateTime(deDateEnd.DateTime.AddMonths(-12).Year, deDateEnd.DateTime.AddMonths(-12).Month, 1);
            DateTime minDateTime = new DateTime(2013, 9, 01);
            // A start earlier than the fixed minimum is raised to that minimum; the end date is
            // not compared with it.
            if (deDateStart.DateTime < minDateTime)
            {
                deDateStart.EditValue = minDateTime;
            }

            // Index 0 in each combo is the first item. For the interval combo this becomes "month"
            // in LoadingGrid1DB; for the workshop combo it is the all-workshops entry, which sends
            // no @TsehCode.
            cbIntervalType.SelectedIndex = 0;
            cbTseh.SelectedIndex = 0;

            // Row -1 stands for all orders, and LoadingGrid1DB sends it as a NULL @ZahialgaID.
            // Only orders whose IsForEhZagvar is null or 0 are listed.
            DBRes.Fill(ds,"select -1 DotoodZahialgaID, N'[Бүх захиалгаар]' ZahDesc union all select dz.DotoodZahialgaID, dz.[Desc] ZahDesc from    tDotoodZahialga dz where isnull(dz.IsForEhZagvar, 0) = 0","zahialga");
            lueZahialga.Properties.DataSource = ds.Tables["zahialga"];
            // The editor starts on row 0 of the fetched table; with no rows its EditValue is left
            // as it was.
            if (ds.Tables["zahialga"].Rows.Count > 0)
            {
                lueZahialga.EditValue = ds.Tables["zahialga"].Rows[0]["DotoodZahialgaID"];
            }

            // Builds the segment list from three kinds of row: -1 for all segments, each full
            // segment name with its id, and each text before the first ':' as its own entry. The
            // left join finds no segment for a prefix unless one has that exact name, so ISNULL
            // gives the prefix an id of its own below -1. Example: a segment named 'A:B' yields
            // 'A:B' with its own id and 'A' with a negative id. For a name without ':' both halves
            // of the inner UNION produce the same text, and UNION keeps it once.
            DBRes.Fill(ds, "select * from " +
                            "( " +
                                "select -1 id, N'[Бүх сегментээр]' name union all " +
                                "select ISNULL(s.id, -1 - CAST(ROW_NUMBER() over (order by l.name) AS int)) id, l.name " +
                                "from " +
                                    "( " +
                                        "select case when CHARINDEX(':', name) > 0 then SUBSTRING(name, 1, CHARINDEX(':', name) - 1) else name end name from tZagvarSegment union " +
                                        "select name from tZagvarSegment " +
                                    ") l left join " +
                                    "tZagvarSegment s on l.name = s.name " +
                            ") l order by l.name", "segment");
            // The lookup shows name and stores id, so the segment branches in LoadingGrid1DB read
            // the id values built by the query above.
            lueZagvarSegment.Properties.DataSource = ds.Tables["segment"];
            if (ds.Tables["segment"].Rows.Count > 0)
            {
                // Row 0 is the first name in the query's ORDER BY l.name.
                lueZagvarSegment.EditValue = ds.Tables["segment"].Rows[0]["id"];
            }

            // Row -1 means all groups. ORDER BY GroupName applies to the whole UNION ALL result,
            // so the all entry is sorted by its own text among the group names.
            DBRes.Fill(ds, "select -1 ZagvarGroupID, N'[Бүх загвараар]' GroupName union all select ZagvarGroupID, GroupName from tZagvarGroup order by GroupName", "group");
            lueZagvarGroup.Properties.DataSource = ds.Tables["group"];
            if (ds.Tables["group"].Rows.Count > 0)
            {
                // The editor starts on whichever row sorts first by GroupName.
                lueZagvarGroup.EditValue = ds.Tables["group"].Rows[0]["ZagvarGroupID"];
            }
         
            //Data table, gist bichilt chart
            DataTable cht1 = new DataTable(tGrid1);
            // The column order must match the object arrays that LoadGrid1 passes to Rows.Add. The
            // names match the pivot FieldNames and the chart data members. Quantity is int, so
            // every summed total is stored as int.
            cht1.Columns.Add("ZahDesc", typeof(string));
            cht1.Columns.Add("TsehName", typeof(string));
            cht1.Columns.Add("interval_name", typeof(string));
            cht1.Columns.Add("Quantity", typeof(int));
            // The table is added under the name held in tGrid1, which LoadGrid1 and the chart1
            // style handler look up.
            this.ds.Tables.Add(cht1);
            // The table is added before the style text is set, so if
            // cbChartStyle1_SelectedIndexChanged runs now, its IndexOf guard passes. At this point
            // chart1 has only its designer series.
            cbChartStyle1.Text = "Bar";
            //Data table, gist bichilt chart2
            DataTable cht2 = new DataTable(tGrid2);
            // tGrid2 holds both SegmentName and GroupName, because pvGrid2 uses order, segment and
            // group as its row fields.
            cht2.Columns.Add("ZahDesc", typeof(string));
            cht2.Columns.Add("SegmentName", typeof(string));
            cht2.Columns.Add("GroupName", typeof(string));
            cht2.Columns.Add("interval_name", typeof(string));
            cht2.Columns.Add("Quantity", typeof(int));
            this.ds.Tables.Add(cht2);
            // Chart 2 starts as stacked area, while the other three start as bar.
            cbChartStyle2.Text = "Area Stacked";
            //Data table, gist bichilt chart3            
            DataTable cht3 = new DataTable(tGrid3);
            // tGrid3 has the same shape as tGrid1, with SegmentName in place of TsehName.
            cht3.Columns.Add("ZahDesc", typeof(string));
            cht3.Columns.Add("SegmentName", typeof(string));
            cht3.Columns.Add("interval_name", typeof(string));
            cht3.Columns.Add("Quantity", typeof(int));
            this.ds.Tables.Add(cht3);
            cbChartStyle3.Text = "Bar";
            //Data table, gist bichilt chart4         
            DataTable cht4 = new DataTable(tGrid4);
            // tGrid4 groups by the short segment name, which the segment lookup and
            // @SegmentNameShort also use.
            cht4.Columns.Add("ZahDesc", typeof(string));
            cht4.Columns.Add("SegmentNameShort", typeof(string));
            cht4.Columns.Add("interval_name", typeof(string));
            cht4.Columns.Add("Quantity", typeof(int));
            this.ds.Tables.Add(cht4);
            cbChartStyle4.Text = "Bar";
        }
        /// <summary>
        /// Collects the filter values as stored procedure parameters through DBRes.AddParam, then
        /// fills table tGrid with the result of spLoadUildverTimeInterval. It reads only control
        /// values, so it can be passed to ShowLoading as a parameterless callback.
        /// </summary>
        private void LoadingGrid1DB()
        {
            // Both dates pass the editor's EditValue unchanged.
            DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@date_start", System.Data.SqlDbType.DateTime)).Value = deDateStart.EditValue;
            DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@date_end", System.Data.SqlDbType.DateTime)).Value = deDateEnd.EditValue;
            // The interval index maps 0→"month", 1→"week" and 2→"day". With no selection (index
            // -1), no @interval_type is added.
            if (cbIntervalType.SelectedIndex == 0)
            {
                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@interval_type", System.Data.SqlDbType.VarChar, 10)).Value ="month";
            }
            if (cbIntervalType.SelectedIndex == 1)
            {
                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@interval_type", System.Data.SqlDbType.VarChar, 10)).Value = "week";
            }
            if (cbIntervalType.SelectedIndex == 2)
            {
                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@interval_type", System.Data.SqlDbType.VarChar, 10)).Value = "day";
            }
            
            // Convert.ToInt32 reads the lookup value. -1 is the all-orders row and goes as NULL;
            // any other value is sent as the order id.
            if (Convert.ToInt32(lueZahialga.EditValue) == -1)
            {
                DBRes.AddParam(new SqlParameter("@ZahialgaID", SqlDbType.Int)).Value = DBNull.Value ;
            }
            else
            {
                DBRes.AddParam(new SqlParameter("@ZahialgaID", SqlDbType.Int)).Value = lueZahialga.EditValue;
            }
            // Segment ids: -1 means all segments, below -1 a name-only entry, and above 0 is a real
            // segment id.
            if (Convert.ToInt32(lueZagvarSegment.EditValue) == -1)
            {
                DBRes.AddParam(new SqlParameter("@ZagvarSegmentID", SqlDbType.Int)).Value = DBNull.Value;
            }
            // An id below -1 marks a lookup entry that exists only as the text before ':' of some
            // segment name, so there is no id to send. The trimmed display text goes as @SegmentNameShort
            // instead, with a NULL @ZagvarSegmentID.
            if (Convert.ToInt32(lueZagvarSegment.EditValue) < -1)
            {
                DBRes.AddParam(new SqlParameter("@ZagvarSegmentID", SqlDbType.Int)).Value = DBNull.Value;
                DBRes.AddParam(new SqlParameter("@SegmentNameShort", SqlDbType.NVarChar, 50)).Value = lueZagvarSegment.Text.Trim();
            }
            // Only positive ids are sent as real segment ids. A null EditValue converts to 0, and
            // then none of the three segment branches adds a parameter.
            if (Convert.ToInt32(lueZagvarSegment.EditValue) > 0)
            {
                DBRes.AddParam(new SqlParameter("@ZagvarSegmentID", SqlDbType.Int)).Value = lueZagvarSegment.EditValue;
            }
            // -1 is the all-groups row and goes as NULL; any other value is sent as the group id.
            if (Convert.ToInt32(lueZagvarGroup.EditValue) == -1)
            {
                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@ZagvarGroupID", System.Data.SqlDbType.Int)).Value =DBNull.Value;
            }
            else
            {
                DBRes.AddParam(new SqlParameter("@ZagvarGroupID", SqlDbType.Int)).Value = lueZagvarGroup.EditValue;
            }

            // Workshop indexes 1 to 4 map to the codes below. Index 0, the all-workshops entry,
            // adds no @TsehCode.
            if (cbTseh.SelectedIndex == 1)
            {
                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@TsehCode", System.Data.SqlDbType.VarChar, 10)).Value = "oyox";
            }
            if (cbTseh.SelectedIndex == 2)
            {
                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@TsehCode", System.Data.SqlDbType.VarChar, 10)).Value = "etses";
            }
            if (cbTseh.SelectedIndex == 3)
            {
                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@TsehCode", System.Data.SqlDbType.VarChar, 10)).Value = "nyrav";
            }
            if (cbTseh.SelectedIndex == 4)
            {
                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@TsehCode", System.Data.SqlDbType.VarChar, 10)).Value = "other";
            }

            // The result is stored in ds under the name held in tGrid, which LoadGrid1 reads as
            // soon as ShowLoading returns.
            DBRes.Fill(ds, "spLoadUildverTimeInterval", tGrid, CommandType.StoredProcedure, false, Conn, null);
        }
        
        /// <summary>
        /// Runs the query, derives four aggregated tables from tGrid, binds them to the pivot grids
        /// and builds the charts. Each pass sorts tGrid's default view by order, a grouping key and
        /// interval_name, then walks it once. A row whose key differs from the tracked key opens a
        /// new row in the target table; a row with an equal key adds its Quantity to the last
        /// target row. This works because the sort places rows with equal keys next to each other.
        /// </summary>
        private void LoadGrid1()
        {
            // BeginUpdate on all four pivots holds off their redraw while their source tables are
            // cleared and refilled; the EndUpdate calls further down release them.
            pvGrid1.BeginUpdate();
            pvGrid2.BeginUpdate();
            pvGrid3.BeginUpdate();
            pvGrid4.BeginUpdate();

            // ShowLoading receives LoadingGrid1DB, which fills tGrid; all code below reads that
            // table.
            PluginInterface.FormPlugin.ShowLoading(LoadingGrid1DB);
            
            //Цехээр ангилах
            int zahialga_cur = -1;
            // The key trackers start at -1 and empty text, so the first row normally opens a new
            // target row.
            int tseh_cur = -1;
            int zagvargroup_cur = -1;
            int zagvarsegment_cur = -1;
            string interval_name_cur = "";
            string seg_name_cur = "";
            // dvCur refers to the same DefaultView object, so each later Sort change also reorders
            // dvCur, and every loop below walks the order set just before it.
            ds.Tables[tGrid].DefaultView.Sort = "ZahialgaID ASC, TsehID ASC, interval_name ASC";
            DataView dvCur = ds.Tables[tGrid].DefaultView;
            // Clearing first keeps rows from an earlier filter run out of tGrid1.
            ds.Tables[tGrid1].Rows.Clear();
            for (int i = 0; i < dvCur.Count; i++)
            {
                // Example: sorted rows (order 1, workshop 2, I1, 5), (1, 2, I1, 3) and (1, 3, I1,
                // 4) give two tGrid1 rows: I1 for workshop 2 with 8, and I1 for workshop 3 with 4.
                if (zahialga_cur != Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZahialgaID"])
                    || tseh_cur != Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["TsehID"])
                    || interval_name_cur != ds.Tables[tGrid].DefaultView[i]["interval_name"].ToString())
                {
                    zahialga_cur = Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZahialgaID"]);
                    tseh_cur = Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["TsehID"]);
                    interval_name_cur = ds.Tables[tGrid].DefaultView[i]["interval_name"].ToString();
                    // The new row copies its descriptive columns from the first source row of the
                    // key; later rows with that key only add to Quantity.
                    ds.Tables[tGrid1].Rows.Add(new object[] {
                                ds.Tables[tGrid].DefaultView[i]["ZahDesc"],
                                ds.Tables[tGrid].DefaultView[i]["TsehName"],
                                ds.Tables[tGrid].DefaultView[i]["interval_name"],
                                ds.Tables[tGrid].DefaultView[i]["Quantity"]
                                    });
                }
                else
                {
                    // The running total and the incoming Quantity are each skipped when
                    // NULL.Contains accepts them. An existing 5 plus a null row leaves 5; a null
                    // first value plus 3 gives 3.
                    int tmpSum = 0;
                    if (!NULL.Contains(ds.Tables[tGrid1].Rows[ds.Tables[tGrid1].Rows.Count - 1]["Quantity"]))
                    {
                        tmpSum = Convert.ToInt32(ds.Tables[tGrid1].Rows[ds.Tables[tGrid1].Rows.Count - 1]["Quantity"]);
                    }
                    if (!NULL.Contains(ds.Tables[tGrid].DefaultView[i]["Quantity"]))
                    {
                        tmpSum = tmpSum + Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["Quantity"]);
                    }
                    
                    // The total goes back into the last tGrid1 row, which belongs to the current
                    // key because rows with that key are contiguous in the view.
                    ds.Tables[tGrid1].Rows[ds.Tables[tGrid1].Rows.Count-1]["Quantity"] = tmpSum;
                }
            }

            //Загвараар ангилах
            ds.Tables[tGrid].DefaultView.Sort = "ZahialgaID ASC, ZagvarGroupID ASC, interval_name ASC";
            // The group pass fills tGrid2. Only zahialga_cur is reset before the walk.
            ds.Tables[tGrid2].Rows.Clear();
            zahialga_cur = -1;
            for (int i = 0; i < dvCur.Count; i++)
            {
                // The key is order, ZagvarGroupID and interval_name. SegmentName and GroupName in
                // the new row come from the first source row of each key.
                if (zahialga_cur != Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZahialgaID"])
                    || zagvargroup_cur != Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZagvarGroupID"])
                    || interval_name_cur != ds.Tables[tGrid].DefaultView[i]["interval_name"].ToString())
                {
                    zahialga_cur = Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZahialgaID"]);
                    zagvargroup_cur = Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZagvarGroupID"]);
                    interval_name_cur = ds.Tables[tGrid].DefaultView[i]["interval_name"].ToString();
                    ds.Tables[tGrid2].Rows.Add(new object[] {
                                ds.Tables[tGrid].DefaultView[i]["ZahDesc"],
                                ds.Tables[tGrid].DefaultView[i]["SegmentName"],
                                ds.Tables[tGrid].DefaultView[i]["GroupName"],
                                ds.Tables[tGrid].DefaultView[i]["interval_name"],
                                ds.Tables[tGrid].DefaultView[i]["Quantity"]
                                    });
                }
                else
                {
                    int tmpSum = 0;
                    // Null-like values are handled as in the workshop pass: each side is skipped
                    // before the two are added.
                    if (!NULL.Contains(ds.Tables[tGrid2].Rows[ds.Tables[tGrid2].Rows.Count - 1]["Quantity"]))
                    {
                        tmpSum = Convert.ToInt32(ds.Tables[tGrid2].Rows[ds.Tables[tGrid2].Rows.Count - 1]["Quantity"]);
                    }
                    if (!NULL.Contains(ds.Tables[tGrid].DefaultView[i]["Quantity"]))
                    {
                        tmpSum = tmpSum + Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["Quantity"]);
                    }

                    ds.Tables[tGrid2].Rows[ds.Tables[tGrid2].Rows.Count - 1]["Quantity"] = tmpSum;
                }
            }
            

            //Загварын сегментээр ангилах
            ds.Tables[tGrid].DefaultView.Sort = "ZahialgaID ASC, SegmentName ASC, interval_name ASC";
            // The segment pass fills tGrid3 with one row for each detected change of order,
            // segment id or interval.
            ds.Tables[tGrid3].Rows.Clear();
            zahialga_cur = -1;
            for (int i = 0; i < dvCur.Count; i++)
            {
                // This pass tracks ZagvarSegmentID for the key, while the copied text column is
                // SegmentName.
                if (zahialga_cur != Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZahialgaID"])
                    || zagvarsegment_cur != Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZagvarSegmentID"])
                    || interval_name_cur != ds.Tables[tGrid].DefaultView[i]["interval_name"].ToString())
                {
                    zahialga_cur = Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZahialgaID"]);
                    zagvarsegment_cur = Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZagvarSegmentID"]);
                    interval_name_cur = ds.Tables[tGrid].DefaultView[i]["interval_name"].ToString();
                    ds.Tables[tGrid3].Rows.Add(new object[] {
                                ds.Tables[tGrid].DefaultView[i]["ZahDesc"],
                                ds.Tables[tGrid].DefaultView[i]["SegmentName"],
                                ds.Tables[tGrid].DefaultView[i]["interval_name"],
                                ds.Tables[tGrid].DefaultView[i]["Quantity"]
                                    });
                }
                else
                {
                    int tmpSum = 0;
                    if (!NULL.Contains(ds.Tables[tGrid3].Rows[ds.Tables[tGrid3].Rows.Count - 1]["Quantity"]))
                    {
                        tmpSum = Convert.ToInt32(ds.Tables[tGrid3].Rows[ds.Tables[tGrid3].Rows.Count - 1]["Quantity"]);
                    }
                    if (!NULL.Contains(ds.Tables[tGrid].DefaultView[i]["Quantity"]))
                    {
                        tmpSum = tmpSum + Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["Quantity"]);
                    }

                    ds.Tables[tGrid3].Rows[ds.Tables[tGrid3].Rows.Count - 1]["Quantity"] = tmpSum;
                }
            }

            //Загварын 3 сегментээр ангилах
            ds.Tables[tGrid].DefaultView.Sort = "ZahialgaID ASC, SegmentNameShort ASC, interval_name ASC";
            // The fourth pass groups by SegmentNameShort text rather than an id. ToString turns
            // DBNull into an empty string, so rows without a short name compare as "".
            ds.Tables[tGrid4].Rows.Clear();
            zahialga_cur = -1;
            for (int i = 0; i < dvCur.Count; i++)
            {
                // seg_name_cur starts empty, so a first row whose short name is empty opens a new
                // row only if its order or interval differs from the trackers.
                if (zahialga_cur != Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZahialgaID"])
                    || seg_name_cur != ds.Tables[tGrid].DefaultView[i]["SegmentNameShort"].ToString()
                    || interval_name_cur != ds.Tables[tGrid].DefaultView[i]["interval_name"].ToString())
                {
                    zahialga_cur = Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["ZahialgaID"]);
                    seg_name_cur = ds.Tables[tGrid].DefaultView[i]["SegmentNameShort"].ToString();
                    interval_name_cur = ds.Tables[tGrid].DefaultView[i]["interval_name"].ToString();
                    ds.Tables[tGrid4].Rows.Add(new object[] {
                                ds.Tables[tGrid].DefaultView[i]["ZahDesc"],
                                ds.Tables[tGrid].DefaultView[i]["SegmentNameShort"],
                                ds.Tables[tGrid].DefaultView[i]["interval_name"],
                                ds.Tables[tGrid].DefaultView[i]["Quantity"]
                                    });
                }
                else
                {
                    int tmpSum = 0;
                    if (!NULL.Contains(ds.Tables[tGrid4].Rows[ds.Tables[tGrid4].Rows.Count - 1]["Quantity"]))
                    {
                        tmpSum = Convert.ToInt32(ds.Tables[tGrid4].Rows[ds.Tables[tGrid4].Rows.Count - 1]["Quantity"]);
                    }
                    if (!NULL.Contains(ds.Tables[tGrid].DefaultView[i]["Quantity"]))
                    {
                        tmpSum = tmpSum + Convert.ToInt32(ds.Tables[tGrid].DefaultView[i]["Quantity"]);
                    }

                    ds.Tables[tGrid4].Rows[ds.Tables[tGrid4].Rows.Count - 1]["Quantity"] = tmpSum;
                }
            }
            //end грид

            //pivot grid1
            pvGrid1.DataSource = ds.Tables[tGrid1];
            // This binding happens while the pivots are still inside BeginUpdate; they are bound
            // again after EndUpdate below.
            pvGrid2.DataSource = ds.Tables[tGrid2];
            pvGrid3.DataSource = ds.Tables[tGrid3];
            pvGrid4.DataSource = ds.Tables[tGrid4];

            //gist bichih1
            ViewType viewType1 = ViewType.Bar;
            // The style text maps to a ViewType; text that matches none of the seven names leaves
            // Bar.
            if (cbChartStyle1.Text == "Bar") { viewType1 = ViewType.Bar; }
            if (cbChartStyle1.Text == "Line") { viewType1 = ViewType.Line; }
            if (cbChartStyle1.Text == "Area") { viewType1 = ViewType.Area; }
            if (cbChartStyle1.Text == "Bar Stacked") { viewType1 = ViewType.StackedBar; }
            if (cbChartStyle1.Text == "Area Stacked") { viewType1 = ViewType.StackedArea; }
            if (cbChartStyle1.Text == "Manhattan Bar") { viewType1 = ViewType.ManhattanBar; }
            if (cbChartStyle1.Text == "Line 3D") { viewType1 = ViewType.Line3D; }

            // Chart 1 keeps the four designer series, each with a TsehName DataFilter. Here only
            // their view and data binding change, so a workshop name outside those four filters
            // does not appear in chart 1.
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                chart1.Series[i].ChangeView(viewType1);
                chart1.Series[i].DataSource = ds.Tables[tGrid1];
                chart1.Series[i].ArgumentDataMember = "interval_name";
                chart1.Series[i].ValueDataMembers.AddRange(new string[] { "Quantity" });
            }

            //gist bichih2
            List<string> groupName = new List<string>();
            // Collects the distinct GroupName values in first-seen order, which follows the sort
            // used when tGrid2 was filled; each value becomes one series.
            foreach (DataRow row in ds.Tables[tGrid2].Rows)
            {
                if (!groupName.Contains(row["GroupName"].ToString()))
                {
                    groupName.Add(row["GroupName"].ToString());
                }
            }
            // Clearing first keeps series from an earlier run from piling up with the new ones.
            chart2.Series.Clear();
            // viewType2 starts from chart 1's type. Unmatched style text in cbChartStyle2
            // therefore takes chart 1's view, and the same chain carries on to charts 3 and 4.
            ViewType viewType2 = viewType1;
            if (cbChartStyle2.Text == "Bar") { viewType2 = ViewType.Bar; }
            if (cbChartStyle2.Text == "Line") { viewType2 = ViewType.Line; }
            if (cbChartStyle2.Text == "Area") { viewType2 = ViewType.Area; }
            if (cbChartStyle2.Text == "Bar Stacked") { viewType2 = ViewType.StackedBar; }
            if (cbChartStyle2.Text == "Area Stacked") { viewType2 = ViewType.StackedArea; }
            if (cbChartStyle2.Text == "Manhattan Bar") { viewType2 = ViewType.ManhattanBar; }
            if (cbChartStyle2.Text == "Line 3D") { viewType2 = ViewType.Line3D; }
            for (int i = 0; i < groupName.Count; i++)
            {
                // Series names repeat from chart to chart ("Series0", "Series1", …); the legend
                // shows the group name.
                Series ser = new Series("Series" + i.ToString(), viewType2);
                ser.DataSource = ds.Tables[tGrid2];
                ser.ArgumentDataMember = "interval_name";
                ser.ValueDataMembers.AddRange(new string[] { "Quantity" });
                // The DataFilter keeps only rows whose GroupName equals this series' name, so each
                // series draws one group's Quantity per interval_name from the shared tGrid2.
                ser.DataFilters.Add("GroupName", "System.String", DataFilterCondition.Equal, groupName[i]);
                ser.LegendText = groupName[i];
                chart2.Series.Add(ser);
            }

            //gist bichih3
            List<string> segments = new List<string>();
            // Chart 3 is built the same way from tGrid3, with one series for each distinct
            // SegmentName.
            foreach (DataRow row in ds.Tables[tGrid3].Rows)
            {
                if (!segments.Contains(row["SegmentName"].ToString()))
                {
                    segments.Add(row["SegmentName"].ToString());
                }
            }
            chart3.Series.Clear();
            ViewType viewType3 = viewType2;
            if (cbChartStyle3.Text == "Bar") { viewType3 = ViewType.Bar; }
            if (cbChartStyle3.Text == "Line") { viewType3 = ViewType.Line; }
            if (cbChartStyle3.Text == "Area") { viewType3 = ViewType.Area; }
            if (cbChartStyle3.Text == "Bar Stacked") { viewType3 = ViewType.StackedBar; }
            if (cbChartStyle3.Text == "Area Stacked") { viewType3 = ViewType.StackedArea; }
            if (cbChartStyle3.Text == "Manhattan Bar") { viewType3 = ViewType.ManhattanBar; }
            if (cbChartStyle3.Text == "Line 3D") { viewType3 = ViewType.Line3D; }
            for (int i = 0; i < segments.Count; i++)
            {
                Series ser = new Series("Series" + i.ToString(), viewType3);
                ser.DataSource = ds.Tables[tGrid3];
                ser.ArgumentDataMember = "interval_name";
                ser.ValueDataMembers.AddRange(new string[] { "Quantity" });
                ser.DataFilters.Add("SegmentName", "System.String", DataFilterCondition.Equal, segments[i]);
                ser.LegendText = segments[i];
                chart3.Series.Add(ser);
            }

            //gist bichih4
            List<string> segmentsShort = new List<string>();
            // Chart 4 is built the same way from tGrid4, with one series for each distinct
            // SegmentNameShort.
            foreach (DataRow row in ds.Tables[tGrid4].Rows)
            {
                if (!segmentsShort.Contains(row["SegmentNameShort"].ToString()))
                {
                    segmentsShort.Add(row["SegmentNameShort"].ToString());
                }
            }
            chart4.Series.Clear();
            ViewType viewType4 = viewType3;
            if (cbChartStyle4.Text == "Bar") { viewType4 = ViewType.Bar; }
            if (cbChartStyle4.Text == "Line") { viewType4 = ViewType.Line; }
            if (cbChartStyle4.Text == "Area") { viewType4 = ViewType.Area; }
            if (cbChartStyle4.Text == "Bar Stacked") { viewType4 = ViewType.StackedBar; }
            if (cbChartStyle4.Text == "Area Stacked") { viewType4 = ViewType.StackedArea; }
            if (cbChartStyle4.Text == "Manhattan Bar") { viewType4 = ViewType.ManhattanBar; }
            if (cbChartStyle4.Text == "Line 3D") { viewType4 = ViewType.Line3D; }
            for (int i = 0; i < segmentsShort.Count; i++)
            {
                Series ser = new Series("Series" + i.ToString(), viewType4);
                ser.DataSource = ds.Tables[tGrid4];
                ser.ArgumentDataMember = "interval_name";
                ser.ValueDataMembers.AddRange(new string[] { "Quantity" });
                ser.DataFilters.Add("SegmentNameShort", "System.String", DataFilterCondition.Equal, segmentsShort[i]);
                ser.LegendText = segmentsShort[i];
                chart4.Series.Add(ser);
            }

            // EndUpdate lets the pivots redraw with the refilled tables.
            pvGrid1.EndUpdate();
            pvGrid2.EndUpdate();
            pvGrid3.EndUpdate();
            pvGrid4.EndUpdate();
            // Rebinding and RefreshData after EndUpdate make each pivot recalculate from its
            // table.
            pvGrid1.DataSource = ds.Tables[tGrid1];
            pvGrid1.RefreshData();
            pvGrid2.DataSource = ds.Tables[tGrid2];
            pvGrid2.RefreshData();
            pvGrid3.DataSource = ds.Tables[tGrid3];
            pvGrid3.RefreshData();
            pvGrid4.DataSource = ds.Tables[tGrid4];
            pvGrid4.RefreshData();

            //chart 1
            DevExpress.XtraCharts.ViewType viewType__1 = ViewType.Bar;
            // This second round builds the charts again from the same tables and style texts,
            // using the rules above. Chart 1 keeps its designer series, and charts 2–4 each get
            // one filtered series per distinct name after being cleared.
            if (cbChartStyle1.Text == "Bar") { viewType__1 = ViewType.Bar; }
            if (cbChartStyle1.Text == "Line") { viewType__1 = ViewType.Line; }
            if (cbChartStyle1.Text == "Area") { viewType__1 = ViewType.Area; }
            if (cbChartStyle1.Text == "Bar Stacked") { viewType__1 = ViewType.StackedBar; }
            if (cbChartStyle1.Text == "Area Stacked") { viewType__1 = ViewType.StackedArea; }
            if (cbChartStyle1.Text == "Manhattan Bar") { viewType__1 = ViewType.ManhattanBar; }
            if (cbChartStyle1.Text == "Line 3D") { viewType__1 = ViewType.Line3D; }
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                chart1.Series[i].ChangeView(viewType__1);
                chart1.Series[i].DataSource = ds.Tables[tGrid1];
                chart1.Series[i].ArgumentDataMember = "interval_name";
                chart1.Series[i].ValueDataMembers.AddRange(new string[] { "Quantity" });
            }

            //chart 2
            {
                // A local block scopes the second set of name lists and view types, so they do not
                // clash with the first set above.
                List<string> groupName_ = new List<string>();
                foreach (DataRow row in ds.Tables[tGrid2].Rows)
                {
                    if (!groupName_.Contains(row["GroupName"].ToString()))
                    {
                        groupName_.Add(row["GroupName"].ToString());
                    }
                }
                chart2.Series.Clear();
                // As in the first round, unmatched style text takes the previous chart's view
                // type.
                DevExpress.XtraCharts.ViewType viewType__2 = viewType__1;
                if (cbChartStyle2.Text == "Bar") { viewType__2 = ViewType.Bar; }
                if (cbChartStyle2.Text == "Line") { viewType__2 = ViewType.Line; }
                if (cbChartStyle2.Text == "Area") { viewType__2 = ViewType.Area; }
                if (cbChartStyle2.Text == "Bar Stacked") { viewType__2 = ViewType.StackedBar; }
                if (cbChartStyle2.Text == "Area Stacked") { viewType__2 = ViewType.StackedArea; }
                if (cbChartStyle2.Text == "Manhattan Bar") { viewType__2 = ViewType.ManhattanBar; }
                if (cbChartStyle2.Text == "Line 3D") { viewType__2 = ViewType.Line3D; }
                for (int i = 0; i < groupName_.Count; i++)
                {
                    Series ser = new Series("Series" + i.ToString(), viewType__2);
                    ser.DataSource = ds.Tables[tGrid2];
                    ser.ArgumentDataMember = "interval_name";
                    ser.ValueDataMembers.AddRange(new string[] { "Quantity" });
                    ser.DataFilters.Add("GroupName", "System.String", DataFilterCondition.Equal, groupName_[i]);
                    ser.LegendText = groupName_[i];
                    chart2.Series.Add(ser);
                }

                //gist bichih3
                List<string> segments_ = new List<string>();
                foreach (DataRow row in ds.Tables[tGrid3].Rows)
                {
                    if (!segments_.Contains(row["SegmentName"].ToString()))
                    {
                        segments_.Add(row["SegmentName"].ToString());
                    }
                }
                chart3.Series.Clear();
                DevExpress.XtraCharts.ViewType viewType__3 = viewType__2;
                if (cbChartStyle3.Text == "Bar") { viewType__3 = ViewType.Bar; }
                if (cbChartStyle3.Text == "Line") { viewType__3 = ViewType.Line; }
                if (cbChartStyle3.Text == "Area") { viewType__3 = ViewType.Area; }
                if (cbChartStyle3.Text == "Bar Stacked") { viewType__3 = ViewType.StackedBar; }
                if (cbChartStyle3.Text == "Area Stacked") { viewType__3 = ViewType.StackedArea; }
                if (cbChartStyle3.Text == "Manhattan Bar") { viewType__3 = ViewType.ManhattanBar; }
                if (cbChartStyle3.Text == "Line 3D") { viewType__3 = ViewType.Line3D; }
                for (int i = 0; i < segments_.Count; i++)
                {
                    Series ser = new Series("Series" + i.ToString(), viewType__3);
                    ser.DataSource = ds.Tables[tGrid3];
                    ser.ArgumentDataMember = "interval_name";
                    ser.ValueDataMembers.AddRange(new string[] { "Quantity" });
                    ser.DataFilters.Add("SegmentName", "System.String", DataFilterCondition.Equal, segments_[i]);
                    ser.LegendText = segments_[i];
                    chart3.Series.Add(ser);
                }

                //gist bichih4
                List<string> segmentsShort_ = new List<string>();
                foreach (DataRow row in ds.Tables[tGrid4].Rows)
                {
                    if (!segmentsShort_.Contains(row["SegmentNameShort"].ToString()))
                    {
                        segmentsShort_.Add(row["SegmentNameShort"].ToString());
                    }
                }
                chart4.Series.Clear();
                DevExpress.XtraCharts.ViewType viewType__4 = viewType__3;
                if (cbChartStyle4.Text == "Bar") { viewType__4 = ViewType.Bar; }
                if (cbChartStyle4.Text == "Line") { viewType__4 = ViewType.Line; }
                if (cbChartStyle4.Text == "Area") { viewType__4 = ViewType.Area; }
                if (cbChartStyle4.Text == "Bar Stacked") { viewType__4 = ViewType.StackedBar; }
                if (cbChartStyle4.Text == "Area Stacked") { viewType__4 = ViewType.StackedArea; }
                if (cbChartStyle4.Text == "Manhattan Bar") { viewType__4 = ViewType.ManhattanBar; }
                if (cbChartStyle4.Text == "Line 3D") { viewType__4 = ViewType.Line3D; }
                for (int i = 0; i < segmentsShort_.Count; i++)
                {
                    Series ser = new Series("Series" + i.ToString(), viewType__4);
                    ser.DataSource = ds.Tables[tGrid4];
                    ser.ArgumentDataMember = "interval_name";
                    ser.ValueDataMembers.AddRange(new string[] { "Quantity" });
                    ser.DataFilters.Add("SegmentNameShort", "System.String", DataFilterCondition.Equal, segmentsShort_[i]);
                    ser.LegendText = segmentsShort_[i];
                    chart4.Series.Add(ser);
                }
            }
        }
        /// <summary>
        /// Runs the full reload only when NULL.Contains rejects the order lookup's EditValue.
        /// Otherwise it shows a message and leaves the current grids and charts as they are.
        /// </summary>
        private void btFilterWithDateEnd_Click(object sender, EventArgs e)
        {
            if (NULL.Contains(lueZahialga.EditValue))
            {
                MessageBox.Show("Хамрах хүрээг сонгоно уу!");
                return;
            }
            else
            {
                LoadGrid1();
            }
            
        }
        /// <summary>
        /// Builds an XtraReport1 preview for the workshop tab. chart1's chart is copied into
        /// xrChart1 with Assign, the header labels take the current filter texts, and pvGrid1 goes
        /// into the Detail band through a WinControlContainer. The labels read the editors at print
        /// time, so they show the current selections even when the grid was loaded with earlier
        /// ones.
        /// </summary>
        private void btPrintGrid1_Click(object sender, EventArgs e)
        {
            XtraReport1 report = new XtraReport1();
            ((IChartContainer)report.xrChart1).Chart.Assign(((IChartContainer)chart1).Chart);
            // Both dates are formatted yyyy/MM/dd and joined with " - "; string.Format writes an
            // empty string for a null value.
            report.lbHamrahTime.Text = string.Format("{0:yyyy/MM/dd}", deDateStart.EditValue) + " - " + string.Format("{0:yyyy/MM/dd}", deDateEnd.EditValue);
            report.lbInterval.Text = cbIntervalType.Text;
            report.lbSegment.Text = lueZagvarSegment.Text;
            report.lbZahialga.Text = lueZahialga.Text;
            report.lbTsehName.Text = cbTseh.Text;
            report.lbGroupName.Text = lueZagvarGroup.Text;
            report.lbChartName.Text = "Цехээр";
            DevExpress.XtraReports.UI.WinControlContainer winControlContainer = new DevExpress.XtraReports.UI.WinControlContainer();
            winControlContainer.WinControl = this.pvGrid1;
            // KeepTogether asks the report to keep the grid on one page when it fits.
            winControlContainer.KeepTogether = true;
            report.Bands[BandKind.Detail].Controls.AddRange(new XRControl[] { winControlContainer });
            // ShowPreviewDialog is modal, so Dispose runs only after the preview closes.
            report.ShowPreviewDialog();
            report.Dispose();
        }
        /// <summary>
        /// Uses the same report layout as the first print handler, with chart2, pvGrid2 and the
        /// group tab's caption.
        /// </summary>
        private void btPrintChart2_Click(object sender, EventArgs e)
        {
            XtraReport1 report = new XtraReport1();
            ((IChartContainer)report.xrChart1).Chart.Assign(((IChartContainer)chart2).Chart);
            report.lbHamrahTime.Text = string.Format("{0:yyyy/MM/dd}", deDateStart.EditValue) + " - " + string.Format("{0:yyyy/MM/dd}", deDateEnd.EditValue);
            report.lbInterval.Text = cbIntervalType.Text;
            report.lbSegment.Text = lueZagvarSegment.Text;
            report.lbZahialga.Text = lueZahialga.Text;
            report.lbTsehName.Text = cbTseh.Text;
            report.lbGroupName.Text = lueZagvarGroup.Text;
            report.lbChartName.Text = "Загварын бүлгээр";
            DevExpress.XtraReports.UI.WinControlContainer winControlContainer = new DevExpress.XtraReports.UI.WinControlContainer();
            winControlContainer.WinControl = this.pvGrid2;
            winControlContainer.KeepTogether = true;
            report.Bands[BandKind.Detail].Controls.AddRange(new XRControl[] { winControlContainer });
            report.ShowPreviewDialog();
            report.Dispose();
        }

        /// <summary>
        /// Uses the same report layout, with chart3, pvGrid3 and the segment tab's caption.
        /// </summary>
        private void btPrintChart3_Click(object sender, EventArgs e)
        {
            XtraReport1 report = new XtraReport1();
            ((IChartContainer)report.xrChart1).Chart.Assign(((IChartContainer)chart3).Chart);
            report.lbHamrahTime.Text = string.Format("{0:yyyy/MM/dd}", deDateStart.EditValue) + " - " + string.Format("{0:yyyy/MM/dd}", deDateEnd.EditValue);
            report.lbInterval.Text = cbIntervalType.Text;
            report.lbSegment.Text = lueZagvarSegment.Text;
            report.lbZahialga.Text = lueZahialga.Text;
            report.lbTsehName.Text = cbTseh.Text;
            report.lbGroupName.Text = lueZagvarGroup.Text;
            report.lbChartName.Text = "Загварын сегментээр";
            DevExpress.XtraReports.UI.WinControlContainer winControlContainer = new DevExpress.XtraReports.UI.WinControlContainer();
            winControlContainer.WinControl = this.pvGrid3;
            winControlContainer.KeepTogether = true;
            report.Bands[BandKind.Detail].Controls.AddRange(new XRControl[] { winControlContainer });
            report.ShowPreviewDialog();
            report.Dispose();
        }

        /// <summary>
        /// Uses the same report layout with chart4 and pvGrid4; its chart caption is the same as
        /// chart 3's.
        /// </summary>
        private void btPrintChart4_Click(object sender, EventArgs e)
        {
            XtraReport1 report = new XtraReport1();
            ((IChartContainer)report.xrChart1).Chart.Assign(((IChartContainer)chart4).Chart);
            report.lbHamrahTime.Text = string.Format("{0:yyyy/MM/dd}", deDateStart.EditValue) + " - " + string.Format("{0:yyyy/MM/dd}", deDateEnd.EditValue);
            report.lbInterval.Text = cbIntervalType.Text;
            report.lbSegment.Text = lueZagvarSegment.Text;
            report.lbZahialga.Text = lueZahialga.Text;
            report.lbTsehName.Text = cbTseh.Text;
            report.lbGroupName.Text = lueZagvarGroup.Text;
            report.lbChartName.Text = "Загварын сегментээр";
            DevExpress.XtraReports.UI.WinControlContainer winControlContainer = new DevExpress.XtraReports.UI.WinControlContainer();
            winControlContainer.WinControl = this.pvGrid4;
            winControlContainer.KeepTogether = true;
            report.Bands[BandKind.Detail].Controls.AddRange(new XRControl[] { winControlContainer });
            report.ShowPreviewDialog();
            report.Dispose();
        }
        /// <summary>
        /// Switches every existing chart1 series to the chosen view without reloading data. The
        /// IndexOf guard skips the work until PMain_Load has added tGrid1. Text that matches none
        /// of the seven names changes nothing; "Bar Stacked", for example, maps to StackedBar.
        /// </summary>
        private void cbChartStyle1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ds.Tables.IndexOf(tGrid1)>=0)
            {
                if (cbChartStyle1.Text == "Bar")
                {
                    for (int i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].ChangeView(ViewType.Bar);
                    }
                }
                if (cbChartStyle1.Text == "Line")
                {
                    for (int i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].ChangeView(ViewType.Line);
                    }
                }
                if (cbChartStyle1.Text == "Area")
                {
                    for (int i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].ChangeView(ViewType.Area);
                    }
                }
                if (cbChartStyle1.Text == "Bar Stacked")
                {
                    for (int i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].ChangeView(ViewType.StackedBar);
                    }
                }
                if (cbChartStyle1.Text == "Area Stacked")
                {
                    for (int i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].ChangeView(ViewType.StackedArea);
                    }
                }
                if (cbChartStyle1.Text == "Manhattan Bar")
                {
                    for (int i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].ChangeView(ViewType.ManhattanBar);
                    }
                }
                if (cbChartStyle1.Text == "Line 3D")
                {
                    for (int i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].ChangeView(ViewType.Line3D);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same for chart2. Before LoadGrid1 runs, chart2 has no series, so the loops do
        /// nothing.
        /// </summary>
        private void cbChartStyle2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ds.Tables.IndexOf(tGrid2) >= 0)
            {
                if (cbChartStyle2.Text == "Bar")
                {
                    for (int i = 0; i < chart2.Series.Count; i++)
                    {
                        chart2.Series[i].ChangeView(ViewType.Bar);
                    }
                }
                if (cbChartStyle2.Text == "Line")
                {
                    for (int i = 0; i < chart2.Series.Count; i++)
                    {
                        chart2.Series[i].ChangeView(ViewType.Line);
                    }
                }
                if (cbChartStyle2.Text == "Area")
                {
                    for (int i = 0; i < chart2.Series.Count; i++)
                    {
                        chart2.Series[i].ChangeView(ViewType.Area);
                    }
                }
                if (cbChartStyle2.Text == "Bar Stacked")
                {
                    for (int i = 0; i < chart2.Series.Count; i++)
                    {
                        chart2.Series[i].ChangeView(ViewType.StackedBar);
                    }
                }
                if (cbChartStyle2.Text == "Area Stacked")
                {
                    for (int i = 0; i < chart2.Series.Count; i++)
                    {
                        chart2.Series[i].ChangeView(ViewType.StackedArea);
                    }
                }
                if (cbChartStyle2.Text == "Manhattan Bar")
                {
                    for (int i = 0; i < chart2.Series.Count; i++)
                    {
                        chart2.Series[i].ChangeView(ViewType.ManhattanBar);
                    }
                }
                if (cbChartStyle2.Text == "Line 3D")
                {
                    for (int i = 0; i < chart2.Series.Count; i++)
                    {
                        chart2.Series[i].ChangeView(ViewType.Line3D);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same for chart3, whose series exist only after LoadGrid1 has built them.
        /// </summary>
        private void cbChartStyle3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ds.Tables.IndexOf(tGrid3) >= 0)
            {
                if (cbChartStyle3.Text == "Bar")
                {
                    for (int i = 0; i < chart3.Series.Count; i++)
                    {
                        chart3.Series[i].ChangeView(ViewType.Bar);
                    }
                }
                if (cbChartStyle3.Text == "Line")
                {
                    for (int i = 0; i < chart3.Series.Count; i++)
                    {
                        chart3.Series[i].ChangeView(ViewType.Line);
                    }
                }
                if (cbChartStyle3.Text == "Area")
                {
                    for (int i = 0; i < chart3.Series.Count; i++)
                    {
                        chart3.Series[i].ChangeView(ViewType.Area);
                    }
                }
                if (cbChartStyle3.Text == "Bar Stacked")
                {
                    for (int i = 0; i < chart3.Series.Count; i++)
                    {
                        chart3.Series[i].ChangeView(ViewType.StackedBar);
                    }
                }
                if (cbChartStyle3.Text == "Area Stacked")
                {
                    for (int i = 0; i < chart3.Series.Count; i++)
                    {
                        chart3.Series[i].ChangeView(ViewType.StackedArea);
                    }
                }
                if (cbChartStyle3.Text == "Manhattan Bar")
                {
                    for (int i = 0; i < chart3.Series.Count; i++)
                    {
                        chart3.Series[i].ChangeView(ViewType.ManhattanBar);
                    }
                }
                if (cbChartStyle3.Text == "Line 3D")
                {
                    for (int i = 0; i < chart3.Series.Count; i++)
                    {
                        chart3.Series[i].ChangeView(ViewType.Line3D);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same for chart4, whose series exist only after LoadGrid1 has built them.
        /// </summary>
        private void cbChartStyle4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ds.Tables.IndexOf(tGrid4) >= 0)
            {
                if (cbChartStyle4.Text == "Bar")
                {
                    for (int i = 0; i < chart4.Series.Count; i++)
                    {
                        chart4.Series[i].ChangeView(ViewType.Bar);
                    }
                }
                if (cbChartStyle4.Text == "Line")
                {
                    for (int i = 0; i < chart4.Series.Count; i++)
                    {
                        chart4.Series[i].ChangeView(ViewType.Line);
                    }
                }
                if (cbChartStyle4.Text == "Area")
                {
                    for (int i = 0; i < chart4.Series.Count; i++)
                    {
                        chart4.Series[i].ChangeView(ViewType.Area);
                    }
                }
                if (cbChartStyle4.Text == "Bar Stacked")
                {
                    for (int i = 0; i < chart4.Series.Count; i++)
                    {
                        chart4.Series[i].ChangeView(ViewType.StackedBar);
                    }
                }
                if (cbChartStyle4.Text == "Area Stacked")
                {
                    for (int i = 0; i < chart4.Series.Count; i++)
                    {
                        chart4.Series[i].ChangeView(ViewType.StackedArea);
                    }
                }
                if (cbChartStyle4.Text == "Manhattan Bar")
                {
                    for (int i = 0; i < chart4.Series.Count; i++)
                    {
                        chart4.Series[i].ChangeView(ViewType.ManhattanBar);
                    }
                }
                if (cbChartStyle4.Text == "Line 3D")
                {
                    for (int i = 0; i < chart4.Series.Count; i++)
                    {
                        chart4.Series[i].ChangeView(ViewType.Line3D);
                    }
                }
            }
        }
    }
}
