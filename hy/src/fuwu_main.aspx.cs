/*
 * Page that marks its own entry in the top navigation and sets the co text of Other_hf1. It finds
 * Top_dh1 inside Logo_top1 and colours that control's fu link blue.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace hy
{
	public class fuwu_main : System.Web.UI.Page
	{
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Top_dh1 sits inside the Logo_top1 user control, so it is looked up through l and not
			// through the page.
			hy.usercontrol.logo_top l=(hy.usercontrol.logo_top)this.FindControl("Logo_top1");
			hy.usercontrol.top_dh t=(hy.usercontrol.top_dh)l.FindControl("Top_dh1");
			t.fu.ForeColor=Color.Blue;
			// An empty NavigateUrl makes the HyperLink render without a target, so the current
			// section is shown but is not a link.
			t.fu.NavigateUrl="";

			hy.usercontrol.other_hf   g=(hy.usercontrol.other_hf   )this.FindControl("Other_hf1");
			g.co="如果您有什么疑问，请与本站客服联系。";
   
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
