/*
 * Lets a signed-in admin add a top-level category. The click handler computes the next id, inserts
 * the row, rewrites an XML copy of the whole tfirst_class table and then returns to
 * admin_hangye.aspx.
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
	/// <summary>
	/// add_first_class 的摘要说明。
	/// </summary>
	public class add_first_class : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtFirstClass;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Anonymous requests are redirected to the login page, which ends the response before
			// any button handler can run.
			if(!Request.IsAuthenticated)
				Response.Redirect("../login.aspx");		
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
			Database cdb=new Database();
			string firstname=txtFirstClass.Text;
			// The largest first_id comes back as an object and is converted before one is added,
			// so if the highest id is 7 the new row gets 8.
			int firstid=Convert.ToInt32(cdb.selectSZhi("select top 1 first_id from tfirst_class order by first_id desc"))+1;//取出首列的最大值
			
			// The insert has no column list, so the values must follow the table's column order:
			// id first, then name.
			string sql="insert into tfirst_class values(@first_id,@first_name)";
			WebDataAccess.Parameters ps=new Parameters();
			ps.Add("@first_id",firstid.ToString());
			ps.Add("@first_name",firstname);
			cdb.doNonQuery(sql,ps);
			ps.Clear();

			//向xml文件里加入首列
			sql="select * from tfirst_class";
			string fileroad="../xmlfolder/classfolder/tfirst_class.xml";
			// The XML file is rebuilt from a fresh select of every row, so it includes the row
			// just inserted.
			cdb.writeDsXml(cdb.createDataSet(sql),Server.MapPath(fileroad));
			
			Response.Redirect("admin_hangye.aspx");
		}
	}
}
