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
	///		ASP.hy_admin_adminhangye_aspx 的摘要说明。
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
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
					PagedDataSource pInfo = new PagedDataSource();
					
					pInfo.AllowPaging=true;
					pInfo.PageSize=1;
					
					WebDataAccess.Database cdb=new WebDataAccess.Database();
					string sql1="select * from tfirst_class";
					DataSet cds=cdb.createDataSet(sql1);
					cds.Tables[0].DefaultView.Sort="first_id";	                
						               
					pInfo.DataSource =cds.Tables[0].DefaultView;
										
					int pageIndex;
					if(Request.QueryString["page"]!=null)
						pageIndex=Convert.ToInt32(Request.QueryString["page"]);
					else
						pageIndex=1;
					pInfo.CurrentPageIndex=pageIndex-1;
					lbel1.Text="当前第"+pageIndex+"个";
					label2.Text="总共"+pInfo.PageCount.ToString()+"个一级分类";
						if((!pInfo.IsFirstPage)) {
						prep.NavigateUrl=Request.CurrentExecutionFilePath+"?page="+Convert.ToString(pageIndex-1);
						firstp.NavigateUrl=Request.CurrentExecutionFilePath+"?page=1";
					}
						
						if(!pInfo.IsLastPage){
						nextp.NavigateUrl=Request.CurrentExecutionFilePath+"?page="+Convert.ToString(pageIndex+1);
						lastp.NavigateUrl=Request.CurrentExecutionFilePath+"?page="+pInfo.PageCount.ToString().Trim();
					}						
					FirstLevelRepeater.DataSource=pInfo;
					FirstLevelRepeater.DataBind();
					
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
            this.FirstLevelRepeater.ItemDataBound += new RepeaterItemEventHandler(this.rt1_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion
		#region Event Handlers



        private void rt1_ItemDataBound(object sender, RepeaterItemEventArgs e) {
            Repeater l_rp2 = (Repeater) e.Item.FindControl("rt2");
			DataRowView rowv=(DataRowView)e.Item.DataItem;
			
            int fc=Convert.ToInt32(rowv["first_id"]);
            WebDataAccess.Database cdb=new WebDataAccess.Database();
            string sql="select * from tsecond_class where first_id='"+fc.ToString()+"'";
            DataSet cds=cdb.createDataSet(sql);
            cds.Tables[0].DefaultView.Sort="second_id";
			l_rp2.DataSource=cds.Tables[0].DefaultView;
			l_rp2.DataBind();

        }

        protected void rt2_ItemDataBound(Object sender, RepeaterItemEventArgs e) {
            Repeater l_rp2 = (Repeater) e.Item.FindControl("rt3");
			DataRowView rowv=(DataRowView)e.Item.DataItem;
			
            int sc=Convert.ToInt32(rowv["second_id"]);
            WebDataAccess.Database cdb=new WebDataAccess.Database();
            string sql="select * from tthird_class where second_id='"+sc.ToString()+"'";
			DataSet cds=cdb.createDataSet(sql);
            cds.Tables[0].DefaultView.Sort="third_id";
			l_rp2.DataSource=cds.Tables[0].DefaultView;
			l_rp2.DataBind();

        }




		#endregion
}
}namespace hy.admin_hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		ASP.hy_admin_hy_menu_aspx 的摘要说明。
	/// </summary>
	public class admin_menu : System.Web.UI.Page {

			#region Fields




				/// <summary>
                ///		loginout 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.LinkButton loginout;

				#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated)Response.Redirect("../login.aspx"); 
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
            this.loginout.Click += new System.EventHandler(this.loginout_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion

		#region Event Handlers






		private void loginout_Click(object sender, System.EventArgs e){
        FormsAuthentication.SignOut();
		Response.Write("<script language='javascript'>parent.location.href='../hy_main.aspx'</script>");
				}



		#endregion
}
}namespace hy.admin_hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		admin_hy_adminindex_aspx 的摘要说明。
	/// </summary>
	public class adminindex : System.Web.UI.Page{
		#region Fields


		#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx"); 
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
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
		#region Event Handlers



				#endregion
}
}namespace hy.admin_hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		backupdata 的摘要说明。
	/// </summary>
	public class backupdata : System.Web.UI.Page {
		#region Fields




				/// <summary>
                ///		HyperLink1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.HyperLink HyperLink1;
                /// <summary>
                ///		RequiredFieldValidator1 的摘要说明。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
                /// <summary>
                ///		key 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.TextBox key;
                /// <summary>
                ///		Button1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Button Button1;

			
			#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion

		#region Event Handlers



    
    
    private void Button1_Click(object sender, System.EventArgs e){
    WebDataAccess.Database bdb=new WebDataAccess.Database();
    if(this.check()=="bk"){
    
        	WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
        	aptm.Add("@bkpath",Server.MapPath("../backsql")+@"\");
        	aptm.Add("@bkfname",@"hy_db.bak");
        	aptm.Add("@bktype","DB");
        	aptm.Add("@appendfile","0");
        	bdb.doNonProcedure("p_backupdb", aptm);
        	aptm.Clear();
        	this.Button1.Enabled=false;
		HyperLink1.Visible=true;
  		HyperLink1.Text="数据备份成功,点击这里进行下载数据库文件";
  		HyperLink1.NavigateUrl="../backsql/hy_db.bak";
	}
	else if (this.check()=="false"){
  	HyperLink1.Visible=true;
  	HyperLink1.Text="您的安全码输入不正确";
  	HyperLink1.NavigateUrl="#";
	}else if(this.check()=="hm"){
  	bdb.deldir(Server.MapPath("../backsql"));
  	HyperLink1.Visible=true;
  	HyperLink1.Text="您的数据库备份删除";
  	HyperLink1.NavigateUrl="#";
  	  	  	}
	}



	private string check(){
	if(key.Text=="BACKUP_CODE_PLACEHOLDER") return "bk";
	else if (key.Text=="PURGE_CODE_PLACEHOLDER") return "hm";
	else return "false";
	
	}
						
				#endregion
}
}namespace hy.admin_hy {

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

                protected int page;

                protected int pagesize;

                protected int dataCount;

                protected int pageCount;

                protected int startIndex;

			#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
		//设置控件数据
			    WebDataAccess.Database cdb=new WebDataAccess.Database();
      	    		System.Data.SqlClient.SqlDataReader sdr=cdb.doDataReader("select count(*) as aaa from tbook") ;
		
	
		if (sdr.Read())
			dataCount=sdr.GetInt32(0);
		else
			dataCount=0;
		sdr.Close();
		
		
		//设置数据分页数，默认每页显示2条                
		pagesize = Convert.ToInt32(Session["pagesize"]);	
		if(pagesize == 0)
		    Session["pagesize"] = pagesize = 2;
		
		//检测总页数
		if(dataCount%pagesize==0)	
			pageCount=dataCount / pagesize;
		else
			pageCount=dataCount / pagesize + 1;

		//initial 页总数、当前页数和首末页按纽状态
		message2.Text="共 " + pageCount + " 页";
		message3.Text="当前第 " + (1) + " 页";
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

		public void dataBind(int intStartIndex, int intPageSize)
		{
			WebDataAccess.Database cdb=new WebDataAccess.Database();
            Documents=cdb.createDataSet("select * from tbook","Document",intStartIndex, intPageSize);
		    data.DataSource = Documents.Tables["Document"].DefaultView;
		    data.DataBind();
		}
		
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
		     page = Convert.ToInt32(Session["page"]);
		     pagesize = Convert.ToInt32(Session["pagesize"]);
		     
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
             
             buttionEnable(page);
             dataBind(startIndex,pagesize);
             
		}
		
		private void next_Click(object sender, System.EventArgs e)
		{
		    page = Convert.ToInt32(Session["page"]);
		    pagesize = Convert.ToInt32(Session["pagesize"]);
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
}namespace hy.admin_hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		delete_3class 的摘要说明。
	/// </summary>
	public class delete_3class : System.Web.UI.Page {
		#region Fields

		
				/// <summary>
                ///		Button1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Button Button1;
                /// <summary>
                ///		result 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Label result;



			#endregion
			
			#region Methods
			
 private void del_c(){
       		 WebDataAccess.Database cdb=new WebDataAccess.Database();
  	string z_sql;    

                string s_sz_id=cdb.selectSZhi("select second_id from tthird_class where third_id="+Convert.ToInt32(Request.QueryString["id"])).ToString();
                z_sql="select * from tthird_class where second_id="+s_sz_id;//再重建该专业以下得全部目录
                string z_path="../xmlfolder/classfolder/"+s_sz_id+"third_class.xml";//新生成的文件名称

              WebDataAccess.Parameters  delqv=new WebDataAccess.Parameters();
        		delqv.Add("@tn","tthird_class");
        		delqv.Add("@tw"," third_id="+Convert.ToInt32(Request.QueryString["id"].Trim()));
        		cdb.doProcedure("del_w",delqv);
                cdb.writeDsXml(cdb.createDataSet(z_sql),Server.MapPath(z_path));
        		delqv.Clear();
    }
    


private void Page_Load(object sender, System.EventArgs e) {
	if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
	WebDataAccess.common cm=new WebDataAccess.common();
	if(cm.checkK(Request.QueryString["id"].Trim()))
		 {
		 	 del_c();
					 result.Text="操作成功，请返回";
		 }
	else
	        {
	        Button1.Visible=true;
		result.Text="您操作的类别下有单位信息，如果您删除此类别将把它下属所有单位均删除，您可以选择“返回”操作，也可以强行删除！执行前请与管理员联系。";
		}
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion


		#region Event Handlers


private void Button1_Click(object sender, System.EventArgs e) {
	 del_c();
					 result.Text="操作成功，请返回";
			    Button1.Visible=false;

				}
            #endregion
        }
}namespace hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		delete_class 的摘要说明。
	/// </summary>
	public class delete_class : System.Web.UI.Page {
		#region Fields


				/// <summary>
                ///		result 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Label result;

			#endregion

			#region Methods

		private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
		
				WebDataAccess.common cm=new WebDataAccess.common();
				string c,c1;			
				c1=(Request.QueryString["t"].Trim()=="tsecond_class")?"tfirst_class":"tsecond_class";
				c=(Request.QueryString["t"].Trim()=="tsecond_class")?"first_id":"second_id";
				
				if(cm.checkK(Request.QueryString["id"] , Request.QueryString["c"] , Request.QueryString["t"]))
					{
				
					string z_sql;
					WebDataAccess.Database cdb=new WebDataAccess.Database();
					if(Request.QueryString["c"]=="first_id")
					{
						z_sql="select * from tfirst_class";
						string z_path="../xmlfolder/classfolder/tfirst_class.xml";//新生成的文件名称
						cm.delC(Request.QueryString["id"],c,c1);
					        cdb.writeDsXml(cdb.createDataSet(z_sql),Server.MapPath(z_path));	
					}
					else if(Request.QueryString["c"]=="second_id")
					{
						string org_fid=cdb.selectSZhi("select first_id from tsecond_class where second_id="+Convert.ToInt32(Request.QueryString["id"])).ToString();
						z_sql="select * from tsecond_class where first_id="+org_fid;//再重建该专业以下得全部目录
						string z_path="../xmlfolder/classfolder/"+org_fid+"tsecond_class.xml";//新生成的文件名称
						cm.delC(Request.QueryString["id"],c,c1);
					        cdb.writeDsXml(cdb.createDataSet(z_sql),Server.MapPath(z_path));	
					
					}
					else
					cm.delC(Request.QueryString["id"],c,c1);
					result.Text="删除成功";
					}
				else
					result.Text="此类别下还有子内容，不能删除，请先把它的子内容转移或者删除";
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
            this.Load += new System.EventHandler(this.Page_Load);
        }


				#endregion

			#region Event Handlers

    

				#endregion
}
}namespace hy.admin_hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		over_gg 的摘要说明。
	/// </summary>
	public class over_gg : System.Web.UI.Page {
		#region Fields


				WebDataAccess.Database cdb=new WebDataAccess.Database();
                string sql;
                /// <summary>
                ///		DataGrid1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.DataGrid DataGrid1;
                /// <summary>
                ///		Button1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Button Button1;


			#endregion

			#region Methods

private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
                  if(!IsPostBack)
	            bindData();
				}


