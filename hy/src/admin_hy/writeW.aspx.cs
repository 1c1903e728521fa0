/*
 * Lets an admin edit ../js/main_content.js in a text box. The file is loaded on the first request,
 * and saving writes the box back. The restore button copies ../js/bf.js over it through the same
 * text box.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

namespace hy.admin_hy
{
	/// <summary>
	/// writeW 的摘要说明。
	/// </summary>
	public class writeW : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtContent;
		private System.IO.StreamWriter sw;
		protected System.Web.UI.WebControls.Button Button2;
		private System.IO.StreamReader sr;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				 getContent("../js/main_content.js");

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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			writeContent("../js/main_content.js");
			Response.Write("<script>alert('修改成功')</script>");
		}

		private void getContent(string s)
		{
			sr=File.OpenText(Server.MapPath(s));
			txtContent.Text=sr.ReadToEnd();
			sr.Close();
		}

		private void writeContent(string s)
		{
			 sw=File.CreateText(Server.MapPath(s));
			// CreateText truncates the file, and WriteLine adds a trailing line break on each
			// save.
			sw.WriteLine(txtContent.Text);
			sw.Close();

		}

		/// <summary>
		/// getContent must run first, because writeContent saves whatever txtContent holds; the box
		/// then shows the restored text.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			getContent("../js/bf.js");
			writeContent("../js/main_content.js");
			Response.Write("<script>alert('恢复成功，请重新修改')</script>");
		}

	}
}
