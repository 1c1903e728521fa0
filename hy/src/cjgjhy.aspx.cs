/*
 * Static page that, on each load, only writes its own message into the co property of the
 * Other_hf1 control.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace hy
{
	public class SeniorMemberPage : System.Web.UI.Page
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			// This relies on Other_hf1 existing in the markup, because a missing control leaves g
			// null.
			hy.usercontrol.other_hf   g=(hy.usercontrol.other_hf   )this.FindControl("Other_hf1");
			g.co="欢迎您成为本站高级会员。";			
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
