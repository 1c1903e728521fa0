/*
 * Adds a row to tsecond_class under a parent picked from tfirst_class. On first load it redirects
 * unauthenticated requests to the login page, fills ddl1 from tfirst_class and passes the
 * query-string id with the list to common.getDdlId. On click it inserts the new row with
 * parameters and rebuilds that parent's XML file from all of its tsecond_class rows. It then
 * redirects to admin_hangye.aspx.
 */
namespace hy
{
	using System;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		add_second_class 的摘要说明。
	/// </summary>
	public class add_second_class : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList ddl1;
		protected System.Web.UI.WebControls.TextBox txtsecondClass;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				//绑定下拉菜单
				string str="select * from tfirst_class";
				WebDataAccess.Database db=new WebDataAccess.Database();
				// The reader has to stay open until DataBind has read it, and it is closed right
				// after binding.
				SqlDataReader dr=db.doDataReader(str);
				
				ddl1.DataSource=dr;
				ddl1.DataValueField="first_id";

				ddl1.DataTextField="first_name";
				
				ddl1.DataBind();
				dr.Close();
				//获取传递过来的值返回到下拉菜单
				string first=Request.QueryString["id"];
				WebDataAccess.common comm=new WebDataAccess.common();
				comm.getDdlId(first,ddl1);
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			//处理添加事件
			WebDataAccess.Database db=new WebDataAccess.Database();
			string first=ddl1.SelectedValue;
			string second=txtsecondClass.Text;
			//获取自动编号
			int second_max_id=Convert.ToInt32(db.selectSZhi("select top 1 second_id from tsecond_class order by second_id desc"))+1;
			// No column list is given, so the values must follow tsecond_class's column order. For
			// example, a current highest second_id of 12 inserts (13, selected first_id, typed
			// name).
			string str="insert into tsecond_class values(@second_id,@first_id,@second_name)";
			WebDataAccess.Parameters main = new WebDataAccess.Parameters(); 
			main.Add("@second_id",second_max_id.ToString());
			main.Add("@first_id",first);
			main.Add("@second_name",second);
			db.doNonQuery(str,main);
			main.Clear();

			//刷新xml文件
			string id=first;
			str="select * from tsecond_class where first_id='"+id.Replace("'","''")+"'";
			// The file name is the parent id followed by tsecond_class.xml. For example, id 3
			// writes ../xmlfolder/classfolder/3tsecond_class.xml after MapPath turns it into a
			// physical path.
			string path="../xmlfolder/classfolder/"+id+"tsecond_class.xml";
			db.writeDsXml(db.createDataSet(str),Server.MapPath(path));

			//转向回去
			Response.Redirect("admin_hangye.aspx");
		}
	}
}