private void bindData(){
				    DateTime dt=DateTime.Now ;
	                sql="select gg_id,d_id,gg_order,gg_date from tgg where gg_date<@gg_date";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@gg_date",dt.ToString());
						DataGrid1.DataSource=cdb.createDataSet(sql,aptm).Tables[0].DefaultView;
						DataGrid1.DataBind();
						
						aptm.Clear();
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
            this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
            this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion

		#region Event Handlers

				private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
                DataGrid1.EditItemIndex = e.Item.ItemIndex;
                this.bindData();
				} 

				private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
				DataGrid1.EditItemIndex=-1;
                this.bindData();
				}

				private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
								 		
				  sql="update tgg set gg_order=@gg_order,gg_date=@gg_date where gg_id=@gg_id";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@gg_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
                        aptm.Add("@gg_order",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[2].Controls[0]).Text);
                        aptm.Add("@gg_date",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[3].Controls[0]).Text);
						cdb.doNonQuery(sql,aptm);


						DataGrid1.EditItemIndex=-1;
						this.bindData();
						aptm.Clear();
} 

				private void Button1_Click(object sender, System.EventArgs e)
				{
				   DateTime dt=DateTime.Now ;
				  sql="delete from tgg where  gg_date<@gg_date";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@gg_date",dt.ToString());
						cdb.doNonQuery(sql,aptm);
						this.bindData(); 
			aptm.Clear();
					}

				private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
					
				sql="delete from tgg where gg_id=@gg_id";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@gg_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
						cdb.doNonQuery(sql,aptm);
