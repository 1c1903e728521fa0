/*
 * Sets a new password for the tdw_xx record given by ?id= and stores only its SHA1 hash. The id is
 * kept in the ss text box so it is still there on the saving postback.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;
namespace hy.admin_hy
{
	/// <summary>
	/// update_pwd 的摘要说明。
	/// </summary>
	public class update_pwd : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtpwd;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox txtpwd2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox ss;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				ss.Text=Request.QueryString["id"].Trim();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string updatesql="update tdw_xx set d_pwd=@d_pwd where d_id=@id";
			Database doupdatedata=new Database();
			Parameters ps=new Parameters();
			// HashPasswordForStoringInConfigFile returns the SHA1 digest as uppercase hex. The
			// input is trimmed first, so leading or trailing spaces are not part of the stored
			// hash.
			ps.Add("@d_pwd",System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtpwd.Text.Trim(),"sha1"));
			// ss.Text was filled from the query string on first load.
			ps.Add("@id",ss.Text);
			doupdatedata.doNonQuery(updatesql,ps);
			ps.Clear();
			Response.Write("<script>alert('操作成功')</script>");
		}

	}
}
