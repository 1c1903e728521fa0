/*
 * Form page for adding one row to tgq, linked to the logged-in unit. Page_Load sets the co text of
 * the Other_hf1 user control. Button1_Click inserts the trimmed title and content with
 * Session["userid"] as d_id, then redirects to fuwu.aspx.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;

namespace hy
{
	public class AddSupplyPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox gqtitle;
		protected System.Web.UI.WebControls.TextBox txtGqContent;
		protected System.Web.UI.WebControls.RequiredFieldValidator TitleValidator;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// FindControl returns null when no control has this id, so the page markup must
			// contain Other_hf1 for the assignment to work.
			hy.usercontrol.other_hf   g=(hy.usercontrol.other_hf   )this.FindControl("Other_hf1");
			g.co="加入您单位的供求信息。";
		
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
	
			// All three values go in as named parameters, so the input text never becomes part of
			// the SQL string.
			string sql="insert into tgq(d_id,gq_title,gq_content) values(@d_id,@gq_title,@gq_content)";
			Parameters par=new Parameters();
			// Session["userid"] must already be set; when it is null, ToString throws before
			// anything is inserted.
			par.Add("@d_id",Session["userid"].ToString());
			par.Add("@gq_title",this.gqtitle.Text.Trim());
			par.Add("@gq_content",this.txtGqContent.Text.Trim());
			Database db=new Database();
			db.doNonQuery(sql,par);
			par.Clear();
			Response.Write("<script>alert('加入成功')</script>");
			Response.Redirect("fuwu.aspx");

		}
	}
}
