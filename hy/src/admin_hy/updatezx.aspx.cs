/*
 * Admin page for editing one tzx record, selected through the id query string. It has the same
 * layout as the tzp editor. On the first request bindZx fills Panel1. Button4_Click and
 * Button1_Click update or delete the row, reading that query-string id again. Button2_Click runs a
 * multi-keyword search of tdw_xx and links each hit to ../show_hy.aspx. Button3_Click lists the
 * tzx ids of one company d_id. ZxRedirectButton reopens the page for an id typed into zxid.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;
using DXControls;

namespace hy.admin_hy
{
	/// <summary>
	/// updatezx 的摘要说明。
	/// </summary>
	public class updatezx : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		/// <summary>
		/// d_id whose tzx records Button3_Click looks up.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox ZxCompanyIdBox;
		protected System.Web.UI.WebControls.Button Button2;
		/// <summary>
		/// Raw keyword text that Button2_Click hands to SplitKeywords.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox key;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Span2;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.TextBox txtZxTitle;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtGqTitle;
		protected System.Web.UI.WebControls.TextBox txtGqContent;
		protected System.Web.UI.WebControls.DropDownList ddlFlag;
		/// <summary>
		/// Target id for zxb_Click's redirect.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox zxid;
		protected System.Web.UI.WebControls.Button ZxRedirectButton;
		protected DXControls.DXTB txtZxContent;
		protected System.Web.UI.HtmlControls.HtmlGenericControl message;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			
				// Only the initial GET binds, so values edited before a save postback are not
				// replaced by stored ones.
				if(! Page.IsPostBack)
			{
				if(Request.QueryString["id"]!=null)
				{
					
					this.Panel1.Visible=true;
					bindZx(Request.QueryString["id"]);
				}
			
				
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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.ZxRedirectButton.Click += new System.EventHandler(this.zxb_Click);

			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Finds tdw_xx rows matching every keyword segment and renders their d_ids as links; shows
		/// a link to add_dw.aspx when none match, and an alert when the box is empty.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(this.key.Text!=string.Empty)
			{
				WebDataAccess.common com=new common();
				//获取关键词语段
				ArrayList al=com.SplitKeywords(key.Text);//al是存放切分之后的语段
				string temp_k=string.Empty;
				System.Text.StringBuilder sb=new System.Text.StringBuilder();//用来构建sql语句
				Parameters ps=new Parameters();
				// For segment i the parameter is @ki. Its condition 'd_id in (select d_id … where
				// (col like '%'+@ki+'%' or …)' stays open, and its ')' goes into temp_k. Later
				// segments therefore sit inside earlier subqueries, and all parentheses close
				// together at the end. Three segments give three nested subqueries and ')))'
				// appended.
				for(int i=0;i<al.Count;i++)
				{
					string p="@k"+i;
					ps.Add(p,al[i].ToString());
					sb.Append(" and d_id in (");
					//拼接sql语句
					sb.Append("  select d_id from tdw_xx where  (d_qname  like '%'+"+p+"+'%'");
					sb.Append("  or  d_addr  like '%'+"+p+"+'%'");
					sb.Append("  or  d_ren  like '%'+"+p+"+'%'");
					sb.Append("  or  d_web  like '%'+"+p+"+'%'");
					sb.Append("  or  d_r_tel  like '%'+"+p+"+'%'");
					sb.Append("  or  d_tel  like '%'+"+p+"+'%'");
					sb.Append("  or  d_fax  like '%'+"+p+"+'%'");
					sb.Append("  or  d_other_lx_c  like '%'+"+p+"+'%'");
					sb.Append("  or  d_email  like '%'+"+p+"+'%'");
					sb.Append("  or  d_zy like  '%'+"+p+"+'%'");
					sb.Append("  or  d_p_f like  '%'+"+p+"+'%'");
					sb.Append("  or  d_content  like '%'+"+p+"+'%')");
					temp_k+=")";
				}
				// Removing five characters strips the first ' and ', which exists only if
				// SplitKeywords returned at least one segment.
				string tiaojian=sb.Append(temp_k).Remove(0,5).ToString();//条件,把前面的" and "5个字符去掉
				string strsql="select d_id,d_zy from tdw_xx where "+tiaojian;//sql语句带参数
				
				Database cdb=new Database();
				SqlDataReader sdr=cdb.doDataReader(strsql,ps);
				string temp_message=string.Empty;
				
				while(sdr.Read())
				{
					// Links show the d_id from column 0, each followed by a literal '>'.
					temp_message=temp_message+"<a  target='_blank' href='../show_hy.aspx?id="+sdr.GetInt32(0).ToString()+"'>"+sdr.GetInt32(0).ToString()+"</a>>";
				}

				if(temp_message!=string.Empty)//搜到记录
				{
					
					this.message.InnerHtml=temp_message;
				}
				else//没搜到记录
				{
					this.message.InnerHtml="<font color=red><a href='add_dw.aspx' >无此记录,点此添加</a></font>";
					
				}
				
				sdr.Close();
				

			}
			else
			{
				Response.Write("<script>alert('请输入要搜索单位信息的关键词')</script>");
			}

		}

		/// <summary>
		/// Loads one tzx row by ordinal: column 2 is the title, 3 the content, and 5 a 16-bit flag
		/// shown as the ddlFlag value. It relies on the column order of tzx, and it leaves the
		/// controls empty when no row has that zx_id.
		/// </summary>
		private void bindZx(string id)
		{
			//绑定数据

			string sql="select * from tzx where zx_id=@zx_id";
			Parameters ps=new Parameters();
			ps.Add("@zx_id",id);

			Database cdb=new Database();
			SqlDataReader sdr=cdb.doDataReader(sql,ps);
            
			
			if(sdr.Read())
			{
				txtZxContent.Text=sdr.GetString(3);
				txtZxTitle.Text=sdr.GetString(2);

				this.ddlFlag.SelectedValue=sdr.GetInt16(5).ToString();


			}

			sdr.Close();
		}

		/// <summary>
		/// Renders each tzx record of the typed company id as a link to updatezx.aspx with its
		/// zx_id. If there are none, it links to addzx.aspx with the typed company id.
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			string sql="select * from tzx where d_id=@d_id";
			Parameters ps=new Parameters();
			ps.Add("@d_id",this.ZxCompanyIdBox.Text.Trim());

			Database cdb=new Database();
			SqlDataReader sdr=cdb.doDataReader(sql,ps);
			string temp_message=string.Empty;
			
			while(sdr.Read())
			{
				temp_message=temp_message+"<a  href='updatezx.aspx?id="+sdr.GetInt32(0).ToString()+"'>"+sdr.GetInt32(0).ToString()+"</a>>";
			}
			sdr.Close();

			if(temp_message!=string.Empty)//搜到记录
			{
				
				this.Span2.InnerHtml=temp_message;
			}
			else//没搜到记录
			{
				this.Span2.InnerHtml="<font color=red><a href='addzx.aspx?id="+this.ZxCompanyIdBox.Text+"' target='_blank'>无此记录,点此添加</a></font>";
				
			}
			sdr.Close();

		}

		/// <summary>
		/// Updates title, content and flag of the record whose zx_id is the page's id query string;
		/// title and content are trimmed.
		/// </summary>
		private void Button4_Click(object sender, System.EventArgs e)
		{
			string sql="update tzx set zx_title=@zx_title,zx_content=@zx_content,flag=@flag where zx_id=@zx_id";

			Database cdb=new Database();
			Parameters ps=new Parameters();
			ps.Add("@zx_title",txtZxTitle.Text.Trim());
			ps.Add("@zx_content",txtZxContent.Text.Trim());
			ps.Add("@flag",this.ddlFlag.SelectedValue);
			ps.Add("@zx_id",Request.QueryString["id"].Trim());

			
			cdb.doNonQuery(sql,ps);
			ps.Clear();
			Response.Write("<script>alert('修改成功')</script>");
		}

		/// <summary>
		/// Deletes the record whose zx_id is the id query string and hides the edit panel.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			//删除
			string sql="delete from tzx where zx_id=@zx_id";
			Parameters ps=new Parameters();
			ps.Add("@zx_id",Request.QueryString["id"].Trim());

			Database cdb=new Database();
			
			cdb.doNonQuery(sql,ps);
			this.Panel1.Visible=false;
		}

		private void zxb_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("updatezx.aspx?id="+this.zxid.Text);
		}

	}
}
