/*
 * Switches a service menu between logged-out and logged-in child controls. On every load it checks
 * Request.IsAuthenticated and makes one set of five prompt controls visible, finding each by its
 * ID. It only ever sets Visible to true, so the other set keeps whatever visibility the markup
 * gives it.
 */
namespace hy.usercontrol {
	using System;

	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using System.Web;

	public class ServiceMenu : System.Web.UI.UserControl {

		private void Page_Load(object sender, System.EventArgs e) {
			if(!Request.IsAuthenticated) {
				// Each ID must exist in the markup with this control type, or the cast or the
				// Visible assignment throws.
				nologin f1=(nologin)this.FindControl("Nologin1");
				f1.Visible=true;
				NoRecruitPrompt zp=(NoRecruitPrompt)this.FindControl("Nozp1");
				zp.Visible=true;
				noxx xx=(noxx)this.FindControl("Noxx1");
				xx.Visible=true;
				NoDemandPrompt gq=(NoDemandPrompt)this.FindControl("Nogq1");
				gq.Visible=true;
				NoCompanyPrompt cp=(NoCompanyPrompt)this.FindControl("Nocp1");
				cp.Visible=true;
			}
			else { 
				yeslogin f1=(yeslogin)this.FindControl("Yeslogin1");
				f1.Visible=true;
				yeszp zp=(yeszp)this.FindControl("Yeszp1");
				zp.Visible=true;
				yesxx xx=(yesxx)this.FindControl("Yesxx1");
				xx.Visible=true;
				yesgq gq=(yesgq)this.FindControl("Yesgq1");
				gq.Visible=true;
				yescp cp=(yescp)this.FindControl("Yescp1");
				cp.Visible=true;
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e) {
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
