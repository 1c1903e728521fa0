/*
 * Binds DataList1 on the first load to at most eight tgg rows whose gg_image is not 'hxp', sorted
 * by gg_order ascending; postbacks reuse view state.
 */
namespace hy.usercontrol {
	using System;

	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using System.Web; 
	using WebDataAccess;
	using System.Data.SqlClient;
	
	public class TopAnnouncements : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.DataList DataList1;


		private void Page_Load(object sender, System.EventArgs e) {
			if (!Page.IsPostBack) {
				string s="select top 8 gg_id,d_id,gg_image,gg_content from tgg where gg_image<>'hxp' order by gg_order";
				Database d=new Database();
				DataList1.DataSource=d.createDataSet(s).Tables[0].DefaultView;
				DataList1.DataBind();
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Page_Load runs only because InitializeComponent attaches it to Load here.
		/// </summary>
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
