/*
 * Admin page that carries many SpbLabel controls from SpbDev.DotNetInfo plus the ServerCpuInfo
 * repeater, each named after a server, memory, drive, CPU or component item. This code-behind sets
 * none of their values. Its only work is the authentication check in Page_Load, which runs on
 * every request before the controls render.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SpbDev.DotNetInfo;
namespace hy.admin_hy
{
	/// <summary>
	///		admin 的摘要说明。
	/// </summary>
	public class admin : System.Web.UI.Page
	{
		protected SpbDev.DotNetInfo.SpbLabel ServerName;
		protected SpbDev.DotNetInfo.SpbLabel ServerIP;
		protected SpbDev.DotNetInfo.SpbLabel ServerDomain;
		protected SpbDev.DotNetInfo.SpbLabel ServerPort;
		protected SpbDev.DotNetInfo.SpbLabel ServerIIS;
		protected SpbDev.DotNetInfo.SpbLabel ServerFilePath;
		protected SpbDev.DotNetInfo.SpbLabel ServerPhyAppPath;
		protected SpbDev.DotNetInfo.SpbLabel ServerAppPath;
		protected SpbDev.DotNetInfo.SpbLabel ServerOS;
		protected SpbDev.DotNetInfo.SpbLabel ServerRoot;
		protected SpbDev.DotNetInfo.SpbLabel ServerProgramRoot;
		protected SpbDev.DotNetInfo.SpbLabel ServerDotNetLang;
		protected SpbDev.DotNetInfo.SpbLabel ServerDotNetVer;
		protected SpbDev.DotNetInfo.SpbLabel ServerNowDate;
		protected SpbDev.DotNetInfo.SpbLabel ServerLastStartToNow;
		protected SpbDev.DotNetInfo.SpbLabel ServerMemSize;
		protected SpbDev.DotNetInfo.SpbLabel ServerMemFreeSize;
		protected SpbDev.DotNetInfo.SpbLabel ServerMemUseSize;
		protected SpbDev.DotNetInfo.SpbLabel ServerExFileSize;
		protected SpbDev.DotNetInfo.SpbLabel ServerExFileFreeSize;
		protected SpbDev.DotNetInfo.SpbLabel ServerExMemSize;
		protected SpbDev.DotNetInfo.SpbLabel ServerExMemFreeSize;
		protected SpbDev.DotNetInfo.SpbLabel ServerLogicalDriver;
		protected SpbDev.DotNetInfo.SpbLabel ServerCpuCount;
		protected SpbDev.DotNetInfo.SpbLabel ServerCpuCheckIt;
		protected SpbDev.DotNetInfo.SpbLabel ServerComAdodb;
		protected SpbDev.DotNetInfo.SpbLabel ServerComJro;
		protected SpbDev.DotNetInfo.SpbLabel ServerComFso;
		protected SpbDev.DotNetInfo.SpbLabel ServerComCdonts;
		protected SpbDev.DotNetInfo.SpbLabel ServerComJMail;
		protected SpbDev.DotNetInfo.SpbLabel ServerComPersitsUp;
		protected SpbDev.DotNetInfo.SpbLabel ServerComSAUp;
		protected SpbDev.DotNetInfo.SpbLabel ServerComDundasUp;
		protected SpbDev.DotNetInfo.SpbLabel ServerComCheckRslt;
		protected SpbDev.DotNetInfo.SpbLabel ServerIntCalCheck;
		protected SpbDev.DotNetInfo.SpbLabel ServerDblCalCheck;
		protected System.Web.UI.WebControls.Repeater ServerCpuInfo;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Writing a script that sets parent.location navigates the enclosing window when the
			// page sits inside a frame, rather than only this frame. Response.End then stops the
			// rest of the page from rendering.
			if(!Request.IsAuthenticated)
			{
				Response.Write("<script>parent.location.href='../login.aspx'</script>");
				Response.End();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
