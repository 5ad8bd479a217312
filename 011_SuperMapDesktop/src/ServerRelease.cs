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
				this.InitializeZippingFiles(this.m_workspacePath);
			}
		}

		public string WorkDirectory
		{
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
					DirectoryInfo directoryInfo2 = directories[i];
					if ((directoryInfo2.Attributes & FileAttributes.System) != FileAttributes.System && (directoryInfo2.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						this.m_directories.Add(directoryInfo2.FullName);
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

		public event FunctionProgressEventHandler FunctionProgress;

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

		public static void ClearTmp()
		{
			string fullPath = Path.GetFullPath("./CloudyCache/iServerZipCache");
			if (Directory.Exists(fullPath))
			{
				string[] directories = Directory.GetDirectories(fullPath);
				for (int i = 0; i < directories.Length; i++)
				{
					string path = directories[i];
					try
					{
						Directory.Delete(path, true);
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
					string path2 = files[j];
					File.Delete(path2);
				}
			}
		}

		private bool ReleaseWithUploading()
		{
			bool flag = false;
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
				string text = this.ZipWorkspaceData();
				this.SendFunctionProgressEvent(0, 49, "...", ServerReleaseMessage.ZipDataCompleted);
				if (!string.IsNullOrEmpty(text))
				{
					if (this.m_cancel)
					{
						return false;
					}
					string text2 = this.CreateUploadTask();
					if (!string.IsNullOrEmpty(text2))
					{
						if (this.m_cancel)
						{
							return false;
						}
						string dataPath = this.UploadTask(text2, text);
						this.SendFunctionProgressEvent(0, 99, "...", ServerReleaseMessage.UploadCompleted);
						if (this.m_cancel)
						{
							return false;
						}
						flag = this.ReleaseServerUploadFile(dataPath);
						this.SendFunctionProgressEvent(100, 100, "...", ServerReleaseMessage.ReleaseCompleted);
					}
				}
			}
			catch (Exception value)
			{
				Application.ActiveApplication.Output.Output(value.StackTrace, InfoType.Exception);
			}
			return flag;
		}

		private string UploadTask(string uploadURL, string dataPath)
		{
			string result = string.Empty;
			FileStream fileStream = null;
			BinaryReader binaryReader = null;
			Stream stream = null;
			Stream stream2 = null;
			StreamReader streamReader = null;
			string result2;
			try
			{
				try
				{
					ServerReleaseMessage.OutputMessage(ServerReleaseMessage.Uploading);
					string token = this.GetToken();
					string arg = string.Format("{0}/{1}", "../../Desktop", Path.GetFileName(dataPath));
					string text = string.Format("{0}.Json?overwrite=true&unzip=true&toFile={1}&token={2}", uploadURL, arg, token);
					fileStream = new FileStream(dataPath, FileMode.Open, FileAccess.Read);
					fileStream.Seek(0L, SeekOrigin.Begin);
					binaryReader = new BinaryReader(fileStream);
					long length = fileStream.Length;
					string str = "--------" + DateTime.Now.Ticks.ToString("x");
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append("--" + str);
					stringBuilder.Append("\r\n");
					stringBuilder.Append("Content-Disposition:form-data;name=\"file\";filename=\"");
					stringBuilder.Append(Path.GetFileNameWithoutExtension(dataPath) + ".zip\"");
					stringBuilder.Append("\r\n");
					stringBuilder.Append("Content-Type:application/octet-stream");
					stringBuilder.Append("\r\n");
					stringBuilder.Append("\r\n");
					byte[] bytes = Encoding.UTF8.GetBytes(stringBuilder.ToString());
					string str2 = "\r\n--" + str + "--\r\n";
					byte[] bytes2 = Encoding.UTF8.GetBytes(str2);
					HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(text);
					httpWebRequest.AllowWriteStreamBuffering = false;
					httpWebRequest.Timeout = 30000000;
					httpWebRequest.Method = "POST";
					httpWebRequest.ContentType = "multipart/form-data;boundary=" + str;
					httpWebRequest.ContentLength = length + (long)bytes.Length + (long)bytes2.Length;
					stream = httpWebRequest.GetRequestStream();
					long num = 0L;
					int num2 = 5120;
					byte[] buffer = new byte[num2];
					stream.Write(bytes, 0, bytes.Length);
					DateTime now = DateTime.Now;
					while (num < length)
					{
						if (this.m_cancel)
						{
							break;
						}
						int num3 = binaryReader.Read(buffer, 0, num2);
						stream.Write(buffer, 0, num3);
						num += (long)num3;
						TimeSpan timeSpan = DateTime.Now - now;
						double totalMilliseconds = timeSpan.TotalMilliseconds;
						FileSize uploadSize = new FileSize((double)num, FileSizeType.Byte);
						FileSize currentSpeed = uploadSize * 1000.0 / totalMilliseconds;
						this.SendUploadProgress(num, length, currentSpeed);
					}
					stream.Write(bytes2, 0, bytes2.Length);
					stream.Close();
					HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
					stream2 = httpWebResponse.GetResponseStream();
					streamReader = new StreamReader(stream2);
					string text2 = streamReader.ReadToEnd();
					if (!string.IsNullOrEmpty(text2))
					{
						DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(UploadResponse));
						MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(text2));
						try
						{
							UploadResponse uploadResponse = dataContractJsonSerializer.ReadObject(memoryStream) as UploadResponse;
							if (uploadResponse != null)
							{
								string filePath = uploadResponse.FilePath;
								string text3 = Path.GetFileNameWithoutExtension(filePath);
								if (string.IsNullOrEmpty(text3))
								{
									DirectoryInfo directoryInfo = new DirectoryInfo(filePath);
									text3 = directoryInfo.Name;
								}
								result = string.Format("{0}/{1}/{2}", "../../Desktop", text3, Path.GetFileName(this.m_connectionInfo.Server));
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
					HttpWebResponse httpWebResponse2 = ex.Response as HttpWebResponse;
					if (httpWebResponse2 != null)
					{
						this.OutputHttpStatus(httpWebResponse2.StatusCode);
					}
					if (Application.ActiveApplication.Workspace.Type == WorkspaceType.UDB)
					{
						Application.ActiveApplication.Workspace.Open(this.m_connectionInfo);
					}
				}
				catch (Exception value)
				{
					Application.ActiveApplication.Output.Output(value.StackTrace, InfoType.Exception);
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
				if (stream != null)
				{
					stream.Close();
				}
				if (stream2 != null)
				{
					stream2.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result2;
		}

		private void SendUploadProgress(long uploadSize, long totalSize, FileSize currentSpeed)
		{
			FileSize fileSize = new FileSize((double)uploadSize, FileSizeType.Byte);
			FileSize fileSize2 = new FileSize((double)totalSize, FileSizeType.Byte);
			double num = (double)(uploadSize * 100L / totalSize);
			int totalProgress = 50 + (int)(num * 0.49);
			string arg = string.Format(ServerReleaseMessage.UploadSpeedUnit, currentSpeed.ToStringClever());
			string currentMessage = string.Format(ServerReleaseMessage.UploadCurrent, fileSize.ToStringClever(), fileSize2.ToStringClever(), arg);
			this.SendFunctionProgressEvent((int)num, totalProgress, currentMessage, ServerReleaseMessage.Uploading);
		}

		private bool ReleaseServerUploadFile(string workspaceConnection)
		{
			this.m_remoteFilePath = workspaceConnection;
			return this.ReleaseWithoutUploading();
		}

		private string ZipWorkspaceData()
		{
			string text = string.Empty;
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
				text = string.Format("{0}/{1}.zip", fullPath, fileName);
				if (File.Exists(text))
				{
					File.Delete(text);
				}
				this.GetTotalSize();
				using (ZipFile zipFile = new ZipFile(text, Encoding.UTF8))
				{
					zipFile.UseZip64WhenSaving = Zip64Option.AsNecessary;
					zipFile.SaveProgress += this.zipFile_SaveProgress;
					for (int i = 0; i < this.m_directories.Count; i++)
					{
						string text2 = this.m_directories[i];
						DirectoryInfo directoryInfo = new DirectoryInfo(text2);
						zipFile.AddDirectory(text2, directoryInfo.Name);
					}
					for (int j = 0; j < this.m_files.Count; j++)
					{
						zipFile.AddFile(this.m_files[j], string.Empty);
					}
					this.m_totalEntry = zipFile.Count;
					zipFile.Save();
					zipFile.SaveProgress -= this.zipFile_SaveProgress;
				}
				ServerReleaseMessage.OutputMessage(ServerReleaseMessage.ZipDataCompleted);
			}
			catch (Exception value)
			{
				ServerReleaseMessage.OutputMessage(ServerReleaseMessage.ZipDataFailed);
				text = string.Empty;
				Application.ActiveApplication.Output.Output(value.StackTrace, InfoType.Exception);
			}
			return text;
		}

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

		private void zipFile_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            e.Cancel = this.m_cancel;
            if (!e.Cancel)
            {
                int num = (int)((double)((this.m_zippedSize + e.BytesTransferred) * 100L) / (double)this.m_totalSize);
                int totalProgress = (int)((double)num * 0.49);
                this.SendFunctionProgressEvent(num, totalProgress, string.Format(ServerReleaseMessage.ZipDataCurrent, this.m_zippedEntry, this.m_totalEntry), ServerReleaseMessage.ZippingData);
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

		private string CreateUploadTask()
		{
			string result = string.Empty;
			HttpWebRequest httpWebRequest = null;
			HttpWebResponse httpWebResponse = null;
			Stream stream = null;
			Stream stream2 = null;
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
				stream2 = httpWebResponse.GetResponseStream();
				streamReader = new StreamReader(stream2);
				string text = streamReader.ReadToEnd();
				if (!string.IsNullOrEmpty(text))
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.LoadXml(text);
					XmlElement xmlElement = xmlDocument["MethodResult"];
					XmlElement xmlElement2 = xmlElement["isSucceed"];
					string text2 = (xmlElement2 == null) ? string.Empty : xmlElement2.InnerText;
					if (!string.IsNullOrEmpty(text2) && string.Compare(text2, "true", true) == 0)
					{
						result = xmlElement["newResourceLocation"].InnerText.Trim();
					}
				}
			}
			catch (WebException ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Warning);
				HttpWebResponse httpWebResponse2 = ex.Response as HttpWebResponse;
				if (httpWebResponse2 != null)
				{
					this.OutputHttpStatus(httpWebResponse2.StatusCode);
				}
				if (Application.ActiveApplication.Workspace.Type == WorkspaceType.UDB)
				{
					Application.ActiveApplication.Workspace.Open(this.m_connectionInfo);
				}
			}
			catch (Exception value)
			{
				Application.ActiveApplication.Output.Output(value.StackTrace, InfoType.Exception);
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
					stream2.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result;
		}

		private bool ReleaseWithoutUploading()
		{
			HttpWebRequest httpWebRequest = null;
			HttpWebResponse httpWebResponse = null;
			Stream stream = null;
			Stream stream2 = null;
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
				httpWebRequest.ContentLength = (long)bytes.Length;
				httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
				httpWebRequest.Timeout = 300000;
				stream = httpWebRequest.GetRequestStream();
				stream.Write(bytes, 0, bytes.Length);
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				stream2 = httpWebResponse.GetResponseStream();
				streamReader = new StreamReader(stream2);
				this.m_resultURL = streamReader.ReadToEnd();
				if (!string.IsNullOrEmpty(this.m_resultURL))
				{
					result = true;
				}
			}
			catch (WebException ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Warning);
				HttpWebResponse httpWebResponse2 = ex.Response as HttpWebResponse;
				if (httpWebResponse2 != null)
				{
					this.OutputHttpStatus(httpWebResponse2.StatusCode);
				}
				if (Application.ActiveApplication.Workspace.Type == WorkspaceType.UDB)
				{
					Application.ActiveApplication.Workspace.Open(this.m_connectionInfo);
				}
			}
			catch (Exception value)
			{
				Application.ActiveApplication.Output.Output(value.StackTrace, InfoType.Exception);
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
					stream2.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result;
		}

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

		private string GetWorkspaceConnectionString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("\"workspaceConnectionInfo\":\"");
			if (this.m_connectionInfo != null)
			{
				if (this.m_connectionInfo.Type == WorkspaceType.SXWU || this.m_connectionInfo.Type == WorkspaceType.SXW || this.m_connectionInfo.Type == WorkspaceType.SMWU || this.m_connectionInfo.Type == WorkspaceType.SMW)
				{
					string text = string.Empty;
					if (this.m_hostType == _FormServerRelease.HostType.LocalHost)
					{
						text = this.m_connectionInfo.Server.Replace('\\', '/');
					}
					else
					{
						text = this.m_remoteFilePath.Replace('\\', '/');
					}
					if (string.IsNullOrEmpty(this.m_connectionInfo.Password))
					{
						stringBuilder.Append(text);
					}
					else
					{
						stringBuilder.Append("server=" + text);
						stringBuilder.Append(";");
						stringBuilder.Append("password=" + this.m_connectionInfo.Password);
					}
					stringBuilder.Append("\"");
				}
				else if (this.m_connectionInfo.Type == WorkspaceType.Oracle || this.m_connectionInfo.Type == WorkspaceType.SQL)
				{
					string text2 = this.m_connectionInfo.Server.Replace('\\', '/');
					string str = string.Empty;
					string text3 = "null";
					if (this.m_connectionInfo.Type == WorkspaceType.Oracle)
					{
						str = "ORACLE";
						text3 = "null";
					}
					else if (this.m_connectionInfo.Type == WorkspaceType.SQL)
					{
						str = "SQL";
						text3 = this.m_connectionInfo.Driver;
					}
					stringBuilder.Append("server=" + text2);
					stringBuilder.Append(";");
					stringBuilder.Append("username=" + this.m_connectionInfo.User);
					stringBuilder.Append(";");
					stringBuilder.Append("password=" + this.m_connectionInfo.Password);
					stringBuilder.Append(";");
					stringBuilder.Append("type=" + str);
					stringBuilder.Append(";");
					stringBuilder.Append("database=" + this.m_connectionInfo.Database);
					stringBuilder.Append(";");
					stringBuilder.Append("name=" + this.m_connectionInfo.Name);
					stringBuilder.Append(";");
					stringBuilder.Append("driver=" + text3);
					stringBuilder.Append("\"");
				}
			}
			return stringBuilder.ToString();
		}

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
			stringBuilder.Append(this.m_isEditable.ToString().ToLower());
			return stringBuilder.ToString();
		}

		private string GetToken()
		{
			string result = string.Empty;
			HttpWebRequest httpWebRequest = null;
			HttpWebResponse httpWebResponse = null;
			Stream stream = null;
			Stream stream2 = null;
			StreamReader streamReader = null;
			try
			{
				string address = string.Format(ServerRelease.TokenServer, this.m_host, this.m_port);
				string text = "{\"userName\":\"" + this.m_adminName + "\",\"password\":\"" + this.m_adminPassword + "\",\"clientType\":\"RequestIP\",\"expiration\":60}";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(address);
                httpWebRequest.Method = "POST";
				httpWebRequest.ContentLength = (long)bytes.Length;
				httpWebRequest.ContentType = "application/Json";
				httpWebRequest.Timeout = 120000;
				stream = httpWebRequest.GetRequestStream();
				stream.Write(bytes, 0, bytes.Length);
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				stream2 = httpWebResponse.GetResponseStream();
				streamReader = new StreamReader(stream2);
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
				if (stream != null)
				{
					stream.Close();
				}
				if (httpWebResponse != null)
				{
					stream2.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result;
		}

		private void CloseCurrentFileWorkspace()
		{
			try
			{
				if (this.m_connectionInfo.Type == WorkspaceType.SXWU || this.m_connectionInfo.Type == WorkspaceType.SXW || this.m_connectionInfo.Type == WorkspaceType.SMWU || this.m_connectionInfo.Type == WorkspaceType.SMW)
				{
					Application.ActiveApplication.Workspace.Close();
				}
			}
			catch (Exception value)
			{
				Application.ActiveApplication.Output.Output(value.StackTrace, InfoType.Exception);
			}
		}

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

		private const string ReleaseServer = "http://{0}:{1}/iserver/manager/workspaces.xml?token='{2}'";

		private const string TokenServer = "http://{0}:{1}/iserver/services/security/tokens.rjson";

		private const string UploadTasks = "http://{0}:{1}/iserver/manager/filemanager/uploadtasks.xml?token='{2}'";

		private const string ServerDataDir = "../../Desktop";

		private const string CloudyCache = "./CloudyCache";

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

		private string m_remoteFilePath;

		private bool m_cancel;

		private string m_resultURL;

		private long m_totalSize;

		private long m_zippedSize;

		private int m_totalEntry;

		private int m_zippedEntry;
	}
}
