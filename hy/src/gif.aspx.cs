/*
 * Image endpoint: it renders the code stored in Session["xpCode"] as a GIF and writes only those
 * bytes as the response body.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace hy
{
	public class CaptchaImage : System.Web.UI.Page
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			XPASPWebVNo.XPASPWebVNo vc2 = new XPASPWebVNo.XPASPWebVNo();
			// Session["xpCode"] must be set by an earlier request in the same session; when it is
			// null, ToString throws.
			vc2.MyPic = Session["xpCode"].ToString();
            
			// Clearing first drops any buffered markup, so the body holds only the image bytes
			// sent under the image/gif type.
			Response.ClearContent();
			Response.ContentType="image/gif";
			Response.BinaryWrite(vc2.CaptchaImage);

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
