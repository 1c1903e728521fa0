/*
 * Shows a three-level category tree with one first-level category per page. Page_Load requires an
 * authenticated request and loads every tfirst_class row sorted by first_id. It pages those rows
 * through a PagedDataSource of size 1, taking the 1-based page number from the "page" query
 * string, and builds the first/previous/next/last links. Binding FirstLevelRepeater raises
 * rt1_ItemDataBound for the displayed row, which fills the nested "rt2" repeater from
 * tsecond_class. rt2_ItemDataBound does the same one level down, filling "rt3" from tthird_class.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Permissions;


namespace hy {
	//------------------------------------------------------------------------------
	/// <summary>
	///		admin_hangye 的摘要说明。
	/// </summary>
	public class admin_hangye : System.Web.UI.Page {
		#region Fields
        /// <summary>
        ///		SecondLevelRepeater 控件。
        /// </summary>
        /// <remarks>
        ///		自动生成的字段。
        ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Repeater SecondLevelRepeater;
        /// <summary>
        ///		lbel1 控件。
        /// </summary>
        /// <remarks>
        ///		自动生成的字段。
        ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Label lbel1;
        /// <summary>
        ///		label2 控件。
        /// </summary>
        /// <remarks>
        ///		自动生成的字段。
        ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Label label2;
        /// <summary>
        ///		prep 控件。
        /// </summary>
        /// <remarks>
        ///		自动生成的字段。
        ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.HyperLink prep;
        /// <summary>
        ///		nextp 控件。
        /// </summary>
        /// <remarks>
        ///		自动生成的字段。
        ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.HyperLink nextp;
        /// <summary>
        ///		lastp 控件。
        /// </summary>
        /// <remarks>
        ///		自动生成的字段。
        ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.HyperLink lastp;
        /// <summary>
        ///		firstp 控件。
        /// </summary>
        /// <remarks>
        ///		自动生成的字段。
        ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.HyperLink firstp;
        /// <summary>
        ///		FirstLevelRepeater 控件。
        /// </summary>
        /// <remarks>
        ///		自动生成的字段。
        ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Repeater FirstLevelRepeater;

		#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				// Response.Redirect(string) ends the response, so none of the paging code below
				// runs for a request that is not logged in.
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
					PagedDataSource pInfo = new PagedDataSource();
					
					pInfo.AllowPaging=true;
					// With a page size of 1, PageCount equals the number of first-level
					// categories; five rows give pages 1 to 5.
					pInfo.PageSize=1;
					
					WebDataAccess.Database cdb=new WebDataAccess.Database();
					string sql1="select * from tfirst_class";
					DataSet cds=cdb.createDataSet(sql1);
					// Sorting the DefaultView fixes the order that the PagedDataSource pages
					// through, so page N shows the N-th first_id in ascending order.
					cds.Tables[0].DefaultView.Sort="first_id";	                
						               
					pInfo.DataSource =cds.Tables[0].DefaultView;
										
					int pageIndex;
					// The query string is 1-based and CurrentPageIndex is 0-based, so page=3
					// becomes index 2. A missing value falls back to page 1, and a non-numeric
					// value makes Convert.ToInt32 throw.
					if(Request.QueryString["page"]!=null)
						pageIndex=Convert.ToInt32(Request.QueryString["page"]);
					else
						pageIndex=1;
					pInfo.CurrentPageIndex=pageIndex-1;
					lbel1.Text="当前第"+pageIndex+"个";
					label2.Text="总共"+pInfo.PageCount.ToString()+"个一级分类";
						// prep and firstp only get a target away from the first page; on page 1
						// they keep no NavigateUrl.
						if((!pInfo.IsFirstPage)) {
						prep.NavigateUrl=Request.CurrentExecutionFilePath+"?page="+Convert.ToString(pageIndex-1);
						firstp.NavigateUrl=Request.CurrentExecutionFilePath+"?page=1";
					}
						
						// lastp points at PageCount, so with five categories it links to ?page=5;
						// on the last page nextp and lastp get no target.
						if(!pInfo.IsLastPage){
						nextp.NavigateUrl=Request.CurrentExecutionFilePath+"?page="+Convert.ToString(pageIndex+1);
						lastp.NavigateUrl=Request.CurrentExecutionFilePath+"?page="+pInfo.PageCount.ToString().Trim();
					}						
					FirstLevelRepeater.DataSource=pInfo;
					FirstLevelRepeater.DataBind();
					
				}

        /// <summary>
        /// InitializeComponent runs before base.OnInit so that the Load and ItemDataBound handlers
        /// are attached before those events fire.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.FirstLevelRepeater.ItemDataBound += new RepeaterItemEventHandler(this.rt1_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion
		#region Event Handlers



        /// <summary>
        /// Runs once for each bound first-level item, and runs one query per displayed category.
        /// DataItem is a DataRowView because the source is a DataView. The item template must
        /// contain a repeater with the id "rt2", otherwise l_rp2 is null and DataBind throws.
        /// </summary>
        private void rt1_ItemDataBound(object sender, RepeaterItemEventArgs e) {
            Repeater l_rp2 = (Repeater) e.Item.FindControl("rt2");
			DataRowView rowv=(DataRowView)e.Item.DataItem;
			
            // Converting to int first means only a number is placed inside the quoted literal of
            // the query text.
            int fc=Convert.ToInt32(rowv["first_id"]);
            WebDataAccess.Database cdb=new WebDataAccess.Database();
            string sql="select * from tsecond_class where first_id='"+fc.ToString()+"'";
            DataSet cds=cdb.createDataSet(sql);
            cds.Tables[0].DefaultView.Sort="second_id";
			l_rp2.DataSource=cds.Tables[0].DefaultView;
			l_rp2.DataBind();

        }

        /// <summary>
        /// Same steps as rt1_ItemDataBound one level down: the row's second_id selects tthird_class
        /// rows, sorted by third_id, into the nested "rt3" repeater.
        /// </summary>
        protected void rt2_ItemDataBound(Object sender, RepeaterItemEventArgs e) {
            Repeater l_rp3 = (Repeater) e.Item.FindControl("rt3");
			DataRowView rowv=(DataRowView)e.Item.DataItem;
			
            int sc=Convert.ToInt32(rowv["second_id"]);
            WebDataAccess.Database cdb=new WebDataAccess.Database();
            string sql="select * from tthird_class where second_id='"+sc.ToString()+"'";
			DataSet cds=cdb.createDataSet(sql);
            cds.Tables[0].DefaultView.Sort="third_id";
			l_rp3.DataSource=cds.Tables[0].DefaultView;
			l_rp3.DataBind();

        }




		#endregion
}
}
