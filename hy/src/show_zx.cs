/*
 * Shows Panel2 with a product picture when the type query parameter is "cp", and Panel1 for any
 * other type. The picture file name comes from table tcp through the cdb object and is kept in
 * field p.
 */
namespace hy
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;

	/// <summary>
	///		show_zx 的摘要说明。
	/// </summary>
	public class show_zx : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ggcontent;
		protected System.Web.UI.WebControls.Panel Panel1;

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
		private string p;
		WebDataAccess.Database cdb = new WebDataAccess.Database();

		private void Page_Load(object sender, System.EventArgs e)
		{
			((hy.usercontrol.other_hf)this.FindControl("Other_hf1")).co = "查看信息。";
			// A request without a type parameter makes Trim throw.
			string type = Request.QueryString["type"].Trim();
			if(type == "cp")
			{
				Panel2.Visible = true;
				checkPhoto();
			}
			else
			{
				Panel1.Visible = true;
			}
		}

		private void checkPhoto()
		{
			p = cdb.selectSZhi("select cp_photo from tcp where cp_id=" + int.Parse(Request.QueryString["id"].Trim())).ToString();
			// The value "hxp" gets a fixed text instead of a picture; any other value becomes a
			// link and a 250x80 thumbnail, both under p_photo/.
			if(p == "hxp")
				ggcontent.InnerHtml = "暂无产品演示";
			else
				ggcontent.InnerHtml = "<a href='p_photo/" + p.ToString() + "' target='_blank'><img border=0 width=250 height=80 src='p_photo/" + p.ToString() + "'></a>";
		}
	}
}
