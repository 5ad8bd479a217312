using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 字段名（及字段别名）规则：
	/// 这些规定同时适用于字段名和字段别名，它们是：
	/// （1）字段名的第一个字符必须是字母，不能是数字或其他字符。
	/// （2）字段名的长度，数据库为最大64字节；DAO为255字节；shape为10字符。
	/// （3）可以包含的字符为：字母、数字和下划线，所有的空格、汉语和其他字符都是非法的。
	/// （4）字段中可以含有OLE对象。
	/// （5）OLE对象长度最大为1GB，但能够显示的部分是有限的（字符串最大为255）。
	/// （6）同一个数据集的字段名不允许重复。
	/// （7）不能与系统字段名重名。具体如下：
	///      A、系统表字段为：ColumnName，DatasetID，AliasName，Visible，TypeName，TypeValue，Length，IndexFlag，DefaultValue，DataFormat，ReadOnly
	///      B、系统事件表字段为：EventID，BeginM，EndM，FromNode，ToNode，RouteID，RMIndex，MEST
	///      C、内部管理字段为：SmID，SmUserID，SmMemo，SmOBJCode，SmLenght，SmArea，SmTopology，SmGeoStyleID，SmGeoMLength，SmGeoPosition，SmGeoStyle，SmGeoExtInfo，SmGeoSurface，SmHotlim
	///      D、系统关键字：AND，OR，NOT，LIKE/ILIKE，BETWEEN，IS，NULL，TRUE，FALSE，UNIQUE，ESCAPE，DATE，TIMESTAMP，TIME，CHAR，VARCHAR，FLOAT，REAL，DOUBLE，INTEGER，INT，SHORT，LONG，ASC/ASCENDING，DESC/DESCENDING，CASCADE
	///      E、其他系统相关的保留关键字：ABSOLUTE ACTION ADD AFTER ALL ALLOCATE ALTER AND ANY ARE ARRAY AS ASC ASSERTION AT AUTHORIZATION AVG BEFORE BEGIN BETWEEN BINARY BIT BIT_LENGTH BLOB BOOLEAN BOTH BREADTH BY CALL CASCADE CASCADED CASE CAST CATALOG CHAR CHARACTER CHARACTER_LENGTH CHAR_LENGTH CHECK CLOB CLOSE COALESCE COLLATE COLLATION COLUMN COMMIT CONDITION CONNECT CONNECTION CONSTRAINT CONSTRAINTS CONSTRUCTOR CONTAINS CONTINUE CONVERT CORRESPONDING COUNT CREATE CROSS CUBE CURRENT CURRENT_DATE CURRENT_DEFAULT_TRANSFORM_GROUP CURRENT_PATH CURRENT_ROLE
	///				CURRENT_TIME CURRENT_TIMESTAMP CURRENT_TRANSFORM_GROUP_FOR_TYPE CURRENT_USER CURSOR CYCLE DATA DATE DAY DEALLOCATE DEC DECIMAL DECLARE DEFAULT DEFERRABLE DEFERRED DELETE DEPTH DEREF DESC DESCRIBE DESCRIPTOR DETERMINISTIC DIAGNOSTICS DISCONNECT DISTINCT DO DOMAIN DOUBLE DROP DYNAMIC EACH ELSE ELSEIF END EQUALS ESCAPE EXCEPT EXCEPTION EXEC EXECUTE EXISTS EXIT EXTERNAL EXTRACT FALSE FETCH FILTER FIRST FLOAT FOR FOREIGN FOUND FREE FROM FULL FUNCTION GENERAL GET GLOBAL GO GOTO GRANT GROUP GROUPING HANDLER HAVING HOLD HOUR IDENTITY IF IMMEDIATE IN INDICATOR INITIALLY INNER INOUT INPUT INSERT INT INTEGER INTERSECT INTERVAL INTO IS ISOLATION ITERATE JOIN KEY LANGUAGE LAST LEADING LEAVE LEFT LEVEL LIKE LOCAL LOCALTIME LOCALTIMESTAMP LOCATOR LOOP LOWER MAP MATCH MAX MIN MINUTE MODIFIES MODULE MONTH NAMES NATIONAL NATURAL NCHAR NCLOB NEXT NEW NO NONE NOT NULL NULLIF NUMERIC OBJECT OCTET_LENGTH OF OFF OLD ON ONLY
	///				OPEN OPTION OR ORDER ORDINALITY OUT OUTER OUTPUT OVER OVERLAPS PAD PARAMETER PARTIAL PATH PERIOD PRECISION PREPARE PRESERVE PRIMARY PRIOR PRIVILEGES PROCEDURE PUBLIC RANGE READ REAL RECURSIVE REF REFERENCES REFERENCING RELATIVE RELEASE REPEAT RESIGNAL RESTRICT RESULT RETURN RETURNS REVOKE RIGHT ROLE ROLLBACK ROLLUP ROUTINE ROW ROWS SAVEPOINT SCHEMA SCOPE SCROLL SEARCH SECOND SECTION SELECT SESSION_USER SET SETS SIGNAL SIMILAR SIZE SMALLINT SOME SPACE SPECIFIC SPECIFICTYPE SQL SQLCODE SQLERROR SQLEXCEPTION SQLSTATE SQLWARNING START STATE STATIC SUBSTRING SUM SYSTEM_USER TABLE TEMPORARY THEN TIMESTAMP TIMEZONE_HOUR TIMEZONE_MINUTE TO TRAILING TRANSACTION TRANSLATE TRANSLATION TREAT TRIGGER TRIM TRUE UNDER UNDO UNION UNIQUE UNKNOWN UNNEST UNTIL UPDATE UPPER USAGE USER USING VALUE VALUES VARCHAR VARYING VIEW WHEN WHENEVER WHERE WHILE WINDOW WITH WITHIN WITHOUT WORK WRITE YEAR ZONE
	///				以下是与系统有关的字段名：SMID,SMUSERID,SMMEMO,SMOBJCODE,SMTOPOLOGY,SHAPE_LENGTH,SHAPE_AREA,SMGEOsTYLEID,SMGEOMLENGTH,SMGEOPOSITION,SMGEOSTYLE,SMGEOEXTINFO,SMGEOSURFACE,SMHOTLINK,SMHOTLIM,SMLENGTH,SMAREA,EventID,BeginM,EndM,FromNode,ToNode,RouteID,RMIndex,MEST
	///      F、请依据以上规则修改不合法的字段名与别名，以满足系统要求
	/// </summary>
	internal class TextBoxFieldName : UITextBox
	{
		private string m_preAvailableName;//改变之前的系统可用名
		/// <summary>
		/// This attribute sits on a private field, so the designer never uses it.
		/// </summary>
		[DefaultValue(null)]
		private ErrorProvider m_errorProvider;
		private bool m_isError;

		[Browsable(false)]
		public ErrorProvider ErrorProvider
		{
			get
			{
				if (m_errorProvider == null)
				{
					m_errorProvider = new ErrorProvider();
				}

				return m_errorProvider;
			}

			// Replacing the provider takes the error state from whatever error the new provider
			// already holds for this box.
			set
			{
				m_errorProvider = value;
				if (m_errorProvider != null)
				{
					string strErrrMsg = ErrorProvider.GetError(this);
					if (string.IsNullOrEmpty(strErrrMsg))
					{
						m_isError = false;
					}
					else
					{
						m_isError = true;
					}
				}
				else
				{
					m_isError = false;
				}
			}
		}

		[DefaultValue(false)]
		public bool IsError
		{
			get
			{
				return this.m_isError;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public TextBoxFieldName()
		{
			// Empty is what Validated restores if the first name the user enters is invalid.
			m_preAvailableName = string.Empty;
			m_isError = false;

			this.TextChanged += new System.EventHandler(TextBoxFieldName_TextChanged);
			this.Validated += new System.EventHandler(TextBoxFieldName_Validated);
			this.EnabledChanged += new System.EventHandler(TextBoxFieldName_EnabledChanged);
		}

		private void TextBoxFieldName_EnabledChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.Enabled)
				{
					string controlText = this.Text.Trim();
					string illegalName = LinearReferencingResources.String_FieldName_Illegal;
					TextBoxDataValidate(this, IsFieldNameAvailable(controlText), illegalName);
				}
				else
				{
					// A disabled box shows no error icon; the error is rechecked when the box is
					// enabled again.
					ErrorProvider.SetError(this, string.Empty);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void TextBoxFieldName_Validated(object sender, EventArgs e)
		{
			try
			{
				string strErrorMsg = ErrorProvider.GetError(this);
				if (string.IsNullOrEmpty(strErrorMsg))
				{
					m_preAvailableName = this.Text.Trim();
				}
				else
				{
					// On leaving the box with an invalid name, the last valid name is put back.
					// That fires TextChanged, which revalidates the box and clears the error
					// first.
					this.Text = m_preAvailableName;
					ErrorProvider.SetError(this, string.Empty);
				}
				// Error state is always reset here, whichever branch ran above.
				m_isError = false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}

		}

		private void TextBoxFieldName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string controlText = this.Text.Trim();
				string illegalName = LinearReferencingResources.String_FieldName_Illegal;
				TextBoxDataValidate(this, IsFieldNameAvailable(controlText), illegalName);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// The controlText read below is not used; the result depends only on available.
		/// </summary>
		private void TextBoxDataValidate(UITextBox textBox, bool available, string errrorMsg)
		{
			try
			{
				string controlText = textBox.Text.Trim();
				if (!available)
				{
					ErrorProvider.SetError(textBox, errrorMsg);
					ErrorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
					m_isError = true;
				}
				else
				{
					ErrorProvider.SetError(textBox, string.Empty);
					m_isError = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 判断字段名是否是合法的
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		private bool IsFieldNameAvailable(string fieldName)
		{
			bool isAvailable = false;

			// Checked case-insensitively, so "SmName" and "_x" are both rejected.
			string tempFieldName = fieldName.Trim().ToLower();
			// Tested against the untrimmed input, so a name with a leading space followed by a
			// digit passes this check.
			Regex leadingDigit = new Regex(@"^[\d]");
			if (tempFieldName.StartsWith("_") || tempFieldName.StartsWith("sm")//字段名以下划线开头或以"SM"开头的是系统保留字
				|| tempFieldName.Equals("long") || tempFieldName.Equals("float") || tempFieldName.Equals("double")
				|| tempFieldName.Equals("int") || tempFieldName.Equals("char") || tempFieldName.Equals("string")
				|| leadingDigit.IsMatch(fieldName))//字段名不能为系统保留关键字，第一个字符不能为数字
			{
				isAvailable = false;
			}
			else
			{
				// \w also matches Unicode letters, digits and underscore, so in practice this
				// accepts any non-empty run of word characters, including Chinese letters. An
				// empty name fails here.
				string regexSourceStr = @"^[\w][\w\d_]{0,}[\w\d]{0,}$";//正则表达式
				Regex regex = new Regex(regexSourceStr);//正则表达式
				// A 30-character limit, stricter than the limits listed in the class summary; for
				// example, a name of 31 letters is rejected.
				if (regex.IsMatch(tempFieldName) && tempFieldName.Length <= 30)//字段名不能超过30个字符
				{
					isAvailable = true;
				}
			}

			return isAvailable;
		}
	}
}
