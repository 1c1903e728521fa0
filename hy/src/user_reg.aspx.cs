/*
 * Sends authenticated users to login.aspx. For anonymous visitors it changes the zc member of
 * Top_dh1, nested inside logo_top1, on every load.
 */
namespace hy
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;

	/// <summary>
	///		user_reg 的摘要说明。
	/// </summary>
	/// 
	/// 
	public class user_reg : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// For anonymous visitors zc is colored blue and given an empty NavigateUrl.
			if(!Request.IsAuthenticated)
			{
				((hy.usercontrol.top_dh)this.FindControl("logo_top1").FindControl("Top_dh1")).zc.ForeColor = Color.Blue;
				((hy.usercontrol.top_dh)this.FindControl("logo_top1").FindControl("Top_dh1")).zc.NavigateUrl = "";
			}
			else
			{
				// Redirect ends the response, so nothing else on the page runs for a logged-in
				// user.
				Response.Redirect("login.aspx");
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
