/*
 * Moves files to and from remote storage using plain web GETs, an HTTP POST API, FTP and FTP over
 * SSL, all as static methods of one class. Most operations have three layers: a public overload
 * that takes server, folder and credentials from PluginInterface.FormPlugin.DefaultSettings, a
 * public overload that takes them explicitly, and a private _Int method that does the work. Each
 * FTP method passes a URL whose text before the first colon is exactly "ftps" to its FtpS
 * counterpart. That counterpart registers a request creator that turns the scheme back into ftp
 * with SSL enabled. The HTTP API methods pack user, password and path into a Basic authorization
 * header, post a multipart body (empty except for uploads), and return the server's JSON as an
 * output object or an object carrying error text. Failures mostly come back as logged events,
 * string codes or those objects instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using PluginInterface;
using System.Threading.Tasks;
using System.Text;
using System.Net.Http.Handlers;
using System.Net.Cache;
using System.Drawing;

namespace FOnlineFileStaffs
{
	/// <summary>
	/// Every member is static, so the events and the upload progress fields further down are shared
	/// by all callers in the process.
	/// </summary>
	public class webdata
	{
		#region Events

		/// <summary>
		/// Raised only by downloadFromWeb: once before the first read, once after every chunk, and
		/// once after the loop. Every raise passes the same ByteArgs object, changed between calls.
		/// </summary>
		public static event BytesDownloadedEventHandler bytesDownloaded;
		/// <summary>
		/// Receives every failure text this class logs; each raise passes the message followed by
		/// true, true. Every raise is guarded by a null check, so with no subscriber a failure
		/// shows only through return values.
		/// </summary>
		public static event TOnWriteLog onWriteLog;

		#endregion

		#region Static Functions

		//downloadFromWeb:					download a file from workplace
		public static bool downloadFromWeb(string URL, string file, string target_filename)
		{
			return downloadFromWeb_Int(URL, file, target_filename);
		}
		/// <summary>
		/// Downloads URL + file fully into memory, then writes it to target_filename. Returns false
		/// after logging on any download failure, or on an IOException while writing. The target
		/// file is opened only after the whole body has arrived, so a failed download leaves an
		/// existing file untouched.
		/// </summary>
		private static bool downloadFromWeb_Int(string URL, string file, String target_filename)
		{
			// Stays empty unless the read loop below finishes; it is the only data written to
			// disk.
			byte[] data = new byte[0];
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL + file);
				request.Method = "GET";
				request.UserAgent = "test";
				request.Accept = "image/jpeg, image/bmp, image/jpg, image/png, image/*, */*";

				//don't use cache, always download a fresh copy
				HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
				request.CachePolicy = noCachePolicy;


				// GetResponse throws WebException both for HTTP error statuses and for network
				// failures. Both go to the catch below, which separates them by Status.
				WebResponse response = request.GetResponse();
				Stream dataStream = response.GetResponseStream();
				byte[] buffer = new byte[1024];
				// ContentLength is -1 when the server sends no length, and a length above
				// int.MaxValue does not fit this cast. Whatever value results is passed unchanged
				// as total in every event.
				int total = (int)response.ContentLength;

				// One ByteArgs instance is reused for all raises, so a subscriber that keeps the
				// reference sees it change afterwards.
				ByteArgs e = new ByteArgs();
				e.downloaded = 0;
				e.total = total;
				if (bytesDownloaded != null)
					bytesDownloaded(e);
				MemoryStream output = new MemoryStream();


				int size;
				// Read returns 0 only at end of stream; each pass appends up to 1024 bytes to the
				// in-memory buffer.
				while ((size = dataStream.Read(buffer, 0, buffer.Length)) != 0)
				{
					output.Write(buffer, 0, size);
					// downloaded carries the size of this chunk, not a running sum. If the reads
					// return 1024, 1024 and 452 bytes of a 2500-byte body, the events carry 1024,
					// 1024 and 452, each with total 2500.
					e.downloaded = size;
					e.total = total;
					if (bytesDownloaded != null)
						bytesDownloaded(e);
				}
				{
					// After the loop a last event reports downloaded equal to total, e.g. 2500 of
					// 2500, whatever the chunk sizes were. When no length was sent, both values
					// are -1.
					e.downloaded = total;
					e.total = total;
					if (bytesDownloaded != null)
						bytesDownloaded(e);
				}

				// The body is copied out of the memory stream before both streams are closed.
				data = output.ToArray();
				dataStream.Close();
				output.Close();

			}
			catch (Exception ex)
			{
				//check if this is a protocol error, then write its status code to log
				System.Net.WebException wEx = null;
				// A ProtocolError WebException carries the server's reply, so its numeric status,
				// e.g. 404, is added to the log line. Every other failure is logged with the
				// exception message only, and both paths return false.
				if (ex is System.Net.WebException)
				{
					wEx = ex as System.Net.WebException;
					if (wEx.Status == System.Net.WebExceptionStatus.ProtocolError)
					{
						// The reply can be missing or not an HttpWebResponse; in that case control
						// falls through to the generic log line below.
						System.Net.HttpWebResponse wResp = wEx.Response as System.Net.HttpWebResponse;
						if (wResp != null)
						{
							//for this type of errors write into log
							if (onWriteLog != null)
								onWriteLog("download from web been failed: " + file + "-" + ((int)wResp.StatusCode).ToString() + "-" + ex.Message, true, true);
							return false;
						}
					}
				}

				//we are here, because error is unknown :(
				if (onWriteLog != null)
					onWriteLog("download from web been failed: " + file + "-" + ex.Message, true, true);
				return false;
			}

			// CreateDirectory builds every missing level of the parent path. Only IOException is
			// caught in this block, so exceptions such as UnauthorizedAccessException reach the
			// caller.
			try
			{
				if (!Directory.Exists(Directory.GetParent(target_filename).FullName))
				{
					Directory.CreateDirectory(Directory.GetParent(target_filename).FullName);
				}
				// FileMode.Create replaces any existing file of that name, truncating it before
				// the bytes are written.
				FileStream fs = new FileStream(target_filename, FileMode.Create);
				fs.Write(data, 0, data.Length);
				fs.Close();
			}
			catch (IOException ex)
			{
				if (onWriteLog != null)
					onWriteLog("can't write to HDD: " + ex.Message, true, true);
				return false;
			}

			return true;
		}


		//upload file with http
		public static UploadFile_OutPut UploadFileHttp(string local_file_path, string target_file_name)
		{
			// Target folder is Http_Upload_DirOnRemote and FileArchive_Folder joined with a
			// backslash. No progress controls are passed, so no UI is touched.
			return UploadFileHttp_Int(local_file_path, target_file_name,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_DirOnRemote + @"\" + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password,
				null,
				null);
		}

		/// <summary>
		/// Same configured target and credentials as the overload above, but progress goes to the
		/// given bar and label. Either may be null, and each is then skipped.
		/// </summary>
		public static UploadFile_OutPut UploadFileHttp(string local_file_path, string target_file_name, ProgressBar progressBar1, Label lbProgress1)
		{
			return UploadFileHttp_Int(local_file_path, target_file_name,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_DirOnRemote + @"\" + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password,
				progressBar1,
				lbProgress1);
		}

		public static UploadFile_OutPut UploadFileHttp(string local_file_path, string target_file_name, string target_folder_path, string upload_url_base, string upload_username, string upload_password
			, ProgressBar progressBar1, Label lbProgress1)
		{
			return UploadFileHttp_Int(local_file_path, target_file_name, target_folder_path, upload_url_base, upload_username, upload_password
				, progressBar1, lbProgress1);
		}

		/// <summary>
		/// Posts one local file as multipart form data to the upload endpoint under
		/// upload_url_base, and returns the server's JSON reply as UploadFile_OutPut. The call
		/// blocks until the request ends or the 50-minute timeout passes. The result lives in the
		/// static field outp because client_upload_progress also appends errors to it. A failure
		/// while refreshing the controls or creating the handler returns early with is_succeeded
		/// false.
		/// </summary>
		private static UploadFile_OutPut UploadFileHttp_Int(string local_file_path, string target_file_name, string target_folder_path, string upload_url_base, string upload_username, string upload_password
			, ProgressBar progressBar1, Label lbProgress1)
		{
			// A fresh object for each call, so the callback appends to the object this call will
			// return, not to an earlier result.
			outp = new UploadFile_OutPut();
			outp.is_succeeded = false;

			#region progress bar - sub
			// Stored in static fields because client_upload_progress gets only sender and event
			// args and has no other path to the controls.
			progressBar1_Sub = progressBar1;
			lbProgress1_Sub = lbProgress1;

			try
			{
				// Invoke runs the refresh on the control's UI thread. It throws if the control has
				// no handle or was disposed, and that ends the upload here before anything is
				// sent.
				if (progressBar1_Sub != null) progressBar1_Sub.Invoke((Action)(() => { progressBar1_Sub.Refresh(); }));
				if (lbProgress1_Sub != null) lbProgress1_Sub.Invoke((Action)(() => { lbProgress1_Sub.Refresh(); }));
			}
			catch (Exception ex)
			{
				// msg starts empty, so "|" is added only between messages: "a" followed by "b"
				// gives "a|b".
				outp.msg += (outp.msg != string.Empty ? "|" : string.Empty) + "progress bar problem: " + ex.Message;
				return outp;
			}
			#endregion

			#region handler
			ProgressMessageHandler progress = null;
			try
			{
				progress = new ProgressMessageHandler();
			}
			catch (Exception ex)
			{
				outp.msg += (outp.msg != string.Empty ? "|" : string.Empty) + "error 9932: " + ex.Message;
				return outp;
			}
			// HttpSendProgress fires while the request body is written out, and each event drives
			// the bar and label through client_upload_progress.
			progress.HttpSendProgress += new EventHandler<HttpProgressEventArgs>(client_upload_progress);

			// ProgressMessageHandler only observes traffic, so it needs an inner handler that
			// actually sends; HttpClientHandler does the network work.
			progress.InnerHandler = new HttpClientHandler();
			var client = new HttpClient(progress);
			#endregion

			client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
			client.DefaultRequestHeaders.CacheControl.NoCache = true;
			// A long limit for large files. When it runs out, the request ends as a cancelled task
			// and the reason ends up in msg.
			client.Timeout = TimeSpan.FromMinutes(50);
			var uri = new Uri(upload_url_base);
			client.BaseAddress = uri;
			client.DefaultRequestHeaders.Clear();
			// Connection: close asks the server to drop the connection after replying, so no
			// connection is kept between calls.
			client.DefaultRequestHeaders.ConnectionClose = true;

			//correct dir_path
			if (target_folder_path.Substring(target_folder_path.Length - 1, 1) == @"\")
				target_folder_path = target_folder_path.Substring(0, target_folder_path.Length - 1);


			// Credentials and target folder travel together in the Basic header, joined by colons.
			// User "u", password "p" and folder "D\A" give "u:p:D\A", which is turned into ASCII
			// bytes and then Base64. Characters outside ASCII become '?'. One trailing backslash
			// was stripped just above, so "D\A\" sends the same value. An empty folder makes that
			// Substring throw outside any try, and the exception reaches the caller.
			string usernamePass = upload_username + ":" + upload_password + ":" + target_folder_path;
			string encodedUsernamePass = Convert.ToBase64String(Encoding.ASCII.GetBytes(usernamePass));
			var content = new MultipartFormDataContent();

			// The file is opened before the try, so a missing or locked local file throws to the
			// caller. The stream is sent as the form part "myFileName", carrying target_file_name
			// as its file name.
			Stream st = File.OpenRead(local_file_path);
			content.Add(new StreamContent(st), "myFileName", target_file_name);

			// The relative path and its query are resolved against the BaseAddress set above.
			var requestMessage = new HttpRequestMessage(HttpMethod.Post,
				@"/api/fileactions/uploadtozfighistoryfolder?token=YOUR_API_TOKEN");

			requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Basic", encodedUsernamePass);
			requestMessage.Content = content; ;


			// This static setting limits later ServicePointManager-based connections in the whole
			// process to TLS 1.2, not just this request.
			System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			try
			{
				// The task is waited on synchronously through Result. Exceptions raised inside the
				// task come out of Result wrapped in AggregateException, which only the last,
				// general clause matches. The specific clauses catch what SendAsync throws before
				// it returns its task.
				using (var responseTask = client.SendAsync(requestMessage))
				{
					var response = responseTask.Result;
					// For a non-success status the reply is kept as text. A 500 with body "oops"
					// gives "500-", then the response's ToString, then "|oops". With a blank body
					// the "|" part is left out, and is_succeeded stays false.
					if (!response.IsSuccessStatusCode)
					{
						string tmp = response.Content.ReadAsStringAsync().Result;
						if (tmp.Trim() != string.Empty)
							tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString() + "|" + tmp;
						else
							tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString();

						outp.msg = tmp;
					}
					else
					{
						// On success the shared outp is replaced by the server's JSON, so
						// is_succeeded and msg are whatever the server sent. Any text the progress
						// callback had appended to the previous object is dropped. A body that
						// fails to parse goes to the general catch.
						outp = JsonConvert.DeserializeObject<UploadFile_OutPut>(response.Content.ReadAsStringAsync().Result);
					}
				}
			}
			catch (ArgumentNullException ex1)
			{
				outp.msg += (outp.msg != string.Empty ? "|" : string.Empty) + "ArgumentNullException: " + ex1.Message;
			}
			catch (InvalidOperationException ex1)
			{
				outp.msg += (outp.msg != string.Empty ? "|" : string.Empty) + "InvalidOperationException: " + ex1.Message;
			}
			catch (HttpRequestException ex1)
			{
				outp.msg += (outp.msg != string.Empty ? "|" : string.Empty) + "HttpRequestException: " + ex1.Message;
			}
			catch (TaskCanceledException ex1)
			{
				outp.msg += (outp.msg != string.Empty ? "|" : string.Empty) + "one of the tasks been cancelled! " + ex1.Message;
			}
			catch (Exception ex1)
			{
				outp.msg += (outp.msg != string.Empty ? "|" : string.Empty) + "error 3193: " + ex1.Message;
			}

			// Errors from Dispose are swallowed so that they cannot take the place of the result
			// being returned.
			try { client.Dispose(); } catch { }

			return outp;
		}

		/// <summary>
		/// Runs on whatever thread the handler raises progress from, so every control change goes
		/// through Invoke. For example, 512 of 2048 bytes gives 25 percent and the label "0.5 / 2
		/// KB".
		/// </summary>
		private static void client_upload_progress(object sender, HttpProgressEventArgs e)
		{
			try
			{
				int percentage = 0;
				// The byte counts go through a string and back to double. TotalBytes is nullable,
				// and with no value its string is empty, so double.Parse throws. The error is then
				// appended to outp.msg and neither control is updated.
				double tmp = double.Parse(e.BytesTransferred.ToString());
				double t = double.Parse(e.TotalBytes.ToString());
				double tmp2 = (tmp / t) * 100;

				// Convert.ToInt32 rounds to the nearest integer, so 24.6 becomes 25. A value
				// outside the bar's Minimum to Maximum range makes setting Value throw, and the
				// inner catch swallows that.
				percentage = Convert.ToInt32(tmp2);
				if (progressBar1_Sub != null)
					progressBar1_Sub.Invoke(new Action(() =>
					{
						try
						{
							// Clears the bar's drawn surface before the new value is set; any
							// error here is swallowed by the surrounding catch.
							progressBar1_Sub.CreateGraphics().Clear(Color.Transparent);
							progressBar1_Sub.Value = percentage;
						}
						catch { }
					}));

				// Kilobytes rounded to two decimals: 1536 bytes gives 1.5, and 1000 bytes gives
				// 0.98.
				double x = Math.Round((double)(e.BytesTransferred / 1024f), 2);
				double y = Math.Round((double)(e.TotalBytes.Value / 1024f), 2);


				// Unlike the bar update, this delegate has no catch of its own. Invoke rethrows
				// its exception here, and the outer catch records it.
				if (lbProgress1_Sub != null) lbProgress1_Sub.Invoke(new Action(() =>
				{
					lbProgress1_Sub.CreateGraphics().Clear(Color.Transparent);
					lbProgress1_Sub.Text = x.ToString() + " / " + y.ToString() + " KB";
				}));
			}
			catch (Exception ex)
			{
				// Progress errors do not stop the upload; they are only appended to the result
				// this upload will return.
				outp.msg += (outp.msg != string.Empty ? "|" : string.Empty) + "error 3104: " + ex.Message;
			}
		}


		public static bool DeleteFileFtp(string FtpURL, string filename)
		{
			return DeleteFileFtp(FtpURL, filename,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static bool DeleteFileFtp(string FtpURL, string filename, string username, string password)
		{
			return DeleteFileFtp_Int(FtpURL, filename, username, password);
		}
		/// <summary>
		/// Sends an FTP DELETE for FtpURL + filename and returns true when the server accepts it. A
		/// WebException is logged, with the server's status line when there is a reply, and returns
		/// false. Other exception types are not caught.
		/// </summary>
		private static bool DeleteFileFtp_Int(string FtpURL, string filename, string username, string password)
		{
			//if the address starts with 'ftps', it is handled by the ftps functions
			string[] push_ex = FtpURL.Split(':');
			if (push_ex[0] == "ftps")
			{
				FtpURL = "ftps";
				for (int i = 1; i < push_ex.Length; i++)
				{
					FtpURL += ":" + push_ex[i];
				}
				return DeleteFileFtpS(FtpURL, filename, username, password);
			}

			try
			{
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FtpURL + filename);
				request.Method = WebRequestMethods.Ftp.DeleteFile;
				request.Credentials = new NetworkCredential(username, password);
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();

			}
			catch (WebException ex)
			{
				// ex.Response is null when no FTP reply arrived, e.g. on a connection failure;
				// only the exception message is logged then.
				FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
				if (onWriteLog != null)
					onWriteLog("delete file from ftp been failed: " + ex.Message + (errorResponse != null ? "|" + errorResponse.StatusDescription : string.Empty), true, true);
				return false;
			}
			return true;
		}



		//delete file with http, post
		public static DeleteFile_OutPut DeleteFileHttp(string target_file_name)
		{
			// Target folder is built as for uploads: Http_Upload_DirOnRemote and
			// FileArchive_Folder joined with a backslash.
			return DeleteFileHttp_Int(target_file_name,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_DirOnRemote + @"\" + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
		}
		public static DeleteFile_OutPut DeleteFileHttp(string target_file_name, string target_folder_path, string url_base, string upload_username, string upload_password)
		{
			return DeleteFileHttp_Int(target_file_name, target_folder_path, url_base, upload_username, upload_password);
		}
		/// <summary>
		/// Asks the HTTP API to delete target_file_name inside target_folder_path. The full path
		/// goes in the Basic header. Returns the server's JSON on success; otherwise is_succeeded
		/// is false and msg holds the status text or the exception text.
		/// </summary>
		private static DeleteFile_OutPut DeleteFileHttp_Int(string target_file_name, string target_folder_path, string url_base, string upload_username, string upload_password)
		{
			DeleteFile_OutPut outp = new DeleteFile_OutPut();
			outp.is_succeeded = false;

			try
			{
				using (var client = new HttpClient())
				{
					client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
					client.DefaultRequestHeaders.CacheControl.NoCache = true;
					client.Timeout = TimeSpan.FromMinutes(1);
					var uri = new Uri(url_base);
					client.BaseAddress = uri;
					client.DefaultRequestHeaders.Clear();
					client.DefaultRequestHeaders.ConnectionClose = true;

					//correct dir_path
					string is_contain_end_dir = string.Empty;
					// Joins folder and name with exactly one backslash: "D\A" or "D\A\" with
					// "f.txt" both give "D\A\f.txt". An empty folder makes Substring throw, and
					// the catch below records that.
					if (target_folder_path.Substring(target_folder_path.Length - 1, 1) == @"\")
					{
						is_contain_end_dir = target_folder_path + target_file_name;
					}
					else
					{
						is_contain_end_dir = target_folder_path + @"\" + target_file_name;
					}

					string usernamePass = upload_username + ":" + upload_password + ":" + is_contain_end_dir;
					string encodedUsernamePass = Convert.ToBase64String(Encoding.ASCII.GetBytes(usernamePass));
					// The multipart body stays empty; every parameter of this call travels in the
					// Authorization header.
					var content = new MultipartFormDataContent();

					var requestMessage = new HttpRequestMessage(HttpMethod.Post,
						@"/api/fileactions/deletefilesfromzfighistoryfolder?token=YOUR_API_TOKEN");
					requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Basic", encodedUsernamePass);
					requestMessage.Content = content;
					System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

					using (var responseTask = client.SendAsync(requestMessage))
					{
						var response = responseTask.Result;
						if (!response.IsSuccessStatusCode)
						{
							string tmp = response.Content.ReadAsStringAsync().Result;
							if (tmp.Trim() != string.Empty)
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString() + "|" + tmp;
							else
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString();

							outp.msg = tmp;
						}
						else
						{
							outp = JsonConvert.DeserializeObject<DeleteFile_OutPut>(response.Content.ReadAsStringAsync().Result);
						}
					}
				}
			}
			catch ( Exception ex)
			{
				// msg is null until set, and null concatenates as empty text. A failure that
				// happens before any reply therefore gives text starting with "|error 9019".
				outp.msg += "|error 9019: " + ex.Message;
			}

			return outp;
		}


		//----------------------------------------------------
		//rename on ftp - alias move
		public static bool RenameFileFtp(string FtpURL, string old_filename, string new_filename)
		{
			return RenameFileFtp_Int(FtpURL, old_filename, new_filename,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}

		public static bool RenameFileFtp(string FtpURL, string old_filename, string new_filename, string username, string password)
		{
			return RenameFileFtp_Int(FtpURL, old_filename, new_filename, username, password);
		}

		/// <summary>
		/// Renames old_filename to new_filename and replaces an existing new_filename on the way.
		/// The existence check runs first and deletes a found target, so replacing takes separate
		/// server commands. Returns false if the target's directory reads as invalid, if the delete
		/// fails, or if the rename fails.
		/// </summary>
		private static bool RenameFileFtp_Int(string FtpURL, string old_filename, string new_filename, string username, string password)
		{
			//if the address starts with 'ftps', it is handled by the ftps functions
			//systax for ftps is: ftps://DOMAIN_NAME, insted of ftp://DOMAIN_NAME

			string[] push_ex = FtpURL.Split(':');
			if (push_ex[0] == "ftps")
			{
				FtpURL = "ftps";
				for (int i = 1; i < push_ex.Length; i++)
				{
					FtpURL += ":" + push_ex[i];
				}
				return RenameFileFtpS(FtpURL, old_filename, new_filename, username, password);
			}

			//it has a specific error, that target file needs to be deleted first, otherwise errors
			//then:
			string tmp = FileExistsFtp(FtpURL, new_filename, username, password);
			// "yes" deletes the existing target first; "no_file_not_exist" falls through to the
			// rename; "no_dir_invalid" stops here without logging.
			if (tmp == "yes")
			{
				if (!DeleteFileFtp(FtpURL, new_filename, username, password))
				{
					return false;
				}
			}
			else if (tmp == "no_dir_invalid")
			{
				//last directory specified is invalid
				return false;
			}


			try
			{
				//the target new filename needs to be deleted first, otherwise errors
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FtpURL + old_filename);
				request.Method = WebRequestMethods.Ftp.Rename;
				request.Credentials = new NetworkCredential(username, password);
				// new_filename is used twice: appended to FtpURL for the existence check and
				// delete, and on its own as RenameTo. Both uses must therefore name the same file
				// on the server.
				request.RenameTo = new_filename;
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();

			}
			catch (WebException ex)
			{
				FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
				if (onWriteLog != null)
					onWriteLog("rename a file on ftp been failed: " + ex.Message + (errorResponse != null ? "|" + errorResponse.StatusDescription : string.Empty), true, true);
				return false;
			}

			return true;


		}



		//rename file with http, post
		public static RenameFile_OutPut RenameFileHttp(string old_file_full_path, string new_file_name)
		{
			return RenameFileHttp_Int(old_file_full_path, new_file_name,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
		}
		public static RenameFile_OutPut RenameFileHttp(string old_file_full_path, string new_file_name, string url_base, string upload_username, string upload_password)
		{
			return RenameFileHttp_Int(old_file_full_path, new_file_name, url_base, upload_username, upload_password);
		}
		/// <summary>
		/// Asks the API to rename a file. Both names are checked for emptiness before any network
		/// work. A null name throws NullReferenceException to the caller, because Length is read
		/// outside the try.
		/// </summary>
		private static RenameFile_OutPut RenameFileHttp_Int(string old_file_full_path, string new_file_name, string url_base, string upload_username, string upload_password)
		{
			RenameFile_OutPut outp = new RenameFile_OutPut();
			outp.is_succeeded = false;

			if (old_file_full_path.Length == 0)
			{
				outp.msg = "'old_file_full_path' is not given";
				return outp;
			}
			if (new_file_name.Length == 0)
			{
				outp.msg = "'new_file_name' is not given";
				return outp;
			}

			try
			{
				using (var client = new HttpClient())
				{
					client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
					client.DefaultRequestHeaders.CacheControl.NoCache = true;
					client.Timeout = TimeSpan.FromMinutes(1);
					var uri = new Uri(url_base);
					client.BaseAddress = uri;
					client.DefaultRequestHeaders.Clear();
					client.DefaultRequestHeaders.ConnectionClose = true;


					// The old path and new name follow user and password, all joined by colons,
					// e.g. "u:p:D\A\old.txt:new.txt" before Base64. A colon inside either name
					// adds another field to that value.
					string usernamePass = upload_username + ":" + upload_password + ":" + old_file_full_path + ":" + new_file_name;
					string encodedUsernamePass = Convert.ToBase64String(Encoding.ASCII.GetBytes(usernamePass));
					var content = new MultipartFormDataContent();

					var requestMessage = new HttpRequestMessage(HttpMethod.Post,
						@"/api/fileactions/renamefilesinzfighistoryfolder?token=YOUR_API_TOKEN");
					requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Basic", encodedUsernamePass);
					requestMessage.Content = content;
					System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

					using (var responseTask = client.SendAsync(requestMessage))
					{
						var response = responseTask.Result;
						if (!response.IsSuccessStatusCode)
						{
							string tmp = response.Content.ReadAsStringAsync().Result;
							if (tmp.Trim() != string.Empty)
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString() + "|" + tmp;
							else
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString();

							outp.msg = tmp;
						}
						else
						{
							outp = JsonConvert.DeserializeObject<RenameFile_OutPut>(response.Content.ReadAsStringAsync().Result);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// This assigns rather than appends, so the exception text replaces any earlier
				// msg.
				outp.msg = "|error 9019: " + ex.Message;
			}

			return outp;
		}



		//----------------------------------------------------

		//check if file exits on ftp server, with both file-in-folder case and only in domain case
		public static string FileExistsFtp(string FtpURL, string filename)
		{
			return FileExistsFtp(FtpURL, filename,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static string FileExistsFtp(string FtpURL, string filename, string username, string password)
		{
			return FileExistsFtp_Int(FtpURL, filename, username, password);
		}
		/// <summary>
		/// Probes with SIZE (GetFileSize) and returns one of three strings. "yes" means the request
		/// succeeded. "no_file_not_exist" means the server answered 550
		/// (ActionNotTakenFileUnavailable). "no_dir_invalid" covers any other WebException,
		/// including network and login failures.
		/// </summary>
		private static string FileExistsFtp_Int(string FtpURL, string filename, string username, string password)
		{
			//if the address starts with 'ftps', it is handled by the ftps functions
			string[] push_ex = FtpURL.Split(':');
			if (push_ex[0] == "ftps")
			{
				FtpURL = "ftps";
				for (int i = 1; i < push_ex.Length; i++)
				{
					FtpURL += ":" + push_ex[i];
				}
				return FileExistsFtpS(FtpURL, filename, username, password);
			}

			try
			{
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FtpURL + filename);
				request.Method = WebRequestMethods.Ftp.GetFileSize;
				request.Credentials = new NetworkCredential(username, password);
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();

			}
			catch (WebException ex)
			{
				//file does not exist exeption
				if (ex.Response is FtpWebResponse && ((FtpWebResponse)ex.Response).StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
					return "no_file_not_exist";

				//directory in file path is not valid
				return "no_dir_invalid";
			}
			return "yes";
		}

		//check file exists with http 
		public static FileExists_OutPut FileExistsHttp(string target_file_name)
		{
			return FileExistsHttp_Int(target_file_name,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_DirOnRemote + @"\" + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
		}
		public static FileExists_OutPut FileExistsHttp(string target_file_name, string target_folder_path, string url_base, string upload_username, string upload_password)
		{
			return FileExistsHttp_Int(target_file_name, target_folder_path, url_base, upload_username, upload_password);
		}
		/// <summary>
		/// Asks the API for the file's metadata using folder + name. Only the folder is checked for
		/// emptiness, which keeps the last-character test below from throwing. The answer is the
		/// deserialized is_exists; is_succeeded stays false when no JSON reply was read.
		/// </summary>
		private static FileExists_OutPut FileExistsHttp_Int(string target_file_name, string target_folder_path, string url_base, string upload_username, string upload_password)
		{
			FileExists_OutPut outp = new FileExists_OutPut();
			outp.is_succeeded = false;


			if (target_folder_path.Length == 0)
			{
				outp.msg = "'dir_path' is not given";
				return outp;
			}

			try
			{
				using (var client = new HttpClient())
				{
					client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
					client.DefaultRequestHeaders.CacheControl.NoCache = true;
					client.Timeout = TimeSpan.FromMinutes(1);
					var uri = new Uri(url_base);
					client.BaseAddress = uri;
					client.DefaultRequestHeaders.Clear();
					client.DefaultRequestHeaders.ConnectionClose = true;

					//correct dir_path
					string is_contain_end_dir = string.Empty;
					if (target_folder_path.Substring(target_folder_path.Length - 1, 1) == @"\")
					{
						is_contain_end_dir = target_folder_path + target_file_name;
					}
					else
					{
						is_contain_end_dir = target_folder_path + @"\" + target_file_name;
					}

					string usernamePass = upload_username + ":" + upload_password + ":" + is_contain_end_dir;
					string encodedUsernamePass = Convert.ToBase64String(Encoding.ASCII.GetBytes(usernamePass));
					var content = new MultipartFormDataContent();

					var requestMessage = new HttpRequestMessage(HttpMethod.Post,
						@"/api/fileactions/filesmetadatafromzfighistoryfolder?token=YOUR_API_TOKEN");
					requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Basic", encodedUsernamePass);
					requestMessage.Content = content;
					System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

					using (var responseTask = client.SendAsync(requestMessage))
					{
						var response = responseTask.Result;
						if (!response.IsSuccessStatusCode)
						{
							string tmp = response.Content.ReadAsStringAsync().Result;
							if (tmp.Trim() != string.Empty)
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString() + "|" + tmp;
							else
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString();

							outp.msg = tmp;
						}
						else
						{
							outp = JsonConvert.DeserializeObject<FileExists_OutPut>(response.Content.ReadAsStringAsync().Result);
						}
					}
				}
			}
			catch (Exception ex)
			{
				outp.msg += "|error 9019: " + ex.Message;
			}

			return outp;
		}

		//check folder exists wih ftp
		public static string DirectoryExists(string FtpURL, string directory)
		{
			return DirectoryExists(FtpURL, directory,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static string DirectoryExists(string FtpURL, string directory, string username, string password)
		{
			return DirectoryExists_Int(FtpURL, directory, username, password);
		}
		/// <summary>
		/// Lists the directory (NLST) and treats a successful reply as proof that it exists.
		/// Returns bool.ToString, so "True" or "False". The request is built before the try, so a
		/// malformed URL throws to the caller.
		/// </summary>
		private static string DirectoryExists_Int(string FtpURL, string directory, string username, string password)
		{
			//if the address starts with 'ftps', it is handled by the ftps functions
			string[] push_ex = FtpURL.Split(':');
			if (push_ex[0] == "ftps")
			{
				FtpURL = "ftps";
				for ( int i = 1; i < push_ex.Length; i++ )
				{
					FtpURL += ":" + push_ex[i];
				}
				return DirectoryExistsFtpS(FtpURL, directory, username, password);
			}

			FtpWebRequest request;
			WebResponse response;
			Boolean isFolderExist = false;

			request = (FtpWebRequest)WebRequest.Create(FtpURL + directory);
			request.Method = WebRequestMethods.Ftp.ListDirectory;
			request.Credentials = new NetworkCredential(username, password);

			try
			{
				// The using closes the listing reply at once; its content is never read.
				using (response = request.GetResponse())
				{
					isFolderExist = true;
				}
			}
			catch (WebException ex)
			{
				// A 550 reply counts as an absent folder and is not logged. Every other
				// WebException is logged, including those without an FTP reply, and the result is
				// still "False".
				if (!(ex.Response is FtpWebResponse) || ((FtpWebResponse)ex.Response).StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable)
				{
					if (onWriteLog != null)
						onWriteLog("Error while checking Folder(s) :" + directory + " exist: " + ex.Message + (ex.Response is FtpWebResponse ? "|" + ((FtpWebResponse)ex.Response).StatusDescription : string.Empty), true, true);
				}
			}

			return isFolderExist.ToString();
		}
		public static DirectoryExists_OutPut DirectoryExistsHttp(string dir_path)
		{
			return DirectoryExistsHttp_Int(dir_path,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
		}
		public static DirectoryExists_OutPut DirectoryExistsHttp(string dir_path, string url_base, string upload_username, string upload_password)
		{
			return DirectoryExistsHttp_Int(dir_path, url_base, upload_username, upload_password);
		}


		/// <summary>
		/// Same request pattern as the other API calls, with the directory path in the header. The
		/// answer comes back in is_exists of the returned JSON, and an empty path is rejected
		/// before any request.
		/// </summary>
		private static DirectoryExists_OutPut DirectoryExistsHttp_Int(string dir_path, string url_base, string upload_username, string upload_password)
		{
			DirectoryExists_OutPut outp = new DirectoryExists_OutPut();
			outp.is_succeeded = false;

			if (dir_path.Length == 0)
			{
				outp.msg = "'dir_path' is not given";
				return outp;
			}

			try
			{
				using (var client = new HttpClient())
				{
					client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
					client.DefaultRequestHeaders.CacheControl.NoCache = true;
					client.Timeout = TimeSpan.FromMinutes(1);
					var uri = new Uri(url_base);
					client.BaseAddress = uri;
					client.DefaultRequestHeaders.Clear();
					client.DefaultRequestHeaders.ConnectionClose = true;

					//correct dir_path
					if (dir_path.Substring(dir_path.Length - 1) == @"\")
					{
						// Only one trailing backslash is removed, so "D\A\" becomes "D\A".
						dir_path = dir_path.Substring(0, dir_path.Length - 1);
					}

					string usernamePass = upload_username + ":" + upload_password + ":" + dir_path;
					string encodedUsernamePass = Convert.ToBase64String(Encoding.ASCII.GetBytes(usernamePass));
					var content = new MultipartFormDataContent();

					var requestMessage = new HttpRequestMessage(HttpMethod.Post,
						@"YOUR_DIRECTORY_EXISTS_URL");
					requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Basic", encodedUsernamePass);
					requestMessage.Content = content;
					System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

					using (var responseTask = client.SendAsync(requestMessage))
					{
						var response = responseTask.Result;
						if (!response.IsSuccessStatusCode)
						{
							string tmp = response.Content.ReadAsStringAsync().Result;
							if (tmp.Trim() != string.Empty)
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString() + "|" + tmp;
							else
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString();

							outp.msg = tmp;
						}
						else
						{
							outp = JsonConvert.DeserializeObject<DirectoryExists_OutPut>(response.Content.ReadAsStringAsync().Result);
						}
					}
				}
			}
			catch (Exception ex)
			{
				outp.msg = "|error 9019: " + ex.Message;
			}

			return outp;
		}


		//create folder with ftp
		public static string CreateDirectory(string FtpURL, string directory)
		{
			return CreateDirectory(FtpURL, directory,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static string CreateDirectory(string FtpURL, string directory, string username, string password)
		{
			return CreateDirectory_Int(FtpURL, directory, username, password);
		}
		/// <summary>
		/// Sends MKD for FtpURL + directory. Returns an empty string on success; otherwise it
		/// returns the server's status line, or the exception message when there is no reply.
		/// Callers test for an empty result to detect success.
		/// </summary>
		private static string CreateDirectory_Int(string FtpURL, string directory, string username, string password)
		{
			//if the address starts with 'ftps', it is handled by the ftps functions
			string[] push_ex = FtpURL.Split(':');
			if (push_ex[0] == "ftps")
			{
				FtpURL = "ftps";
				for (int i = 1; i < push_ex.Length; i++)
				{
					FtpURL += ":" + push_ex[i];
				}
				return CreateDirectoryFtpS(FtpURL, directory, username, password);
			}

			try
			{
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FtpURL + directory);
				request.Method = WebRequestMethods.Ftp.MakeDirectory;
				request.Credentials = new NetworkCredential(username, password);
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();


			}
			catch (WebException ex)
			{
				FtpWebResponse errorResponse = ex.Response as FtpWebResponse;
				// StatusDescription holds the server's reply line, code included, e.g. a 550 line
				// when the folder already exists or the parent is missing.
				return errorResponse != null ? errorResponse.StatusDescription : ex.Message;
			}

			return string.Empty;
		}

		//create folder with http, post
		public static CreateDir_OutPut CreateDirectoryHttp(string dir_path)
		{
			return CreateDirectoryHttp_Int(dir_path,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username,
				PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
		}
		public static CreateDir_OutPut CreateDirectoryHttp(string dir_path, string url_base, string upload_username, string upload_password)
		{
			return CreateDirectoryHttp_Int(dir_path, url_base, upload_username, upload_password);
		}
		/// <summary>
		/// Asks the API to create dir_path with one trailing backslash removed, and returns its
		/// JSON as CreateDir_OutPut.
		/// </summary>
		private static CreateDir_OutPut CreateDirectoryHttp_Int(string dir_path, string url_base, string upload_username, string upload_password)
		{
			CreateDir_OutPut outp = new CreateDir_OutPut();
			outp.is_succeeded = false;


			// Rejecting an empty path here also keeps the last-character Substring below from
			// throwing.
			if (dir_path.Length == 0)
			{
				outp.msg = "'dir_path' is not given";
				return outp;
			}

			try
			{
				using (var client = new HttpClient())
				{
					client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
					client.DefaultRequestHeaders.CacheControl.NoCache = true;
					client.Timeout = TimeSpan.FromMinutes(1);
					var uri = new Uri(url_base);
					client.BaseAddress = uri;
					client.DefaultRequestHeaders.Clear();
					client.DefaultRequestHeaders.ConnectionClose = true;

					//correct dir_path
					if (dir_path.Substring(dir_path.Length - 1) == @"\")
					{
						dir_path = dir_path.Substring(0, dir_path.Length - 1);
					}

					string usernamePass = upload_username + ":" + upload_password + ":" + dir_path;
					string encodedUsernamePass = Convert.ToBase64String(Encoding.ASCII.GetBytes(usernamePass));
					var content = new MultipartFormDataContent();

					var requestMessage = new HttpRequestMessage(HttpMethod.Post,
						@"/api/fileactions/createdirectoryinzfighistoryfolder?token=YOUR_API_TOKEN");
					requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Basic", encodedUsernamePass);
					requestMessage.Content = content;
					System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

					using (var responseTask = client.SendAsync(requestMessage))
					{
						var response = responseTask.Result;
						if (!response.IsSuccessStatusCode)
						{
							string tmp = response.Content.ReadAsStringAsync().Result;
							if (tmp.Trim() != string.Empty)
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString() + "|" + tmp;
							else
								tmp = ((int)response.StatusCode).ToString() + "-" + response.ToString();

							outp.msg = tmp;
						}
						else
						{
							outp = JsonConvert.DeserializeObject<CreateDir_OutPut>(response.Content.ReadAsStringAsync().Result);
						}
					}
				}
			}
			catch (Exception ex)
			{
				outp.msg = "|error 9019: " + ex.Message;
			}

			return outp;
		}




		//----------------  FTPS
		public static bool DeleteFileFtpS(string FtpURL, string filename)
		{
			return DeleteFileFtpS(FtpURL, filename,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static bool DeleteFileFtpS(string FtpURL, string filename, string username, string password)
		{
			return DeleteFileFtpS_Int(FtpURL, filename, username, password);
		}
		/// <summary>
		/// Registers the ftps prefix, then sends DELETE through the SSL-enabled request produced by
		/// FtpsRequestCreator. Returns true on success; a WebException is logged and returns false.
		/// </summary>
		private static bool DeleteFileFtpS_Int(string FtpURL, string filename, string username, string password)
		{
			// RegisterPrefix returns false and changes nothing when the prefix is already
			// registered. Calling it on every operation therefore keeps the first
			// FtpsRequestCreator for the rest of the process.
			System.Net.WebRequest.RegisterPrefix("ftps", new FtpsRequestCreator());

			WebClient cli = new WebClient();
			HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
			cli.CachePolicy = noCachePolicy;
			cli.Credentials = new NetworkCredential(username, password);
			WebRequest request = WebRequest.Create(FtpURL + filename);
			request.Credentials = new NetworkCredential(username, password);
			request.Method = WebRequestMethods.Ftp.DeleteFile;
			request.CachePolicy = noCachePolicy;

			try
			{
				// The cast holds because FtpsRequestCreator always returns an FtpWebRequest.
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();

			}
			catch (WebException ex)
			{
				string t = string.Empty;
				FtpWebResponse response2 = (FtpWebResponse)ex.Response;
				if (response2 != null)
				{
					t = ex.Message + "|" + response2.StatusDescription;
				}
				else
					t = ex.Message;

				if (onWriteLog != null)
					onWriteLog("delete file from ftp been failed: " + t, true, true);
				return false;
			}
			return true;
		}


		//rename a file on ftp - alias move
		public static bool RenameFileFtpS(string FtpURL, string old_filename, string new_filename)
		{
			return RenameFileFtpS(FtpURL, old_filename, new_filename,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static bool RenameFileFtpS(string FtpURL, string old_filename, string new_filename, string username, string password)
		{
			return RenameFileFtpS_Int(FtpURL, old_filename, new_filename, username, password);
		}
		/// <summary>
		/// Same replace-then-rename sequence as RenameFileFtp_Int, over SSL. An existing target is
		/// deleted first, and "no_dir_invalid" returns false without logging.
		/// </summary>
		private static bool RenameFileFtpS_Int(string FtpURL, string old_filename, string new_filename, string username, string password)
		{
			//it has a specific error, that target file needs to be deleted first, otherwise errors
			//then:
			string tmp = FileExistsFtpS(FtpURL, new_filename, username, password);
			if (tmp == "yes")
			{
				if (!DeleteFileFtpS(FtpURL, new_filename, username, password))
				{
					return false;
				}
			}
			else if (tmp == "no_dir_invalid")
			{
				//last directory specified is invalid
				return false;
			}

			// Registered here as well, because the existence check and delete above may have run
			// on a path that left it unregistered only in theory; a repeated registration leaves
			// the first one in place.
			System.Net.WebRequest.RegisterPrefix("ftps", new FtpsRequestCreator());

			WebClient cli = new WebClient();
			HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
			cli.CachePolicy = noCachePolicy;
			cli.Credentials = new NetworkCredential(username, password);
			// The cast to FtpWebRequest on the following line, needed to set RenameTo, holds
			// because the registered creator returns one.
			WebRequest request = WebRequest.Create(FtpURL + old_filename);
			request.Credentials = new NetworkCredential(username, password);
			request.Method = WebRequestMethods.Ftp.Rename;
			((FtpWebRequest)request).RenameTo = new_filename;
			request.CachePolicy = noCachePolicy;

			try
			{
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();

			}
			catch (WebException ex)
			{
				string t = string.Empty;
				FtpWebResponse response2 = (FtpWebResponse)ex.Response;
				if (response2 != null)
				{
					t = ex.Message + "|" + response2.StatusDescription;
				}
				else
					t = ex.Message;

				if (onWriteLog != null)
					onWriteLog("rename a file on ftp been failed: " + t, true, true);
				return false;
			}
			return true;
		}





		public static string FileExistsFtpS(string FtpURL, string filename)
		{
			return FileExistsFtpS(FtpURL, filename,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static string FileExistsFtpS(string FtpURL, string filename, string username, string password)
		{
			return FileExistsFtpS_Int(FtpURL, filename, username, password);
		}
		/// <summary>
		/// Same three-way string result as FileExistsFtp_Int, but the SIZE request goes over SSL.
		/// </summary>
		private static string FileExistsFtpS_Int(string FtpURL, string filename, string username, string password)
		{
			System.Net.WebRequest.RegisterPrefix("ftps", new FtpsRequestCreator());

			//check file existance
			string tmp_file_string = FtpURL + filename;

			WebClient cli = new WebClient();
			HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
			cli.CachePolicy = noCachePolicy;
			cli.Credentials = new NetworkCredential(username, password);
			WebRequest request = WebRequest.Create(tmp_file_string);
			request.Credentials = new NetworkCredential(username, password);
			request.Method = WebRequestMethods.Ftp.GetFileSize;
			request.CachePolicy = noCachePolicy;

			try
			{
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();

			}
			catch (WebException ex)
			{
				//file does not exist exeption
				if (ex.Response is FtpWebResponse && ((FtpWebResponse)ex.Response).StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
					return "no_file_not_exist";

				//directory in file path is not valid
				return "no_dir_invalid";
			}

			return "yes";
		}



		public static string DirectoryExistsFtpS(string FtpURL, string directory)
		{
			return DirectoryExistsFtpS(FtpURL, directory,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static string DirectoryExistsFtpS(string FtpURL, string directory, string username, string password)
		{
			return DirectoryExistsFtpS_Int(FtpURL, directory, username, password);
		}
		/// <summary>
		/// Returns "directory exists" or "directory not exists", not the "True"/"False" that
		/// DirectoryExists_Int gives. Every exception produces "directory not exists", and nothing
		/// is logged.
		/// </summary>
		private static string DirectoryExistsFtpS_Int(string FtpURL, string directory, string username, string password)
		{
			System.Net.WebRequest.RegisterPrefix("ftps", new FtpsRequestCreator());

			//check folder existance
			string tmp_folder_string = FtpURL + directory;

			WebClient cli = new WebClient();
			HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
			cli.CachePolicy = noCachePolicy;
			cli.Credentials = new NetworkCredential(username, password);
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(tmp_folder_string);
			request.Credentials = new NetworkCredential(username, password);
			request.Method = WebRequestMethods.Ftp.ListDirectory;
			request.CachePolicy = noCachePolicy;

			try
			{
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();
			}
			catch
			{
				// Any failure lands here, including login failures and network errors, not just a
				// missing folder.
				return "directory not exists";
			}

			return "directory exists";
		}



		public static string CreateDirectoryFtpS(string FtpURL, string directory)
		{
			return CreateDirectoryFtpS(FtpURL, directory,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_UserName,
				PluginInterface.FormPlugin.DefaultSettings.FileArchive_Upload_Password);
		}
		public static string CreateDirectoryFtpS(string FtpURL, string directory, string username, string password)
		{
			return CreateDirectoryFtpS_Int(FtpURL, directory, username, password);
		}
		/// <summary>
		/// Same contract as CreateDirectory_Int over SSL. The result is an empty string on success;
		/// otherwise it is the exception message, joined with "|" to the server's status line when
		/// there is a reply.
		/// </summary>
		private static string CreateDirectoryFtpS_Int(string FtpURL, string directory, string username, string password)
		{
			System.Net.WebRequest.RegisterPrefix("ftps", new FtpsRequestCreator());


			//create folder
			string tmp_folder_string = FtpURL + directory;

			WebClient cli = new WebClient();
			HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
			cli.CachePolicy = noCachePolicy;
			cli.Credentials = new NetworkCredential(username, password);

			WebRequest request = WebRequest.Create((tmp_folder_string));
			request.Credentials = new NetworkCredential(username, password);
			request.Method = WebRequestMethods.Ftp.MakeDirectory;
			request.CachePolicy = noCachePolicy;
			try
			{
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();

			}
			catch (WebException ex)
			{
				string t = string.Empty;
				FtpWebResponse response2 = (FtpWebResponse)ex.Response;
				if (response2 != null)
				{
					t = ex.Message + "|" + response2.StatusDescription;
				}
				else
					t = ex.Message;

				return t;
			}
			return string.Empty;
		}



		#region FTPS Support Class
		/// <summary>
		/// Once registered with RegisterPrefix, this serves WebRequest.Create for every URI whose
		/// scheme is ftps.
		/// </summary>
		sealed class FtpsRequestCreator : IWebRequestCreate
		{
			public WebRequest Create(Uri Uri)
			{
				//remove the 's' from the 'ftps' scheme and enable ssl on the ftp request
				FtpWebRequest tmp = (FtpWebRequest)WebRequest.Create(Uri.AbsoluteUri.Remove(3, 1));
				tmp.EnableSsl = true;
				return tmp;
			}
		}
		#endregion

		#endregion


		#region progress bar - sub

		/// <summary>
		/// Shared by UploadFileHttp_Int and client_upload_progress. Each upload sets them at its
		/// start, and the callback reads them, so they always hold the values of the latest upload
		/// call.
		/// </summary>
		static UploadFile_OutPut outp = null;
		static ProgressBar progressBar1_Sub = null;
		static Label lbProgress1_Sub = null;
		#endregion

		#region Outputs

		/// <summary>
		/// Filled by Newtonsoft.Json from the API reply, matched to JSON members by property name.
		/// msg stays null until something sets it.
		/// </summary>
		public class CreateDir_OutPut
		{
			private bool _is_succeeded = false;
			public bool is_succeeded
			{
				get { return _is_succeeded; }
				set { _is_succeeded = value; }
			}

			private string _msg;
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}
		}

		public class DeleteFile_OutPut
		{
			private bool _is_succeeded = false;
			public bool is_succeeded
			{
				get { return _is_succeeded; }
				set { _is_succeeded = value; }
			}

			private string _msg;
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}
		}


		/// <summary>
		/// is_exists carries the API's answer. When is_succeeded is false, is_exists keeps its
		/// default false and says nothing about the folder.
		/// </summary>
		public class DirectoryExists_OutPut
		{
			private bool _is_succeeded = false;
			public bool is_succeeded
			{
				get { return _is_succeeded; }
				set { _is_succeeded = value; }
			}

			private bool _is_exists = false;
			public bool is_exists
			{
				get { return _is_exists; }
				set { _is_exists = value; }
			}


			private string _msg;
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}
		}

		/// <summary>
		/// Like DirectoryExists_OutPut, but for one file. A false is_exists means "absent" only
		/// when is_succeeded is true.
		/// </summary>
		public class FileExists_OutPut
		{
			private bool _is_succeeded = false;
			public bool is_succeeded
			{
				get { return _is_succeeded; }
				set { _is_succeeded = value; }
			}

			private bool _is_exists = false;
			public bool is_exists
			{
				get { return _is_exists; }
				set { _is_exists = value; }
			}


			private string _msg;
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}
		}

		public class RenameFile_OutPut
		{
			private bool _is_succeeded = false;
			public bool is_succeeded
			{
				get { return _is_succeeded; }
				set { _is_succeeded = value; }
			}

			private string _msg;
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}
		}

		/// <summary>
		/// Uses public fields rather than properties; Newtonsoft.Json fills public fields too. msg
		/// starts empty rather than null, which the "|" separator logic in the upload path relies
		/// on.
		/// </summary>
		public class UploadFile_OutPut
		{
			public bool is_succeeded = false;
			public string msg = string.Empty;
		}

		#endregion
	}
}
