using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class SqlStandInTests
    {
        [Fact]
        public void LoadParams_FillsDefaultSettingsFromParamsFileAndSettingsRow()
        {
            FormPlugin.DBRes.conn = Db.Open();
            FormPlugin.DefaultSettings.ActiveDiagramTypeID = 7;
            FormPlugin.DefaultSettings.update_interval = 15;
            Assert.True(FormPlugin.DefaultSettings.CreateOrSaveParamsFile());
            FormPlugin.DefaultSettings.ActiveDiagramTypeID = 0;
            FormPlugin.DefaultSettings.update_interval = 0;
            FormPlugin.DefaultSettings.UpdateURL = string.Empty;

            // The file-archive credentials are hidden strings (placeholders), so LoadParams stops there.
            try
            {
                Assert.Throws<FormatException>(() => com_actions.com_actions.LoadParams());
            }
            finally
            {
                File.Delete(Application.StartupPath + @"\params.txt");
            }

            Assert.Equal(7, FormPlugin.DefaultSettings.ActiveDiagramTypeID);
            Assert.Equal(15, FormPlugin.DefaultSettings.update_interval);
            Assert.Equal(Db.Scalar("SELECT UpdateURL FROM raltadex_organization_params WHERE date_end IS NULL"), FormPlugin.DefaultSettings.UpdateURL);
            Assert.Equal("archive", FormPlugin.DefaultSettings.FileArchive_Folder);
        }

        [Fact]
        public void DBResFill_RefillsTheTableWithParametersInsideATransaction()
        {
            string mark = Db.Unique("fill");
            using (SqlConnection connection = Db.Open())
            {
                SqlTransaction tran = connection.BeginTransaction();
                SqlCommand insert = new SqlCommand("INSERT INTO srlogs (logtext, createdate) VALUES (@text + '-a', GETDATE()); INSERT INTO srlogs (logtext, createdate) VALUES (@text + '-b', GETDATE())", connection, tran);
                insert.Parameters.Add("@text", SqlDbType.NVarChar, 100).Value = mark;
                Assert.Equal(2, insert.ExecuteNonQuery());

                DataSet ds = new DataSet();
                FormPlugin.DBRes.AddParam(new SqlParameter("@like", SqlDbType.NVarChar, 100)).Value = mark + "%";
                Assert.True(FormPlugin.DBRes.Fill(ds, "SELECT logtext FROM srlogs WHERE logtext LIKE @like ORDER BY logtext", "logs", CommandType.Text, false, connection, tran));
                Assert.Equal(2, ds.Tables["logs"].Rows.Count);

                FormPlugin.DBRes.AddParam(new SqlParameter("@like", SqlDbType.NVarChar, 100)).Value = mark + "-b";
                Assert.True(FormPlugin.DBRes.Fill(ds, "SELECT logtext FROM srlogs WHERE logtext LIKE @like", "logs", CommandType.Text, false, connection, tran));
                Assert.Single(ds.Tables["logs"].Rows);
                Assert.Equal(mark + "-b", ds.Tables["logs"].Rows[0]["logtext"]);

                tran.Rollback();
            }
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM srlogs WHERE logtext LIKE @p0", mark + "%"));
        }

        [Fact]
        public void ConstraintErrors_ArriveWithTheNumbersTheModulesCheck()
        {
            string name = Db.Unique("group");
            using (SqlConnection connection = Db.Open())
            {
                SqlCommand insert = new SqlCommand("INSERT INTO tDamjlagaGroup SELECT @Name, @Desc", connection);
                insert.Parameters.Add("@Name", SqlDbType.NVarChar, 100).Value = name;
                insert.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = "";
                insert.ExecuteNonQuery();
                SqlException duplicate = Assert.Throws<SqlException>(() => insert.ExecuteNonQuery());
                Assert.Equal(2627, duplicate.Number);
                Assert.Equal("2627", duplicate.Data["HelpLink.EvtID"].ToString());

                SqlCommand orphan = new SqlCommand("INSERT INTO SHEMA (IDENT, IDENT_SHEMA_TYPE, DSBLD) VALUES (@id, -999, 0)", connection);
                orphan.Parameters.AddWithValue("@id", -999);
                SqlException reference = Assert.Throws<SqlException>(() => orphan.ExecuteNonQuery());
                Assert.Equal(547, reference.Number);
                Assert.Equal("547", reference.Data["HelpLink.EvtID"].ToString());
            }
        }

        [Fact]
        public void ExecuteReader_ReportsRecordsAffectedOfAnUpdate()
        {
            string mark = Db.Unique("upd");
            using (SqlConnection connection = Db.Open())
            {
                SqlCommand insert = new SqlCommand("INSERT INTO srlogs (logtext) VALUES (@t); INSERT INTO srlogs (logtext) VALUES (@t)", connection);
                insert.Parameters.AddWithValue("@t", mark);
                insert.ExecuteNonQuery();
                SqlCommand update = new SqlCommand("UPDATE srlogs SET createdate = @d WHERE logtext = @t", connection);
                update.Parameters.Add("@d", SqlDbType.DateTime).Value = DateTime.Now;
                update.Parameters.AddWithValue("@t", mark);
                SqlDataReader reader = update.ExecuteReader();
                Assert.Equal(2, reader.RecordsAffected);
                reader.Close();
            }
        }

        [Fact]
        public void Columns_ArriveWithTheTypesSqlServerGives()
        {
            using (SqlConnection connection = Db.Open())
            {
                new SqlCommand("CREATE TABLE #types (i int, b bit, d datetime, s nvarchar(50), f float, m decimal(18,2), v varbinary(max))", connection).ExecuteNonQuery();
                SqlCommand insert = new SqlCommand("INSERT INTO #types VALUES (@i, @b, @d, @s, @f, @m, @v)", connection);
                insert.Parameters.Add("@i", SqlDbType.Int).Value = 42;
                insert.Parameters.Add("@b", SqlDbType.Bit).Value = true;
                insert.Parameters.Add("@d", SqlDbType.DateTime).Value = new DateTime(2026, 12, 14, 8, 30, 0);
                insert.Parameters.Add("@s", SqlDbType.NVarChar, 50).Value = "Өнгө";
                insert.Parameters.Add("@f", SqlDbType.Float).Value = 1.25;
                insert.Parameters.Add("@m", SqlDbType.Decimal).Value = 12.34m;
                insert.Parameters.Add("@v", SqlDbType.VarBinary).Value = new byte[] { 1, 2, 3 };
                insert.ExecuteNonQuery();

                DataTable table = new DataTable();
                new SqlDataAdapter("SELECT * FROM #types", connection).Fill(table);
                DataRow row = table.Rows[0];
                Assert.Equal(42, row["i"]);
                Assert.Equal(true, row["b"]);
                Assert.Equal(new DateTime(2026, 12, 14, 8, 30, 0), row["d"]);
                Assert.Equal("Өнгө", row["s"]);
                Assert.Equal(1.25, row["f"]);
                Assert.Equal(12.34m, row["m"]);
                Assert.Equal(new byte[] { 1, 2, 3 }, row["v"]);
            }
        }
    }
}
