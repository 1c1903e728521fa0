/*
 * A user control with one button. The button's click, wired up in InitializeComponent during
 * OnInit, redirects to login.aspx; the Load handler is empty.
 */
namespace hy.usercontrol
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class nologin : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The path is relative, so it resolves against the URL of the page that hosts this
			// control.
			Response.Redirect("login.aspx");
		}
	}
}
