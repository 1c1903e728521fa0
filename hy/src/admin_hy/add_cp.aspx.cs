/*
 * Adds a product record to tcp for an organization id, with an uploaded picture. It also offers a
 * keyword search that lists matching organization ids as links. When the page is opened with an id
 * in the query string, that id is filled in and the search is switched off. The add handler checks
 * the extension, prefixes the name with common.get_d(), confirms the resolved path stays inside
 * p_photo, saves the file and then inserts the row with parameters.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;

namespace hy.admin_hy
{
	/// <summary>
	/// add_cp 的摘要说明。
	/// </summary>
	public class add_cp : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox key;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox d_id;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator rkey;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputFile p_photo;
		protected System.Web.UI.WebControls.TextBox cptitle;
		protected System.Web.UI.WebControls.DropDownList ddlFlag;
		protected DXControls.DXTB txtCpContent;
		protected System.Web.UI.HtmlControls.HtmlGenericControl message;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request.QueryString["id"]!=null)
			{
				// The caller has already chosen the organization, so the search box and its button
				// are disabled.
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

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string f=p_photo.PostedFile.FileName;
			// Only the part after the last backslash is kept, so a full client path such as
			// C:\pics\Logo.JPG becomes Logo.JPG. Its extension below is then jpg.
			string photoname=System.IO.Path.GetFileName(f.Substring(f.LastIndexOf("\\")+1));
			common cm=new common() ;
			photoname=cm.get_d()+"_"+photoname ;
			string extname=f.Substring(f.LastIndexOf(".")+1).ToLower();
			//检测一下格式是图片格式gif jpg bmp
			if(f!=string.Empty && extname!="jpg" && extname!="gif" && extname!="bmp")
			{
				Response.Write("<script>alert('只可以上传图片')</script>");
				return;
			}
			
			string folder=Server.MapPath("../p_photo");
			string target=System.IO.Path.Combine(folder,photoname);
			// Combining the name with the folder and then testing containment rejects names that
			// would resolve outside p_photo.
			if(!IsUnderFolder(folder,target))
			{
				Response.Write("<script>alert('文件名无效')</script>");
				return;
			}
			p_photo.PostedFile.SaveAs(target);
			
			string sql="insert into tcp(d_id,cp_title,cp_content,cp_photo,flag) values(@d_id,@cp_title," + 
				"@cp_content,@cp_photo,@flag)";
			WebDataAccess.Parameters ps=new WebDataAccess.Parameters();
			ps.Add("@d_id",d_id.Text.Trim());
			ps.Add("@cp_title",cptitle.Text.Trim()); 
			ps.Add("@cp_content",txtCpContent.Text.Trim());
			ps.Add("@cp_photo",photoname);
			ps.Add("@flag",ddlFlag.SelectedValue);

			WebDataAccess.Database cdb=new WebDataAccess.Database();
			cdb.doNonQuery(sql,ps);
			ps.Clear();

			Response.Write("<script>alert('加入成功')</script>");
			// The fields are cleared after the insert so the form is ready for another entry.
			txtCpContent.Text="";
			cptitle.Text="";
			d_id.Text="";
			key.Text="";
		}

		private bool IsUnderFolder(string folder,string file)
		{
			// The root always ends in exactly one separator, so D:\site\p_photo2\a.jpg does not
			// match the root D:\site\p_photo\. The target must also be strictly longer than the
			// root, and the prefix comparison ignores case.
			string root=System.IO.Path.GetFullPath(folder).TrimEnd('\\','/')+System.IO.Path.DirectorySeparatorChar;
			string full=System.IO.Path.GetFullPath(file);
			return full.Length>root.Length && string.Compare(full,0,root,0,root.Length,true)==0;
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			if(key.Text!=string.Empty)
			{
				common cm=new common();
				System.Collections.ArrayList al=cm.SplitKeywords(key.Text);
				string tiaojian=string.Empty;
				StringBuilder strB=new StringBuilder();
				for(int i=0;i<al.Count;i++)
				{
					// Single quotes are doubled because each word is placed inside a quoted LIKE
					// pattern.
					string word=Convert.ToString(al[i]).Replace("'","''");
					// Each keyword opens a nested "d_id in (subquery" whose OR group matches the
					// word in any of twelve columns. Because the subqueries are nested, a record
					// must match every keyword.
					strB.Append(" and d_id in (");
					strB.Append("  select d_id from tdw_xx where  (d_qname  like '%" + word + "%'");
					strB.Append("  or  d_addr  like '%" + word + "%'"); 
					strB.Append("  or  d_ren  like '%" + word + "%'");
					strB.Append("  or  d_web  like '%" + word + "%'"); 
					strB.Append("  or  d_r_tel  like '%" + word + "%'"); 
					strB.Append("  or  d_tel  like '%" + word + "%'"); 
					strB.Append("  or  d_fax  like '%" + word + "%'"); 
					strB.Append("  or  d_other_lx_c  like '%" + word + "%'"); 
					strB.Append("  or  d_email  like '%" + word + "%'"); 
					strB.Append("  or  d_zy like  '%" + word + "%'"); 
					strB.Append("  or  d_p_f like  '%" + word + "%'"); 
					strB.Append("  or  d_content  like '%" + word + "%')"); 
					// One closing parenthesis per keyword is collected here and appended after the
					// loop to close the nested subqueries.
					tiaojian+=")";
				}
				// Remove(0,5) drops the leading " and ". Two words therefore give: d_id in (select
				// ... (word1 matches) and d_id in (select ... (word2 matches))).
				string s=strB.Append(tiaojian).Remove(0,5).ToString();
				string sql="select d_id,d_zy from tdw_xx where " + s;
				WebDataAccess.Database cdb=new Database();
				SqlDataReader drd=cdb.doDataReader(sql);
				string returnstring=string.Empty;
				while(drd.Read ())
				{
					// Each matching d_id becomes a link to show_hy.aspx that opens in a new
					// window.
					returnstring+="<a  target='_blank' href='../show_hy.aspx?id="+drd.GetInt32(0).ToString()+ "'>"+drd.GetInt32(0).ToString()+"</a>>";
				}
				// With no match, the message offers a link to add_dw.aspx for registering the
				// organization.
				if(returnstring!=string.Empty)
					message.InnerHtml=returnstring ;
				else
					message.InnerHtml="<font color=red><a href='add_dw.aspx' >无此记录,点此添加</a></font>";

				drd.Close();
				
			}
			else
				Response.Write("<script>alert('请输入要搜索单位信息的关键词')</script>");
			
		}
	}
}
