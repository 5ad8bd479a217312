/*
 * Lets the controls register client scripts and hidden fields through either the ASP.NET AJAX
 * ScriptManager or the page's ClientScriptManager, chosen at run time by reflection.
 * LoadScriptManager must run first. It loads the AJAX assembly named in the
 * ASPDOTNETAJAX_AssemblyName app setting or, failing that, the built-in assembly name, then
 * searches the page's control tree for a ScriptManager and binds the MethodInfo fields to the
 * matching overloads. The Register methods then dispatch on bUseScriptManager. They call either
 * the static ScriptManager overloads, which take the control first, or the ClientScriptManager
 * methods on control.Page.ClientScript, which do not take it. RegisterDispose also uses the
 * ScriptManager instance that was found.
 */
using System;
using System.Reflection;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.Design;

namespace SuperMap.IS.AjaxControls.Utility
{
	/// <summary>
	/// 本类实现了动态地与不同版本的Asp.net Ajax进行绑定得功能。在产品的运行阶段通过监测系统是否加载Asp.net Ajax系统来进行动态绑定，如果系统
	/// 没有加载Asp.net Ajax，那么SuperMap.WebControls将使用自己标准的版本。经过这样绑定后，SuperMap.WebControls就可以从低版本的Asp.net Ajax
	/// 顺滑地过渡到新版本的Asp.net Ajax而无需负责任地再次修改自己。
	/// 本类实现了动态地与不同版本的Asp.net Ajax进行绑定得功能。如果产品运行时加载Asp.net Ajax，那么将会绑定到这个Ajax系统，否则将使用
	/// System.Web.UI.ClientScriptManager。
	/// </summary>
	internal class ScriptOperator
	{
		#region bind Asp.Net ajax script manager
		
		#region private fields
		/// <summary>
		/// Asp.Net Ajax 的公共语言库
		/// </summary>
		private string mi_AssemblyName = @"System.Web.Extensions, Version=1.0.61025.0, Culture=neutral, PublicKeyToken=31BF3856AD364E35";
		/// <summary>
		/// Asp.Ner Ajax ScriptManager类以及方法名称
		/// </summary>
		private string mi_TypeName = @"System.Web.UI.ScriptManager";
		/// <summary>
		/// 是否使用Asp.Net Ajax
		/// </summary>
		private bool bUseScriptManager;
		/// <summary>
		/// 绑定Asp.Net Ajax ScriptManager类中的RegisterClientScriptInclude方法
		/// </summary>
		private MethodInfo mi_RegisterClientScriptInclude;
		/// <summary>
		/// 绑定Asp.Net Ajax ScriptManager类中的RegisterHiddenField方法
		/// </summary>
		private MethodInfo mi_RegisterHiddenField;
		/// <summary>
		/// 绑定Asp.Net Ajax ScriptManager类中的RegisterStartupScript方法
		/// </summary>
		private MethodInfo mi_RegisterStartupScript;
		/// <summary>
		/// 绑定Asp.Net Ajax ScriptManager类中的RegisterClientScriptBlock方法
		/// </summary>
		private MethodInfo mi_RegisterClientScriptBlock;
		/// <summary>
		/// 绑定Asp.Net Ajax ScriptManager类中的RegisterDispose方法
		/// </summary>
		private MethodInfo mi_RegisterDispose;
		/// <summary>
		/// Asp.Net Ajax ScriptManager
		/// </summary>
		private object mi_ScriptManager;
		/// <summary>
		/// Asp.Net Ajax ScriptManager类
		/// </summary>
		private Type mi_Type;
		#endregion

