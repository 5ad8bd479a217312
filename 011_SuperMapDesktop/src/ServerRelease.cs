/*
 * Publishes a workspace as services on a remote or local map server over HTTP. Release is the
 * entry point. For a file-based workspace on a remote host, it zips the workspace's folder, asks
 * the server for an upload task, streams the zip as multipart form data, then registers the
 * uploaded copy; otherwise it registers the workspace connection directly. Each request first
 * fetches a token with the admin credentials. Progress goes out through FunctionProgress on one
 * 0–100 scale, and a handler that sets Cancel on the event args stops the run between steps and
 * inside the zip and upload loops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using static SuperMap.Desktop.CommonToolkit;
using Ionic.Zip;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class ServerRelease : IFunction
	{
		public WorkspaceConnectionInfo ConnectionInfo
		{
			get
			{
				return this.m_connectionInfo;
			}
			set
			{
				this.m_connectionInfo = value;
			}
		}

		public _FormServerRelease.HostType HostType
		{
			get
			{
				return this.m_hostType;
			}
			set
			{
				this.m_hostType = value;
			}
		}

		public bool CanCancel
		{
			get
			{
				// Uses the same test as Release for choosing the upload path: remote host plus one
				// of the four file workspace types. Only that path has separate zip and upload
				// stages that look at the cancel flag.
				return this.m_hostType == _FormServerRelease.HostType.RemoteHost && (this.m_connectionInfo.Type == WorkspaceType.SXWU || this.m_connectionInfo.Type == WorkspaceType.SXW || this.m_connectionInfo.Type == WorkspaceType.SMWU || this.m_connectionInfo.Type == WorkspaceType.SMW);
			}
		}

		public string Host
		{
			get
			{
				return this.m_host;
			}
			set
			{
				this.m_host = value;
			}
		}

		public string Port
		{
			get
			{
				return this.m_port;
			}
			set
			{
				this.m_port = value;
			}
		}

		public bool Editable
		{
			get
			{
				return this.m_isEditable;
			}
			set
			{
				this.m_isEditable = value;
			}
		}

		public string AdminName
		{
			get
			{
				return this.m_adminName;
			}
			set
			{
				this.m_adminName = value;
			}
		}

		public string AdminPassword
		{
			get
			{
				return this.m_adminPassword;
			}
			set
			{
				this.m_adminPassword = value;
			}
		}

		public ServicesType ServicesType
		{
			get
			{
				return this.m_servicesType;
			}
			set
			{
				this.m_servicesType = value;
			}
		}

		public string ResultURL
		{
			get
			{
				return this.m_resultURL;
			}
		}

		public string WorkspacePath
		{
			get
			{
				return this.m_workspacePath;
			}
			set
			{
				this.m_workspacePath = value;
				// Each set appends the folder's entries to m_directories and m_files without
				// clearing them first. Set it once per instance, after any assignment to
				// Directories or Files that should take effect.
				this.InitializeZippingFiles(this.m_workspacePath);
			}
		}

		public string WorkDirectory
		{
			// Returns an empty string when no path is set or the file does not exist, so callers
			// never get the directory of a missing file.
			get
			{
				string result = string.Empty;
				if (!string.IsNullOrEmpty(this.m_workspacePath) && File.Exists(this.m_workspacePath))
				{
					result = Path.GetDirectoryName(this.m_workspacePath);
				}
				return result;
			}
		}

		/// <summary>
		/// Collects the top-level subfolders and files that sit beside the workspace file, skipping
		/// entries marked System or Hidden. It does not recurse. ZipWorkspaceData later adds whole
		/// subfolders, so nested content is still included.
		/// </summary>
		private void InitializeZippingFiles(string workspacePath)
		{
			if (!string.IsNullOrEmpty(workspacePath) && File.Exists(workspacePath))
			{
				string workDirectory = this.WorkDirectory;
				DirectoryInfo directoryInfo = new DirectoryInfo(workDirectory);
				DirectoryInfo[] directories = directoryInfo.GetDirectories();
				FileInfo[] files = directoryInfo.GetFiles();
				for (int i = 0; i < directories.Length; i++)
				{
					DirectoryInfo subdirectory = directories[i];
					if ((subdirectory.Attributes & FileAttributes.System) != FileAttributes.System && (subdirectory.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						this.m_directories.Add(subdirectory.FullName);
					}
				}
				for (int j = 0; j < files.Length; j++)
				{
					FileInfo fileInfo = files[j];
					if ((fileInfo.Attributes & FileAttributes.System) != FileAttributes.System && (fileInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						this.m_files.Add(fileInfo.FullName);
					}
				}
			}
		}

		public List<string> Directories
		{
			get
			{
				return this.m_directories;
			}
			set
			{
				this.m_directories = value;
			}
		}

		public List<string> Files
		{
			get
			{
				return this.m_files;
			}
			set
			{
				this.m_files = value;
			}
		}

		/// <summary>
		/// Raised on every progress step. The handler's Cancel value is copied back into m_cancel,
		/// which is how callers stop a running release.
		/// </summary>
		public event FunctionProgressEventHandler FunctionProgress;

		/// <summary>
		/// Nothing in the shown code calls this, so FunctionCompleted is not raised by Release
		/// itself.
		/// </summary>
		protected virtual void OnFunctionCompleted(object sender, FunctionCompletedEventArgs e)
		{
			FunctionCompletedEventHandler functionCompletedEventHandler = this.FunctionCompleted;
			if (functionCompletedEventHandler != null)
			{
				functionCompletedEventHandler(sender, e);
			}
		}

		public event FunctionCompletedEventHandler FunctionCompleted;

		public ServerRelease()
		{
			this.m_resultURL = string.Empty;
			this.m_directories = new List<string>();
			this.m_files = new List<string>();
			this.m_cancel = false;
		}

		/// <summary>
		/// Returns false right away if an earlier progress handler already asked to cancel. The
		/// current file workspace is closed before either path runs. On the direct path the
		/// progress is only reported as 0 and then 100 around a single request.
		/// </summary>
		public bool Release()
		{
			bool result = false;
			if (!this.m_cancel)
			{
				this.CloseCurrentFileWorkspace();
				if (this.m_hostType == _FormServerRelease.HostType.RemoteHost && (this.m_connectionInfo.Type == WorkspaceType.SXWU || this.m_connectionInfo.Type == WorkspaceType.SXW || this.m_connectionInfo.Type == WorkspaceType.SMWU || this.m_connectionInfo.Type == WorkspaceType.SMW))
				{
					result = this.ReleaseWithUploading();
				}
				else
				{
					this.SendFunctionProgressEvent(0, 0, "...", ServerReleaseMessage.Releasing);
					result = this.ReleaseWithoutUploading();
					this.SendFunctionProgressEvent(100, 100, "...", ServerReleaseMessage.ReleaseCompleted);
				}
			}
			return result;
		}

		/// <summary>
		/// Empties the zip cache under the current working directory. Subfolders are deleted
		/// recursively and any failure is ignored. Loose *.tmp files are deleted without a catch,
		/// so an error there propagates to the caller. Zip files left by ZipWorkspaceData are not
		/// *.tmp and stay in place.
		/// </summary>
		public static void ClearTmp()
		{
			string fullPath = Path.GetFullPath("./CloudyCache/iServerZipCache");
			if (Directory.Exists(fullPath))
			{
				string[] directories = Directory.GetDirectories(fullPath);
				for (int i = 0; i < directories.Length; i++)
				{
					string directory = directories[i];
					try
					{
						Directory.Delete(directory, true);
						continue;
					}
					catch
					{
						continue;
					}
				}
				string[] files = Directory.GetFiles(fullPath, "*.tmp");
				for (int j = 0; j < files.Length; j++)
				{
					string file = files[j];
					File.Delete(file);
				}
			}
		}

		/// <summary>
		/// Runs four stages in order: zip, create upload task, upload, register. The cancel flag is
		/// checked before each stage. An empty zip path or upload URL stops the chain and returns
		/// false. Any exception is written to the output window and also yields false.
		/// </summary>
		private bool ReleaseWithUploading()
		{
			bool released = false;
			try
			{
				if (this.m_cancel)
				{
					return false;
				}
				this.CloseCurrentFileWorkspace();
				if (this.m_cancel)
				{
					return false;
				}
				string zipPath = this.ZipWorkspaceData();
				// Marks the end of zipping at 49 on the total scale. Uploading then reports from
				// 50 to 99, and registration reports 100.
				this.SendFunctionProgressEvent(0, 49, "...", ServerReleaseMessage.ZipDataCompleted);
				if (!string.IsNullOrEmpty(zipPath))
				{
					if (this.m_cancel)
					{
						return false;
					}
					string uploadURL = this.CreateUploadTask();
					if (!string.IsNullOrEmpty(uploadURL))
					{
						if (this.m_cancel)
						{
							return false;
						}
						// Returns the server-side workspace path, or empty on failure. That value
						// still goes on to ReleaseServerUploadFile, and the register request then
						// fails or is rejected by the server.
						string dataPath = this.UploadTask(uploadURL, zipPath);
						this.SendFunctionProgressEvent(0, 99, "...", ServerReleaseMessage.UploadCompleted);
						if (this.m_cancel)
						{
							return false;
						}
						released = this.ReleaseServerUploadFile(dataPath);
						this.SendFunctionProgressEvent(100, 100, "...", ServerReleaseMessage.ReleaseCompleted);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return released;
		}

		/// <summary>
		/// Streams the zip file as one multipart/form-data part to the task URL. The query string
		/// asks the server to overwrite, unzip and place the file under ServerDataDir. Returns the
		/// server path of the workspace file inside the unzipped folder, or empty when the request
		/// fails or the response cannot be parsed.
		/// </summary>
		private string UploadTask(string uploadURL, string dataPath)
		{
			string result = string.Empty;
			FileStream fileStream = null;
			BinaryReader binaryReader = null;
			Stream requestStream = null;
			Stream responseStream = null;
			StreamReader streamReader = null;
			string result2;
			try
			{
				try
				{
					ServerReleaseMessage.OutputMessage(ServerReleaseMessage.Uploading);
					string token = this.GetToken();
					string toFile = string.Format("{0}/{1}", ServerDataDir, Path.GetFileName(dataPath));
					// Example: a zip named Roads123.zip yields toFile=../../Desktop/Roads123.zip,
					// followed by the token returned by GetToken.
					string requestURL = string.Format("{0}.Json?overwrite=true&unzip=true&toFile={1}&token={2}", uploadURL, toFile, token);
					fileStream = new FileStream(dataPath, FileMode.Open, FileAccess.Read);
					fileStream.Seek(0L, SeekOrigin.Begin);
					binaryReader = new BinaryReader(fileStream);
					long length = fileStream.Length;
					// The boundary is the current tick count in hex behind eight dashes, so it
					// changes for every upload.
					string boundary = "--------" + DateTime.Now.Ticks.ToString("x");
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append("--" + boundary);
					stringBuilder.Append("\r\n");
					stringBuilder.Append("Content-Disposition:form-data;name=\"file\";filename=\"");
					stringBuilder.Append(Path.GetFileNameWithoutExtension(dataPath) + ".zip\"");
					stringBuilder.Append("\r\n");
					stringBuilder.Append("Content-Type:application/octet-stream");
					stringBuilder.Append("\r\n");
					stringBuilder.Append("\r\n");
					byte[] headerBytes = Encoding.UTF8.GetBytes(stringBuilder.ToString());
					string closingBoundary = "\r\n--" + boundary + "--\r\n";
					byte[] closingBytes = Encoding.UTF8.GetBytes(closingBoundary);
					HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestURL);
					// With write buffering off, ContentLength must be set before the stream is
					// opened. It must equal the header bytes plus the file length plus the closing
					// boundary bytes exactly.
					httpWebRequest.AllowWriteStreamBuffering = false;
					// Timeout is in milliseconds; this value allows very large files to finish.
					httpWebRequest.Timeout = 30000000;
					httpWebRequest.Method = "POST";
					httpWebRequest.ContentType = "multipart/form-data;boundary=" + boundary;
					httpWebRequest.ContentLength = length + headerBytes.Length + closingBytes.Length;
					requestStream = httpWebRequest.GetRequestStream();
					long uploadedLength = 0L;
					byte[] buffer = new byte[BufferSize];
					requestStream.Write(headerBytes, 0, headerBytes.Length);
					DateTime now = DateTime.Now;
					// Reads BufferSize bytes at a time, writes them on, and reports progress after
					// each chunk. Speed is bytes sent so far divided by the elapsed time in
					// seconds, so it is an average since the start, not the speed of the current
					// chunk.
					while (uploadedLength < length)
					{
						if (this.m_cancel)
						{
							break;
						}
						int readLength = binaryReader.Read(buffer, 0, BufferSize);
						requestStream.Write(buffer, 0, readLength);
						uploadedLength += readLength;
						TimeSpan timeSpan = DateTime.Now - now;
						double totalMilliseconds = timeSpan.TotalMilliseconds;
						FileSize uploadSize = new FileSize(uploadedLength, FileSizeType.Byte);
						FileSize currentSpeed = uploadSize * 1000.0 / totalMilliseconds;
						this.SendUploadProgress(uploadedLength, length, currentSpeed);
					}
					requestStream.Write(closingBytes, 0, closingBytes.Length);
					requestStream.Close();
					HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
					responseStream = httpWebResponse.GetResponseStream();
					streamReader = new StreamReader(responseStream);
					string responseText = streamReader.ReadToEnd();
					if (!string.IsNullOrEmpty(responseText))
					{
						DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(UploadResponse));
						MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(responseText));
						try
						{
							// The JSON response is read into UploadResponse. If FilePath has no
							// file name part, for example a path ending in a separator, the last
							// directory name is used instead. The result joins ServerDataDir, that
							// name and the local workspace file name, e.g.
							// ../../Desktop/Roads123/Roads.smwu.
							UploadResponse uploadResponse = dataContractJsonSerializer.ReadObject(memoryStream) as UploadResponse;
							if (uploadResponse != null)
							{
								string filePath = uploadResponse.FilePath;
								string uploadedName = Path.GetFileNameWithoutExtension(filePath);
								if (string.IsNullOrEmpty(uploadedName))
								{
									DirectoryInfo directoryInfo = new DirectoryInfo(filePath);
									uploadedName = directoryInfo.Name;
								}
								result = string.Format("{0}/{1}/{2}", ServerDataDir, uploadedName, Path.GetFileName(this.m_connectionInfo.Server));
								ServerReleaseMessage.OutputMessage(ServerReleaseMessage.UploadCompleted);
							}
						}
						finally
						{
							if (memoryStream != null)
							{
								memoryStream.Dispose();
							}
						}
					}
				}
				catch (WebException ex)
				{
					Application.ActiveApplication.Output.Output(ex.Message, InfoType.Warning);
					// A 401 or a 404 status gets an extra explanatory message from
					// OutputHttpStatus. When the active workspace is of type UDB, the stored
					// connection is opened again.
					HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
					if (errorResponse != null)
					{
						this.OutputHttpStatus(errorResponse.StatusCode);
					}
					if (Application.ActiveApplication.Workspace.Type == WorkspaceType.UDB)
					{
						Application.ActiveApplication.Workspace.Open(this.m_connectionInfo);
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				result2 = result;
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
				if (binaryReader != null)
				{
					binaryReader.Close();
				}
				if (requestStream != null)
				{
					requestStream.Close();
				}
				if (responseStream != null)
				{
					responseStream.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result2;
		}

		/// <summary>
		/// Maps upload progress onto 50–99 of the total bar. percent comes from whole-number
		/// division: 3,000 of 8,000 bytes gives 37, and 50 + (int)(37 × 0.49) = 50 + 18 = 68.
		/// </summary>
		private void SendUploadProgress(long uploadSize, long totalSize, FileSize currentSpeed)
		{
			FileSize uploadedFileSize = new FileSize(uploadSize, FileSizeType.Byte);
			FileSize totalFileSize = new FileSize(totalSize, FileSizeType.Byte);
			double percent = uploadSize * 100L / totalSize;
			int totalProgress = 50 + (int)(percent * 0.49);
			string speed = string.Format(ServerReleaseMessage.UploadSpeedUnit, currentSpeed.ToStringClever());
			string currentMessage = string.Format(ServerReleaseMessage.UploadCurrent, uploadedFileSize.ToStringClever(), totalFileSize.ToStringClever(), speed);
			this.SendFunctionProgressEvent((int)percent, totalProgress, currentMessage, ServerReleaseMessage.Uploading);
		}

		/// <summary>
		/// Stores the server-side path in m_remoteFilePath, which GetWorkspaceConnectionString uses
		/// for remote hosts. Then it registers that path with the same request as the direct path.
		/// </summary>
		private bool ReleaseServerUploadFile(string workspaceConnection)
		{
			this.m_remoteFilePath = workspaceConnection;
			return this.ReleaseWithoutUploading();
		}

		/// <summary>
		/// Writes every collected folder and file into a new zip under
		/// ./CloudyCache/iServerZipCache. The name is the workspace name plus the hash of the
		/// current time, so runs rarely collide. Returns the zip path, or an empty string after
		/// logging when anything fails, including a save cancelled through m_cancel.
		/// </summary>
		private string ZipWorkspaceData()
		{
			string zipPath = string.Empty;
			// The byte and entry counters are reset here because zipFile_SaveProgress reads them.
			// GetTotalSize only adds to m_totalSize, so this reset must come before it.
			this.m_totalSize = 0L;
			this.m_zippedSize = 0L;
			this.m_totalEntry = 0;
			this.m_zippedEntry = 0;
			try
			{
				ServerReleaseMessage.OutputMessage(ServerReleaseMessage.ZippingData);
				string fullPath = Path.GetFullPath("./CloudyCache/iServerZipCache");
				if (!Directory.Exists(fullPath))
				{
					Directory.CreateDirectory(fullPath);
				}
				string fileName = Path.GetFileNameWithoutExtension(this.m_workspacePath) + DateTime.Now.GetHashCode();
				zipPath = string.Format("{0}/{1}.zip", fullPath, fileName);
				if (File.Exists(zipPath))
				{
					File.Delete(zipPath);
				}
				this.GetTotalSize();
				using (ZipFile zipFile = new ZipFile(zipPath, Encoding.UTF8))
				{
					// Zip64 is used only when sizes or entry counts need it, which keeps small
					// archives in the plain zip format.
					zipFile.UseZip64WhenSaving = Zip64Option.AsNecessary;
					zipFile.SaveProgress += this.zipFile_SaveProgress;
					for (int i = 0; i < this.m_directories.Count; i++)
					{
						string directory = this.m_directories[i];
						DirectoryInfo directoryInfo = new DirectoryInfo(directory);
						// Each folder is stored under its own name at the archive root, and loose
						// files are stored at the root with no folder. Unzipped on the server, the
						// result mirrors the local layout around the workspace file.
						zipFile.AddDirectory(directory, directoryInfo.Name);
					}
					for (int j = 0; j < this.m_files.Count; j++)
					{
						zipFile.AddFile(this.m_files[j], string.Empty);
					}
					// The entry count is taken after all items are added and before Save, so
					// progress messages can show saved entries out of the total.
					this.m_totalEntry = zipFile.Count;
					zipFile.Save();
					zipFile.SaveProgress -= this.zipFile_SaveProgress;
				}
				ServerReleaseMessage.OutputMessage(ServerReleaseMessage.ZipDataCompleted);
			}
			catch (Exception ex)
			{
				ServerReleaseMessage.OutputMessage(ServerReleaseMessage.ZipDataFailed);
				zipPath = string.Empty;
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return zipPath;
		}

		/// <summary>
		/// Sums the uncompressed size of every collected folder and file into m_totalSize. The zip
		/// progress percentage is measured against this sum.
		/// </summary>
		private void GetTotalSize()
		{
			for (int i = 0; i < this.m_directories.Count; i++)
			{
				this.m_totalSize += DirectoryWrap.GetDirectorySize(this.m_directories[i]);
			}
			for (int j = 0; j < this.m_files.Count; j++)
			{
				FileInfo fileInfo = new FileInfo(this.m_files[j]);
				this.m_totalSize += fileInfo.Length;
			}
		}

		/// <summary>
		/// Setting e.Cancel from m_cancel makes the zip library stop saving, which ZipWorkspaceData
		/// then treats as a failure. The percentage is finished entries' bytes plus the current
		/// entry's bytes over m_totalSize. With a total of 1000, 400 already zipped and 100 in
		/// progress, that is 50%, or a total progress of (int)(50 × 0.49) = 24.
		/// </summary>
		private void zipFile_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            e.Cancel = this.m_cancel;
            if (!e.Cancel)
            {
                int percent = (int)((double)((this.m_zippedSize + e.BytesTransferred) * 100L) / (double)this.m_totalSize);
                int totalProgress = (int)(percent * 0.49);
                this.SendFunctionProgressEvent(percent, totalProgress, string.Format(ServerReleaseMessage.ZipDataCurrent, this.m_zippedEntry, this.m_totalEntry), ServerReleaseMessage.ZippingData);
                // An entry's bytes are added to m_zippedSize only when it is fully written, so
                // partial progress is never counted twice across events.
                if (e.BytesTransferred == e.TotalBytesToTransfer)
                {
                    this.m_zippedSize += e.BytesTransferred;
                }
                if (e.EventType == ZipProgressEventType.Saving_AfterWriteEntry)
                {
                    this.m_zippedEntry = e.EntriesSaved;
                }
            }
        }

		/// <summary>
		/// Asks the server to create an upload task with an empty POST body. The XML reply counts
		/// as success only when MethodResult/isSucceed equals "true", compared without regard to
		/// case. Its newResourceLocation, trimmed, is returned as the upload URL. Any other reply,
		/// or any exception, returns an empty string.
		/// </summary>
		private string CreateUploadTask()
		{
			string result = string.Empty;
			HttpWebRequest httpWebRequest = null;
			HttpWebResponse httpWebResponse = null;
			Stream stream = null;
			Stream responseStream = null;
			StreamReader streamReader = null;
			try
			{
				ServerReleaseMessage.OutputMessage(ServerReleaseMessage.PreUploading);
				string token = this.GetToken();
				string address = string.Format(UploadTasks, this.m_host, this.m_port, token);
				httpWebRequest = (HttpWebRequest)WebRequest.Create(address);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentLength = 0L;
				httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
				httpWebRequest.Timeout = 300000;
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				responseStream = httpWebResponse.GetResponseStream();
				streamReader = new StreamReader(responseStream);
				string responseText = streamReader.ReadToEnd();
				if (!string.IsNullOrEmpty(responseText))
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.LoadXml(responseText);
					XmlElement methodResult = xmlDocument["MethodResult"];
					XmlElement isSucceedElement = methodResult["isSucceed"];
					string isSucceed = (isSucceedElement == null) ? string.Empty : isSucceedElement.InnerText;
					if (!string.IsNullOrEmpty(isSucceed) && string.Compare(isSucceed, "true", true) == 0)
					{
						result = methodResult["newResourceLocation"].InnerText.Trim();
					}
				}
			}
			catch (WebException ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Warning);
				HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
				if (errorResponse != null)
				{
					this.OutputHttpStatus(errorResponse.StatusCode);
				}
				if (Application.ActiveApplication.Workspace.Type == WorkspaceType.UDB)
				{
					Application.ActiveApplication.Workspace.Open(this.m_connectionInfo);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (httpWebRequest != null)
				{
					httpWebRequest.Abort();
				}
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				if (stream != null)
				{
					stream.Close();
				}
				if (httpWebResponse != null)
				{
					responseStream.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Posts the JSON body from GetEntityBody to the workspace registration URL. The whole
		/// response text is kept in m_resultURL, exposed as ResultURL. Any non-empty reply counts
		/// as success, and no status or content check is made beyond that.
		/// </summary>
		private bool ReleaseWithoutUploading()
		{
			HttpWebRequest httpWebRequest = null;
			HttpWebResponse httpWebResponse = null;
			Stream requestStream = null;
			Stream responseStream = null;
			StreamReader streamReader = null;
			bool result = false;
			try
			{
				string token = this.GetToken();
                string address = string.Format(ServerRelease.ReleaseServer, this.m_host, this.m_port, token);
				string entityBody = this.GetEntityBody();
				byte[] bytes = Encoding.UTF8.GetBytes(entityBody);
				httpWebRequest = (HttpWebRequest)WebRequest.Create(address);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentLength = bytes.Length;
				httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
				httpWebRequest.Timeout = 300000;
				requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				responseStream = httpWebResponse.GetResponseStream();
				streamReader = new StreamReader(responseStream);
				this.m_resultURL = streamReader.ReadToEnd();
				if (!string.IsNullOrEmpty(this.m_resultURL))
				{
					result = true;
				}
			}
			catch (WebException ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Warning);
				HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
				if (errorResponse != null)
				{
					this.OutputHttpStatus(errorResponse.StatusCode);
				}
				if (Application.ActiveApplication.Workspace.Type == WorkspaceType.UDB)
				{
					Application.ActiveApplication.Workspace.Open(this.m_connectionInfo);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (httpWebRequest != null)
				{
					httpWebRequest.Abort();
				}
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				if (requestStream != null)
				{
					requestStream.Close();
				}
				if (httpWebResponse != null)
				{
					responseStream.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Builds a JSON object with a workspaceConnectionInfo string and a servicesTypes array.
		/// isDataEditable is added only when a data service is chosen: RESTDATA, WFS100, WCS111 or
		/// WCS112. Example: RESTMAP and WMS111 for an unprotected file workspace gives
		/// {"workspaceConnectionInfo":"D:/data/World.smwu","servicesTypes":["RESTMAP","WMS111"]},
		/// with line breaks between parts.
		/// </summary>
		private string GetEntityBody()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{");
			stringBuilder.Append("\r\n");
			stringBuilder.Append(this.GetWorkspaceConnectionString());
			stringBuilder.Append(",");
			stringBuilder.Append("\r\n");
			stringBuilder.Append(this.GetServicesTypes());
			if ((this.m_servicesType & ServicesType.RESTDATA) == ServicesType.RESTDATA || (this.m_servicesType & ServicesType.WFS100) == ServicesType.WFS100 || (this.m_servicesType & ServicesType.WCS111) == ServicesType.WCS111 || (this.m_servicesType & ServicesType.WCS112) == ServicesType.WCS112)
			{
				stringBuilder.Append(",");
				stringBuilder.Append("\r\n");
				stringBuilder.Append(this.GetIsDataEditable());
			}
			stringBuilder.Append("\r\n");
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Backslashes become forward slashes in every path and server name. A file workspace
		/// without a password is sent as a bare path; with a password it becomes
		/// server=...;password=.... Oracle and SQL connections send a fixed key list, with driver
		/// set to the literal text null for Oracle.
		/// </summary>
		private string GetWorkspaceConnectionString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("\"workspaceConnectionInfo\":\"");
			if (this.m_connectionInfo != null)
			{
				if (this.m_connectionInfo.Type == WorkspaceType.SXWU || this.m_connectionInfo.Type == WorkspaceType.SXW || this.m_connectionInfo.Type == WorkspaceType.SMWU || this.m_connectionInfo.Type == WorkspaceType.SMW)
				{
					string filePath = string.Empty;
					// A local host is given the original file path. A remote host is given the
					// path returned by the upload, so m_remoteFilePath must be set before this
					// runs on that path.
					if (this.m_hostType == _FormServerRelease.HostType.LocalHost)
					{
						filePath = this.m_connectionInfo.Server.Replace('\\', '/');
					}
					else
					{
						filePath = this.m_remoteFilePath.Replace('\\', '/');
					}
					if (string.IsNullOrEmpty(this.m_connectionInfo.Password))
					{
						stringBuilder.Append(filePath);
					}
					else
					{
						stringBuilder.Append("server=" + filePath);
						stringBuilder.Append(";");
						stringBuilder.Append("password=" + this.m_connectionInfo.Password);
					}
					stringBuilder.Append("\"");
				}
				else if (this.m_connectionInfo.Type == WorkspaceType.Oracle || this.m_connectionInfo.Type == WorkspaceType.SQL)
				{
					string server = this.m_connectionInfo.Server.Replace('\\', '/');
					string type = string.Empty;
					string driver = "null";
					if (this.m_connectionInfo.Type == WorkspaceType.Oracle)
					{
						type = "ORACLE";
						driver = "null";
					}
					else if (this.m_connectionInfo.Type == WorkspaceType.SQL)
					{
						type = "SQL";
						driver = this.m_connectionInfo.Driver;
					}
					stringBuilder.Append("server=" + server);
					stringBuilder.Append(";");
					stringBuilder.Append("username=" + this.m_connectionInfo.User);
					stringBuilder.Append(";");
					stringBuilder.Append("password=" + this.m_connectionInfo.Password);
					stringBuilder.Append(";");
					stringBuilder.Append("type=" + type);
					stringBuilder.Append(";");
					stringBuilder.Append("database=" + this.m_connectionInfo.Database);
					stringBuilder.Append(";");
					stringBuilder.Append("name=" + this.m_connectionInfo.Name);
					stringBuilder.Append(";");
					stringBuilder.Append("driver=" + driver);
					stringBuilder.Append("\"");
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Tests each ServicesType flag in a fixed order and appends its name as a quoted JSON
		/// string, so the array order never depends on how the flags were combined.
		/// </summary>
		private string GetServicesTypes()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("\"servicesTypes\":[");
			if ((this.m_servicesType & ServicesType.RESTDATA) == ServicesType.RESTDATA)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"RESTDATA\"");
			}
			if ((this.m_servicesType & ServicesType.RESTMAP) == ServicesType.RESTMAP)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"RESTMAP\"");
			}
			if ((this.m_servicesType & ServicesType.RESTREALSPACE) == ServicesType.RESTREALSPACE)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"RESTREALSPACE\"");
			}
			if ((this.m_servicesType & ServicesType.RESTSPATIALANALYST) == ServicesType.RESTSPATIALANALYST)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"RESTSPATIALANALYST\"");
			}
			if ((this.m_servicesType & ServicesType.RESTTRANSPORTATIONANALYST) == ServicesType.RESTTRANSPORTATIONANALYST)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"RESTTRANSPORTATIONANALYST\"");
			}
			if ((this.m_servicesType & ServicesType.WCS111) == ServicesType.WCS111)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"WCS111\"");
			}
			if ((this.m_servicesType & ServicesType.WCS112) == ServicesType.WCS112)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"WCS112\"");
			}
			if ((this.m_servicesType & ServicesType.WFS100) == ServicesType.WFS100)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"WFS100\"");
			}
			if ((this.m_servicesType & ServicesType.WMS111) == ServicesType.WMS111)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"WMS111\"");
			}
			if ((this.m_servicesType & ServicesType.WMS130) == ServicesType.WMS130)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"WMS130\"");
			}
			if ((this.m_servicesType & ServicesType.WMTS100) == ServicesType.WMTS100)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"WMTS100\"");
			}
			if ((this.m_servicesType & ServicesType.WMTSCHINA) == ServicesType.WMTSCHINA)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"WMTSCHINA\"");
			}
			if ((this.m_servicesType & ServicesType.WPS100) == ServicesType.WPS100)
			{
				this.AppendComma(stringBuilder);
				stringBuilder.Append("\"WPS100\"");
			}
			stringBuilder.Append("]");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Adds a separator unless the builder ends with the opening bracket, which means no item
		/// has been written yet.
		/// </summary>
		private void AppendComma(StringBuilder servicesTypes)
		{
			if (servicesTypes != null && servicesTypes.Length > 0 && servicesTypes[servicesTypes.Length - 1] != '[')
			{
				servicesTypes.Append(",");
			}
		}

		private string GetIsDataEditable()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("\"isDataEditable\":");
			// bool.ToString gives True or False, so it is lowercased to the JSON literals true and
			// false.
			stringBuilder.Append(this.m_isEditable.ToString().ToLower());
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Posts the admin name and password as JSON and asks for a token bound to the caller's IP
		/// that expires after 60, as the server counts it. The raw response body is returned as the
		/// token. On a WebException it logs a warning and returns an empty string, and callers
		/// still go on with that empty token. Other exceptions are not caught here.
		/// </summary>
		private string GetToken()
		{
			string result = string.Empty;
			HttpWebRequest httpWebRequest = null;
			HttpWebResponse httpWebResponse = null;
			Stream requestStream = null;
			Stream responseStream = null;
			StreamReader streamReader = null;
			try
			{
				string address = string.Format(ServerRelease.TokenServer, this.m_host, this.m_port);
				string tokenRequest = "{\"userName\":\"" + this.m_adminName + "\",\"password\":\"" + this.m_adminPassword + "\",\"clientType\":\"RequestIP\",\"expiration\":60}";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(tokenRequest);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(address);
                httpWebRequest.Method = "POST";
				httpWebRequest.ContentLength = bytes.Length;
				httpWebRequest.ContentType = "application/Json";
				httpWebRequest.Timeout = 120000;
				requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				responseStream = httpWebResponse.GetResponseStream();
				streamReader = new StreamReader(responseStream);
				result = streamReader.ReadToEnd();
            }
			catch (WebException ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Warning);
			}
			finally
			{
				if (httpWebRequest != null)
				{
					httpWebRequest.Abort();
				}
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				if (requestStream != null)
				{
					requestStream.Close();
				}
				if (httpWebResponse != null)
				{
					responseStream.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Closes the application's active workspace, but only for the four file workspace types.
		/// Failures are logged and not rethrown.
		/// </summary>
		private void CloseCurrentFileWorkspace()
		{
			try
			{
				if (this.m_connectionInfo.Type == WorkspaceType.SXWU || this.m_connectionInfo.Type == WorkspaceType.SXW || this.m_connectionInfo.Type == WorkspaceType.SMWU || this.m_connectionInfo.Type == WorkspaceType.SMW)
				{
					Application.ActiveApplication.Workspace.Close();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Only 401 and 404 produce an extra message; every other status adds nothing beyond the
		/// exception text already logged.
		/// </summary>
		private void OutputHttpStatus(HttpStatusCode httpStatusCode)
		{
			if (httpStatusCode == HttpStatusCode.Unauthorized)
			{
				Application.ActiveApplication.Output.Output(NetServicesResources.String_iServer_MessageStatusCode_Unauthorized);
			}
			if (httpStatusCode == HttpStatusCode.NotFound)
			{
				Application.ActiveApplication.Output.Output(NetServicesResources.String_IserverNeedUpdate);
			}
		}

		/// <summary>
		/// The IFunction members below return empty, null or default values, and the control
		/// methods do nothing. Cancel() in particular does not stop a release; only the Cancel flag
		/// on progress event args does.
		/// </summary>
		public string Name
		{
			get
			{
				return string.Empty;
			}
		}

		public Image Logo
		{
			get
			{
				return null;
			}
		}

		public FunctionState FunctionState
		{
			get
			{
				return default(FunctionState);
			}
		}

		public void Execute()
		{
		}

		public void Pause()
		{
		}

		public void Cancel()
		{
		}

		public void Reset()
		{
		}

		public void AfterCompleted()
		{
		}

		/// <summary>
		/// Arguments are passed to FunctionProgressEventArgs in the order total, current. This
		/// method and the constructor are the only places that write m_cancel.
		/// </summary>
		private void SendFunctionProgressEvent(int currentProgress, int totalProgress, string currentMessage, string totalMessage)
		{
			FunctionProgressEventHandler functionProgress = this.FunctionProgress;
			if (functionProgress != null)
			{
				FunctionProgressEventArgs functionProgressEventArgs = new FunctionProgressEventArgs(this, totalProgress, currentProgress, currentMessage, totalMessage);
				functionProgress(this, functionProgressEventArgs);
				this.m_cancel = functionProgressEventArgs.Cancel;
			}
		}

		/// <summary>
		/// The placeholders are host, port and token, filled by string.Format. The token is wrapped
		/// in single quotes inside the query string.
		/// </summary>
		private const string ReleaseServer = "http://{0}:{1}/iserver/manager/workspaces.xml?token='{2}'";

		private const string TokenServer = "http://{0}:{1}/iserver/services/security/tokens.rjson";

		private const string UploadTasks = "http://{0}:{1}/iserver/manager/filemanager/uploadtasks.xml?token='{2}'";

		/// <summary>
		/// A server-relative target directory. Upload destinations and the returned workspace paths
		/// are built under it.
		/// </summary>
		private const string ServerDataDir = "../../Desktop";

		private const string CloudyCache = "./CloudyCache";

		/// <summary>
		/// Size in bytes of each chunk read from the zip file and written to the upload stream.
		/// </summary>
		private const int BufferSize = 5120;

		private WorkspaceConnectionInfo m_connectionInfo;

		private _FormServerRelease.HostType m_hostType;

		private string m_host;

		private string m_port;

		private bool m_isEditable;

		private string m_adminName;

		private string m_adminPassword;

		private ServicesType m_servicesType;

		private string m_workspacePath;

		private List<string> m_directories;

		private List<string> m_files;

		/// <summary>
		/// Set only by ReleaseServerUploadFile after an upload. It is read only for remote hosts.
		/// </summary>
		private string m_remoteFilePath;

		/// <summary>
		/// Reset to false by the constructor and never cleared again, so once a handler cancels,
		/// later Release calls on the same instance return false.
		/// </summary>
		private bool m_cancel;

		private string m_resultURL;

		/// <summary>
		/// Zip progress counters. They are reset at the start of each ZipWorkspaceData run and
		/// updated by zipFile_SaveProgress.
		/// </summary>
		private long m_totalSize;

		private long m_zippedSize;

		private int m_totalEntry;

		private int m_zippedEntry;
	}
}
