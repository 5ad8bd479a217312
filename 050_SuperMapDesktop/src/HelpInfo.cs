using System;
using System.IO;

using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;

using System.Windows.Forms;
using SuperMap.Mapping;


namespace SuperMap.Desktop
{
#if !Off
	/// <summary>
	/// 文档的 HelpURL，针对某一界面给出相应的信息。
	/// </summary>
    internal class HelpInfo
    {
		//帮助菜单地址
		private string m_localRoot;
		private string m_onlineRoot;
		//帮助菜单信息
		private string m_indexPath;

		/// <summary>
		/// 构造函数。
		/// </summary>
		public HelpInfo()
		{
            this.m_localRoot = String.Empty;
            this.m_onlineRoot = String.Empty;
            this.m_indexPath = String.Empty;
		}

		/// <summary>
		/// 帮助文档本地工程路径。
		/// </summary>
		public string LocalRoot
		{
			get
			{
				if(this.m_localRoot == null)
					this.m_localRoot = "";

				return this.m_localRoot;
			}
			set
			{
				if(value != null)
				{
					this.m_localRoot = value;

					if(m_localRoot.EndsWith("\\") || m_localRoot.EndsWith("/"))
					{
					}
					else
					{
						m_localRoot += "\\";
					}
				}
			}
		}

		/// <summary>
		/// 帮助文档在 web 上的工程的路径。
		/// </summary>
		public string OnlineRoot
		{
			get
			{
				if(this.m_onlineRoot == null)
					this.m_onlineRoot = "";

				return this.m_onlineRoot;
			}
			set
			{
				if(value != null)
				{
					this.m_onlineRoot = value;

					if(m_onlineRoot.EndsWith("\\") || m_onlineRoot.EndsWith("/"))
					{
					}
					else
					{
						m_onlineRoot += "/";
					}
				}
			}
		}

		/// <summary>
		/// 帮助文档的路径。
		/// </summary>
		public string IndexPath
		{
			get
			{
				return this.m_indexPath;
			}
			set
			{
				if(value!=null)
				{
					this.m_indexPath = value;
				}
			}
		}

		/// <summary>
		/// 判断两个 HelpInfo 是否等同。
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public bool Equals(HelpInfo info)
		{
			bool eq = false;

			try
			{
				if(this.Equals(info,true))
				{
					if(this.Equals(info,false))
					{
						eq = true;
					}
				}
			}
			catch
			{
			}

			return eq;
		}

		/// <summary>
		/// 判断两个 HelpInfo 是否等同。
		/// </summary>
		/// <param name="info"></param> HelpInfo实例。
		/// <param name="local"></param>是否是本地地址。
		/// <returns></returns>
		public bool Equals(HelpInfo info, bool local)
		{
			bool eq = false;

			try
			{
				if(local)
				{
					string path1 = info.m_localRoot + info.m_indexPath; 
					string path2 = m_localRoot + m_indexPath;

					path1 = PathWrap.GetFullPathName(path1);
					path2 = PathWrap.GetFullPathName(path2);
					
					if(path1 == path2)
						eq = true;
				}
				else
				{
					string path1 = this.OnlineRoot.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + this.IndexPath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
					string path2 = info.OnlineRoot.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + info.IndexPath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
					if(path1 == path2)
						eq = true;
				}
			}
			catch
			{
			}

			return eq;
		}

		/// <summary>
		/// 判断地址是否与当前 HelpInfo 的相应地址是否等同。
		/// </summary>
		/// <param name="path"></param> 要判断的路径。
		/// <param name="local"></param> 是本地地址还是 web 上的。
		/// <returns></returns>
		public bool Equals(string path, bool local)
		{
			bool eq = false;

			try
			{
				if(local)
				{
					string selfPath = m_localRoot + this.m_indexPath;
					selfPath = PathWrap.GetFullPathName(selfPath);
					string testPath = PathWrap.GetFullPathName(path);
					
					if(testPath == selfPath)
						eq = true;
				}
				else
				{
					string path1 = this.OnlineRoot.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + this.IndexPath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
					string path2 = path.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

					if(path1 == path2)
						eq = true;
				}
			}
			catch
			{
			}

			return eq;
		}
		
		public override string ToString()
		{
			return "LocalRoot:" + this.LocalRoot + "\nOnlineRoot:" + this.OnlineRoot + "\nIndexPath:" + this.IndexPath;
		}

		public static HelpInfo Parse(string infoString)
		{
			HelpInfo helpInfo = null;

			try
			{
				helpInfo = new HelpInfo();

				StringReader sr = new StringReader(infoString);

				string buffer = sr.ReadLine();

				if(buffer.StartsWith("LocalRoot:"))
				{
					helpInfo.LocalRoot = buffer.Replace("LocalRoot:","");
				}

				buffer = sr.ReadLine();

				if(buffer.StartsWith("OnlineRoot:"))
				{
					helpInfo.OnlineRoot = buffer.Replace("OnlineRoot:","");
				}

				buffer = sr.ReadLine();

				if(buffer.StartsWith("IndexPath:"))
				{
					helpInfo.IndexPath = buffer.Replace("IndexPath:","");
				}
			}

			catch
			{
				helpInfo = null;
			}

			return helpInfo;
		}

	}
#endif
}
