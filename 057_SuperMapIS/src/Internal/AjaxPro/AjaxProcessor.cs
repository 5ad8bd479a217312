/*
 * Runs an IAjaxProcessor on a separate thread behind ASP.NET's asynchronous handler interface. The
 * two subclasses differ only in the session-state marker interfaces they carry, so ASP.NET loads
 * session state read-write for one and read-only for the other.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Security.Principal;
using System.Security.Permissions;
using Microsoft.Win32;

namespace Internal.AjaxPro
{
	#region class AjaxAsyncHttpHandler
	internal class AjaxAsyncHttpHandler : System.Web.IHttpAsyncHandler
	{
		public AjaxAsyncHttpHandler(IAjaxProcessor p)
		{
			this.p = p;
		}

		private IAjaxProcessor p;
		private HttpContext ctx;
		private AsyncCallback acb;
		private SimpleResult sr = new SimpleResult();
		private System.Threading.Thread th;
		private ImDone mcb;

		/// <summary>
		/// Hands sr to ASP.NET's callback; the same object was returned from BeginProcessRequest,
		/// and EndProcessRequest does nothing with it.
		/// </summary>
		private void OnDone()
		{
            acb(sr);
		}

		#region IHttpAsyncHandler Member

		public IAsyncResult BeginProcessRequest(HttpContext context, AsyncCallback cb, object extraData)
		{
			this.ctx = context;
			this.acb = cb;
			this.mcb = new ImDone(this.OnDone);
            // The current Windows identity's token is captured on the request thread and passed to
            // AjaxProcHelper together with the OnDone delegate, whose Run method is the new
            // thread's entry point.
            IntPtr token = System.Security.Principal.WindowsIdentity.GetCurrent().Token;
            AjaxProcHelper ph = new AjaxProcHelper(this.p, this.mcb, token);
            this.th = new System.Threading.Thread(new System.Threading.ThreadStart(ph.Run));
			th.Start();
			return sr;
		}

		public void EndProcessRequest(IAsyncResult result)
		{
			// we done!
		}

		#endregion

		#region IHttpHandler Member

		public void ProcessRequest(HttpContext context)
		{
		}

		public bool IsReusable
		{
			// Not reusable: each instance stores one request's context, callback and worker thread
			// in fields.
			get { return false; }
		}

		#endregion

	}
	#endregion

	#region class AjaxAsyncHttpHandlerSession
	internal class AjaxAsyncHttpHandlerSession : AjaxAsyncHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		public AjaxAsyncHttpHandlerSession(IAjaxProcessor p) : base(p) {}
	}
	#endregion


	#region class AjaxAsyncHttpHandlerSessionReadOnly
	internal class AjaxAsyncHttpHandlerSessionReadOnly : AjaxAsyncHttpHandler, IReadOnlySessionState, IRequiresSessionState
	{
		public AjaxAsyncHttpHandlerSessionReadOnly(IAjaxProcessor p) : base(p) {}
	}


	#endregion

}
