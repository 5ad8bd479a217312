/*
 * Holds settings for a background picture, a message and a foreground picture, plus a script's
 * on/off flag, language, assembly name and action. Each value sits in a field with a starting
 * value and is exposed through a get/set property that reads or writes that field directly, with
 * no checks.
 */
using System.Drawing;
using System.Xml;
namespace SuperMap.Desktop
{
	internal class XMLSplash : XMLBase
	{
		/// <summary>
		/// The script fields have no initializer, so they start as false, CodeType 0 and null; 0 is
		/// not a named CodeType value, since CSharp is 1.
		/// </summary>
		protected bool m_scriptEnabled;
		protected CodeType m_scriptCodeType;
		protected string m_scriptAssemblyName;

		protected string m_action;

		protected bool m_msgFontBold = false;

		/// <summary>
		/// Enabled starts true, unlike ScriptEnabled, which starts false.
		/// </summary>
		private bool m_enabled = true;

		/// <summary>
		/// The text fields start as empty strings, so readers get length 0 rather than null; the
		/// script strings above start null.
		/// </summary>
		private string m_backgroundImageFileName = string.Empty;
		protected string m_msgContent = string.Empty;
		/// <summary>
		/// Point.Empty is (0, 0), the position used until one is set.
		/// </summary>
		protected Point m_msgLocation = Point.Empty;

		protected string m_msgFontName = string.Empty;
		/// <summary>
		/// The message color defaults to the system window-text color, while the foreground
		/// transparent color defaults to black.
		/// </summary>
		protected Color m_msgTextColor = SystemColors.WindowText;
		// 前景图片的文件名
		protected string m_foregroundImageFileName = string.Empty;
		// 前景图片的位置
		protected Point m_foregroundImageLocation = Point.Empty;
		// 前景图片的尺寸
		protected Size m_foregroundImageSize = Size.Empty;
		// 前景图片的透明色
		protected Color m_foregroundImageTransparentColor = Color.Black;

		public XMLSplash(XmlElement xmlElement)
		{
		}

		public bool Enabled
		{
			get
			{
				return this.m_enabled;
			}
			set
			{
				this.m_enabled = value;
			}
		}

		public bool ScriptEnabled
		{
			get
			{
				return this.m_scriptEnabled;
			}
			set
			{
				this.m_scriptEnabled = value;
			}
		}

		public CodeType ScriptCodeType
		{
			get
			{
				return this.m_scriptCodeType;
			}
			set
			{
				this.m_scriptCodeType = value;
			}
		}

		public string ScriptAssemblyName
		{
			get
			{
				return this.m_scriptAssemblyName;
			}
			set
			{
				this.m_scriptAssemblyName = value;
			}
		}

		/// <summary>
		/// ScriptAction is backed by m_action.
		/// </summary>
		public string ScriptAction
		{
			get
			{
				return this.m_action;
			}
			set
			{
				this.m_action = value;
			}
		}

		public string BackgroundImageFileName
		{
			get
			{
				return this.m_backgroundImageFileName;
			}
			set
			{
				this.m_backgroundImageFileName = value;
			}
		}

		public string MessageContent
		{
			get
			{
				return this.m_msgContent;
			}
			set
			{
				this.m_msgContent = value;
			}
		}

		public Point MessageLocation
		{
			get
			{
				return this.m_msgLocation;
			}
			set
			{
				this.m_msgLocation = value;
			}
		}

		public string MessageFontName
		{
			get
			{
				return this.m_msgFontName;
			}
			set
			{
				this.m_msgFontName = value;
			}
		}

		public bool MessageFontBold
		{
			get
			{
				return this.m_msgFontBold;
			}
			set
			{
				this.m_msgFontBold = value;
			}
		}

		public Color MessageTextColor
		{
			get
			{
				return this.m_msgTextColor;
			}
			set
			{
				this.m_msgTextColor = value;
			}
		}

		public string ForegroundImageFileName
		{
			get
			{
				return this.m_foregroundImageFileName;
			}
			set
			{
				this.m_foregroundImageFileName = value;
			}
		}

		public Point ForegroundImageLocation
		{
			get
			{
				return this.m_foregroundImageLocation;
			}
			set
			{
				this.m_foregroundImageLocation = value;
			}
		}

		public Size ForegroundImageSize
		{
			get
			{
				return this.m_foregroundImageSize;
			}
			set
			{
				this.m_foregroundImageSize = value;
			}
		}

		/// <summary>
		/// This value is stored as given and is not compared with any image's pixels here.
		/// </summary>
		public Color ForegroundImageTransparentColor
		{
			get
			{
				return this.m_foregroundImageTransparentColor;
			}
			set
			{
				this.m_foregroundImageTransparentColor = value;
			}
		}
	}

}