		#region Method
		/// <summary>
		/// 动态绑定到Asp.Net ajax的ScriptManager,这个步骤是实现SuperMap.Webcontrols和自由变换AJax版本的关键
		/// </summary>
		public void LoadScriptManager(System.Web.UI.Page page)
		{
			Assembly assembly = null;
			// Reset so that a type left from an earlier call cannot satisfy the fallback check
			// below.
			this.mi_Type = null;
			//先监测有没有配置文件中有没有指明asp.net ajax 的程序集名称：程序集名称 = ASPDOTNETAJAX_AssemblyName
			try
			{
				// The app setting is tried first; if it is missing or empty, fails to load, or
				// lacks the ScriptManager type, mi_Type stays null and the fixed assembly name is
				// used instead.
				string asmName = ConfigurationManager.AppSettings["ASPDOTNETAJAX_AssemblyName"];
				if (!string.IsNullOrEmpty(asmName))
				{
					try
					{
						//如果aspx页面需要使用低版本的asp.net ajax，可以在自己的配置文件中指明程序集，这样就可以绑定到指定得Ajax程序
						assembly = Assembly.Load(asmName);
						this.mi_Type = assembly.GetType(this.mi_TypeName);
					}
					catch (Exception)
					{
						//未捕获处理的错误
					}
				}
				// If this fallback load throws, the outer catch skips the page search entirely.
				if (this.mi_Type == null)
				{
					//如果没有指定asp.net ajax（配置信息的程序集名称 = ASPDOTNETAJAX_AssemblyName），则使用已缺省指定绑定的asp.net ajax
					assembly = Assembly.Load(this.mi_AssemblyName);
					this.mi_Type = assembly.GetType(this.mi_TypeName);
				}
				//搜索页面是否有asp.net ajax的ScriptManager控件
				this.FindScriptManager(page.Controls, this.mi_Type);
			}
			catch (Exception)
			{
				//没有捕获处理的异常
			}
			Type[] types;
			// bUseScriptManager is set only by FindScriptManager, so this branch needs a
			// ScriptManager control on the page, not just the assembly; each overload is looked up
			// by its exact parameter types.
			if (this.bUseScriptManager)
			{
				//如果使用了asp.net ajax 的ScriptManager控件则绑定它们相应版本的函数
				types = new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string) };
				this.mi_RegisterClientScriptInclude = this.mi_Type.GetMethod("RegisterClientScriptInclude", types);
				types = new Type[] { typeof(Control), typeof(string), typeof(string) };
				this.mi_RegisterHiddenField = this.mi_Type.GetMethod("RegisterHiddenField", types);
				types = new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string),typeof(bool) };
				this.mi_RegisterStartupScript = this.mi_Type.GetMethod("RegisterStartupScript", types);
				types = new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) };
				this.mi_RegisterClientScriptBlock = this.mi_Type.GetMethod("RegisterClientScriptBlock", types);
				types = new Type[] { typeof(Control), typeof(string) };
				this.mi_RegisterDispose = this.mi_Type.GetMethod("RegisterDispose", types);
			}
			else
			{
				//如果没没使用asp.net ajax 的ScriptManager控件则绑定ScriptManager控件相应版本的函数
				this.mi_Type = typeof(ClientScriptManager);
				// Nothing is bound to RegisterDispose on this path; RegisterDispose checks
				// bUseScriptManager before invoking it.
				types = new Type[] { typeof(Type), typeof(string), typeof(string) };
				this.mi_RegisterClientScriptInclude = this.mi_Type.GetMethod("RegisterClientScriptInclude", types);
				types = new Type[] { typeof(string), typeof(string) };
				this.mi_RegisterHiddenField = this.mi_Type.GetMethod("RegisterHiddenField", types);
				types = new Type[] { typeof(Type), typeof(string), typeof(string),typeof(bool)};
				this.mi_RegisterStartupScript = this.mi_Type.GetMethod("RegisterStartupScript", types);
				types = new Type[] { typeof(Type), typeof(string), typeof(string), typeof(bool) };
				this.mi_RegisterClientScriptBlock = this.mi_Type.GetMethod("RegisterClientScriptBlock", types);
			}
		}
		#endregion
		#region ScriptManager method
		/// <summary>
		/// 在客户端页面中输入一个外部JavaScript脚本引用
		/// </summary>
		/// <param name="control"></param>
		/// <param name="type"></param>
		/// <param name="key"></param>
		/// <param name="url"></param>
		public void RegisterClientScriptInclude(Control control, Type type, string key, string url)
		{
			if (this.bUseScriptManager)
			{
				// The ScriptManager overload is static, hence the null target; the
				// ClientScriptManager path invokes on the page's instance and drops the control
				// argument.
				this.mi_RegisterClientScriptInclude.Invoke(null, new object[] { control, type, key, url });
			}
			else
			{
				this.mi_RegisterClientScriptInclude.Invoke(control.Page.ClientScript, new object[] { type, key, url });
			}
		}
		/// <summary>
		/// 在客户端页面中输入一个隐藏的Html标记
		/// </summary>
		/// <param name="control"></param>
		/// <param name="hiddenName"></param>
		/// <param name="value"></param>
		public void RegisterHiddenField(Control control, string hiddenName, string value)
		{
			if (this.bUseScriptManager)
			{
				this.mi_RegisterHiddenField.Invoke(null, new object[] { control, hiddenName, value });
			}
			else
			{
				this.mi_RegisterHiddenField.Invoke(control.Page.ClientScript, new object[] { hiddenName, value });
			}
		}
		/// <summary>
		/// 在客户端控件呈现完成后立即运行一个指定的客户端脚本。
		/// </summary>
		/// <param name="control"></param>
		/// <param name="type"></param>
		/// <param name="key"></param>
		/// <param name="script"></param>
		/// <param name="bAddScriptTags"></param>
		public void RegisterStartupScript(Control control, Type type, string key, string script, bool bAddScriptTags)
		{
			if (this.bUseScriptManager)
			{
				this.mi_RegisterStartupScript.Invoke(null, new object[] { control, type, key, script, bAddScriptTags });
			}
			else
			{
				this.mi_RegisterStartupScript.Invoke(control.Page.ClientScript, new object[] { type, key, script, bAddScriptTags });
			}
		}
		/// <summary>
		/// 在客户端页面中输入Javascript脚本
		/// </summary>
		/// <param name="control"></param>
		/// <param name="type"></param>
		/// <param name="key"></param>
		/// <param name="script"></param>
		/// <param name="bAddScriptTags"></param>
		public void RegisterClientScriptBlock(Control control, Type type, string key, string script, bool bAddScriptTags)
		{
			if (this.bUseScriptManager)
			{
				this.mi_RegisterClientScriptBlock.Invoke(null, new object[] { control, type, key, script, bAddScriptTags });
			}
			else
			{
				this.mi_RegisterClientScriptBlock.Invoke(control.Page.ClientScript, new object[] { type, key, script, bAddScriptTags });
			}
		}
		/// <summary>
		/// 在客户端页面中输入Javascript的Dispose方法
		/// 如果当前是异步回发的话就使用ScriptManager
		/// IsInAsyncPostBack
		/// </summary>
		public void RegisterDispose(Control disopseControl, Type type, string key, string disposeScriptForPage, string disposeScriptForScriptManager)
		{
			
			// Stays false when no ScriptManager was found, so in that case the page startup script
			// is always registered.
			bool asyncPostBack = false;
			if (this.mi_ScriptManager != null)
			{
				// Read by reflection on the instance that was found; the boxed bool prints as
				// "True" or "False", which TryParse turns back into the flag.
				PropertyInfo pi = this.mi_Type.GetProperty("IsInAsyncPostBack");
				object value = pi.GetValue(this.mi_ScriptManager, null);
				if (value != null)
				{
					bool.TryParse(value.ToString(), out asyncPostBack);
				}
			}
			// During an asynchronous postback the page-level script is skipped; otherwise it is
			// registered as a startup script with script tags added.
			if (!asyncPostBack)
			{
				this.RegisterStartupScript(disopseControl, type, key, disposeScriptForPage, true);
			}
			if (this.bUseScriptManager)
			{
				// When a ScriptManager is in use, its dispose script is registered on every call,
				// whether or not this is an async postback.
				this.mi_RegisterDispose.Invoke(this.mi_ScriptManager, new object[] { disopseControl, disposeScriptForScriptManager });
			}
		}
		/// <summary>
		/// 递归搜索
		/// </summary>
		/// <param name="controls"></param>
		/// <param name="type"></param>
		public void FindScriptManager(ControlCollection controls, Type type)
		{
			// Depth-first scan of the control tree. A match records the instance, sets the flag
			// and ends the loop over that collection; children are searched only for controls that
			// did not match.
			foreach (Control control in controls)
			{
				if (type.IsInstanceOfType(control))
				{
					this.mi_ScriptManager = control;
					this.bUseScriptManager = true;
					break;
				}
				if (control.Controls != null)
				{
					this.FindScriptManager(control.Controls, type);
				}
			}
		}
		#endregion
		#endregion
	}
}
