/*
 * Shows the newest tzp row as a link whose text is its title and date, and opens that row's detail
 * page in a new window when clicked. Page_Load builds the target address only on first load and
 * keeps it in ViewState["s"], so the click handler can still read it on the postback, where the
 * query is skipped.
 */
namespace hy.usercontrol
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;
	using WebDataAccess;

	public class LatestZpLink : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.LinkButton MoreLink;


		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				Database p=new Database();
				// Columns are read by position in the select list: 0 is zp_id, 1 the title, 2 the
				// date; top 1 with zp_id descending picks the largest id.
				SqlDataReader sdr=p.doDataReader("select top 1  zp_id,zp_title,zp_date from tzp order by zp_id desc");
				if(sdr.Read())
				{
					MoreLink.Text=sdr.GetString(1).Trim()+"("+sdr.GetDateTime(2).ToString()+")";
					ViewState["s"]="show_zx.aspx?id="+sdr.GetInt32(0).ToString()+"&type=zp";
				}
				sdr.Close();
			}
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.MoreLink.Click += new System.EventHandler(this.gd_Click);
			this.ID = "zp1";
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void gd_Click(object sender, System.EventArgs e)
		{
			Response.Write("<script language=javascript>window.open('"+ViewState["s"].ToString()+"')</script>");
		}
	}
}
