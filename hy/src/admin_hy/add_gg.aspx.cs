/*
 * Creates an advertisement record in tgg for an organization id, with an optional uploaded image
 * and an expiry a given number of months ahead. A keyword search, built the same way as on the
 * product page, lists matching organization ids as links. It also copies a matched record's d_zy
 * text into the content editor. The add handler checks and saves the image, then inserts the row
 * with parameters.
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
	/// add_gg 的摘要说明。
	/// </summary>
	public class add_gg : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox gg_order;
		protected System.Web.UI.WebControls.DropDownList gg_flag;
		protected System.Web.UI.WebControls.TextBox gg_date;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox key;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected DXControls.DXTB txtContent;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ExtraPanel;
		protected System.Web.UI.HtmlControls.HtmlGenericControl message;
		protected System.Web.UI.WebControls.TextBox d_id;
		protected System.Web.UI.WebControls.TextBox ggkey;
		protected System.Web.UI.WebControls.RequiredFieldValidator rgg_date;
		protected System.Web.UI.WebControls.RegularExpressionValidator egg_date;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.RegularExpressionValidator rgg_order;
		protected System.Web.UI.WebControls.RequiredFieldValidator rggorder;
		protected System.Web.UI.WebControls.RequiredFieldValidator rkey;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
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
			if(key.Text!=string.Empty)
			{
				common cm=new common();
				System.Collections.ArrayList al=cm.SplitKeywords(key.Text);
				string tiaojian=string.Empty;

				StringBuilder strB=new StringBuilder();
				for(int i=0;i<al.Count;i++)
				{
					// Quotes are doubled because each word is embedded in quoted LIKE patterns.
					string word=Convert.ToString(al[i]).Replace("'","''");
					// Each word adds a nested "d_id in (subquery" that requires a match in at
					// least one of twelve columns, so a result must match every word.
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
					tiaojian+=")";
				}
				// Appending the collected closing parentheses balances the nesting, and
				// Remove(0,5) strips the leading " and ".
				string s=strB.Append(tiaojian).Remove(0,5).ToString();
				string sql="select d_id,d_zy from tdw_xx where " + s;
				WebDataAccess.Database cdb=new Database();
				SqlDataReader drd=cdb.doDataReader(sql);
				string returnstring=string.Empty;
				// The try/finally closes the reader even if building the output throws.
				try
				{
				while(drd.Read ())
				{
					returnstring+="<a  target='_blank' href='../show_hy.aspx?id="+drd.GetInt32(0).ToString()+ "'>"+drd.GetInt32(0).ToString()+"</a>>";
					// Each row overwrites the editor text, so after the loop it holds d_zy from
					// the last row read.
					txtContent.Text=drd.GetString(1);
				}
				if(returnstring!=string.Empty)
					message.InnerHtml=returnstring ;
				else
					message.InnerHtml="<font color=red><a href='add_dw.aspx' >无此记录,点此添加</a></font>";

				}
				finally
				{
				drd.Close();
				}
				
			}
			else
				Response.Write("<script>alert('请输入要搜索单位信息的关键词')</script>");
		}

		private bool IsUnderFolder(string folder,string file)
		{
			string root=System.IO.Path.GetFullPath(folder).TrimEnd('\\','/')+System.IO.Path.DirectorySeparatorChar;
			string full=System.IO.Path.GetFullPath(file);
			// The resolved target must be longer than the folder path with its trailing separator
			// and must begin with it, ignoring case.
			return full.Length>root.Length && string.Compare(full,0,root,0,root.Length,true)==0;
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string filename=string.Empty;
			// Without a file, the stored image name is the literal hxp. With a file, only jpg, gif
			// or bmp are accepted.
			if(this.File1.Value!=string.Empty)
			{
				string f=File1.PostedFile.FileName;
				filename=System.IO.Path.GetFileName(f.Substring(f.LastIndexOf("\\")+1));
				// The extension is the text after the last dot, lowercased, so Banner.GIF gives
				// gif.
				string extname=filename.Substring(filename.LastIndexOf(".")+1).ToLower();
				//检测一下格式是图片格式gif jpg bmp
				if(extname=="jpg"||extname=="gif"||extname=="bmp")
				{
					// The name is prefixed with the organization id, so 12 and banner.gif become
					// 12_banner.gif in gg_images.
					filename=d_id.Text.Trim()+"_"+filename;
					string folder=Server.MapPath("../gg_images/");
					string target=System.IO.Path.Combine(folder,filename);
					// Names that would resolve outside gg_images are refused before SaveAs is
					// called.
					if(!IsUnderFolder(folder,target))
					{
						Response.Write("<script>alert('文件名无效')</script>");
						return;
					}
					File1.PostedFile.SaveAs(target);
				}
				else
				{
					Response.Write("<script>alert('只可以上传图片')</script>");
					return;
				}
			}
			else
				filename="hxp";
			
			WebDataAccess.Parameters ps=new WebDataAccess.Parameters();
			string sql="insert into tgg(d_id,gg_image,gg_content,gg_date,gg_order,gg_flag,gg_key) values(@d_id,"+
				"@gg_image,@gg_content,@gg_date,@gg_order,@gg_flag,@gg_key)";


			ps.Add("@d_id",d_id.Text);
			
			ps.Add("@gg_image",filename);
			ps.Add("@gg_content",txtContent.Text);
			DateTime dt=DateTime.Now;
			// The entered number is added to now as months. AddMonths clamps to the end of the
			// month, so adding 1 to January 31 gives the last day of February. A non-numeric entry
			// makes Convert.ToInt32 throw.
			dt=dt.AddMonths(Convert.ToInt32(gg_date.Text.Trim()));
			// The date is passed as a string in the server's current culture format.
			ps.Add("@gg_date",dt.ToString());
			
			ps.Add("@gg_order",gg_order.Text);
			ps.Add("@gg_flag",gg_flag.SelectedValue);
			ps.Add("@gg_key",ggkey.Text);
			WebDataAccess.Database cdb=new Database();
			cdb.doNonQuery(sql,ps);
			ps.Clear();

			Response.Write("<script>alert('添加成功')</script>");
			
		}
	}
}
