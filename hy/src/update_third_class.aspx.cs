/*
 * Edits one third-level class. On first load it fills ddl1 with the second-level classes that
 * share a parent with the query's second_id, passes second_id and the list to common.getDdlId, and
 * shows the third_name given by ?id=. Saving updates the parent and the name, rewrites the XML
 * cache of the chosen second-level class's children, and returns to admin_hangye.aspx.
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
	/// update_third_class 的摘要说明。
	/// </summary>
	public class update_third_class : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList ddl1;
		protected System.Web.UI.WebControls.TextBox txtsecondClass;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Request.IsAuthenticated)
			{
				// Redirect with only a URL ends the response, so the rest of the load is skipped.
				Response.Redirect("../login.aspx");
			}
			if (!IsPostBack)
			{
				string  second_id=Request.QueryString["second_id"];//二级id
				// Self-join: t2 is the class named by second_id and t1 is every class with the
				// same first_id, so the list holds its siblings and itself. Appending "" turns a
				// missing second_id into an empty string, so Replace does not throw.
				string secondsql="select * from tsecond_class t1,tsecond_class t2 where t1.first_id =t2.first_id and t2.second_id='"+(second_id+"").Replace("'","''")+"'";
				Database dbclass=new Database();
				System.Data.SqlClient.SqlDataReader seconddr= dbclass.doDataReader(secondsql);
				ddl1.DataSource=seconddr;
				ddl1.DataValueField="second_id";
				ddl1.DataTextField="second_name";
				ddl1.DataBind();
				seconddr.Close();
				common com=new common();
				com.getDdlId(second_id,this.ddl1);

				// A missing id converts to 0, and a non-numeric one throws.
				string sql="select third_name from tthird_class where third_id="+Convert.ToInt32(Request.QueryString["id"]);
				
				txtsecondClass.Text= dbclass.selectSZhi(sql).ToString();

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
			//二级id
			WebDataAccess.Database adb=new Database();
			string secondid=ddl1.SelectedValue;
			string thirdclass=txtsecondClass.Text;
			// The id is read from the query string again on the postback, so the URL must still
			// carry it.
			int thirdid=Convert.ToInt32(Request.QueryString["id"]);
			string sql="update tthird_class set second_id=@second_id ,third_name=@third_name where third_id=@third_id";
			Parameters ps=new Parameters();
			ps.Add("@second_id",secondid.ToString());
			ps.Add("@third_id",thirdid.ToString());
			ps.Add("@third_name",thirdclass);
			adb.doNonQuery(sql,ps);
			ps.Clear();
			//对应二级分类的三级类别存放到缓存
			string TempSecondId=secondid;//赋值给临时二级id变量
			sql="select * from tthird_class where second_id="+Convert.ToInt32(TempSecondId);
			// A second id of 5 gives ../xmlfolder/classfolder/5third_class.xml, which holds every
			// third-level class under that parent after the update.
			string filename=@"../xmlfolder/classfolder/"+TempSecondId+"third_class.xml";
			adb.writeDsXml(adb.createDataSet(sql),Server.MapPath(filename));
			Response.Redirect("admin_hangye.aspx");
		}
	}
}
