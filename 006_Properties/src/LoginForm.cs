/*
 * Runs the application's start-up and sign-in sequence on a borderless splash form. Shown starts a
 * timer and a background worker. That worker loads the background image, swaps in a staged file,
 * checks for a pending update and opens the database connection. Each step's completion handler
 * starts the next one: license check, then the login panel, then the credential check, then
 * loading the module rows into ModuleLauncher items, after which the form's DialogResult becomes
 * OK. The steps share the hasError, updateStarted, licenseStatus, loginSucceeded and password
 * fields plus static FormPlugin state such as DBRes.conn and UserID. A failing step shows the two
 * tool pictures and the close label and stops the timer instead of moving on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;

public sealed class LoginForm : Form
{
	/// <summary>
	/// Encrypted argument for the native HddInit call; GetPhysicalDiskId passes it through Decrypt
	/// together with hddInitName.
	/// </summary>
	readonly string hddInitKey = CallerStackProbe.oz(-1145363337);

	readonly string hddInitName = CallerStackProbe.oz(-1145363436);

	/// <summary>
	/// Read by every completion handler to choose between moving on and showing the tool pictures.
	/// SetStatus overwrites it on each call, so a later plain status clears an earlier error.
	/// </summary>
	private bool hasError;

	/// <summary>
	/// Filled row by row by LoadModulesWorker_DoWork and exposed through GetItems; a row that fails
	/// to parse stops the load and leaves the earlier rows in the list.
	/// </summary>
	private List<ModuleLauncher> items;

	private bool licenseValid;

	/// <summary>
	/// Only ever set to true, so once a login passes it stays true for the rest of the form's life.
	/// </summary>
	private bool loginSucceeded;

	/// <summary>
	/// Counts timer ticks while timerPaused is false; the elapsed label changes only on every tenth
	/// tick.
	/// </summary>
	private int elapsedTicks;

	/// <summary>
	/// Counts ticks only while the login panel is visible and paces the delayed masking of the last
	/// typed password character.
	/// </summary>
	private int maskTicks;

	/// <summary>
	/// Freezes the elapsed counter while the form waits for the user (activation dialog, login
	/// panel); masking keeps running.
	/// </summary>
	private bool timerPaused;

	/// <summary>
	/// Holds previously used login names, keyed by an int id, and is stored as XML at
	/// loginHistoryPath.
	/// </summary>
	private System.Data.DataTable loginHistory;

	public string WelcomeText = string.Empty;

	private string connectionString = string.Empty;

	private string loginHistoryPath;

	/// <summary>
	/// Holds the real typed password, because the text box only ever keeps mask characters;
	/// PasswordTextEdit_KeyPress and PasswordTextEdit_KeyDown keep it in step with the caret.
	/// </summary>
	private string password = string.Empty;

	/// <summary>
	/// Value member chosen in the database lookup, read by SwitchDatabase.
	/// </summary>
	private string selectedDatabase = string.Empty;

	public string SelectedDisplayName = string.Empty;

	/// <summary>
	/// Set when a typed character is still shown in plain text; ElapsedTimer_Tick masks it on the
	/// next tenth mask tick and clears the flag.
	/// </summary>
	private bool passwordMaskPending;

	/// <summary>
	/// Result code from CheckActivation: 0 valid, 1 end date not at least a whole day away, 2
	/// second query failed or gave no date, 5 no disk id, 6 first query failed, 7 no activation
	/// rows or no match, 8 end date could not be decrypted.
	/// </summary>
	private int licenseStatus;

	/// <summary>
	/// Set only when the user agrees to activate in the status-7 case; it makes
	/// LicenseWorker_RunWorkerCompleted open PasswordDialog2 before the login panel.
	/// </summary>
	private bool activationRequested;

	/// <summary>
	/// Static and set once CheckPendingUpdate has launched the external process; the startup and
	/// module-loading handlers then stop without changing the form.
	/// </summary>
	private static bool updateStarted;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Timer elapsedTimer;

	private Label elapsedLabel;

	private Label infoLabel;

	private Label closeLabel;

	private Panel loginPanel;

	private DevExpress.XtraEditors.LookUpEdit databaseLookUpEdit;

	private DevExpress.XtraEditors.LabelControl loginCaptionLabel;

	private DevExpress.XtraEditors.LabelControl passwordCaptionLabel;

	private DevExpress.XtraEditors.SimpleButton loginButton;

	private DevExpress.XtraEditors.SimpleButton cancelButton;

	private BackgroundWorker loadModulesWorker;

	private DevExpress.XtraEditors.PictureEdit supportToolPicture;

	private DevExpress.XtraEditors.PictureEdit startupToolPicture;

	private BackgroundWorker startupWorker;

	private DevExpress.XtraEditors.ComboBoxEdit loginComboBox;

	private DevExpress.XtraEditors.TextEdit passwordTextEdit;

	private BackgroundWorker loginWorker;

	private BackgroundWorker licenseWorker;

	private DevExpress.XtraEditors.LabelControl statusLabel;

	private DevExpress.XtraEditors.XtraScrollableControl statusScrollPanel;

	/// <summary>
	/// FormPlugin.NULL is seeded with DBNull.Value and null so that the Contains checks in
	/// LoadModulesWorker_DoWork treat both as a missing column value. The Count check keeps
	/// repeated constructions from adding duplicates.
	/// </summary>
	public LoginForm()
	{
		InitializeComponent();
		if (FormPlugin.NULL.Count == 0)
		{
			FormPlugin.NULL.Add(DBNull.Value);
			FormPlugin.NULL.Add(null);
		}
	}

	/// <summary>
	/// GetPhysicalDiskId treats a nonzero return from Init as success, and a positive return from
	/// GetPhysicPhysicInfo as data written into the StringBuilder buffer.
	/// </summary>
	[DllImport("HDDPhysic", EntryPoint = "Init")]
	private static extern int HddInit(string p0, string p1);

	[DllImport("HDDPhysic", EntryPoint = "GetPhysicInfo")]
	private static extern int HddGetPhysicInfo(int p0, int p1, StringBuilder p2);

	public List<ModuleLauncher> GetItems()
	{
		return items;
	}

	public void SetItems(List<ModuleLauncher> value)
	{
		items = value;
	}

	private void LoginForm_Load(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Work starts only once the form is on screen, so status texts from the worker are visible as
	/// they change.
	/// </summary>
	private void LoginForm_Shown(object sender, EventArgs e)
	{
		elapsedTimer.Start();
		startupWorker.RunWorkerAsync();
	}

	private void SetStatus(string text)
	{
		SetStatus(text, isError: false);
	}

	/// <summary>
	/// Every call replaces hasError, so passing isError false after an error hides that error from
	/// the completion handlers.
	/// </summary>
	private void SetStatus(string text, bool isError)
	{
		hasError = isError;
		statusLabel.Text = text;
	}

	/// <summary>
	/// Order matters: the image, then the staged-file swap, then the hasError check, then the
	/// pending update, then the connection. Each early return leaves the state that
	/// StartupWorker_RunWorkerCompleted reads.
	/// </summary>
	private void StartupWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		try
		{
			BackgroundImage = (Image)_static.rm.GetObject(CallerStackProbe.oz(-1145362503));
		}
		catch (Exception ex)
		{
			SetStatus(CallerStackProbe.oz(-1145362549) + ex.Message, isError: true);
		}
		// A staged file in the startup folder replaces its target only when no running process has
		// a particular text in its name or window title. The old target is deleted, the staged
		// file is copied over it, and the staged copy is removed so the swap happens once.
		if (File.Exists(Application.StartupPath + CallerStackProbe.oz(-1145362642)))
		{
			bool flag = false;
			Process[] processes = Process.GetProcesses();
			foreach (Process process in processes)
			{
				if (!process.ProcessName.Contains(CallerStackProbe.oz(-1145362634)) && !process.MainWindowTitle.Contains(CallerStackProbe.oz(-1145362634)))
				{
					continue;
				}
				flag = true;
				break;
			}
			if (!flag)
			{
				try
				{
					if (File.Exists(Application.StartupPath + CallerStackProbe.oz(-1145362662)))
					{
						File.Delete(Application.StartupPath + CallerStackProbe.oz(-1145362662));
					}
					File.Copy(Application.StartupPath + CallerStackProbe.oz(-1145362642), Application.StartupPath + CallerStackProbe.oz(-1145362662), overwrite: true);
					File.Delete(Application.StartupPath + CallerStackProbe.oz(-1145362642));
				}
				catch (IOException ex2)
				{
					SetStatus(CallerStackProbe.oz(-1145362717) + ex2.Message, isError: true);
				}
			}
		}
		// Stopping here keeps the plain status calls below from clearing the error set by the
		// image or file steps.
		if (hasError)
		{
			return;
		}
		SetStatus(CallerStackProbe.oz(-1145362866));
		CheckPendingUpdate();
		// After an update process has been started, nothing else runs; the completion handler
		// checks the same flag.
		if (updateStarted)
		{
			return;
		}
		SetStatus(CallerStackProbe.oz(-1145363975));
		// A failed connect sets a plain status and so leaves hasError false; the completion
		// handler therefore also tests the connection state itself.
		if (ConnectToDatabase())
		{
			SetStatus(CallerStackProbe.oz(-1145364060));
		}
	}

	private void StartupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (updateStarted)
		{
			return;
		}
		// A missing or closed connection counts as a failure even when hasError is false.
		if (hasError || FormPlugin.DBRes.conn == null || FormPlugin.DBRes.conn.State != ConnectionState.Open)
		{
			hasError = true;
			startupToolPicture.Visible = true;
			supportToolPicture.Visible = true;
			closeLabel.Visible = true;
			elapsedTimer.Stop();
		}
		else if (!Program.IsEnabled())
		{
			// When Program.IsEnabled() is false the license check runs on a worker thread.
			// Otherwise both handlers below run directly on this thread with null arguments, which
			// neither of them reads.
			licenseWorker.RunWorkerAsync();
		}
		else
		{
			LicenseWorker_DoWork(null, null);
			LicenseWorker_RunWorkerCompleted(null, null);
		}
	}

	private void LicenseWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		licenseValid = VerifyLicense();
	}

	private void LicenseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (!licenseValid)
		{
			hasError = true;
			startupToolPicture.Visible = true;
			supportToolPicture.Visible = true;
			closeLabel.Visible = true;
			elapsedTimer.Stop();
			return;
		}
		// Pausing here freezes the elapsed counter until the activation dialog closes with OK or
		// the login attempt completes.
		timerPaused = true;
		if (activationRequested)
		{
			PasswordDialog2 passwordDialog = new PasswordDialog2();
			if (licenseStatus == 1)
			{
				passwordDialog.Text = CallerStackProbe.oz(-1145364121);
				passwordDialog.kq.Text = CallerStackProbe.oz(-1145364222);
				passwordDialog.ks.Text = CallerStackProbe.oz(-1145364239);
			}
			if (licenseStatus == 7)
			{
				passwordDialog.Text = CallerStackProbe.oz(-1145364390);
				passwordDialog.kq.Text = CallerStackProbe.oz(-1145357077);
				passwordDialog.ks.Text = CallerStackProbe.oz(-1145356314);
			}
			// The activation dialog works on the connection that was already opened.
			passwordDialog.Conn = FormPlugin.DBRes.conn;
			// Only OK resumes the timer and leads on to the login panel; any other result ends in
			// the failure state.
			if (passwordDialog.ShowDialog() == DialogResult.OK)
			{
				timerPaused = false;
				if (!elapsedTimer.Enabled)
				{
					elapsedTimer.Start();
				}
				passwordDialog.Dispose();
			}
			else
			{
				passwordDialog.Dispose();
				hasError = true;
				startupToolPicture.Visible = true;
				supportToolPicture.Visible = true;
				closeLabel.Visible = true;
				elapsedTimer.Stop();
				return;
			}
		}
		// The panel is made visible first, so the timer's masking logic is already active when
		// PrepareLoginPanel focuses the login box.
		loginPanel.Visible = true;
		PrepareLoginPanel();
	}

	private void LoginWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		// The trimmed login name is passed as a 200-character NVarChar parameter, never spliced
		// into the query text. Zero rows returns below with loginSucceeded false and hasError
		// false, which the completion handler reports as bad credentials.
		SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(CallerStackProbe.oz(-1145363463), FormPlugin.DBRes.conn);
		sqlDataAdapter.SelectCommand.Parameters.Add(CallerStackProbe.oz(-1145358369), SqlDbType.NVarChar, 200).Value = loginComboBox.Text.Trim();
		DataTable dataTable = new DataTable(CallerStackProbe.oz(-1145363598));
		try
		{
			sqlDataAdapter.Fill(dataTable);
		}
		catch (SqlException ex)
		{
			hasError = true;
			password = string.Empty;
			passwordTextEdit.Text = string.Empty;
			MessageBox.Show(CallerStackProbe.oz(-1145363634) + ex.Message);
			return;
		}
		if (dataTable.Rows.Count == 0)
		{
			return;
		}
		// The hash is computed once and used both to upgrade a plain-text row and to compare
		// against a stored hash.
		string hashSha = FormPlugin.getHashSha256(password);
		// When the hash column is DBNull, null or empty, the plain column is compared with the
		// typed password. On a match the hash is written back, with the user id appended as an
		// integer so that only digits enter the command text. On a mismatch the method returns.
		if (dataTable.Rows[0][CallerStackProbe.oz(-1145363741)] == DBNull.Value || dataTable.Rows[0][CallerStackProbe.oz(-1145363741)] == null || dataTable.Rows[0][CallerStackProbe.oz(-1145363741)].ToString() == string.Empty)
		{
			if (dataTable.Rows[0][CallerStackProbe.oz(-1145363721)].ToString() == password)
			{
				loginSucceeded = true;
				SqlCommand sqlCommand = new SqlCommand(CallerStackProbe.oz(-1145363772) + Convert.ToInt32(dataTable.Rows[0][CallerStackProbe.oz(-1145363820)]).ToString(), FormPlugin.DBRes.conn);
				sqlCommand.Parameters.Add(CallerStackProbe.oz(-1145363869), SqlDbType.NVarChar, 200).Value = hashSha;
				try
				{
					sqlCommand.ExecuteNonQuery();
				}
				catch (Exception ex2)
				{
					hasError = true;
					password = string.Empty;
					passwordTextEdit.Text = string.Empty;
					MessageBox.Show(CallerStackProbe.oz(-1145363844) + ex2.Message);
					return;
				}
			}
			else
			{
				return;
			}
		}
		// The login passes if the upgrade above matched, or the stored hash equals the typed
		// password's hash, or the role column (lower-cased) equals a particular value and the
		// password equals FormPlugin.GetDailyPwd for the current date. The static user fields set
		// here are read later, for example UserID in the module query.
		if (loginSucceeded || hashSha == dataTable.Rows[0][CallerStackProbe.oz(-1145363741)].ToString() || dataTable.Rows[0][CallerStackProbe.oz(-1145360951)].ToString().ToLower() == CallerStackProbe.oz(-1145360954) && password == FormPlugin.GetDailyPwd(DateTime.Now))
		{
			loginSucceeded = true;
			FormPlugin.UserID = Convert.ToInt32(dataTable.Rows[0][CallerStackProbe.oz(-1145363820)]);
			FormPlugin.UserRole = dataTable.Rows[0][CallerStackProbe.oz(-1145360951)].ToString();
			FormPlugin.UserLoginName = dataTable.Rows[0][CallerStackProbe.oz(-1145360982)].ToString();
		}
	}

	/// <summary>
	/// Runs on the UI thread after the worker, or directly after LoginWorker_DoWork when
	/// Program.IsEnabled() is true.
	/// </summary>
	private void LoginWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		timerPaused = false;
		if (loginSucceeded)
		{
			// The database display name goes into the welcome text only when the lookup is shown
			// and holds a value.
			if (databaseLookUpEdit.Visible && databaseLookUpEdit.EditValue != null && databaseLookUpEdit.EditValue.ToString() != string.Empty)
			{
				WelcomeText = CallerStackProbe.oz(-1145360966) + databaseLookUpEdit.GetColumnValue(CallerStackProbe.oz(-1145357750)).ToString().ToUpper() + CallerStackProbe.oz(-1145361016) + FormPlugin.UserLoginName;
			}
			else
			{
				WelcomeText = CallerStackProbe.oz(-1145361021) + FormPlugin.UserLoginName;
			}
			// The login name is saved before the panel hides; SaveLoginHistory reads it from
			// loginComboBox.Text.
			SaveLoginHistory();
			loginPanel.Visible = false;
			if (!elapsedTimer.Enabled)
			{
				elapsedTimer.Start();
			}
			if (!Program.IsEnabled())
			{
				loadModulesWorker.RunWorkerAsync();
			}
			else
			{
				LoadModulesWorker_DoWork(null, null);
				LoadModulesWorker_RunWorkerCompleted(null, null);
			}
			return;
		}
		// Both the stored password and the masked text are cleared, so the two stay the same
		// length for the next attempt.
		password = string.Empty;
		passwordTextEdit.Text = string.Empty;
		// hasError separates a database failure, already reported in a message box, from wrong
		// credentials, which get a message here.
		if (hasError)
		{
			startupToolPicture.Visible = true;
			supportToolPicture.Visible = true;
			closeLabel.Visible = true;
			elapsedTimer.Stop();
		}
		else
		{
			MessageBox.Show(CallerStackProbe.oz(-1145361045));
		}
	}

	/// <summary>
	/// ModuleLauncher.SharedConnection is set before any module is built, and a new list replaces
	/// any earlier one. The module query embeds FormPlugin.UserID, which the login step set.
	/// </summary>
	private void LoadModulesWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		SetStatus(CallerStackProbe.oz(-1145361098));
		ModuleLauncher.SharedConnection = FormPlugin.DBRes.conn;
		SetItems(new List<ModuleLauncher>());
		DataSet dataSet = new DataSet();
		if (!FormPlugin.DBRes.Fill(dataSet, CallerStackProbe.oz(-1145361207) + FormPlugin.UserID.ToString() + CallerStackProbe.oz(-1145360486), CallerStackProbe.oz(-1145360639)))
		{
			hasError = true;
			return;
		}
		foreach (DataRow row in dataSet.Tables[CallerStackProbe.oz(-1145360639)].Rows)
		{
			ModuleLauncher module = new ModuleLauncher();
			try
			{
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360623)]))
				{
					// The assembly path is the executable's directory, a separator text and the
					// column value; the base name is then taken from that path without its
					// extension.
					module.SetAssemblyPath(Path.GetDirectoryName(Application.ExecutablePath) + CallerStackProbe.oz(-1145358224) + row[CallerStackProbe.oz(-1145360623)].ToString());
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360623)]))
				{
					module.SetBaseName(Path.GetFileNameWithoutExtension(module.GetAssemblyPath()));
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360672)]))
				{
					module.SetMenuCaption(row[CallerStackProbe.oz(-1145360672)].ToString());
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360642)]))
				{
					module.SetModuleKey(row[CallerStackProbe.oz(-1145360642)].ToString());
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360703)]))
				{
					module.SetModuleGuid(new GuidAttribute(row[CallerStackProbe.oz(-1145360703)].ToString()));
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360642)]))
				{
					module.SetDescription(row[CallerStackProbe.oz(-1145360642)].ToString());
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360688)]))
				{
					module.SetFormTitle(row[CallerStackProbe.oz(-1145360688)].ToString());
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360732)]))
				{
					module.SetCategory(row[CallerStackProbe.oz(-1145360732)].ToString());
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145357625)]))
				{
					module.SetDiagramTypeId(Convert.ToInt32(row[CallerStackProbe.oz(-1145357625)]));
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360715)]))
				{
					module.TileX = Convert.ToInt32(row[CallerStackProbe.oz(-1145360715)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360755)]))
				{
					module.TileY = Convert.ToInt32(row[CallerStackProbe.oz(-1145360755)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360763)]))
				{
					module.TileWidth = Convert.ToInt32(row[CallerStackProbe.oz(-1145360763)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360751)]))
				{
					module.TileHeight = Convert.ToInt32(row[CallerStackProbe.oz(-1145360751)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360788)]))
				{
					module.TileTextColor = Convert.ToInt32(row[CallerStackProbe.oz(-1145360788)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360769)]))
				{
					module.TileShadowColor = Convert.ToInt32(row[CallerStackProbe.oz(-1145360769)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360825)]))
				{
					module.TileNormalBackColor = Convert.ToInt32(row[CallerStackProbe.oz(-1145360825)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360849)]))
				{
					module.TileActiveBackColor = Convert.ToInt32(row[CallerStackProbe.oz(-1145360849)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360844)]))
				{
					module.TileNormalBorderColor = Convert.ToInt32(row[CallerStackProbe.oz(-1145360844)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145360866)]))
				{
					module.TileActiveBorderColor = Convert.ToInt32(row[CallerStackProbe.oz(-1145360866)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145361927)]))
				{
					module.isActive = Convert.ToBoolean(row[CallerStackProbe.oz(-1145361927)]);
				}
				if (!FormPlugin.NULL.Contains(row[CallerStackProbe.oz(-1145361973)]))
				{
					// Image.FromStream needs its stream for the image's lifetime, so the image is
					// copied into a new Bitmap before both are disposed. The Write puts the same
					// bytes back at the same place, and the position is reset before reading.
					byte[] iconBytes = (byte[])row[CallerStackProbe.oz(-1145361973)];
					using (MemoryStream iconStream = new MemoryStream(iconBytes, 0, iconBytes.Length))
					{
						iconStream.Write(iconBytes, 0, iconBytes.Length);
						iconStream.Position = 0;
						using (Image icon = Image.FromStream(iconStream, true))
						{
							module.SetIcon(new Bitmap(icon));
						}
					}
				}
			}
			catch (Exception ex)
			{
				SetStatus(CallerStackProbe.oz(-1145361980) + ex.Message);
				hasError = true;
				return;
			}
			GetItems().Add(module);
		}
	}

	/// <summary>
	/// The dialog closes with OK only when no update was launched and no step failed.
	/// </summary>
	private void LoadModulesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (!updateStarted)
		{
			if (hasError)
			{
				startupToolPicture.Visible = true;
				supportToolPicture.Visible = true;
				closeLabel.Visible = true;
				elapsedTimer.Stop();
			}
			else
			{
				base.DialogResult = DialogResult.OK;
			}
		}
	}

	/// <summary>
	/// With the default 100 ms Windows Forms timer interval, ten ticks are about a second. For
	/// example, at tick 40 the label shows 4 plus a suffix; ticks 41 to 49 leave it unchanged.
	/// </summary>
	private void ElapsedTimer_Tick(object sender, EventArgs e)
	{
		if (!timerPaused)
		{
			elapsedTicks++;
			if (elapsedTicks % 10 == 0)
			{
				int num = elapsedTicks / 10;
				elapsedLabel.Text = num.ToString() + CallerStackProbe.oz(-1145362005);
			}
		}
		if (loginPanel.Visible)
		{
			maskTicks++;
			// Example: after typing "x", the box shows two masks and a plain x; on the next tenth
			// mask tick it is rebuilt as three masks with the caret at 3.
			if (maskTicks % 10 == 0 && passwordMaskPending)
			{
				int length = passwordTextEdit.Text.Length;
				passwordTextEdit.Text = string.Empty;
				for (int i = 0; i < length; i++)
				{
					passwordTextEdit.Text += CallerStackProbe.oz(-1145361986);
				}
				passwordTextEdit.SelectionStart = length;
				passwordTextEdit.SelectedText = string.Empty;
				passwordMaskPending = false;
			}
		}
	}

	/// <summary>
	/// The shared connection is closed before the application ends, because nothing else closes it
	/// on this path.
	/// </summary>
	private void CloseLabel_Click(object sender, EventArgs e)
	{
		if (FormPlugin.DBRes.conn != null && FormPlugin.DBRes.conn.State != ConnectionState.Closed)
		{
			FormPlugin.DBRes.conn.Close();
		}
		Application.ExitThread();
		Application.Exit();
	}

	/// <summary>
	/// Shows a message when the tool file is missing; otherwise runs it through a modal
	/// ProcessWaitDialog and disposes the dialog afterwards.
	/// </summary>
	private void StartupToolPicture_Click(object sender, EventArgs e)
	{
		string text = Application.StartupPath + CallerStackProbe.oz(-1145361994);
		if (!File.Exists(text))
		{
			MessageBox.Show(CallerStackProbe.oz(-1145362018));
		}
		else
		{
			ProcessWaitDialog processWaitDialog = new ProcessWaitDialog
			{
				ProcessPath = text,
				ProcessName = CallerStackProbe.oz(-1145362095)
			};
			processWaitDialog.ShowDialog();
			processWaitDialog.Dispose();
		}
	}

	/// <summary>
	/// Three locations are tried in order: two under the system drive root, then the startup
	/// folder. The first file that exists is run.
	/// </summary>
	private void SupportToolPicture_Click(object sender, EventArgs e)
	{
		string text = string.Empty;
		string pathRoot = Path.GetPathRoot(Environment.SystemDirectory);
		bool flag = false;
		text = pathRoot + CallerStackProbe.oz(-1145362144);
		if (File.Exists(text))
		{
			flag = true;
		}
		if (!flag)
		{
			text = pathRoot + CallerStackProbe.oz(-1145362194);
			if (File.Exists(text))
			{
				flag = true;
			}
		}
		if (!flag)
		{
			text = Application.StartupPath + CallerStackProbe.oz(-1145362218);
			if (File.Exists(text))
			{
				flag = true;
			}
		}
		if (!flag)
		{
			MessageBox.Show(CallerStackProbe.oz(-1145362255));
			return;
		}
		ProcessWaitDialog processWaitDialog = new ProcessWaitDialog();
		processWaitDialog.ProcessPath = text;
		// Only a path containing a particular text makes the dialog wait for the process's window.
		if (text.Contains(CallerStackProbe.oz(-1145362318)))
		{
			processWaitDialog.WaitForWindow = true;
		}
		processWaitDialog.ProcessName = CallerStackProbe.oz(-1145362342);
		processWaitDialog.ShowDialog();
		processWaitDialog.Dispose();
	}

	/// <summary>
	/// The schema, with an int primary key, is built before ReadXml so the file loads into typed
	/// columns. Any failure is ignored, so login still works without history.
	/// </summary>
	private void PrepareLoginPanel()
	{
		try
		{
			loginHistoryPath = Path.GetDirectoryName(Application.ExecutablePath) + CallerStackProbe.oz(-1145362388);
			loginHistory = new System.Data.DataTable(CallerStackProbe.oz(-1145362384));
			DataColumn[] array = new DataColumn[1];
			array[0] = loginHistory.Columns.Add(CallerStackProbe.oz(-1145362431), typeof(int));
			loginHistory.PrimaryKey = array;
			loginHistory.Columns.Add(CallerStackProbe.oz(-1145357750), typeof(string));
			loginHistory.Columns.Add(CallerStackProbe.oz(-1145363224), typeof(DateTime));
			if (File.Exists(loginHistoryPath))
			{
				loginHistory.ReadXml(loginHistoryPath);
				if (loginHistory.Rows.Count > 0)
				{
					// The combo box items are replaced only when the history file holds at least
					// one row.
					loginComboBox.Properties.Items.Clear();
					foreach (DataRow row in loginHistory.Rows)
					{
						loginComboBox.Properties.Items.Add(row[CallerStackProbe.oz(-1145357750)]);
					}
				}
			}
		}
		catch
		{
		}
		loginComboBox.Select();
		loginComboBox.SelectAll();
		// The database list is shown only when ConnectToDatabase marked the server as online; if
		// the list cannot be loaded, the lookup is hidden.
		if (FormPlugin.is_db_online)
		{
			DataSet dataSet = new DataSet();
			string text = CallerStackProbe.oz(-1145362408);
			if (!FormPlugin.DBRes.Fill(dataSet, CallerStackProbe.oz(-1145361432), text))
			{
				databaseLookUpEdit.Visible = false;
				statusLabel.Text = string.Empty;
				return;
			}
			databaseLookUpEdit.Properties.DataSource = dataSet.Tables[text];
			// Apostrophes are doubled for the DataTable.Select filter literal. Setting EditValue
			// fires DatabaseLookUpEdit_EditValueChanged, but the name equals the open database, so
			// no switch happens.
			if (dataSet.Tables[text].Select(CallerStackProbe.oz(-1145361418) + FormPlugin.DBRes.conn.Database.Replace("'", "''") + CallerStackProbe.oz(-1145361448)).Length != 0)
			{
				databaseLookUpEdit.EditValue = FormPlugin.DBRes.conn.Database;
			}
			// With zero or one database there is nothing to choose, so the lookup is hidden.
			if (dataSet.Tables[text].Rows.Count <= 1)
			{
				databaseLookUpEdit.Visible = false;
			}
		}
		else
		{
			databaseLookUpEdit.Visible = false;
		}
		statusLabel.Text = string.Empty;
	}

	/// <summary>
	/// Preconditions: an open connection, a non-blank login name and a non-empty password box. The
	/// check then runs on a worker thread, or directly on this thread when Program.IsEnabled() is
	/// true.
	/// </summary>
	private void LoginButton_Click(object sender, EventArgs e)
	{
		if (FormPlugin.DBRes.conn == null || FormPlugin.DBRes.conn.State != ConnectionState.Open)
		{
			MessageBox.Show(CallerStackProbe.oz(-1145361456));
		}
		else if ((loginComboBox.Text.Trim().Length == 0) | (passwordTextEdit.Text.Length == 0))
		{
			MessageBox.Show(CallerStackProbe.oz(-1145361505));
		}
		else if (Program.IsEnabled())
		{
			LoginWorker_DoWork(null, null);
			LoginWorker_RunWorkerCompleted(null, null);
		}
		else
		{
			loginWorker.RunWorkerAsync();
		}
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		if (FormPlugin.DBRes.conn != null && FormPlugin.DBRes.conn.State != ConnectionState.Closed)
		{
			FormPlugin.DBRes.conn.Close();
		}
		Application.ExitThread();
		Application.Exit();
	}

	/// <summary>
	/// Accepted keys are Latin letters, the Cyrillic а–я and А–Я ranges, the '№' to '⏿' range, and
	/// '!' to '@' (which includes the digits). Each accepted character is appended to the end of
	/// password. The box is rebuilt from the old length before the control inserts the new
	/// character, so only that character shows plainly until the timer masks it; other keys are not
	/// recorded.
	/// </summary>
	private void PasswordTextEdit_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar >= 'a' && e.KeyChar <= 'z' || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'а' && e.KeyChar <= 'я') || (e.KeyChar >= 'А' && e.KeyChar <= 'Я') || (e.KeyChar >= '№' && e.KeyChar <= '⏿') || (e.KeyChar >= '!' && e.KeyChar <= '@'))
		{
			password += e.KeyChar;
			passwordMaskPending = true;
			int length = passwordTextEdit.Text.Length;
			passwordTextEdit.Text = string.Empty;
			for (int i = 0; i < length; i++)
			{
				passwordTextEdit.Text += CallerStackProbe.oz(-1145361986);
			}
			passwordTextEdit.SelectionStart = length;
			passwordTextEdit.SelectedText = string.Empty;
		}
	}

	/// <summary>
	/// Enter submits. Backspace and Delete are applied to password using the caret before the
	/// control moves it. For example, "abc" with the caret at 2: Backspace gives "a" + "c" = "ac",
	/// and Delete gives "ab". An empty password returns first so Substring never runs on it.
	/// </summary>
	private void PasswordTextEdit_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			LoginButton_Click(null, null);
		}
		else
		{
			if (password.Length <= 0)
			{
				return;
			}
			if (e.KeyCode == Keys.Back && passwordTextEdit.SelectionStart > 0)
			{
				password = password.Substring(0, passwordTextEdit.SelectionStart - 1) + password.Substring(passwordTextEdit.SelectionStart);
			}
			if (e.KeyCode == Keys.Delete && passwordTextEdit.SelectionStart < password.Length)
			{
				password = password.Substring(0, passwordTextEdit.SelectionStart) + password.Substring(passwordTextEdit.SelectionStart + 1);
			}
		}
	}

	/// <summary>
	/// A switch starts only when the chosen value differs from the open database, compared without
	/// case. SwitchDatabase runs inside a modal loading form captioned with the display name.
	/// </summary>
	private void DatabaseLookUpEdit_EditValueChanged(object sender, EventArgs e)
	{
		if (databaseLookUpEdit.EditValue == null || !(databaseLookUpEdit.EditValue.ToString() != string.Empty))
		{
			return;
		}
		string text = string.Empty;
		if (FormPlugin.DBRes.conn != null && FormPlugin.DBRes.conn.State == ConnectionState.Open)
		{
			text = FormPlugin.DBRes.conn.Database;
		}
		if (databaseLookUpEdit.EditValue.ToString().ToLower() != text.ToLower())
		{
			selectedDatabase = databaseLookUpEdit.EditValue.ToString();
			string str = databaseLookUpEdit.GetColumnValue(CallerStackProbe.oz(-1145357750)).ToString();
			RunWithLoading(new FLoadingForm.TheProcess(SwitchDatabase), str + CallerStackProbe.oz(-1145361628));
		}
	}

	/// <summary>
	/// The SQL user name is a prefix plus the database name with Cyrillic letters removed. For
	/// example, "Db1Б" adds "Db1".
	/// </summary>
	private void SwitchDatabase()
	{
		string userName = CallerStackProbe.oz(-1145361691);
		for (int i = 0; i < selectedDatabase.Length; i++)
		{
			if ((selectedDatabase[i] < 'А' || selectedDatabase[i] > 'Я') && (selectedDatabase[i] < 'а' || selectedDatabase[i] > 'я'))
			{
				userName += selectedDatabase[i].ToString();
			}
		}
		string str = CallerStackProbe.oz(-1145361680);
		// This is the same string that ConnectToDatabase builds in its online branch, with the
		// stored password passed through Decrypt.
		string text = CallerStackProbe.oz(-1145361783) + FormPlugin.com_server.ToString().Trim() + CallerStackProbe.oz(-1145361766) + selectedDatabase + CallerStackProbe.oz(-1145361822) + userName + CallerStackProbe.oz(-1145361806) + Decrypt(str);
		try
		{
			// Errors while closing the old connection are ignored. If the new connection fails,
			// conn becomes null, and LoginButton_Click then refuses to log in.
			FormPlugin.DBRes.conn.Close();
		}
		catch
		{
		}
		connectionString = text;
		Common_Output common_Output = FormPlugin.ConnectToInnerDB(connectionString, string.Empty);
		if (common_Output.is_succeeded)
		{
			FormPlugin.DBRes.conn = (SqlConnection)common_Output.object_result;
		}
		else
		{
			FormPlugin.DBRes.conn = null;
			MessageBox.Show(selectedDatabase + CallerStackProbe.oz(-1145361851) + common_Output.msg);
		}
		// The display name is read whether or not the switch succeeded.
		SelectedDisplayName = databaseLookUpEdit.GetColumnValue(CallerStackProbe.oz(-1145357750)).ToString();
	}

	/// <summary>
	/// Only a login name not already in the table is added, with id equal to row count plus 1, and
	/// the file is rewritten. Any failure is ignored, so a write error never blocks the login.
	/// </summary>
	private void SaveLoginHistory()
	{
		try
		{
			DataRow[] array = loginHistory.Select(CallerStackProbe.oz(-1145361900) + loginComboBox.Text.Replace("'", "''") + CallerStackProbe.oz(-1145361448));
			if (array == null || array.Length == 0)
			{
				loginHistory.Rows.Add(loginHistory.Rows.Count + 1, loginComboBox.Text, DateTime.Now);
				loginHistory.WriteXml(loginHistoryPath);
			}
		}
		catch (Exception)
		{
		}
	}

	public void RunWithLoading(FLoadingForm.TheProcess process)
	{
		RunWithLoading(process, CallerStackProbe.oz(-1145367069));
	}

	/// <summary>
	/// Shows the loading form modally with the given work delegate, then disposes it if it is still
	/// alive.
	/// </summary>
	public void RunWithLoading(FLoadingForm.TheProcess process, string caption)
	{
		FLoadingForm fLoadingForm = new FLoadingForm(process, caption);
		fLoadingForm.ShowDialog();
		if (fLoadingForm != null && !fLoadingForm.IsDisposed)
		{
			fLoadingForm.Dispose();
		}
	}

	/// <summary>
	/// Takes Base64 input and decrypts it with TripleDES in ECB mode with ISO10126 padding, then
	/// reads the result as UTF-32. The key is the MD5 of the UTF-32 bytes of the ShiftUp-ed key
	/// text; its 16 bytes form a two-part TripleDES key. Bad Base64 or bad ciphertext throws to the
	/// caller.
	/// </summary>
	private string Decrypt(string source)
	{
		byte[] array = Convert.FromBase64String(source);
		string s = ShiftUp(CallerStackProbe.oz(-1145358853));
		MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
		byte[] key = mD5CryptoServiceProvider.ComputeHash(Encoding.UTF32.GetBytes(s));
		mD5CryptoServiceProvider.Clear();
		TripleDESCryptoServiceProvider tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
		tripleDESCryptoServiceProvider.Key = key;
		tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
		tripleDESCryptoServiceProvider.Padding = PaddingMode.ISO10126;
		byte[] bytes = tripleDESCryptoServiceProvider.CreateDecryptor().TransformFinalBlock(array, 0, array.Length);
		tripleDESCryptoServiceProvider.Clear();
		return Encoding.UTF32.GetString(bytes);
	}

	/// <summary>
	/// Each character is raised by twice its 1-based position. For example, "AA" becomes 'A'+2 and
	/// 'A'+4, which is "CE".
	/// </summary>
	private string ShiftUp(string source)
	{
		string text = string.Empty;
		for (int i = 0; i < source.Length; i++)
		{
			text += char.ConvertFromUtf32(source[i] + (i + 1) * 2);
		}
		return text;
	}

	/// <summary>
	/// Native fallback when WMI gives no id. Returns the buffer only if the library initialises and
	/// reports a positive result; otherwise it returns an empty string.
	/// </summary>
	private string GetPhysicalDiskId()
	{
		int num = HddInit(Decrypt(hddInitName), Decrypt(hddInitKey));
		if (num != 0)
		{
			StringBuilder stringBuilder = new StringBuilder(1024);
			if (HddGetPhysicInfo(int.Parse(CallerStackProbe.oz(-1145367076)), 0, stringBuilder) > 0)
			{
				return stringBuilder.ToString();
			}
			return string.Empty;
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns a property of the first WMI object whose other property converts to 0. Errors set an
	/// error status and give an empty string, which CheckActivation treats as no id.
	/// </summary>
	private string GetDiskSerialFromWmi()
	{
		try
		{
			ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(CallerStackProbe.oz(-1145367084));
			ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectSearcher.Get().GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ManagementObject managementObject = (ManagementObject)enumerator.Current;
					if (Convert.ToInt32(managementObject.GetPropertyValue(CallerStackProbe.oz(-1145367160))) == 0)
					{
						return managementObject.GetPropertyValue(CallerStackProbe.oz(-1145367164)).ToString();
					}
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		catch (Exception ex)
		{
			SetStatus(CallerStackProbe.oz(-1145367191) + ex.Message, isError: true);
		}
		return string.Empty;
	}

	/// <summary>
	/// The disk id is taken from WMI first, then from the native library; if both are empty the
	/// status is 5.
	/// </summary>
	private bool CheckActivation(SqlConnection connection)
	{
		FormPlugin.com_hdd_id = GetDiskSerialFromWmi();
		if (FormPlugin.com_hdd_id.ToString() == string.Empty)
		{
			FormPlugin.com_hdd_id = GetPhysicalDiskId();
		}
		if (FormPlugin.com_hdd_id.ToString() == string.Empty)
		{
			licenseStatus = 5;
			return false;
		}
		// Short ids are doubled at most twice. For example, "abc" becomes "abcabc", then
		// "abcabcabcabc"; a 1-character id ends at 4 characters.
		if (FormPlugin.com_hdd_id.ToString().Length < 8)
		{
			FormPlugin.com_hdd_id = FormPlugin.com_hdd_id.ToString() + FormPlugin.com_hdd_id.ToString();
		}
		if (FormPlugin.com_hdd_id.ToString().Length < 8)
		{
			FormPlugin.com_hdd_id = FormPlugin.com_hdd_id.ToString() + FormPlugin.com_hdd_id.ToString();
		}
		DataSet dataSet = new DataSet();
		// The status is reset before the queries, so later failures can set their own codes.
		licenseStatus = 0;
		SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(CallerStackProbe.oz(-1145367180), connection);
		try
		{
			sqlDataAdapter.Fill(dataSet, CallerStackProbe.oz(-1145360026));
		}
		catch (SqlException ex)
		{
			SetStatus(CallerStackProbe.oz(-1145367209) + ex.Message, isError: true);
			licenseStatus = 6;
			return false;
		}
		if (dataSet.Tables[CallerStackProbe.oz(-1145360026)].Rows.Count == 0)
		{
			licenseStatus = 7;
			return false;
		}
		// The adapter is reused with a second query whose first row must carry the reference date;
		// without that date the status is 2.
		sqlDataAdapter.SelectCommand.CommandText = CallerStackProbe.oz(-1145367240);
		try
		{
			sqlDataAdapter.Fill(dataSet, CallerStackProbe.oz(-1145367298));
		}
		catch (SqlException ex2)
		{
			SetStatus(CallerStackProbe.oz(-1145367351) + ex2.Message, isError: true);
			licenseStatus = 2;
			return false;
		}
		sqlDataAdapter.Dispose();
		DateTime dateTime;
		if (dataSet.Tables[CallerStackProbe.oz(-1145367298)] != null && dataSet.Tables[CallerStackProbe.oz(-1145367298)].Rows.Count > 0 && dataSet.Tables[CallerStackProbe.oz(-1145367298)].Rows[0][CallerStackProbe.oz(-1145363224)] != null && dataSet.Tables[CallerStackProbe.oz(-1145367298)].Rows[0][CallerStackProbe.oz(-1145363224)] != DBNull.Value)
		{
			dateTime = Convert.ToDateTime(dataSet.Tables[CallerStackProbe.oz(-1145367298)].Rows[0][CallerStackProbe.oz(-1145363224)]);
		}
		else
		{
			licenseStatus = 2;
			SetStatus(CallerStackProbe.oz(-1145367408), isError: true);
			return false;
		}
		bool flag = false;
		// Each row's encrypted id is decrypted and compared with the disk id. Only the first match
		// is used; the loop breaks after it.
		foreach (DataRow row in dataSet.Tables[CallerStackProbe.oz(-1145360026)].Rows)
		{
			if (!(Decrypt(row[CallerStackProbe.oz(-1145367507)].ToString()) == FormPlugin.com_hdd_id.ToString()))
			{
				continue;
			}
			FormPlugin.activation_id = Convert.ToInt32(row[CallerStackProbe.oz(-1145362431)]);
			FormPlugin.activation_end_date_encoded = row[CallerStackProbe.oz(-1145360014)].ToString();
			DateTime dateTime2;
			try
			{
				dateTime2 = Convert.ToDateTime(Decrypt(row[CallerStackProbe.oz(-1145360014)].ToString()));
			}
			catch
			{
				licenseStatus = 8;
				SetStatus(CallerStackProbe.oz(-1145367513) + FormPlugin.activation_id, isError: true);
				return false;
			}
			// The later of the database date and the local clock is used. TimeSpan.Days counts
			// whole days, so 10 days left gives a warning and status 0, while 23 hours left gives
			// 0 days and status 1.
			if (DateTime.Now > dateTime)
			{
				dateTime = DateTime.Now;
			}
			TimeSpan timeSpan = dateTime2 - dateTime;
			if (timeSpan.Days > 0)
			{
				if (timeSpan.Days <= 14)
				{
					MessageBox.Show(CallerStackProbe.oz(-1145366614) + timeSpan.Days + CallerStackProbe.oz(-1145366657), CallerStackProbe.oz(-1145366932), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				licenseStatus = 0;
				flag = true;
			}
			else
			{
				licenseStatus = 1;
				SetStatus(CallerStackProbe.oz(-1145366965) + row[CallerStackProbe.oz(-1145362431)], isError: true);
				flag = false;
			}
			break;
		}
		// If no row matched, activation_id keeps the value it had before; a value of -1 or less is
		// reported as status 7.
		if (FormPlugin.activation_id <= -1)
		{
			licenseStatus = 7;
			return false;
		}
		return flag;
	}

	/// <summary>
	/// Reads the connection string from a file next to the executable and splits it into key=value
	/// pairs on ';' and '='. A server key sets FormPlugin.com_server, and may mark it online or
	/// replace it; a database key sets databaseName.
	/// </summary>
	private bool ConnectToDatabase()
	{
		connectionString = File.ReadAllText(Path.GetDirectoryName(Application.ExecutablePath) + CallerStackProbe.oz(-1145368074));
		string[] array = connectionString.Split(';');
		string databaseName = string.Empty;
		string[] array2 = array;
		foreach (string text2 in array2)
		{
			string[] array3 = text2.Split('=');
			if ((array3.Length > 1) & (array3[0].ToLower().Trim() == CallerStackProbe.oz(-1145368104) | array3[0].ToLower().Trim() == CallerStackProbe.oz(-1145368150)))
			{
				FormPlugin.com_server = array3[1].Trim();
				if (FormPlugin.com_server.ToString().Trim() == CallerStackProbe.oz(-1145368135) || FormPlugin.com_server.ToString().Trim().Contains(CallerStackProbe.oz(-1145368179)))
				{
					FormPlugin.is_db_online = true;
					if (FormPlugin.com_server.ToString().Trim() == CallerStackProbe.oz(-1145368135))
					{
						FormPlugin.com_server = CallerStackProbe.oz(-1145368166);
					}
				}
			}
			if ((array3.Length > 1) && (array3[0].ToLower().Trim() == CallerStackProbe.oz(-1145368224) || array3[0].ToLower().Trim() == CallerStackProbe.oz(-1145368202)))
			{
				databaseName = array3[1].Trim();
			}
		}
		// The server name is rewritten to a replacement text when it contains a particular text,
		// this machine's name, or this machine's outgoing IPv4 address.
		if (FormPlugin.com_server != DBNull.Value)
		{
			if (FormPlugin.com_server.ToString().Contains(CallerStackProbe.oz(-1145368249)))
			{
				FormPlugin.com_server = FormPlugin.com_server.ToString().Replace(CallerStackProbe.oz(-1145368249), CallerStackProbe.oz(-1145368235));
			}
			else
			{
				string text3 = SystemInformation.ComputerName.Trim();
				if (FormPlugin.com_server.ToString().Contains(text3))
				{
					FormPlugin.com_server = FormPlugin.com_server.ToString().Replace(text3, CallerStackProbe.oz(-1145368235));
				}
				else
				{
					// Connecting a UDP socket sends nothing; it only picks a local endpoint, whose
					// address is this machine's outgoing IP. Failures are ignored and the server
					// is left as is.
					using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
					{
						try
						{
							socket.Connect(CallerStackProbe.oz(-1145368275), 65530);
							string address = ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
							if (FormPlugin.com_server.ToString().Contains(address.Trim()))
							{
								FormPlugin.com_server = FormPlugin.com_server.ToString().Replace(address.Trim(), CallerStackProbe.oz(-1145368235));
							}
						}
						catch
						{
						}
					}
				}
			}
		}
		string text = string.Empty;
		// Credentials are added only when the string lacks both of two markers. Offline, a
		// decrypted password chosen by another marker is appended. Online, the whole string is
		// rebuilt as in SwitchDatabase.
		if (!connectionString.Contains(CallerStackProbe.oz(-1145368261)) && !connectionString.Contains(CallerStackProbe.oz(-1145368314)))
		{
			if (!FormPlugin.is_db_online)
			{
				if (connectionString.Contains(CallerStackProbe.oz(-1145368298)))
				{
					text = Decrypt(CallerStackProbe.oz(-1145368326));
				}
				if (connectionString.Contains(CallerStackProbe.oz(-1145368389)))
				{
					text = Decrypt(CallerStackProbe.oz(-1145368433));
				}
				connectionString = connectionString + CallerStackProbe.oz(-1145368314) + text;
			}
			else
			{
				string text4 = CallerStackProbe.oz(-1145361691);
				for (int j = 0; j < databaseName.Length; j++)
				{
					if ((databaseName[j] < 'А' || databaseName[j] > 'Я') && (databaseName[j] < 'а' || databaseName[j] > 'я'))
					{
						text4 += databaseName[j].ToString();
					}
				}
				text = CallerStackProbe.oz(-1145361680);
				connectionString = CallerStackProbe.oz(-1145361783) + FormPlugin.com_server.ToString().Trim() + CallerStackProbe.oz(-1145361766) + databaseName + CallerStackProbe.oz(-1145361822) + text4 + CallerStackProbe.oz(-1145361806) + Decrypt(text);
			}
		}
		// At most two attempts are made. If an online server equal to a particular name fails, it
		// is swapped for an alternative and the attempt is retried; any other failure sets the
		// message and returns false.
		for (int i = 0; i < 2; i++)
		{
			Common_Output common_Output = FormPlugin.ConnectToInnerDB(connectionString, string.Empty);
			if (common_Output.is_succeeded)
			{
				FormPlugin.DBRes.conn = (SqlConnection)common_Output.object_result;
				SetStatus(CallerStackProbe.oz(-1145368508));
				break;
			}
			if (FormPlugin.is_db_online && FormPlugin.com_server.ToString().Trim() == CallerStackProbe.oz(-1145368559))
			{
				FormPlugin.com_server = CallerStackProbe.oz(-1145368166);
				connectionString = connectionString.Replace(CallerStackProbe.oz(-1145368559), FormPlugin.com_server.ToString().Trim());
				continue;
			}
			SetStatus(common_Output.msg);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Converts a failed CheckActivation into messages. Only status 7, when the user answers Yes,
	/// turns failure into true, with activationRequested set; status 0 without a match gives false
	/// with no message.
	/// </summary>
	private bool VerifyLicense()
	{
		if (CheckActivation(FormPlugin.DBRes.conn))
		{
			return true;
		}
		switch (licenseStatus)
		{
		case 1:
			SetStatus(CallerStackProbe.oz(-1145367580), isError: true);
			MessageBox.Show(CallerStackProbe.oz(-1145367667), CallerStackProbe.oz(-1145367804), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			break;
		case 7:
			SetStatus(CallerStackProbe.oz(-1145367827));
			if (MessageBox.Show(CallerStackProbe.oz(-1145367902), CallerStackProbe.oz(-1145367804), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				activationRequested = true;
				return true;
			}
			break;
		default:
			if (licenseStatus > 0)
			{
				SetStatus(CallerStackProbe.oz(-1145367981) + licenseStatus, isError: true);
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Does nothing unless an update manifest exists. Each manifest row names a folder, namely the
	/// column value without its last four characters (for example "abcdefgh" gives "abcd"), that
	/// must exist in the update directory.
	/// </summary>
	private void CheckPendingUpdate()
	{
		if (!File.Exists(Application.StartupPath + CallerStackProbe.oz(-1145365054)))
		{
			return;
		}
		DataSet dataSet = new DataSet();
		DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath + CallerStackProbe.oz(-1145365078));
		dataSet.ReadXml(Application.StartupPath + CallerStackProbe.oz(-1145365054), XmlReadMode.Auto);
		foreach (DataRow row in dataSet.Tables[CallerStackProbe.oz(-1145365062)].Rows)
		{
			string text = row[CallerStackProbe.oz(-1145365111)].ToString().Substring(0, row[CallerStackProbe.oz(-1145365111)].ToString().Length - 4);
			bool flag = false;
			DirectoryInfo[] directories = directoryInfo.GetDirectories();
			foreach (DirectoryInfo directoryInfo2 in directories)
			{
				if (Path.GetFileName(directoryInfo2.FullName) == text)
				{
					flag = true;
					break;
				}
			}
			// If any folder is missing, one file and the whole update directory are deleted
			// (errors ignored), an error status is shown for a second, and start-up goes on
			// without updating.
			if (!flag)
			{
				try
				{
					if (File.Exists(Application.StartupPath + CallerStackProbe.oz(-1145365114)))
					{
						File.Delete(Application.StartupPath + CallerStackProbe.oz(-1145365114));
					}
					directoryInfo.Delete(recursive: true);
				}
				catch
				{
				}
				SetStatus(text + CallerStackProbe.oz(-1145365127), isError: true);
				Thread.Sleep(1000);
				return;
			}
		}
		// When every listed folder is present, the method starts the same file that the
		// staged-file swap in StartupWorker_DoWork writes, and sets updateStarted so the form
		// stops its own sequence.
		if (dataSet.Tables[CallerStackProbe.oz(-1145365062)].Rows.Count > 0)
		{
			SetStatus(CallerStackProbe.oz(-1145365230), isError: true);
			Thread.Sleep(1000);
			Process.Start(new ProcessStartInfo
			{
				FileName = Application.StartupPath + CallerStackProbe.oz(-1145362662)
			});
			updateStarted = true;
		}
	}

	/// <summary>
	/// The hover and leave handlers only highlight the tool pictures in green while the pointer is
	/// over them.
	/// </summary>
	private void StartupToolPicture_MouseHover(object sender, EventArgs e)
	{
		startupToolPicture.BackColor = Color.Green;
	}

	private void StartupToolPicture_MouseLeave(object sender, EventArgs e)
	{
		startupToolPicture.BackColor = Color.Transparent;
	}

	private void SupportToolPicture_MouseHover(object sender, EventArgs e)
	{
		supportToolPicture.BackColor = Color.Green;
	}

	private void SupportToolPicture_MouseLeave(object sender, EventArgs e)
	{
		supportToolPicture.BackColor = Color.Transparent;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and wires all controls. The login panel, both tool pictures and the close label start
	/// hidden, and the timer keeps its default interval. The event handler names used here must
	/// change with their methods.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
		elapsedTimer = new System.Windows.Forms.Timer(components);
		elapsedLabel = new System.Windows.Forms.Label();
		infoLabel = new System.Windows.Forms.Label();
		closeLabel = new System.Windows.Forms.Label();
		loginPanel = new System.Windows.Forms.Panel();
		passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
		loginComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		databaseLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
		loginCaptionLabel = new DevExpress.XtraEditors.LabelControl();
		passwordCaptionLabel = new DevExpress.XtraEditors.LabelControl();
		loginButton = new DevExpress.XtraEditors.SimpleButton();
		cancelButton = new DevExpress.XtraEditors.SimpleButton();
		loadModulesWorker = new System.ComponentModel.BackgroundWorker();
		supportToolPicture = new DevExpress.XtraEditors.PictureEdit();
		startupToolPicture = new DevExpress.XtraEditors.PictureEdit();
		startupWorker = new System.ComponentModel.BackgroundWorker();
		loginWorker = new System.ComponentModel.BackgroundWorker();
		licenseWorker = new System.ComponentModel.BackgroundWorker();
		statusLabel = new DevExpress.XtraEditors.LabelControl();
		statusScrollPanel = new DevExpress.XtraEditors.XtraScrollableControl();
		loginPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)passwordTextEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)loginComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)databaseLookUpEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)supportToolPicture.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)startupToolPicture.Properties).BeginInit();
		((System.Windows.Forms.Control)statusScrollPanel).SuspendLayout();
		SuspendLayout();
		elapsedTimer.Tick += new EventHandler(ElapsedTimer_Tick);
		elapsedLabel.BackColor = System.Drawing.Color.Transparent;
		elapsedLabel.Font = new System.Drawing.Font(CallerStackProbe.oz(-1145359823), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		elapsedLabel.ForeColor = System.Drawing.Color.FromArgb(5, 78, 165);
		elapsedLabel.Location = new System.Drawing.Point(308, 138);
		elapsedLabel.Name = CallerStackProbe.oz(-1145365357);
		elapsedLabel.Size = new System.Drawing.Size(249, 13);
		elapsedLabel.TabIndex = 19;
		elapsedLabel.Text = CallerStackProbe.oz(-1145365408);
		elapsedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		infoLabel.AutoSize = true;
		infoLabel.BackColor = System.Drawing.Color.Transparent;
		infoLabel.Font = new System.Drawing.Font(CallerStackProbe.oz(-1145359823), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		infoLabel.ForeColor = System.Drawing.Color.FromArgb(5, 78, 165);
		infoLabel.Location = new System.Drawing.Point(305, 279);
		infoLabel.Name = CallerStackProbe.oz(-1145365382);
		infoLabel.Size = new System.Drawing.Size(217, 13);
		infoLabel.TabIndex = 20;
		infoLabel.Text = CallerStackProbe.oz(-1145365431);
		infoLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		closeLabel.BackColor = System.Drawing.Color.Transparent;
		closeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		closeLabel.Font = new System.Drawing.Font(CallerStackProbe.oz(-1145359823), 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
		closeLabel.ForeColor = System.Drawing.Color.Black;
		closeLabel.Location = new System.Drawing.Point(552, 277);
		closeLabel.Name = CallerStackProbe.oz(-1145365468);
		closeLabel.Size = new System.Drawing.Size(43, 18);
		closeLabel.TabIndex = 21;
		closeLabel.Text = CallerStackProbe.oz(-1145357969);
		closeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		closeLabel.Visible = false;
		closeLabel.Click += new EventHandler(CloseLabel_Click);
		loginPanel.BackColor = System.Drawing.Color.Transparent;
		loginPanel.Controls.Add(passwordTextEdit);
		loginPanel.Controls.Add(loginComboBox);
		loginPanel.Controls.Add(databaseLookUpEdit);
		loginPanel.Controls.Add(loginCaptionLabel);
		loginPanel.Controls.Add(passwordCaptionLabel);
		loginPanel.Controls.Add(loginButton);
		loginPanel.Controls.Add(cancelButton);
		loginPanel.Location = new System.Drawing.Point(245, 154);
		loginPanel.Margin = new System.Windows.Forms.Padding(2);
		loginPanel.Name = CallerStackProbe.oz(-1145365454);
		loginPanel.Size = new System.Drawing.Size(350, 109);
		loginPanel.TabIndex = 23;
		loginPanel.Visible = false;
		passwordTextEdit.Location = new System.Drawing.Point(156, 52);
		passwordTextEdit.Name = CallerStackProbe.oz(-1145365503);
		passwordTextEdit.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(154, 207, 250);
		passwordTextEdit.Properties.Appearance.Options.UseBorderColor = true;
		passwordTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
		passwordTextEdit.Size = new System.Drawing.Size(154, 20);
		passwordTextEdit.TabIndex = 2;
		passwordTextEdit.KeyDown += new KeyEventHandler(PasswordTextEdit_KeyDown);
		passwordTextEdit.KeyPress += new KeyPressEventHandler(PasswordTextEdit_KeyPress);
		loginComboBox.EnterMoveNextControl = true;
		loginComboBox.Location = new System.Drawing.Point(156, 29);
		loginComboBox.Name = CallerStackProbe.oz(-1145365488);
		loginComboBox.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(154, 207, 250);
		loginComboBox.Properties.Appearance.Options.UseBorderColor = true;
		loginComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
		loginComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		loginComboBox.Size = new System.Drawing.Size(154, 20);
		loginComboBox.TabIndex = 1;
		databaseLookUpEdit.EnterMoveNextControl = true;
		databaseLookUpEdit.Location = new System.Drawing.Point(156, 6);
		databaseLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
		databaseLookUpEdit.Name = CallerStackProbe.oz(-1145364509);
		databaseLookUpEdit.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(154, 207, 250);
		databaseLookUpEdit.Properties.Appearance.Options.UseBorderColor = true;
		databaseLookUpEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
		databaseLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		databaseLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[2]
		{
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(CallerStackProbe.oz(-1145357750), 150, CallerStackProbe.oz(-1145364481)),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(CallerStackProbe.oz(-1145364520), 100, CallerStackProbe.oz(-1145365408))
		});
		databaseLookUpEdit.Properties.DisplayMember = CallerStackProbe.oz(-1145357750);
		databaseLookUpEdit.Properties.NullText = string.Empty;
		databaseLookUpEdit.Properties.ValueMember = CallerStackProbe.oz(-1145364520);
		databaseLookUpEdit.Size = new System.Drawing.Size(154, 20);
		databaseLookUpEdit.TabIndex = 0;
		databaseLookUpEdit.EditValueChanged += new EventHandler(DatabaseLookUpEdit_EditValueChanged);
		loginCaptionLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(5, 78, 165);
		loginCaptionLabel.Location = new System.Drawing.Point(60, 31);
		loginCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		loginCaptionLabel.Name = CallerStackProbe.oz(-1145359860);
		loginCaptionLabel.Size = new System.Drawing.Size(91, 13);
		loginCaptionLabel.TabIndex = 7;
		loginCaptionLabel.Text = CallerStackProbe.oz(-1145364522);
		passwordCaptionLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(5, 78, 165);
		passwordCaptionLabel.Location = new System.Drawing.Point(110, 54);
		passwordCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		passwordCaptionLabel.Name = CallerStackProbe.oz(-1145364607);
		passwordCaptionLabel.Size = new System.Drawing.Size(42, 13);
		passwordCaptionLabel.TabIndex = 9;
		passwordCaptionLabel.Text = CallerStackProbe.oz(-1145364587);
		loginButton.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 90, 0);
		loginButton.Appearance.ForeColor = System.Drawing.Color.White;
		loginButton.Appearance.Options.UseBackColor = true;
		loginButton.Appearance.Options.UseForeColor = true;
		loginButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
		loginButton.Location = new System.Drawing.Point(156, 75);
		loginButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		loginButton.Name = CallerStackProbe.oz(-1145364614);
		loginButton.Size = new System.Drawing.Size(74, 25);
		loginButton.TabIndex = 3;
		loginButton.Text = CallerStackProbe.oz(-1145364661);
		loginButton.Click += new EventHandler(LoginButton_Click);
		cancelButton.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 90, 0);
		cancelButton.Appearance.ForeColor = System.Drawing.Color.White;
		cancelButton.Appearance.Options.UseBackColor = true;
		cancelButton.Appearance.Options.UseForeColor = true;
		cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
		cancelButton.Location = new System.Drawing.Point(236, 75);
		cancelButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		cancelButton.Name = CallerStackProbe.oz(-1145364642);
		cancelButton.Size = new System.Drawing.Size(74, 25);
		cancelButton.TabIndex = 4;
		cancelButton.Text = CallerStackProbe.oz(-1145357969);
		cancelButton.Click += new EventHandler(CancelButton_Click);
		loadModulesWorker.WorkerSupportsCancellation = true;
		loadModulesWorker.DoWork += new DoWorkEventHandler(LoadModulesWorker_DoWork);
		loadModulesWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadModulesWorker_RunWorkerCompleted);
		supportToolPicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		supportToolPicture.Cursor = System.Windows.Forms.Cursors.Hand;
		supportToolPicture.EditValue = componentResourceManager.GetObject(CallerStackProbe.oz(-1145364692));
		supportToolPicture.Location = new System.Drawing.Point(120, 268);
		supportToolPicture.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		supportToolPicture.Name = CallerStackProbe.oz(-1145364726);
		supportToolPicture.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		supportToolPicture.Properties.Appearance.Options.UseBackColor = true;
		supportToolPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		supportToolPicture.Size = new System.Drawing.Size(109, 24);
		supportToolPicture.TabIndex = 53;
		supportToolPicture.ToolTip = CallerStackProbe.oz(-1145364706);
		supportToolPicture.Visible = false;
		supportToolPicture.Click += new EventHandler(SupportToolPicture_Click);
		supportToolPicture.MouseLeave += new EventHandler(SupportToolPicture_MouseLeave);
		supportToolPicture.MouseHover += new EventHandler(SupportToolPicture_MouseHover);
		startupToolPicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		startupToolPicture.Cursor = System.Windows.Forms.Cursors.Hand;
		startupToolPicture.EditValue = componentResourceManager.GetObject(CallerStackProbe.oz(-1145364791));
		startupToolPicture.Location = new System.Drawing.Point(9, 268);
		startupToolPicture.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		startupToolPicture.Name = CallerStackProbe.oz(-1145364780);
		startupToolPicture.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		startupToolPicture.Properties.Appearance.Options.UseBackColor = true;
		startupToolPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		startupToolPicture.Size = new System.Drawing.Size(107, 24);
		startupToolPicture.TabIndex = 54;
		startupToolPicture.ToolTip = CallerStackProbe.oz(-1145364807);
		startupToolPicture.Visible = false;
		startupToolPicture.Click += new EventHandler(StartupToolPicture_Click);
		startupToolPicture.MouseLeave += new EventHandler(StartupToolPicture_MouseLeave);
		startupToolPicture.MouseHover += new EventHandler(StartupToolPicture_MouseHover);
		startupWorker.WorkerSupportsCancellation = true;
		startupWorker.DoWork += new DoWorkEventHandler(StartupWorker_DoWork);
		startupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(StartupWorker_RunWorkerCompleted);
		loginWorker.WorkerSupportsCancellation = true;
		loginWorker.DoWork += new DoWorkEventHandler(LoginWorker_DoWork);
		loginWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoginWorker_RunWorkerCompleted);
		licenseWorker.WorkerSupportsCancellation = true;
		licenseWorker.DoWork += new DoWorkEventHandler(LicenseWorker_DoWork);
		licenseWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LicenseWorker_RunWorkerCompleted);
		statusLabel.Appearance.Font = new System.Drawing.Font(CallerStackProbe.oz(-1145359823), 8.25f, FontStyle.Bold);
		statusLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(5, 78, 165);
		statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		statusLabel.Location = new System.Drawing.Point(3, 3);
		statusLabel.Name = CallerStackProbe.oz(-1145364834);
		statusLabel.Size = new System.Drawing.Size(249, 13);
		statusLabel.TabIndex = 59;
		statusLabel.Text = CallerStackProbe.oz(-1145364881);
		statusScrollPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
		statusScrollPanel.Appearance.Options.UseBackColor = true;
		((System.Windows.Forms.Control)statusScrollPanel).Controls.Add(statusLabel);
		((System.Windows.Forms.Control)statusScrollPanel).Location = new System.Drawing.Point(305, 154);
		((System.Windows.Forms.Control)statusScrollPanel).Name = CallerStackProbe.oz(-1145364879);
		((System.Windows.Forms.Control)statusScrollPanel).Size = new System.Drawing.Size(271, 120);
		((System.Windows.Forms.Control)statusScrollPanel).TabIndex = 60;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(600, 300);
		base.Controls.Add(startupToolPicture);
		base.Controls.Add(supportToolPicture);
		base.Controls.Add(loginPanel);
		base.Controls.Add(closeLabel);
		base.Controls.Add(infoLabel);
		base.Controls.Add(statusScrollPanel);
		base.Controls.Add(elapsedLabel);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(CallerStackProbe.oz(-1145364900));
		base.Name = CallerStackProbe.oz(-1145364945);
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = CallerStackProbe.oz(-1145364945);
		base.Load += new EventHandler(LoginForm_Load);
		base.Shown += new EventHandler(LoginForm_Shown);
		loginPanel.ResumeLayout(false);
		loginPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)passwordTextEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)loginComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)databaseLookUpEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)supportToolPicture.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)startupToolPicture.Properties).EndInit();
		((System.Windows.Forms.Control)statusScrollPanel).ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
