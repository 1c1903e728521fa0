/*
 * Adds a record through the stored procedure insertBumen, passing d_id, b_name and b_tel trimmed
 * from three text boxes. Unauthenticated requests are redirected to login. The click handler shows
 * a success or failure alert and clears the boxes only on success.
 */
namespace hy.admin_hy
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	/// <summary>
	///		addbumen 的摘要说明。
	/// </summary>
	public class addbumen : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtDid;
		protected System.Web.UI.WebControls.TextBox txtBname;
		protected System.Web.UI.WebControls.TextBox txtBtel;
		protected System.Web.UI.WebControls.RequiredFieldValidator rdid;
		protected System.Web.UI.WebControls.RequiredFieldValidator rbname;
		protected System.Web.UI.WebControls.RequiredFieldValidator rbtel;
		protected System.Web.UI.WebControls.RegularExpressionValidator regularBid;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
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
		private bool insertB()
		{
			try
			{
				WebDataAccess.Database db=new WebDataAccess.Database();
				WebDataAccess.Parameters main = new WebDataAccess.Parameters();
				main.Add("@d_id",txtDid.Text.Trim());
				main.Add("@b_name",txtBname.Text.Trim());
				main.Add("@b_tel",txtBtel.Text.Trim());
				// The object returned by doFProcedure is closed at once. Any exception thrown
				// inside the try, from building the parameters to running the procedure, is caught
				// and turned into false.
				db.doFProcedure("insertBumen",main).Close();
				main.Clear();
				return true;
			}
			catch
			{
				return false;
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Success depends only on no exception being raised, not on how many rows the
			// procedure affected.
			if(insertB())
			{
				Response.Write("<script>alert('操作成功!')</script>");
				txtBtel.Text="";
				txtBname.Text="";
				txtDid.Text="";
			}
			else
				Response.Write("<script>alert('操作失败!')</script>");
		}
	}
}
