/*
 * Loads plugin settings and license data from a local params.txt file and the SQL database into
 * FormPlugin's shared static state, checks an update server for newer entries, and reports this
 * installation to a remote web API. LoadParams reads the organization and license rows, decrypts
 * fixed credentials, runs CheckUpdateOnline and records a MAC address. LoadStaffs starts a
 * WinForms timer that runs queued BackgroundWorkers one at a time: first a token fetch, then a
 * call to SRLOG with START_PLUGIN. SRLOG resolves a partner id and an installation id through
 * stored procedures, updates the installation record when needed, and writes a history entry. All
 * state is static, so LoadParams should run before SRLOG, and regRow must already be set when
 * SRLOG has to update the record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;
using System.Threading;
using FOnlineFileStaffs;
using System.IO;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.ComponentModel;

namespace com_actions
{
  /// <summary>
  /// Holds only static state and static methods; the instance constructor does nothing but seed
  /// FormPlugin.NULL.
  /// </summary>
  public class com_actions
  {
    /// <summary>
    /// Backing delegate for the onWriteLog event. It is invoked directly throughout, so a handler
    /// must be attached before any path that logs.
    /// </summary>
    private static TOnWriteLog onWriteLogEvent;

    private DataSet staffsDataSet = new DataSet();

    public com_actions()
    {
      // FormPlugin.NULL serves as the set of values treated as missing, so later Contains checks
      // catch both DBNull.Value and null. The count test stops repeated construction, or the same
      // seeding in LoadParams and SRLOG, from adding duplicates.
      if (FormPlugin.NULL.Count == 0)
      {
        FormPlugin.NULL.Add(DBNull.Value);
        FormPlugin.NULL.Add(null);
      }
    }

    /// <summary>
    /// Custom accessors forward to the static delegate, so every subscription is shared by all
    /// instances and static methods.
    /// </summary>
    public static event TOnWriteLog onWriteLog
    {
      add { onWriteLogEvent += value; }
      remove { onWriteLogEvent -= value; }
    }

    /// <summary>
    /// Drives the worker queue. A Windows Forms timer raises Tick on the UI thread, so tmr_Tick
    /// changes backgroundWorkerList without locking. Interval is never set here, so the default of
    /// 100 ms applies.
    /// </summary>
    static System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();

    class backgrowkerItem
    {
      public BackgroundWorker backgroundWorker;

      /// <summary>
      /// tmr_Tick sets this when it starts the worker. Together with IsBusy it tells a worker that
      /// has not started apart from one that has finished.
      /// </summary>
      public bool isRunningWorkerAsync = false;

      public string backgroundWorkerName = string.Empty;

      public backgrowkerItem(BackgroundWorker backgroundWorkerValue) //Конструктор
     {
        this.backgroundWorker = backgroundWorkerValue;
      }

      public backgrowkerItem(BackgroundWorker backgroundWorkerValue, string backgroundWorkerNameValue) //Конструктор
      {
        this.backgroundWorker = backgroundWorkerValue;
        this.backgroundWorkerName = backgroundWorkerNameValue;
      }
    }

    /// <summary>
    /// A first-in, first-out queue. Only the head entry is ever started or removed, so entries run
    /// strictly one after another in insertion order.
    /// </summary>
    static List<backgrowkerItem> backgroundWorkerList = new List<backgrowkerItem>();

      /// <summary>
      /// Matches by worker reference, not by name, so the same BackgroundWorker object is never
      /// queued twice.
      /// </summary>
      static bool isBackGroundWorkerExists(BackgroundWorker worker)
      {
      foreach (backgrowkerItem backItem in backgroundWorkerList)
      {
        if (backItem.backgroundWorker == worker) return true;
      }
      return false;
    }

    /// <summary>
    /// Reverses a base64 TripleDES encoding. The key is the MD5 hash of the UTF-32 bytes of
    /// EncryptText applied to a fixed string, which gives 16 bytes, a two-key TripleDES key.
    /// Decryption uses ECB mode and ISO 10126 padding, and the plaintext bytes are read back as
    /// UTF-32. Bad base64 or a padding mismatch throws, and this method does not catch it.
    /// </summary>
    static string EncryptTextDecrypt(string data)
    {
      byte[] results;
      byte[] dataDecode = Convert.FromBase64String(data);

      string keyValue = EncryptText("ENCRYPTION_KEY_PLACEHOLDER");
      MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
      results = md5.ComputeHash(UTF32Encoding.UTF32.GetBytes(keyValue));
      md5.Clear();

      TripleDESCryptoServiceProvider tDESAlgorithm = new TripleDESCryptoServiceProvider();
      tDESAlgorithm.Key = results;
      tDESAlgorithm.Mode = CipherMode.ECB;
      tDESAlgorithm.Padding = PaddingMode.ISO10126;
      byte[] result = tDESAlgorithm.CreateDecryptor().TransformFinalBlock(dataDecode, 0, dataDecode.Length);
      tDESAlgorithm.Clear();
      return UTF32Encoding.UTF32.GetString(result);
    }

    /// <summary>
    /// Shifts each character up by twice its one-based position. For "AB", 'A'+2 gives 'C' and
    /// 'B'+4 gives 'F', so the result is "CF". char.ConvertFromUtf32 throws if a shifted code lands
    /// in the surrogate range.
    /// </summary>
    private static string EncryptText(string text)
    {
      string text02 = string.Empty;
      for (int index = 0; index < text.Length; index++)
      {
        text02 += char.ConvertFromUtf32(text[index] + (index + 1) * 2);
      }
      return text02;
    }

    /// <summary>
    /// Holds the first license row that LoadParams finds and stays null until then. SRLOGFunction
    /// reads its date_end column when it has to update the remote record.
    /// </summary>
    private static DataRow regRow = null;

    /* add variables start */
    private static object pid = DBNull.Value;
    /// <summary>
    /// Set to an empty string when the stored value is missing, five characters or fewer, or
    /// "none". SRLOG repeats the same test before sending it as p_ufile_activation.
    /// </summary>
    private static object renamer_regno = string.Empty;
    /// <summary>
    /// Sent as p_ip_address. SRLOG sends a database null instead when it is missing or only
    /// whitespace.
    /// </summary>
    private static object entry_msg = string.Empty;
    private static object rename_msg = string.Empty;
    /// <summary>
    /// Holds the decrypted license_hdd_id. It is DBNull.Value when the column is null or decryption
    /// throws.
    /// </summary>
    private static object license_hdd_id_decoded = DBNull.Value;
        /// <summary>
        /// Holds activation_end_date, decrypted and parsed as a DateTime. It stays DBNull.Value
        /// when the column is missing, cannot be decrypted or cannot be parsed, and is sent as
        /// p_end_date_decoded in both installation calls.
        /// </summary>
        private static object activation_end_date_decoded = DBNull.Value;

    /// <summary>
    /// Trimmed text of the license row's date_beg, sent to the service as p_suulgats_device_id.
    /// </summary>
    private static string date_beg = string.Empty;
    /// <summary>
    /// Sent as p_hii_chadsan_hemjee in both installation calls.
    /// </summary>
    private static string board_id = string.Empty;
            /// <summary>
            /// Filled from MailDepartmentID when that column exists and is not null. Only values
            /// above zero are sent as p_wine; otherwise a database null goes out.
            /// </summary>
            private static int recv_mail_department_id = 0; //Мэдээллийг хүргэх сонгогдсон хэлтэс ирсэн эсэхийг шүүх!

            /// <summary>
            /// Queued first in LoadStaffsFunction, so the token is fetched before the SRLOG worker
            /// runs.
            /// </summary>
            private static BackgroundWorker backgroundWorkerOrionSuulgatsToken = new BackgroundWorker();

    /// <summary>
    /// Queued second. Its DoWork skips reporting when no token was obtained.
    /// </summary>
    private static BackgroundWorker backgroundWorkerOrionSuulgatsTokenSRLOG = new BackgroundWorker();

    /// <summary>
    /// Starts the background sequence. It only registers handlers and queues workers; the work
    /// begins on a later timer tick.
    /// </summary>
    public static void LoadStaffs()
    {
      LoadStaffsFunction();
    }

    static void LoadStaffsFunction()
    {
      // When this runs on the UI thread, starting the timer before queuing is harmless, because
      // Tick cannot be raised until this method returns.
      tmr.Tick += new EventHandler(tmr_Tick);
      tmr.Start();

      backgroundWorkerOrionSuulgatsToken.DoWork += new DoWorkEventHandler(backgroundWorkerOrionSuulgatsToken_DoWork);
      backgroundWorkerOrionSuulgatsToken.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerOrionSuulgatsToken_RunWorkerCompleted);

      // Keeps the queue to one entry per worker object if this method runs again.
      if (!isBackGroundWorkerExists(backgroundWorkerOrionSuulgatsToken))
      {
        backgroundWorkerList.Add(new backgrowkerItem(backgroundWorkerOrionSuulgatsToken));
      }

      backgroundWorkerOrionSuulgatsTokenSRLOG.DoWork += new DoWorkEventHandler(backgroundWorkerOrionSuulgatsTokenSRLOG_DoWork);

      if (!isBackGroundWorkerExists(backgroundWorkerOrionSuulgatsTokenSRLOG))
      {
        backgroundWorkerList.Add(new backgrowkerItem(backgroundWorkerOrionSuulgatsTokenSRLOG));
      }
    }

    public static void LoadParams()
    {
      LoadParamsFunctionsStaffs();
    }

    /// <summary>
    /// Fills settings in a fixed order: params.txt overrides, the open organization params row, the
    /// fixed decrypted credentials, the license row for FormPlugin.activation_id, then the update
    /// check and the MAC address. It returns before the update check when the license query fails
    /// or finds no row.
    /// </summary>
    static void LoadParamsFunctionsStaffs()
    {
      DataRow _dataRow;
      DataSet _dataSet = new DataSet();
      if (FormPlugin.NULL.Count == 0)
      {
        FormPlugin.NULL.Add(DBNull.Value);
        FormPlugin.NULL.Add(null);
      }

      ///////////////////////Local xml Parameters start///////////////////////
      string paramsPath = Application.StartupPath + @"\params.txt";
      // The file is a ';'-separated list of name|value pairs. For example,
      // "update_interval|30;is_show_pass|true" sets update_interval to 30 and is_show_pass to
      // true. Unknown names are ignored, and a known name with no value after '|' throws.
      if (File.Exists(paramsPath) == true)
      {
        string[] paramsPaths = File.ReadAllText(paramsPath).Trim().Split(';');
        for (int i = 0; i < paramsPaths.Length; i++)
        {
          string[] param = paramsPaths[i].Trim().Split('|');
          switch (param[0])
          {
            case "is_show_pass":
              FormPlugin.DefaultSettings.is_show_pass = Convert.ToBoolean(param[1]);
              break;
            case "ActiveDiagramTypeID":
              FormPlugin.DefaultSettings.ActiveDiagramTypeID = Convert.ToInt32(param[1]);
              break;
            case "update_interval":
              FormPlugin.DefaultSettings.update_interval = Convert.ToInt32(param[1]);
              break;

          }
        }
      }
      ///////////////////////Local xml Parameters end///////////////////////


      /////////////////////////////const////////////////////////////
      FormPlugin.DBRes.Fill(_dataSet, @"SELECT * FROM raltadex_organization_params WHERE date_end IS NULL", @"params", CommandType.Text, false, FormPlugin.DBRes.conn, null);
      // Only the first open row (date_end IS NULL) is read. Each column is copied only when it is
      // not null, so existing defaults survive nulls. With no open row, these settings and the
      // fixed credentials below stay as they were.
      if (_dataSet.Tables["params"].Rows.Count > 0)
      {
        _dataRow = _dataSet.Tables["params"].Rows[0];

        if (_dataRow["UpdateURL"] != null && _dataRow["UpdateURL"] != DBNull.Value)
        {
          FormPlugin.DefaultSettings.UpdateURL = _dataRow["UpdateURL"].ToString();
        }

                if (_dataRow["is_connected_of"] != null && _dataRow["is_connected_of"] != DBNull.Value)
                {
                    FormPlugin.DefaultSettings.IsConnectedOF = Convert.ToBoolean(_dataRow["is_connected_of"]);
                }

                if (_dataRow["of_db_name"] != null && _dataRow["of_db_name"] != DBNull.Value)
                {
                    FormPlugin.DefaultSettings.OF_DBName = _dataRow["of_db_name"].ToString();
                }

                if (_dataRow["is_forsmall"] != null && _dataRow["is_forsmall"] != DBNull.Value)
                {
                    FormPlugin.DefaultSettings.IsForSmall = Convert.ToBoolean(_dataRow["is_forsmall"]);
                }

                if (_dataRow["is_taskbar_print"] != null && _dataRow["is_taskbar_print"] != DBNull.Value)
                {
                    FormPlugin.DefaultSettings.IsPrintTasalbar = Convert.ToBoolean(_dataRow["is_taskbar_print"]);
                }

                //////FileArchive//////
                if (_dataRow["FileArchive_Folder"] != null && _dataRow["FileArchive_Folder"] != DBNull.Value)
                {
                    FormPlugin.DefaultSettings.FileArchive_Folder = _dataRow["FileArchive_Folder"].ToString();
                }
          if (_dataRow["FileArchive_UploadURL"] != null && _dataRow["FileArchive_UploadURL"] != DBNull.Value)
          {
            FormPlugin.DefaultSettings.FileArchive_UploadURL = _dataRow["FileArchive_UploadURL"].ToString();
          }

          // These credentials come from fixed encoded strings through EncryptTextDecrypt. There is
          // no try here, so a decryption failure throws out of LoadParams and skips the license
          // part.
          FormPlugin.DefaultSettings.FileArchive_Upload_UserName = EncryptTextDecrypt("ENCRYPTED_FILEARCHIVE_USERNAME_PLACEHOLDER");

          FormPlugin.DefaultSettings.FileArchive_Upload_Password = EncryptTextDecrypt(
  "ENCRYPTED_FILEARCHIVE_PASSWORD_PLACEHOLDER");
          if (_dataRow["FileArchive_DownloadURL"] != null && _dataRow["FileArchive_DownloadURL"] != DBNull.Value)
          {
            FormPlugin.DefaultSettings.FileArchive_DownloadURL = _dataRow["FileArchive_DownloadURL"].ToString();
          }
          //////FileArchive//////

          /////////HTTP_UPLOAD////////
          FormPlugin.DefaultSettings.Http_Upload_Username = EncryptTextDecrypt("ENCRYPTED_HTTP_UPLOAD_USERNAME_PLACEHOLDER");

          FormPlugin.DefaultSettings.Http_Upload_Password = EncryptTextDecrypt(
  "ENCRYPTED_HTTP_UPLOAD_PASSWORD_PLACEHOLDER");

          // The upload base address and remote folder are fixed values, not database columns.
          FormPlugin.DefaultSettings.Http_Upload_BaseURL = @"https://upload.example/";

          FormPlugin.DefaultSettings.Http_Upload_DirOnRemote = @"ttest";
                    /////////HTTP_UPLOAD////////

                    if ((_dataSet.Tables["params"].Columns.IndexOf(@"is_use_strict_pass") >= 0) && (_dataRow[@"is_use_strict_pass"] != null) && (_dataRow["is_use_strict_pass"] != DBNull.Value))
                    {
                        FormPlugin.DefaultSettings.is_use_strict_pass = Convert.ToBoolean(_dataRow[@"is_use_strict_pass"]);
                    }


                    if (_dataSet.Tables["params"].Columns.Contains("MailDepartmentID") && !FormPlugin.NULL.Contains(_dataRow["MailDepartmentID"]))
                    {
                        recv_mail_department_id = Convert.ToInt32(_dataRow["MailDepartmentID"]);
                    }
            }
      /////////////////////////////end of const////////////////////////////

      /////////////////////////////////////variable/////////////////////////////////////
      if (!getDataSet(_dataSet, @"SELECT * FROM raltadex_regno_global WHERE activation_id=" + FormPlugin.activation_id.ToString(), @"license", FormPlugin.DBRes.conn))
      {
        // getDataSet has already logged the failed license query. Returning here skips the update
        // check and the MAC lookup.
        return;
      }
      if (_dataSet.Tables["license"].Rows.Count > 0)
      {
        regRow = _dataSet.Tables["license"].Rows[0];

        renamer_regno = regRow["renamer_regno"].ToString().Trim();
        // For example, "12345" (five characters) is blanked, while "123456" is kept.
        if ((FormPlugin.NULL.Contains(renamer_regno)) ||
            (renamer_regno.ToString().Length <= 5) ||
            (renamer_regno.ToString() == "none"))
        {
          renamer_regno = string.Empty;
        }
        rename_msg = regRow["rename_msg"].ToString().Trim();

        pid = regRow["pid"].ToString().Trim();
        entry_msg = regRow["entry_msg"].ToString().Trim();
        date_beg = regRow["date_beg"].ToString().Trim();
        // com_regno takes the row's activation_id text, which SRLOG sends as p_partner_reg_no.
        FormPlugin.com_regno = regRow["activation_id"].ToString().Trim();
        if (FormPlugin.NULL.Contains(regRow["activation_hdd_id"]) == false)
        {
          // Kept in its stored encoded form, unlike license_hdd_id, which is decrypted below.
          FormPlugin.hdd_id_encoded = regRow["activation_hdd_id"].ToString();
        }
                if (FormPlugin.NULL.Contains(regRow["activation_end_date"]) == false)
                {
                    // The encoded text is kept on FormPlugin, and a decoded copy goes into
                    // activation_end_date_decoded.
                    FormPlugin.activation_end_date_encoded = regRow["activation_end_date"].ToString();
                    try {
                        // Parsing runs on the decrypted text. A failure in either step leaves
                        // DBNull.Value.
                        activation_end_date_decoded = Convert.ToDateTime(EncryptTextDecrypt(FormPlugin.activation_end_date_encoded));
                    }catch {
                        activation_end_date_decoded = DBNull.Value;
                    }
                }
                if (FormPlugin.NULL.Contains(regRow["license_hdd_id"]) == false)
        {
          try
          {
            license_hdd_id_decoded = EncryptTextDecrypt(regRow["license_hdd_id"].ToString());
          }
          catch
          {
            license_hdd_id_decoded = DBNull.Value;
          }

        }
        
      }
      else
      {
        // With no license row nothing more is loaded: the method returns before the update check
        // and the MAC lookup.
        onWriteLogEvent(@"Цэвэрлүүлэх регистр оруулаагүй байна. Сүүлгач сервистэй холбогдохтой онцын үед үйлдэл хийхгүй!", false, true);
        return;
      }
      // Only the "success" result is logged. Every other status string from CheckUpdateOnline is
      // dropped here.
      if (CheckUpdateOnline() == @"success")
      {
        onWriteLogEvent("Сүүлгач гүйцэтгэж дууссан.", true, true);
      }
      // Stored for other parts of the plugin. It is empty when no interface is up.
      FormPlugin.local_macAddress = GetMacAddress();

      /////////////////////////////////////end of variable/////////////////////////////////////
    }

    /// <summary>
    /// Runs the queue one worker at a time. A head entry that has not started is started if its
    /// worker is idle. A started head whose worker is no longer busy is removed, so a later tick
    /// starts the next entry. Example: the token worker starts on the first tick, later ticks wait
    /// while it is busy, the first tick after it finishes removes it, and the tick after that
    /// starts the SRLOG worker.
    /// </summary>
    private static void tmr_Tick(object sender, EventArgs e)
    {
      // Once the queue is empty, the timer keeps ticking but does nothing.
      if (backgroundWorkerList.Count == 0) return;

      if (backgroundWorkerList[0].isRunningWorkerAsync == false)
      {
        if (!backgroundWorkerList[0].backgroundWorker.IsBusy)
        {
          backgroundWorkerList[0].isRunningWorkerAsync = true;
          backgroundWorkerList[0].backgroundWorker.RunWorkerAsync();

        }
      }
      else
      {
        if(!backgroundWorkerList[0].backgroundWorker.IsBusy)
        {
          backgroundWorkerList.Remove(backgroundWorkerList[0]);
        }
      }
    }

    /// <summary>
    /// Returns "success" after writing a filtered list of newer update entries to _main.txt;
    /// otherwise it returns a status message. The local reference time is the last write time of
    /// _main.txt or, when that file is absent, of the newest file in the startup folder.
    /// </summary>
    private static string CheckUpdateOnline()
    {
      string updateDirectoryPath = Application.StartupPath + @"\_main.txt";

      List<FormPlugin._XML> _XMLs;
      StringBuilder builder;
      DateTime localLastUpdated = DateTime.Now;
      if (!File.Exists(updateDirectoryPath))
      {
        DirectoryInfo updateDirectoryInfo = new DirectoryInfo(Application.StartupPath);
        DateTime maxLastWriteDateTime = DateTime.MinValue;
        foreach (FileInfo UDfileInfo in updateDirectoryInfo.GetFiles())
        {
          if (UDfileInfo.LastWriteTime > maxLastWriteDateTime)
            maxLastWriteDateTime = UDfileInfo.LastWriteTime;
        }
        // localLastUpdated starts as DateTime.Now, so this test always passes and the newest write
        // time is taken. With an empty folder that time is DateTime.MinValue, so every dated
        // remote row counts as newer.
        if (localLastUpdated > DateTime.MinValue)
          localLastUpdated = maxLastWriteDateTime;
      }
      else
      {
        FileInfo udFileInfo = new FileInfo(updateDirectoryPath);
        localLastUpdated = udFileInfo.LastWriteTime;

        DataSet udDataSet = new DataSet();
        bool checkXML = false;
        try
        {
          // When the existing _main.txt parses as XML, the method returns the waiting message
          // without contacting the server. Only a file that fails to parse leads on to the
          // download.
          udDataSet.ReadXml(updateDirectoryPath, XmlReadMode.Auto);
        }
        catch
        {
          checkXML = true;
        }
        udDataSet.Tables.Clear();
        udDataSet.Dispose();

        if (!checkXML)
        {
          return "Сүүлгач серверээс хүлээгдэх байдалд орлоо...";
        }
      }

      string remoteUDFile = Application.StartupPath + @"\updateOnline.txt";
      // The remote _main.txt is saved locally as updateOnline.txt. A false result from the
      // download ends the check with an error message.
      if (!webdata.downloadFromWeb(FormPlugin.DefaultSettings.UpdateURL, @"_main.txt", remoteUDFile))
      {
        return "Сүүлгач сервистэй холбогдоход алдаа гарлаа.";
      }

      DataSet remoteUDDataSet = new DataSet();
      try
      {
        remoteUDDataSet.ReadXml(remoteUDFile, XmlReadMode.Auto);
      }
      catch
      {
        return @"Чимээгүй шинэчлэлийн файлнаас өгөгдөл уншихад алдаа гарлаа.";
      }

      _XMLs = new List<FormPlugin._XML>();
      _XMLs.Clear();

      // The remote XML must contain a vercontrol table. Each row's createddate is read as year,
      // month and day separated by '-', and rows with fewer than three parts are skipped.
      foreach (DataRow row in remoteUDDataSet.Tables[@"vercontrol"].Rows)
      {
        string[] createdDate = row["createddate"].ToString().Trim().Split(new char[] { '-' });
        if (createdDate.Length >= 3)
        {
          DateTime remoteLastUpdatedDate = new DateTime(Convert.ToInt32(createdDate[0]), Convert.ToInt32(createdDate[1]), Convert.ToInt32(createdDate[2]));
          // TimeSpan.Days truncates, and the remote date is at midnight while the local time has a
          // time of day. A remote date 1.5 days ahead gives 1 and is kept; 0.9 days ahead gives 0
          // and is skipped; any earlier date gives zero or less.
          int updatesCount = (remoteLastUpdatedDate - localLastUpdated).Days;

          if (updatesCount >= 1)
          {
            FormPlugin._XML _XMLtemp = new FormPlugin._XML();

            _XMLtemp.NO = Convert.ToInt32(row["no"]);
            _XMLtemp.CREATEDDATE = row["createddate"].ToString().Trim();
            _XMLtemp.FILENAME = row["filename"].ToString().Trim();
            _XMLtemp.DESC = row["desc"].ToString().Trim();
            // urgent is optional. Without the column, or with a null value, URGENT keeps the
            // default of FormPlugin._XML.
            if ((remoteUDDataSet.Tables["vercontrol"].Columns.Contains("urgent")) && (!FormPlugin.NULL.Contains(row["urgent"])))
            {
              _XMLtemp.URGENT = Convert.ToInt32(row["urgent"]);
            }

            _XMLs.Add(_XMLtemp);
          }
        }
      }

      remoteUDDataSet.Tables.Clear();
      remoteUDDataSet.Dispose();

      if (_XMLs.Count > 0)
      {
        // After sorting by _XML's own ordering, the last element is dropped. So a single newer row
        // leaves nothing and leads to the delete branch below.
        _XMLs.Sort();
        _XMLs.RemoveAt(_XMLs.Count - 1);
      }

      //End of find udpates

      //Нэматгэл байгаа эсэхийг шүүх
      if (_XMLs.Count > 0)
      {
        // Builds the XML by string concatenation, in the same raltadex/vercontrol/row shape that
        // the reader above expects.
        builder = new StringBuilder("<raltadex><vercontrol>");
        foreach (FormPlugin._XML tempXtest in _XMLs)
        {
          builder.Append("<row>");
          builder.Append("<no>" + tempXtest.NO.ToString() + "</no>");
          builder.Append("<createddate>" + tempXtest.CREATEDDATE + "</createddate>");
          builder.Append("<filename>" + tempXtest.FILENAME + "</filename>");
          builder.Append("<desc>" + tempXtest.DESC + "</desc>");
          builder.Append("<urgent>" + tempXtest.URGENT.ToString() + "</urgent>");
          builder.Append("</row>");
        }
        builder.Append("</vercontrol></raltadex>");
        _XMLs.Clear();

        try
        {
          // Writing _main.txt also updates its last write time, which becomes the local reference
          // next run. A readable file also makes the next run return early at the parse check
          // above.
          File.WriteAllText(updateDirectoryPath, builder.ToString());
        }
        catch (IOException ex)
        {
          return @"Ерөнхий txt файлд хадгалахад алдаа: " + ex.Message;
        }

        DataSet engDataSet = new DataSet();
        try
        {
          // Rereads the file just written to confirm it parses before reporting success.
          engDataSet.ReadXml(updateDirectoryPath, XmlReadMode.Auto);
        }
        catch
        {
          engDataSet.Tables.Clear();
          engDataSet.Dispose();
          return @"UD Ерөнхий txt файлаас өгөгдөл уншихад алдаа гарлаа.";
        }

        engDataSet.Tables.Clear();
        engDataSet.Dispose();

        return @"success";
      }

      else
      {
        try
        {
          // With no newer entries the local list file is removed, so the next run falls back to
          // the folder's newest write time. Delete errors are ignored.
          File.Delete(updateDirectoryPath);
        }
        catch { }
        return "Сүүлгач серверээс хүлээгдэх байдалд орлоо...";
      }
    }

    /// <summary>
    /// Runs on a thread-pool thread, so the log handler is invoked off the UI thread here. Only a
    /// failed token fetch is logged.
    /// </summary>
    private static void backgroundWorkerOrionSuulgatsToken_DoWork(object sender, DoWorkEventArgs e)
    {
      Common_Output output = FormPlugin.GetOrionSuulgatsToken();
      if (output.is_succeeded != true)
      {
        onWriteLogEvent.Invoke(output.msg, true, true);
      }
    }

    /// <summary>
    /// Queue advancement does not depend on this handler; tmr_Tick polls IsBusy instead.
    /// </summary>
    private static void backgroundWorkerOrionSuulgatsToken_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {      
    }

    /// <summary>
    /// Skips reporting when the token worker left FormPlugin.orion_token empty. Otherwise it sends
    /// the START_PLUGIN report, which also adds a history entry.
    /// </summary>
    private static void backgroundWorkerOrionSuulgatsTokenSRLOG_DoWork(object sender, DoWorkEventArgs e)
    {
      if (FormPlugin.orion_token == string.Empty) return;

      SRLOG(@"START_PLUGIN", "COMaction pluginы ачаалагдаж орлоо.");
    }

    /// <summary>
    /// action_code selects extra steps in SRLOGFunction: "CHECK" forces the update call, and
    /// "START_PLUGIN" adds a history entry. log_msg is sent only with the latter.
    /// </summary>
    public static void SRLOG(string action_code, string log_msg)
    {
      SRLOGFunction(action_code, log_msg);
    }

    /// <summary>
    /// Makes up to four remote calls on one FormPlugin instance and one DataSet. It gets the
    /// partner id while it is still unknown, looks up the installation id, updates the installation
    /// record when the id is unknown or CHECK is asked for, and adds a history row for
    /// START_PLUGIN. Any failed call is logged and ends the method, leaving the later steps undone.
    /// </summary>
    private static void SRLOGFunction(string action_code, string log_msg)
    {
      if (FormPlugin.NULL.Count == 0)
      {
        FormPlugin.NULL.Add(DBNull.Value);
        FormPlugin.NULL.Add(null);
      }

      DataSet _dataSet = new DataSet();

      FormPlugin com_Plugin = new FormPlugin();
      Common_Output output = new Common_Output();

      #region orion_partners

      // -1 means the partner id has not been fetched. A successful fetch stores it in a static
      // field, so later calls skip this block.
      if (FormPlugin.orion_partner_id == -1)
      {
        com_Plugin.webapi_add_sql_param("p_id_activation", Common_Data.SQL_CHAR, 200, pid);
        com_Plugin.webapi_add_sql_param("p_partner_reg_no", Common_Data.SQL_CHAR, 50, FormPlugin.com_regno);
        com_Plugin.webapi_add_sql_param("p_ufile_activation", Common_Data.SQL_CHAR, 200, renamer_regno);
        com_Plugin.webapi_add_sql_param("p_ip_address", Common_Data.SQL_CHAR, 500, FormPlugin.NULLIF(entry_msg, string.Empty));
        com_Plugin.webapi_add_sql_param("p_is_db_online", Common_Data.SQL_BIT, 0, FormPlugin.is_db_online);
        com_Plugin.webapi_add_sql_param("p_title", Common_Data.SQL_CHAR, 500, rename_msg);
        com_Plugin.webapi_add_sql_param("p_change_user_id", Common_Data.SQL_BIGINT, 0, FormPlugin.UserID);

        output = com_Plugin.webapi_dbres_fill(_dataSet, "orion_partner_download_or_get_id", Common_Data.DbRes_conn_orion, "partner_id", Common_Data.CommandType_StoredProecedure);
        if (!output.is_succeeded)
        {
          onWriteLogEvent.Invoke(output.msg != string.Empty ? output.msg : @"partner_add сервис амжилтгүй болоод байна...", true, true);
          return;
        }
        output = null;

        // An empty result or a null first cell counts as failure. Otherwise the first column of
        // the first row is taken as the id.
        if ((_dataSet.Tables["partner_id"].Rows.Count == 0) ||
            ((_dataSet.Tables["partner_id"].Rows.Count > 0) && (FormPlugin.NULL.Contains(_dataSet.Tables["partner_id"].Rows[0][0]))))
        {
          onWriteLogEvent.Invoke("partner_id татаж чадсангүй.", true, true);
          return;
        }
        FormPlugin.orion_partner_id = Convert.ToInt32(_dataSet.Tables["partner_id"].Rows[0][0]);
      }

      #endregion

      #region orion_suulgats

      // Reset before the lookup, so a missing result leaves -1 and forces the update branch below.
      FormPlugin.DefaultSettings.suulgats_id = -1;

      com_Plugin.webapi_add_sql_param("p_partner_id", Common_Data.SQL_BIGINT, 0, FormPlugin.orion_partner_id);
      com_Plugin.webapi_add_sql_param("p_filearchive_id", Common_Data.SQL_CHAR, 200, (object)DBNull.Value);
      com_Plugin.webapi_add_sql_param("p_db_name", Common_Data.SQL_CHAR, 50, FormPlugin.DBRes.conn.Database);
      com_Plugin.webapi_add_sql_param("p_software_name", Common_Data.SQL_CHAR, 50, FormPlugin.com_server);
      com_Plugin.webapi_add_sql_param("p_is_db_online", Common_Data.SQL_BIT, 0, FormPlugin.is_db_online);
      com_Plugin.webapi_add_sql_param("p_ext_variable_3", Common_Data.SQL_BIGINT, 0, (object)DBNull.Value);

      com_Plugin.webapi_add_sql_param("p_end_date_decoded", Common_Data.SQL_DATE, 0, activation_end_date_decoded);
      com_Plugin.webapi_add_sql_param("p_hdd_id", Common_Data.SQL_CHAR, 50, FormPlugin.com_hdd_id);
      // An entry_msg that is empty or only whitespace is sent as a database null.
      if ((!FormPlugin.NULL.Contains(entry_msg) && (entry_msg.ToString().Trim() != string.Empty)))
      {
        com_Plugin.webapi_add_sql_param("p_ip_address", Common_Data.SQL_CHAR, 500, FormPlugin.NULLIF(entry_msg, string.Empty));
      }
      else
      {
        com_Plugin.webapi_add_sql_param("p_ip_address", Common_Data.SQL_CHAR, 500, DBNull.Value);
      }
      com_Plugin.webapi_add_sql_param("p_os", Common_Data.SQL_CHAR, 100, DBNull.Value);
      com_Plugin.webapi_add_sql_param("p_os_name", Common_Data.SQL_CHAR, 100, DBNull.Value);

      if (!FormPlugin.NULL.Contains(renamer_regno) && (renamer_regno.ToString().Length > 5) && (renamer_regno.ToString() != "none"))
      {
        com_Plugin.webapi_add_sql_param("p_ufile_activation", Common_Data.SQL_CHAR, 100, renamer_regno);
      }
      else
      {
        com_Plugin.webapi_add_sql_param("p_ufile_activation", Common_Data.SQL_CHAR, 100, DBNull.Value);
      }

      com_Plugin.webapi_add_sql_param("p_computer_name", Common_Data.SQL_CHAR, 50, DBNull.Value);

      com_Plugin.webapi_add_sql_param("p_suulgats_ref_id", Common_Data.SQL_CHAR, 10, @"SUULGATS_REF_ID_PLACEHOLDER");
      com_Plugin.webapi_add_sql_param("p_is_remote", Common_Data.SQL_BIT, 0, true);
      com_Plugin.webapi_add_sql_param("p_is_remote_backup", Common_Data.SQL_BIT, 0, false);
      com_Plugin.webapi_add_sql_param("p_is_auto_backup", Common_Data.SQL_BIT, 0, false);
      com_Plugin.webapi_add_sql_param("p_ntp_url", Common_Data.SQL_CHAR, 50, DBNull.Value);
      com_Plugin.webapi_add_sql_param("p_headquarter_id", Common_Data.SQL_CHAR, 50, DBNull.Value);
      com_Plugin.webapi_add_sql_param("p_version", Common_Data.SQL_CHAR, 50, DBNull.Value);
      com_Plugin.webapi_add_sql_param("p_suulgats_status_id", Common_Data.SQL_CHAR, 50, @"CLEANLOCAL");
      com_Plugin.webapi_add_sql_param("p_suulgats_device_id", Common_Data.SQL_CHAR, 50, date_beg);
      com_Plugin.webapi_add_sql_param("p_hii_chadsan_hemjee", Common_Data.SQL_CHAR, 50, board_id);
      com_Plugin.webapi_add_sql_param("p_has_docker", Common_Data.SQL_BIT, 0, false);
      if (recv_mail_department_id > 0)
      {
        com_Plugin.webapi_add_sql_param("p_wine", Common_Data.SQL_BIGINT, 0, recv_mail_department_id);
      }
      else
      {
        com_Plugin.webapi_add_sql_param("p_wine", Common_Data.SQL_BIGINT, 0, DBNull.Value);
      }
      output = com_Plugin.webapi_dbres_fill(_dataSet, "orion_partner_suulgats_download_or_get_id", Common_Data.DbRes_conn_orion, "suulgats_id", Common_Data.CommandType_StoredProecedure);
      if (!output.is_succeeded)
      {
        onWriteLogEvent.Invoke(output.msg != string.Empty ? output.msg : @"orion_partner_suulgats_download_or_get_id алдаа өглөө...", true, true);
        return;
      }
      output = null;

      if ((_dataSet.Tables["suulgats_id"].Rows.Count > 0) &&
          (!FormPlugin.NULL.Contains(_dataSet.Tables["suulgats_id"].Rows[0][0])))
      {
        FormPlugin.DefaultSettings.suulgats_id = Convert.ToInt32(_dataSet.Tables["suulgats_id"].Rows[0][0]);
      }

      // Runs when the lookup gave no id or the caller asked for CHECK. This branch reads regRow,
      // which is null until LoadParams has found a license row.
      if (FormPlugin.DefaultSettings.suulgats_id == -1 || action_code == @"CHECK")
      {
                object chkDate = DBNull.Value;
                // When the license row has no date_end, the newest p_changed_date of matching rows
                // is used instead. That date is also written into the open organization params
                // row, which closes it. Otherwise the license row's date_end is sent.
                if (FormPlugin.NULL.Contains(regRow[@"date_end"]))
                {
                    if (!getDataSet(_dataSet, @"SELECT TOP 1 p_changed_date FROM ufile_suulgats_valid_qrychngname WHERE has_deleted=0 AND ufile_type_id=1081001 ORDER BY p_changed_date DESC", "dt1lfs", FormPlugin.DBRes.conn))
                    {
                        return;
                    }

                    if (_dataSet.Tables["dt1lfs"].Rows.Count > 0 && (!FormPlugin.NULL.Contains(_dataSet.Tables["dt1lfs"].Rows[0][0])))
                    {
                        chkDate = _dataSet.Tables["dt1lfs"].Rows[0][0];

                        if (!FormPlugin.NULL.Contains(chkDate) && chkDate != DBNull.Value)
                        {
                            SqlCommand command = new SqlCommand("UPDATE raltadex_organization_params SET date_end= @p_date_init where date_end IS NULL", FormPlugin.DBRes.conn);
                            command.Parameters.Add("p_date_init", System.Data.SqlDbType.DateTime).Value = chkDate;
                            // An update error is logged but does not stop the report; chkDate is
                            // still sent.
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (SqlException ex)
                            {
                                onWriteLogEvent.Invoke((@"Сүүлгачс дээр date_end шинэчлэлийн алдаа: " + ex.Message), true, true);
                            }
                            command.Parameters.Clear();
                            command.Dispose();
                        }
                    }
                }
                else
                {
                    chkDate = regRow[@"date_end"];
                }


                // p_id carries the current id, which is -1 when the lookup found none.
                com_Plugin.webapi_add_sql_param("p_id", Common_Data.SQL_BIGINT, 0, FormPlugin.DefaultSettings.suulgats_id);
        com_Plugin.webapi_add_sql_param("p_partner_id", Common_Data.SQL_BIGINT, 0, FormPlugin.orion_partner_id);

        com_Plugin.webapi_add_sql_param("p_host", Common_Data.SQL_CHAR, 50, FormPlugin.ISNULL(SystemInformation.ComputerName, DBNull.Value));
        com_Plugin.webapi_add_sql_param("p_host_user_name", Common_Data.SQL_CHAR, 50, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_filearchive_id", Common_Data.SQL_CHAR, 50, DBNull.Value);

        com_Plugin.webapi_add_sql_param("p_version", Common_Data.SQL_CHAR, 50, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_bios_version", Common_Data.SQL_CHAR, 50, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_hdd_id", Common_Data.SQL_CHAR, 50, FormPlugin.NULLIF(FormPlugin.com_hdd_id, string.Empty));
        com_Plugin.webapi_add_sql_param("p_license_hdd_id", Common_Data.SQL_CHAR, 50, FormPlugin.NULLIF(license_hdd_id_decoded, string.Empty));

        com_Plugin.webapi_add_sql_param("p_end_date_decoded", Common_Data.SQL_DATE, 0, activation_end_date_decoded);
        if ((!FormPlugin.NULL.Contains(entry_msg) && (entry_msg.ToString().Trim() != string.Empty)))
        {
          com_Plugin.webapi_add_sql_param("p_ip_address", Common_Data.SQL_CHAR, 500, FormPlugin.NULLIF(entry_msg, string.Empty));
        }
        else
        {
          com_Plugin.webapi_add_sql_param("p_ip_address", Common_Data.SQL_CHAR, 500, DBNull.Value);
        }

        com_Plugin.webapi_add_sql_param("p_os", Common_Data.SQL_CHAR, 100, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_os_name", Common_Data.SQL_CHAR, 100, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_ofsmall_folder", Common_Data.SQL_CHAR, 100, DBNull.Value);

        if (!FormPlugin.NULL.Contains(renamer_regno) && (renamer_regno.ToString().Length > 5) && (renamer_regno.ToString() != "none"))
        {
          com_Plugin.webapi_add_sql_param("p_ufile_activation", Common_Data.SQL_CHAR, 100, renamer_regno);
        }
        else
        {
          com_Plugin.webapi_add_sql_param("p_ufile_activation", Common_Data.SQL_CHAR, 100, DBNull.Value);
        }

        com_Plugin.webapi_add_sql_param("p_suulgats_start_arguments", Common_Data.SQL_CHAR, 200, Application.StartupPath);
        com_Plugin.webapi_add_sql_param("p_ext_variable_1", Common_Data.SQL_CHAR, 100, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_ext_variable_2", Common_Data.SQL_CHAR, 100, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_ext_variable_3", Common_Data.SQL_BIGINT, 0, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_ext_variable_4", Common_Data.SQL_BIGINT, 0, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_default_printer", Common_Data.SQL_CHAR, 50, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_intensity", Common_Data.SQL_BIGINT, 0, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_db_name", Common_Data.SQL_CHAR, 50, FormPlugin.DBRes.conn.Database);
        com_Plugin.webapi_add_sql_param("p_is_db_online", Common_Data.SQL_BIT, 0, FormPlugin.is_db_online);
        com_Plugin.webapi_add_sql_param("p_software_name", Common_Data.SQL_CHAR, 50, FormPlugin.NULLIF(FormPlugin.com_server, string.Empty));

        com_Plugin.webapi_add_sql_param("p_date_init", Common_Data.SQL_DATE, 0, chkDate);

        // p_macaddress is given pid, not the address from GetMacAddress.
        com_Plugin.webapi_add_sql_param("p_macaddress", Common_Data.SQL_CHAR, 50, FormPlugin.NULLIF(pid, string.Empty));

        com_Plugin.webapi_add_sql_param("p_suulgats_ref_id", Common_Data.SQL_CHAR, 10, @"SUULGATS_REF_ID_PLACEHOLDER");
        com_Plugin.webapi_add_sql_param("p_is_remote", Common_Data.SQL_BIT, 0, true);
        com_Plugin.webapi_add_sql_param("p_is_remote_backup", Common_Data.SQL_BIT, 0, false);
        com_Plugin.webapi_add_sql_param("p_is_auto_backup", Common_Data.SQL_BIT, 0, false);
        com_Plugin.webapi_add_sql_param("p_ntp_url", Common_Data.SQL_CHAR, 50, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_headquarter_id", Common_Data.SQL_CHAR, 50, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_suulgats_status_id", Common_Data.SQL_CHAR, 50, @"CLEANLOCAL");
        com_Plugin.webapi_add_sql_param("p_suulgats_device_id", Common_Data.SQL_CHAR, 50, date_beg);
        com_Plugin.webapi_add_sql_param("p_hii_chadsan_hemjee", Common_Data.SQL_CHAR, 50, board_id);
        com_Plugin.webapi_add_sql_param("p_has_docker", Common_Data.SQL_BIT, 0, false);
        if (recv_mail_department_id > 0)
        {
          com_Plugin.webapi_add_sql_param("p_wine", Common_Data.SQL_BIGINT, 0, recv_mail_department_id);
        }
        else
        {
          com_Plugin.webapi_add_sql_param("p_wine", Common_Data.SQL_BIGINT, 0, DBNull.Value);
        }

        output = com_Plugin.webapi_dbres_fill(_dataSet, "orion_partner_suulgats_update", Common_Data.DbRes_conn_orion, "suulgats_id", Common_Data.CommandType_StoredProecedure);
        if (!output.is_succeeded)
        {
          onWriteLogEvent.Invoke(output.msg != string.Empty ? output.msg : @"orion_partner_suulgats_update алдаа өглөө...", true, true);
          return;
        }
        output = null;

        if ((_dataSet.Tables["suulgats_id"].Rows.Count == 0) ||
            ((_dataSet.Tables["suulgats_id"].Rows.Count > 0) && (FormPlugin.NULL.Contains(_dataSet.Tables["suulgats_id"].Rows[0][0]))))
        {
          onWriteLogEvent.Invoke("suulgats_id татаж чадсангүй.", true, true);
          return;
        }

        // Comparing the old and new ids detects a newly created record, which is logged with its
        // id. An unchanged id is not logged.
        int old_suulgats_id = FormPlugin.DefaultSettings.suulgats_id;

        FormPlugin.DefaultSettings.suulgats_id = Convert.ToInt32(_dataSet.Tables["suulgats_id"].Rows[0][0]);

        if (old_suulgats_id != FormPlugin.DefaultSettings.suulgats_id)
        {
          onWriteLogEvent.Invoke("Сүүлгач персон Орион сээс үүсгэгдлээ.suulgats_id: " + FormPlugin.DefaultSettings.suulgats_id.ToString(), true, true);
        }
      }

      if (action_code == @"START_PLUGIN")
      {
        com_Plugin.webapi_add_sql_param("p_suulgats_id", Common_Data.SQL_BIGINT, 0, FormPlugin.DefaultSettings.suulgats_id);
        com_Plugin.webapi_add_sql_param("p_user_id", Common_Data.SQL_BIGINT, 0, FormPlugin.NULLIF(FormPlugin.UserID, -1));
        com_Plugin.webapi_add_sql_param("p_username", Common_Data.SQL_CHAR, 50, FormPlugin.NULLIF(FormPlugin.UserLoginName, string.Empty));
        // An empty last_successfull_update_no is sent as 0. Any other value must parse as an
        // Int32, or Convert throws.
        com_Plugin.webapi_add_sql_param("p_last_successfull_update_no", Common_Data.SQL_BIGINT, 0, FormPlugin.last_successfull_update_no != string.Empty ? Convert.ToInt32(FormPlugin.last_successfull_update_no) : 0);
        com_Plugin.webapi_add_sql_param("p_message", Common_Data.SQL_CHAR, 1000, FormPlugin.NULLIF(log_msg.Trim(), string.Empty));
        com_Plugin.webapi_add_sql_param("p_ext_variable_1", Common_Data.SQL_CHAR, 100, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_ext_variable_2", Common_Data.SQL_CHAR, 100, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_is_auto_backup", Common_Data.SQL_BIT, 0, false);
        com_Plugin.webapi_add_sql_param("p_bios_version", Common_Data.SQL_CHAR, 50, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_ntp_url", Common_Data.SQL_CHAR, 50, DBNull.Value);
        com_Plugin.webapi_add_sql_param("p_intensity_percentage", Common_Data.SQL_CHAR, 50, DBNull.Value);

        output = com_Plugin.webapi_dbres_fill(_dataSet, "orion_partner_suulgats_history_download_or_updat", Common_Data.DbRes_conn_orion, "suulgats_history_id", Common_Data.CommandType_StoredProecedure);
        if (!output.is_succeeded)
        {
          onWriteLogEvent.Invoke(output.msg != string.Empty ? output.msg : @"orion_partner_suulgats_history_download_or_updat алдаа өглөө...", true, true);
          return;
        }
        output = null;

      }

      #endregion
    }

    /// <summary>
    /// Replaces the named table in the given DataSet with a fresh query result. An existing table
    /// of that name is removed first, so Fill does not merge new rows into old ones. A SqlException
    /// is logged and returns false, leaving the DataSet without the table; other exception types
    /// propagate. Passed parameters are attached to the select command and detached again after a
    /// successful fill.
    /// </summary>
    private static bool getDataSet(DataSet _dataSet, string cmdText, string tableName, SqlConnection conn, SqlParameter[] parameters = null)
    {
      SqlDataAdapter adapter = new SqlDataAdapter(cmdText, conn);
      if (parameters != null)
        foreach (SqlParameter param in parameters)
        {
          adapter.SelectCommand.Parameters.Add(param);
        }

      if (_dataSet.Tables.IndexOf(tableName) >= 0)
      {
        _dataSet.Tables.Remove(tableName);
      }

      try
      {
        adapter.Fill(_dataSet, tableName);
      }
      catch (SqlException ex)
      {
        onWriteLogEvent.Invoke(@"☤ Өгөгдөл татах үеийн алдаа: " + ex.Message, true, true);
        return false;
      }
      adapter.SelectCommand.Parameters.Clear();
      adapter.Dispose();

      return true;
    }

    /// <summary>
    /// Returns the physical address of the first interface, in enumeration order, whose status is
    /// Up, as hex digits without separators. The result is empty when no interface is up.
    /// </summary>
    private static string GetMacAddress()
    {
      string macAddresses = string.Empty;

      foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
      {
        if (nic.OperationalStatus == OperationalStatus.Up)
        {
          macAddresses += nic.GetPhysicalAddress().ToString();
          break;
        }
      }
      return macAddresses;
    }
  }
}
