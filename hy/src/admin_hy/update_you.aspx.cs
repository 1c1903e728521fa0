/*
 * Searches and edits rows of tgg. Page_Load rebuilds the search SQL from txtKey and the radio
 * buttons on every request. Button1 runs it and lists each hit as a link back to this page with
 * ?id=. Opening such a link makes binder load that row into Panel1, where Button3 saves the edited
 * fields and Button2 deletes the row, each hiding the panel afterwards.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;
using System.Data.SqlClient;
namespace hy.admin_hy
{
	/// <summary>
	/// update_you 的摘要说明。
	/// </summary>
	public class update_you : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.RadioButton rbKey;
		protected System.Web.UI.WebControls.RadioButton rbContent;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtKey;
		protected System.Web.UI.HtmlControls.HtmlForm Form2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl message;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.TextBox gg_date;
		protected System.Web.UI.WebControls.DropDownList gg_flag;
		protected System.Web.UI.WebControls.TextBox gg_order;
		protected System.Web.UI.WebControls.TextBox ggkey;
		protected System.Web.UI.WebControls.Label gg_id;
		protected System.Web.UI.WebControls.Label lbPhoto;
		protected System.Web.UI.WebControls.Label hy;
		protected System.Web.UI.WebControls.Button Button2;
		private Database cdb=new Database();
		private string sql=string.Empty;
		protected System.Web.UI.WebControls.RadioButton rbIdKey;
		protected DXControls.DXTB txtContent;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			
			string keyword=this.txtKey.Text.Trim().Replace("'","''");
			// This is rebuilt on every request, because ASP.NET runs Load before click handlers,
			// so Button1_Click finds the current keyword and radio choice in the sql field.
			// rbContent is checked first, then rbKey, and any other state, rbIdKey or nothing
			// checked, searches by d_id.
			if(rbContent.Checked)
			{
				sql="select * from tgg where gg_key like '%"+keyword+"%' or gg_content like '%"+keyword+"%'";
			}
			else if(rbKey.Checked)
			{
				sql="select * from tgg where gg_id='"+keyword+"'";
			}
			else
			{
				sql="select * from tgg where d_id='"+keyword+"'";
			}

			if(!IsPostBack)
			{
				// binder, which makes Panel1 visible and fills it, runs only on first load and
				// only when the URL carries an id.
				if(Request.QueryString["id"]!=null)
				{
					binder();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			SqlDataReader sdr=this.cdb.doDataReader(sql);
			string strhtml=string.Empty;
			while(sdr.Read())
			{
				// Column 0, read as Int32, is the row id put into each link. The links are
				// separated by ">".
				strhtml=strhtml+"<a  href='update_you.aspx?id="+sdr.GetInt32(0).ToString()+"'>"+sdr.GetInt32(0).ToString()+"</a>"+">";			 				
			}
			if(strhtml!=string.Empty)
				this.message.InnerHtml=strhtml;
			else
				this.message.InnerHtml="<font color=red>无此记录</font>";
			sdr.Close();
		}



		private void binder()
		{
			this.Panel1.Visible=true;
			// This local sql hides the field, so the search query built in Page_Load is left
			// untouched.
			string sql="select * from tgg where gg_id="+Convert.ToInt32(Request.QueryString["id"].Trim());
			System.Data.SqlClient.SqlDataReader sdr=this.cdb.doDataReader(sql);
			try
			{
			// Fixed column positions of tgg are read: 0 id, 2 image name, 3 content, 4 date, 5
			// order and 6 flag as Int16, 7 key. If no row matches, the fields stay empty but the
			// panel is still shown.
			if(sdr.Read())
			{
				this.gg_id.Text=sdr.GetInt32(0).ToString();
				this.ggkey.Text=sdr.GetString(7);  
				this.gg_order.Text=sdr.GetInt16(5).ToString();
				this.txtContent.Text=sdr.GetString(3);
				this.gg_date.Text=sdr.GetDateTime(4).ToString();

				// An image value of "hxp" is shown as no picture with an upload label. Any other
				// value is shown as a path under gg_images.
				if(sdr.GetString(2)=="hxp")
				{				  
					this.lbPhoto.Text="暂无图片";
					this.hy.Text="上传图片";
				}
				else
				{
					this.lbPhoto.Text="gg_images\\"+sdr.GetString(2);
					this.hy.Text="修改图片";
				}
				// A flag of 0 selects the first list item, and any other value selects the second.
				if(sdr.GetInt16(6)==0)
					this.gg_flag.SelectedIndex=0;
				else
					this.gg_flag.SelectedIndex=1;
			}
			}
			finally
			{
			sdr.Close();
			}
		}
		
		private void Button3_Click(object sender, System.EventArgs e)
		{
			sql="update tgg set gg_content=@gg_content,gg_date=@gg_date,gg_order=@gg_order,gg_flag=@gg_flag,gg_key=@gg_key where gg_id=@gg_id";
			Parameters ps=new Parameters();
			ps.Add("@gg_content",this.txtContent.Text.Trim());
			ps.Add("@gg_date",this.gg_date.Text);
			ps.Add("@gg_order",this.gg_order.Text);
			// The selected item's value is saved, not its index.
			ps.Add("@gg_flag",gg_flag.SelectedValue);
			ps.Add("@gg_key",this.ggkey.Text);
			// gg_id is the label that binder filled, so Button3 and Button2 act on the row loaded
			// last.
			ps.Add("@gg_id",this.gg_id.Text.Trim());
			cdb.doNonQuery(sql,ps);
			ps.Clear();
			Response.Write("<script>alert('操作成功')</script>");
			this.Panel1.Visible=false;
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			sql="delete from tgg where gg_id=@gg_id";
			Parameters ps=new Parameters();
			ps.Add("@gg_id",this.gg_id.Text.Trim());
			cdb.doNonQuery(sql,ps);
			ps.Clear();
			Response.Write("<script>alert('操作成功')</script>");
			this.Panel1.Visible=false;
		}
	}
}
