/*
 * Changes the d_name of the tdw_xx record given by ?id=. On first load it shows the current name
 * and keeps the id in vu_name. checkuser only reports whether the typed name is empty or already
 * taken, while Button1 repeats the taken check and then saves.
 */
using System;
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
	/// update_name 的摘要说明。
	/// </summary>
	public class update_name : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtname;
		protected System.Web.UI.WebControls.RequiredFieldValidator rname;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label errmessage;
		protected System.Web.UI.WebControls.Label u_name;
		protected System.Web.UI.WebControls.TextBox vu_name;
		protected System.Web.UI.WebControls.LinkButton checkuser;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				// The page needs an id in the query: if it is missing, Trim throws, and if it is
				// not numeric, Convert.ToInt32 throws before the query runs. Keeping the id in
				// vu_name gives updatedata the id on later postbacks.
				vu_name.Text=Request.QueryString["id"].Trim();
				Database adb=new Database();
				string strsql="select d_name from tdw_xx where d_id="+Convert.ToInt32(vu_name.Text);
				u_name.Text=adb.selectSZhi(strsql).ToString();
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
			this.checkuser.Click += new System.EventHandler(this.checkuser_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			//相当于服务器上验证
			OrganizationOperations  docheck=new WebDataAccess.OrganizationOperations();
			// A true result from check_ku is shown as "name already exists" and blocks the update.
			// The empty-name test that checkuser_Click does is not repeated here, so empty input
			// is left to the page's validators.
			if (docheck.check_ku(txtname.Text.Trim()))
			{
				errmessage.Text="用户名已经存在，请重新选择您的用户名";
				errmessage.Visible=true;
			}
			else
			{
				updatedata();
			}
		}
		private void updatedata()
		{
			string updatesql="update tdw_xx set d_name=@d_name where d_id=@d_id";
			Parameters ps=new Parameters();
			ps.Add("@d_name",txtname.Text.Trim());
			// vu_name holds the id stored on first load.
			ps.Add("@d_id",vu_name.Text);
			Database doupdatedata=new Database();
			doupdatedata.doNonQuery(updatesql,ps);
			ps.Clear();
			Response.Write("<script>alert('操作成功')</script>");

		}

		private void checkuser_Click(object sender, System.EventArgs e)
		{
			WebDataAccess.OrganizationOperations  docheck=new WebDataAccess.OrganizationOperations();
			// The empty check runs first, so an empty name gets its own message and is never
			// looked up with check_ku.
			if (docheck.check_k(txtname.Text.Trim()))
			{
				errmessage.Text="用户名不能为空";
				errmessage.Visible=true;
			}
			else if (docheck.check_ku(txtname.Text.Trim()))
			{
				errmessage.Text="用户名已经存在，请重新选择您的用户名";
				errmessage.Visible=true;
			}
			else
			{
				errmessage.Text="恭喜，您可以使用这个用户名！";
				errmessage.Visible=true;
			}
		}

	}
}
