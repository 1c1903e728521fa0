/*
 * Lists tbook records in a DataList with paging that is kept in session state. On each request
 * Page_Load counts the tbook rows, reads the page size from Session["pagesize"] (default 2) and
 * recomputes pageCount. It also resets the labels and the four navigation buttons to the
 * first-page state, but binds data only on the first, non-postback load. The navigation handlers
 * read the 0-based page index from Session["page"], compute startIndex = page × pagesize, set the
 * button states and call dataBind. Changing ddPage resets the size and returns to page 1, and a
 * delete removes a row by its key and then shows the last page. The int fields are rebuilt on each
 * request, so Session carries the state between postbacks.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Permissions;


namespace hy.admin_hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		BookPage 的摘要说明。
	/// </summary>
	public class BookPage : System.Web.UI.Page {
		#region Fields

				/// <summary>
                ///		Documents 数据集。
                /// </summary>
                protected System.Data.DataSet Documents;
                /// <summary>
                ///		data 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.DataList data;

 

				/// <summary>
                ///		message3 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Label message3;

				/// <summary>
                ///		message2 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Label message2;

				/// <summary>
                ///		Label25 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Label Label25;

				/// <summary>
                ///		ddPage 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.DropDownList ddPage;

				/// <summary>
                ///		Label24 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Label Label24;

				/// <summary>
                ///		last 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.LinkButton last;

				/// <summary>
                ///		next 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.LinkButton next;

				/// <summary>
                ///		prev 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.LinkButton prev;
                /// <summary>
                ///		first 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.LinkButton first;

                /// <summary>
                /// Current 0-based page index, loaded from Session["page"] by the prev and next
                /// handlers.
                /// </summary>
                protected int page;

                /// <summary>
                /// Rows per page, mirrored in Session["pagesize"] so that it survives postbacks.
                /// </summary>
                protected int pagesize;

                /// <summary>
                /// Total number of tbook rows, counted afresh in Page_Load on every request.
                /// </summary>
                protected int dataCount;

                /// <summary>
                /// Ceiling of dataCount / pagesize; for example, 7 rows at size 2 give 7 % 2 = 1,
                /// so 7 / 2 + 1 = 4 pages.
                /// </summary>
                protected int pageCount;

                /// <summary>
                /// Zero-based row offset of the first row shown, equal to page × pagesize.
                /// </summary>
                protected int startIndex;

			#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
		//设置控件数据
			    WebDataAccess.Database cdb=new WebDataAccess.Database();
      	    		// The count runs on postbacks too, so the click handlers, which fire after
      	    		// Load, see the current total.
      	    		System.Data.SqlClient.SqlDataReader sdr=cdb.doDataReader("select count(*) as aaa from tbook") ;
		
	
		// An empty result leaves dataCount at 0, which gives pageCount 0.
		if (sdr.Read())
			dataCount=sdr.GetInt32(0);
		else
			dataCount=0;
		sdr.Close();
		
		
		//设置数据分页数，默认每页显示2条                
		pagesize = Convert.ToInt32(Session["pagesize"]);	
		// Convert.ToInt32 of an unset session value gives 0, so the first visit stores and uses 2.
		// This also keeps pagesize non-zero for the modulo below.
		if(pagesize == 0)
		    Session["pagesize"] = pagesize = 2;
		
		//检测总页数
		if(dataCount%pagesize==0)	
			pageCount=dataCount / pagesize;
		else
			pageCount=dataCount / pagesize + 1;

		//initial 页总数、当前页数和首末页按纽状态
		message2.Text="共 " + pageCount + " 页";
		// Page_Load always reports page 1 and sets the first-page button states. A navigation
		// handler that runs after Load overwrites them.
		message3.Text="当前第 " + (1) + " 页";
		// When every row fits on one page (dataCount <= pagesize) all four buttons are disabled;
		// otherwise only next and last are enabled.
		if(dataCount==pagesize || dataCount<pagesize){
			first.Enabled=false;
			prev.Enabled=false;
			next.Enabled=false;
			last.Enabled=false;
		}
		else{
			first.Enabled=false;
			prev.Enabled=false;
			next.Enabled=true;
			last.Enabled=true;
		}
		// On postbacks the DataList keeps its items from view state unless a handler calls
		// dataBind.
		if(!Page.IsPostBack)
			dataBind(0,pagesize);
				}

        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent() {    
            this.first.Click += new System.EventHandler(this.first_Click);
            this.prev.Click += new System.EventHandler(this.prev_Click);
            this.next.Click += new System.EventHandler(this.next_Click);
            this.last.Click += new System.EventHandler(this.last_Click);
            this.ddPage.SelectedIndexChanged += new System.EventHandler(this.ddPage_SelectedIndexChanged);
            this.data.DeleteCommand += new DataListCommandEventHandler(this.data_DeleteCommand_1);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion
		#region Event Handlers

		/// <summary>
		/// Passes the row offset and page size to createDataSet with the table name "Document",
		/// then binds the DataList to that table's default view. For example, (4, 2) is the call
		/// for the third page at size 2.
		/// </summary>
		public void dataBind(int intStartIndex, int intPageSize)
		{
			WebDataAccess.Database cdb=new WebDataAccess.Database();
            Documents=cdb.createDataSet("select * from tbook","Document",intStartIndex, intPageSize);
		    data.DataSource = Documents.Tables["Document"].DefaultView;
		    data.DataBind();
		}
		
		/// <summary>
		/// Returns to page 1 by storing index 0 in the session and binding from offset 0.
		/// </summary>
		private void first_Click(object sender, System.EventArgs e)
		{
		    first.Enabled=false;
		    prev.Enabled=false;
		    next.Enabled=true;
		    last.Enabled=true;
		    message3.Text="当前第1页";
		    Session ["page"] = 0;
		    pagesize = Convert.ToInt32(Session["pagesize"]);
		    dataBind(0,pagesize);
		}
		
		private void prev_Click(object sender, System.EventArgs e)
		{                                                 
		     // A missing Session["page"] converts to 0, so the first click behaves as if on page
		     // 1.
		     page = Convert.ToInt32(Session["page"]);
		     pagesize = Convert.ToInt32(Session["pagesize"]);
		     
		     // On page 0 the index stays 0. Otherwise it steps back one page; page 3 at size 2
		     // becomes page 2 with startIndex 4.
		     if(page>0)
		     {
		            page-=1;
	                Session ["page"] = page;
		            message3.Text="当前第" + (page+1) + "页";
		            startIndex = page*pagesize;
		     }
		     else
		     {
		            startIndex = 0;
		            message3.Text="当前第"+(page+1)+"页";
	                Session ["page"] = 0;
             }
             
             // Button states follow the new index, so stepping back onto page 0 disables first and
             // prev.
             buttionEnable(page);
             dataBind(startIndex,pagesize);
             
		}
		
		private void next_Click(object sender, System.EventArgs e)
		{
		    page = Convert.ToInt32(Session["page"]);
		    pagesize = Convert.ToInt32(Session["pagesize"]);
		    // Advances at most to the last index; with 4 pages and size 2, page 2 becomes 3 and
		    // startIndex 6. On the last page the else branch re-shows that page.
		    if(page<pageCount-1)
		    {
			    page+=1;
	            Session ["page"] = page;
			    message3.Text="当前第"+(page+1)+"页";
			    startIndex=page*pagesize;
		    }
		    else
		    {
			    page = pageCount-1;
	            Session ["page"] = page;
			    message3.Text="当前第"+(page+1)+"页";
			    startIndex=page*pagesize;
		    }
			
		    buttionEnable(page);
		    dataBind(startIndex,pagesize);			
		}
		
		/// <summary>
		/// The label shows pageCount because it is 1-based, while the session stores the 0-based
		/// pageCount - 1; with 4 pages at size 2 the rows start at offset 6.
		/// </summary>
		private void last_Click(object sender, System.EventArgs e)
		{
		    first.Enabled=true;
		    prev.Enabled=true;
		    next.Enabled=false;
		    last.Enabled=false;
			message3.Text="当前第"+ pageCount + "页";
		    Session ["page"] = pageCount-1;
		    pagesize = Convert.ToInt32(Session["pagesize"]);
		    startIndex = (pageCount-1)*pagesize;
		    dataBind(startIndex, pagesize);
		}
		
		/// <summary>
		/// The page == 0 test is checked first, so it decides the states even when page 0 is also
		/// the last page.
		/// </summary>
		public void buttionEnable(int page)
		{
		    if(page==0)
	        {
			    first.Enabled=false;
			    prev.Enabled=false;
			    next.Enabled=true;
			    last.Enabled=true;
		    }
		    else if(page==(pageCount-1))
		    {
			    first.Enabled=true;
			    prev.Enabled=true;
			    next.Enabled=false;
			    last.Enabled=false;
		    }
		    else
		    {
			    first.Enabled=true;
			    prev.Enabled=true;
			    next.Enabled=true;
			    last.Enabled=true;
		    }
		}

		/// <summary>
		/// Nothing happens when there are no rows, which also keeps the modulo below from dividing
		/// by zero. A chosen size at or above dataCount is capped to dataCount, so choosing 10 with
		/// 7 rows gives pagesize 7 and one page. The selected text must parse as an int.
		/// </summary>
		private void ddPage_SelectedIndexChanged(object sender, System.EventArgs e)
		{ 
		    if(dataCount!=0)
		    {
		        if ( int.Parse(ddPage.SelectedItem.Text) > dataCount ||  int.Parse(ddPage.SelectedItem.Text) == dataCount )
	            {
	                pagesize = dataCount;
	                Session["pagesize"] = pagesize;
	            }
		        else
		        {
	                pagesize = int.Parse(ddPage.SelectedItem.Text);
	                Session["pagesize"] = pagesize;
             }
		
		    if( dataCount % pagesize == 0 )	
				pageCount = dataCount / pagesize;
			else
				pageCount = dataCount / pagesize + 1;
		    
		    message2.Text="共 " + pageCount + " 页";
		    message3.Text="当前第 " + (1) + " 页";
		
		    if( dataCount == pagesize || dataCount < pagesize )
		    {
			    first.Enabled=false;
			    prev.Enabled=false;
			    next.Enabled=false;
			    last.Enabled=false;
		    }
		    else
		    {
			    first.Enabled=false;
			    prev.Enabled=false;
			    next.Enabled=true;
			    last.Enabled=true;
		    }

		    // A new page size always restarts at page 1, since the old index may lie past the new
		    // last page.
		    Session ["page"] = 0;
		    dataBind(0,pagesize);
		    }
        }

private void data_DeleteCommand_1(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
		    string strDataKey = (string) data.DataKeys[e.Item.ItemIndex];
		    string del="delete from tbook where id=@id";
		    WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
		    aptm.Add("@id",strDataKey);
		    WebDataAccess.Database cdb=new WebDataAccess.Database();
		    cdb.doNonQuery(del,aptm);
		    aptm.Clear();
		    
		    dataCount=dataCount - 1;
		    
		    pagesize = Convert.ToInt32(Session["pagesize"]);
		    if(dataCount%pagesize==0)	
			pageCount=dataCount / pagesize;
		    else
			pageCount=dataCount / pagesize + 1;
		    
		    //检测删除后是否按纽状态需要改变
		    if(dataCount==0 || dataCount==pagesize || dataCount<pagesize){	
			first.Enabled=false;
			prev.Enabled=false;
			next.Enabled=false;
			last.Enabled=false;
		    }
		    else{
			first.Enabled=false;
			prev.Enabled=false;
			next.Enabled=true;
			last.Enabled=true;
		    }
		    

		    // With zero or one page left, rows are bound from offset 0. Otherwise the view jumps
		    // to the last page; 6 remaining rows at size 2 give pageCount 3, session index 2 and
		    // startIndex 4.
		    if(pageCount==0 || pageCount==1){	//如果删除后总页数为零或者为一，则显示第一页，forward和last按纽为灰色
			message2.Text="共 " + pageCount + " 页";
                       Session ["page"] = pageCount;
			dataBind(0,pagesize);
		    }
		    else{	
			message2.Text="共 " + pageCount + " 页";
                       Session ["page"] = pageCount-1;
		        startIndex = (pageCount-1)*pagesize;
			dataBind(startIndex,pagesize);
		    }
				        
		}
		#endregion
}
}
