/*
 * Binds the ItemList data list to rows of table tgg on the first load, filtering by the search
 * text that the search controls store in Session under key_s. It also offers checkdw, which looks
 * up a name by id and shortens it. Postbacks keep the bound list from view state and do not query
 * again.
 */
namespace hy.usercontrol {
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using System.Web; 
	using WebDataAccess;
	using System.Data.SqlClient;

	public class bindergg : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.DataList ItemList;

		private void Page_Load(object sender, System.EventArgs e) {
			if(!Page.IsPostBack) {
				bindGg();
			}
		}
		public string checkdw(string id) {
			Database data =new Database();
			string w;
			long did;
			// Non-numeric ids return an empty string without running a query.
			if(!long.TryParse(id, out did))
				return string.Empty;
			w=data.selectSZhi("select d_qname from tdw_xx where d_id ="+did.ToString()).ToString();

			// Names of 15 or more characters are cut to 15 plus an ellipsis, so a name of exactly
			// 15 characters also gains one.
			if(w.Length>=15)
				return w.Substring(0,15)+"……";
			else
				return w;
		}
		private void bindGg() {
			common com1 = new common();     
			string wh;
			// With no key_s text, only rows with gg_flag 1 are listed.
			if(Session["key_s"]==null ||Session["key_s"].ToString()==null||Session["key_s"].ToString()==string.Empty||Session["key_s"].ToString()==""){
				wh=" gg_flag=1 order by gg_flag asc,gg_order desc ";
			}
			else{ wh=com1.BuildGgSearchClause(Session["key_s"].ToString());}
			string strsql="select * from tgg where "+wh;
			Database data=new Database();
			DataSet ds=data.createDataSet(strsql,"gg");
			ItemList.DataSource = ds.Tables["gg"].DefaultView;
			ItemList.DataBind();
			ds.Dispose();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e) {
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
