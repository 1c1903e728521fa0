/*
 * Edits one second-level class. On first load it fills ddl1 with all first-level classes, passes
 * the query's first_id and the list to common.getDdlId, and shows the second_name of the class
 * given by ?id=. Saving updates the parent and the name, rewrites the XML cache of the chosen
 * parent's second-level classes, and returns to admin_hangye.aspx.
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
	/// update_second_class 的摘要说明。
	/// </summary>
	public class update_second_class : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList ddl1;
		protected System.Web.UI.WebControls.TextBox txtsecondClass;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Request.IsAuthenticated)
			{
				// Response.Redirect with only a URL ends the response, so nothing below runs for a
				// request that is not authenticated.
				Response.Redirect("../login.aspx");
			}
			if (!IsPostBack)
			{
				//绑定一级类别下拉框
				string sql="select * from tfirst_class";
				Database adb=new Database();
				System.Data.SqlClient.SqlDataReader firstdr= adb.doDataReader(sql);
				ddl1.DataSource=firstdr;
				ddl1.DataValueField="first_id";
				ddl1.DataTextField="first_name";
				ddl1.DataBind();
				firstdr.Close();
				//绑定完成。

				//给上级分类下拉框加载值
				string first_id=Request.QueryString["first_id"];//一级id
				common com=new common();
				com.getDdlId(first_id,this.ddl1);
				//给上级分类加载值完成

				//绑定对应的分类名称
				sql="select second_name from tsecond_class where second_id="+Convert.ToInt32(Request.QueryString["id"]);
				txtsecondClass.Text= adb.selectSZhi(sql).ToString();
				//绑定分类名称完成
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
			//一级id
			WebDataAccess.Database adb=new Database();
			string firstid=ddl1.SelectedValue;
			string secondclass=txtsecondClass.Text;
			// The id is read from the query string again on the postback, so the form's URL has to
			// keep ?id=.
			int secondid=Convert.ToInt32(Request.QueryString["id"]);
			string sql="update tsecond_class set first_id=@first_id ,second_name=@second_name where second_id=@second_id";
			Parameters ps=new Parameters();
			ps.Add("@second_id",secondid.ToString());
			ps.Add("@first_id",firstid.ToString());
			ps.Add("@second_name",secondclass);
			adb.doNonQuery(sql,ps);
			ps.Clear();
			//对应一级分类的二级类别存放到缓存
			string TempFirstId=firstid;//赋值给临时一级id变量
			sql="select * from tsecond_class where first_id="+Convert.ToInt32(TempFirstId);
			// A parent id of 3 gives ../xmlfolder/classfolder/3tsecond_class.xml, holding every
			// second-level class of parent 3 as it stands after the update.
			string filename=@"../xmlfolder/classfolder/"+TempFirstId+"tsecond_class.xml";
			adb.writeDsXml(adb.createDataSet(sql),Server.MapPath(filename));
			Response.Redirect("admin_hangye.aspx");
		}
	}
}
