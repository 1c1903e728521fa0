/*
 * Shows the newest row of table tgq, by highest gq_id, as a link labelled with its title and date.
 * Clicking the link opens a details page for that row in a new window. The target URL is kept in
 * view state between the first load and the click.
 */
namespace hy.usercontrol {
	using System;
	using System.Data;

	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using System.Web;

	using WebDataAccess;
	using System.Data.SqlClient;

	public class LatestGqLink : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.LinkButton LatestLink;


		private void Page_Load(object sender, System.EventArgs e) {
			if(!Page.IsPostBack) {
				Database data=new Database();
				SqlDataReader dr=data.doDataReader("select top 1  gq_id,gq_title,gq_date from tgq order by gq_id desc");
				if(dr.Read()) {
					LatestLink.Text=dr.GetString(1).Trim()+"("+dr.GetDateTime(2).ToString()+")";
					ViewState["s"]="show_zx.aspx?id="+dr.GetInt32(0).ToString()+"&type=gq";
				}
				dr.Close();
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
			this.LatestLink.Click += new System.EventHandler(this.gd_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Relies on Page_Load having stored ViewState["s"] on the first load.
		/// </summary>
		private void gd_Click(object sender, System.EventArgs e) {
			Response.Write("<script language=javascript>window.open('"+ViewState["s"].ToString()+"')</script>");
		}
	}
}
