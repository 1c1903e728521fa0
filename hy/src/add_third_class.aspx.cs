/*
 * Adds a row to tthird_class under an entry of tsecond_class. On first load it redirects
 * unauthenticated requests to login and fills ddl1 with the second-level entries that share a
 * parent with the query-string id, then hands that id and the list to common.getDdlId. On click it
 * takes the highest third_id plus one as the key and inserts with parameters. It then rewrites the
 * XML file for the chosen second_id and redirects to admin_hangye.aspx.
 */
namespace hy
{
	using System;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		add_third_class 的摘要说明。
	/// </summary>
	public class add_third_class : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtthirdClass;

		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.DropDownList ddl1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				//绑定下拉菜单
				string second=Request.QueryString["id"];
				// The self-join on first_id lists every sibling of the given entry, the entry
				// itself included. A null id becomes an empty string, and single quotes are
				// doubled before the id goes into the literal.
				string str="select * from tsecond_class t1,tsecond_class t2 where t1.first_id =t2.first_id and t2.second_id='"+(second??String.Empty).Replace("'","''")+"'";
				WebDataAccess.Database db=new WebDataAccess.Database();
				SqlDataReader dr=db.doDataReader(str);
				
				ddl1.DataSource=dr;
				ddl1.DataValueField="second_id";

				ddl1.DataTextField="second_name";
				
				ddl1.DataBind();
				dr.Close();
				//获取传递过来的值返回到下拉菜单
				
				WebDataAccess.common comm=new WebDataAccess.common();
				comm.getDdlId(second,ddl1);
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
			string second=ddl1.SelectedValue;
			string third=txtthirdClass.Text;
			//获取自动编号
			int third_max_id=Convert.ToInt32(db.selectSZhi("select top 1 third_id from tthird_class order by third_id desc"))+1;
			string str="insert into tthird_class values(@third_id,@second_id,@third_name)";
			WebDataAccess.Parameters main = new WebDataAccess.Parameters(); 
			main.Add("@third_id",third_max_id.ToString());
			main.Add("@second_id",second);
			main.Add("@third_name",third);
			db.doNonQuery(str,main);
			main.Clear();
			//刷新xml文件
			string id=second;
			str="select * from tthird_class where second_id='"+id.Replace("'","''")+"'";
			// The file name is the id followed by third_class.xml, so id 7 gives
			// ../xmlfolder/classfolder/7third_class.xml.
			string path="../xmlfolder/classfolder/"+id+"third_class.xml";
			db.writeDsXml(db.createDataSet(str),Server.MapPath(path));

			//转向回去
			Response.Redirect("admin_hangye.aspx");
		}
	
	
	
	}
}