aptm.Clear(); this.bindData(); 
				}



				#endregion
}
}namespace hy.admin_hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		over_jj 的摘要说明。
	/// </summary>
	public class over_jj : System.Web.UI.Page {
		#region Fields


                WebDataAccess.Database cdb=new WebDataAccess.Database();
                string sql;

                /// <summary>
                ///		Button1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Button Button1;
                /// <summary>
                ///		DataGrid1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.DataGrid DataGrid1;


			#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
				
                  if(!IsPostBack)
	            bindData();
				}



				private void bindData(){
				    DateTime dt=DateTime.Now ;
	                sql="select d_id,d_qname,d_order,jj_date from tdw_xx where jj_date<@jj_date and d_order<>0";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@jj_date",dt.ToString());
						System.Data.SqlClient.SqlDataReader dr=cdb.doDataReader(sql,aptm);
						DataGrid1.DataSource=dr;
						DataGrid1.DataBind();
						dr.Close();
				aptm.Clear();			}

        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion

		#region Event Handlers

				private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
                DataGrid1.EditItemIndex = e.Item.ItemIndex;
                this.bindData();
				} 

				private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
				DataGrid1.EditItemIndex=-1;
                this.bindData();
				}

				private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
								 		
				  sql="update tdw_xx set d_order=@d_order,jj_date=@jj_date where d_id=@d_id";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@d_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
                        aptm.Add("@d_order",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[2].Controls[0]).Text);
                        aptm.Add("@jj_date",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[3].Controls[0]).Text);
						cdb.doNonQuery(sql,aptm);


						DataGrid1.EditItemIndex=-1;
						this.bindData();
						aptm.Clear();
} 

				private void Button1_Click(object sender, System.EventArgs e)
				{
			  sql="update tdw_xx set d_order=0,jj_date=@jj_date where jj_date<@jj_date and d_order<>0";
				    DateTime dt=DateTime.Now ;
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@jj_date",dt.ToString());
						cdb.doNonQuery(sql,aptm);
						this.bindData(); aptm.Clear(); 
						}


				#endregion
}
}
