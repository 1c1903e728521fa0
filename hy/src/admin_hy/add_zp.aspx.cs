/*
 * Adds a tzp row tied by d_id to a tdw_xx organization. A query-string id fills d_id and turns off
 * the search controls. Otherwise the search button finds organizations whose text columns contain
 * every keyword and shows their ids as links to show_hy.aspx. The add button stores d_id, zptitle,
 * the txtZpContent text and the ddlFlag value through a parameterized insert, then alerts and
 * clears the inputs.
 */
namespace hy.admin_hy
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	using System.Collections;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		add_zp 的摘要说明。
	/// </summary>
	public class add_zp : System.Web.UI.Page 
	{
		protected System.Web.UI.WebControls.TextBox key;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox d_id;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator rkey;
		protected System.Web.UI.WebControls.RequiredFieldValidator rggorder;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox zpcontent;
		protected System.Web.UI.WebControls.TextBox zptitle;
		protected System.Web.UI.WebControls.DropDownList ddlFlag;
		protected DXControls.DXTB txtZpContent;

		protected System.Web.UI.HtmlControls.HtmlGenericControl message;
	

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The check is not limited to the first load, so each postback made while the id is in
			// the URL rewrites d_id before Button1_Click reads it.
			if(Request.QueryString["id"]!=null)
			{
				d_id.Text=Request.QueryString["id"];
				key.Enabled=false;
				Button2.Enabled=false;
			}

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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(key.Text!=String.Empty)
			{
				WebDataAccess.common c=new WebDataAccess.common();
				ArrayList al=c.SplitKeywords(key.Text);
				string str_end=String.Empty;
				StringBuilder sb=new StringBuilder();
				// The clauses nest rather than chain. Every keyword opens "and d_id in (select
				// d_id from tdw_xx where (...)" and appends one ")" to str_end, so three keywords
				// end with three closing parentheses and a row must match all three.
				for(int i=0;i<al.Count;i++)
				{
					string word=Convert.ToString(al[i]).Replace("'","''");
					sb.Append(" and d_id in (");
					sb.Append("  select d_id from tdw_xx where  (d_qname  like '%"+word+"%'");
					sb.Append("  or  d_addr  like '%"+word+"%'");
					sb.Append("  or  d_ren  like '%"+word+"%'");
					sb.Append("  or  d_web  like '%"+word+"%'");
					sb.Append("  or  d_r_tel  like '%"+word+"%'");
					sb.Append("  or  d_tel  like '%"+word+"%'");
					sb.Append("  or  d_fax  like '%"+word+"%'");
					sb.Append("  or  d_other_lx_c  like '%"+word+"%'");
					sb.Append("  or  d_email  like '%"+word+"%'");
					sb.Append("  or  d_zy like  '%"+word+"%'");
					sb.Append("  or  d_p_f like  '%"+word+"%'");
					sb.Append("  or  d_content  like '%"+word+"%')");
					str_end+=")";
				}
				// Dropping the first five characters removes the leading " and ". For one keyword
				// x the clause becomes d_id in (select d_id from tdw_xx where (d_qname like '%x%'
				// ... )). An empty keyword list leaves the builder empty, and Remove then throws.
				string myWhere=sb.Append(str_end).Remove(0,5).ToString();
				string sql="select d_id,d_zy from tdw_xx where "+myWhere;
				WebDataAccess.Database db=new WebDataAccess.Database();
				SqlDataReader dr=db.doDataReader(sql);
				string str_id=String.Empty;
				while(dr.Read())
					str_id +="<a  target='_blank' href='../show_hy.aspx?id="+dr.GetInt32(0).ToString()+"'>"+dr.GetInt32(0).ToString()+"</a>>";
				if(str_id!=String.Empty)
					message.InnerHtml=str_id;
				else
					message.InnerHtml="<font color=red><a href='add_dw.aspx' >无此记录,点此添加</a></font>";
				dr.Close();
			}
			else
				Response.Write("<script>alert('请输入要搜索单位信息的关键词')</script>");
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Columns are named explicitly, so this insert sets only these four columns of tzp.
			string sql="insert into tzp(d_id,zp_title,zp_content,flag) values(@d_id,@zp_title,@zp_content,@flag)";
			WebDataAccess.Parameters main = new  WebDataAccess.Parameters();
			main.Add("@d_id",d_id.Text.Trim());
			main.Add("@zp_title",zptitle.Text.Trim());
			main.Add("@zp_content",txtZpContent.Text.Trim());
			main.Add("@flag",ddlFlag.SelectedValue);
			WebDataAccess.Database db=new WebDataAccess.Database();
			db.doNonQuery(sql,main);
			main.Clear();
			Response.Write("<script>alert('加入成功')</script>");
			txtZpContent.Text="";
			zptitle.Text="";
			d_id.Text="";
			key.Text="";
		}
	}
}
