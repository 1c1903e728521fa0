/*
 * Shows one level of a three-level category tree, chosen by the query string. With neither id nor
 * idd it lists first-level classes; with only id it lists the second level under that id; with
 * both it lists the third level under idd. Each level's rows are written to an XML file under
 * xmlfolder/classfolder/, read back as a DataView, and cached with a dependency on that file. The
 * cache keys are "bf", "s"+id and "t"+id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Caching;

namespace hy.usercontrol
{
	/// <summary>
	///		CategoryList 的摘要说明。
	/// </summary>
	public class CategoryList : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Panel FirstPanel;
		/// <summary>
		/// The query text is shared by all three bind methods and holds whichever was built last.
		/// </summary>
		private string sql;
		/// <summary>
		/// Copied raw from the query string, unparsed, for the hosting page or markup to read.
		/// </summary>
		public string SelectedFirstId;
		public string SelectedSecondId;
		protected System.Web.UI.WebControls.Panel SecondPanel;
		protected System.Web.UI.WebControls.Panel ThirdPanel;
		/// <summary>
		/// Relative folder that Server.MapPath resolves for every XML file.
		/// </summary>
		private string ssurl="xmlfolder/classfolder/";
		protected System.Web.UI.WebControls.DataList DataList2;
		protected System.Web.UI.WebControls.DataList DataList3;
		private WebDataAccess.Database cdb = new WebDataAccess.Database();

		private void bindfirst()
		{
			
			DataView myfirst =(DataView)Cache["bf"];
			if (myfirst==null)
			{
		       sql = @"select * from tfirst_class";
				string path=ssurl+"tfirst_class.xml";
				// writeDsXml returns the file name, which is used both to reread the data and as
				// the cache dependency.
				string filename = cdb.writeDsXml(cdb.createDataSet(sql),Server.MapPath(path));	                
				myfirst = cdb.readDsXml(filename).Tables[0].DefaultView;
				Cache.Insert("bf",myfirst,new CacheDependency(filename));

			}
			DataList1.DataSource =myfirst;
			DataList1.DataBind();
		}
		private void bindsecond(string id1)
		{
			int firstId;
			// A non-numeric id skips binding and leaves DataList2 empty. Parsing also normalizes
			// the id, so "007" becomes "7", giving cache key "s7" and file "7tsecond_class.xml".
			if (!int.TryParse(id1, out firstId)) return;
			id1 = firstId.ToString();
			DataView mysecond =(DataView)Cache["s"+id1];
			if (mysecond==null)
			{
				sql = "select * from tsecond_class where first_id="+id1;
				string path=ssurl+id1+"tsecond_class.xml";
				string filename = cdb.writeDsXml(cdb.createDataSet(sql),Server.MapPath(path));
				mysecond =cdb.readDsXml(filename).Tables[0].DefaultView;
				Cache.Insert ("s"+id1,mysecond,new CacheDependency(filename));	
			}
			DataList2.DataSource =mysecond;
			DataList2.DataBind();
		}
		private void bindthird(string id1)
		{
			int secondId;
			// Same normalization, so idd "012" gives key "t12" and file "12third_class.xml".
			if (!int.TryParse(id1, out secondId)) return;
			id1 = secondId.ToString();
			DataView mythird =(DataView)Cache["t"+id1];
			if (mythird==null)
			{
				sql = "select * from tthird_class where second_id="+id1;
				string path=ssurl+id1+"third_class.xml";
				string filename = cdb.writeDsXml(cdb.createDataSet(sql),Server.MapPath(path));
				 mythird =cdb.readDsXml(filename).Tables[0].DefaultView;
				Cache.Insert ("t"+id1,mythird,new CacheDependency(filename));
			}
			DataList3.DataSource =mythird;
			DataList3.DataBind();

		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Visiting the category list drops any pending search keyword.
			if (Session["key_s"]!=null) Session["key_s"]=null;
			// If idd is present without id, none of the branches matches, so nothing is bound and
			// the panels keep their markup visibility.
			if (Request.QueryString["id"]==null && Request.QueryString["idd"]==null) bindfirst();
			else if (Request.QueryString["id"] != null && Request.QueryString["idd"] == null)
				{SecondPanel.Visible=true;FirstPanel.Visible=false;ThirdPanel.Visible=false;SelectedFirstId=Request.QueryString["id"];bindsecond(Request.QueryString["id"]);}
			else if(Request.QueryString["idd"] != null && Request.QueryString["id"] != null)
				{SecondPanel.Visible=false;FirstPanel.Visible=false;ThirdPanel.Visible=true;SelectedFirstId=Request.QueryString["id"];SelectedSecondId=Request.QueryString["idd"];bindthird(Request.QueryString["idd"]);}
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
