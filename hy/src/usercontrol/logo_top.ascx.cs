/*
 * A page header user control that holds a nested top_dh control, Top_dh1. Its Load handler, hooked
 * up in OnInit, does nothing.
 */
namespace hy.usercontrol
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class logo_top : System.Web.UI.UserControl
	{
		protected top_dh Top_dh1;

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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
