/*
 * Lists rows of tdw_xx, ten per page, either for a three-level category given by query parameters
 * hy1, hy2 and hy3 or for a search keyword kept in Session["key_s"], optionally narrowed to area
 * ids passed as w. Page_Load checks and cleans the parameters. On the first request it sets the
 * navigation links and heading, then calls BindDataList and cans in that order. BindDataList
 * builds a row query and a count query, fetches the current page and keeps the total in
 * ViewState["rc"]; cans turns that total into a page count and button states. On postback
 * Page_OnClick pages through the results using the PageIndex, PageCount and rc values kept in
 * ViewState.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using WebDataAccess;
using System.Text.RegularExpressions;
namespace hy
{
	public class CompanyListPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList DataList1;
		
		
		#region 分页
		protected System.Web.UI.WebControls.LinkButton lbnLastPage;
		protected System.Web.UI.WebControls.LinkButton lbnNextPage;
		protected System.Web.UI.WebControls.LinkButton lbnPrevPage;
		protected System.Web.UI.WebControls.LinkButton lbnFirstPage;

		protected System.Web.UI.WebControls.Label LabelKey;
		/// <summary>
		/// These four are plain fields, so they start at zero on every request; only PageIndex,
		/// PageCount and rc are carried across postbacks, in ViewState, and are reloaded where
		/// needed.
		/// </summary>
		int PageSize;           
		int RecordCount;        
		int PageCount ;
		int CurrentPage;
		
		#endregion

		/// <summary>
		/// Runs on every request. When Session["key_s"] holds no keyword and any of hy1, hy2 or hy3
		/// is missing, the request goes to error.aspx; Response.Redirect with one argument ends the
		/// response. Fields do not survive postbacks, so w and hy1 to hy3 are read here each time,
		/// and Page_OnClick, which runs after Load, builds its queries from them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			#region 分页
			PageSize = 10;
			#endregion
			//以下为判断关键词变量session和行业变量参数是否为空 ，两个参数都为空的情况将服务器端跳转到error.aspx
			if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==String.Empty || Session["key_s"].ToString()=="")
				if(Request.QueryString["hy1"]==null || Request.QueryString["hy2"]==null || Request.QueryString["hy3"]== null)
					Response.Redirect("error.aspx");
			
			//以下接收w参数，用于定位到招聘出现的地址
				if(Request.QueryString["w"]!=null)
					w= SafeIdList(Request.QueryString["w"].Trim());

			//以下接收行业参数
				if(Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
				{
					// Trimming comes before SafeId, so " 12" passes as "12", while text such as
					// "12a" becomes "0" before it is put into SQL and URLs.
					hy1 = SafeId(Request.QueryString["hy1"].Trim());
					hy2 = SafeId(Request.QueryString["hy2"].Trim());
					hy3 = SafeId(Request.QueryString["hy3"].Trim());
				}
			#region 分页
				// The heading, the links and the first page of data are set up only on the first
				// request; on a postback, rebinding happens in Page_OnClick.
				if(!IsPostBack)
				{
					//----------------------------其他菜单样式------------------------
					(((usercontrol.other_dh)this.FindControl("Other_dh1")).HomeLink).ForeColor = Color.Blue;
					((usercontrol.other_dh)this.FindControl("Other_dh1")).HomeLink.NavigateUrl="";
					//以下作用是如果存在行业参数时连接到返回用户（用户可以直接通过栏目直接进入行业栏目而不用返回到首页）
					if(Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
					{
						((usercontrol.other_dh)this.FindControl("Other_dh1")).ConsultLink.NavigateUrl="../hy_zx.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
						((usercontrol.other_dh)this.FindControl("Other_dh1")).ProductLink.NavigateUrl="../hy_cp.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
						((usercontrol.other_dh)this.FindControl("Other_dh1")).DemandLink.NavigateUrl="../hy_gq.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
						((usercontrol.other_dh)this.FindControl("Other_dh1")).PageLink.NavigateUrl="../hy_zp.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
					}

					//--------------------------显示搜索关键词------------------------
					if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==String.Empty || Session["key_s"].ToString()=="")
					{   
						// Reaching here without a keyword means all three hy values were present,
						// or the redirect would have ended the request; the heading joins three
						// looked-up names with ">>>", so A, B and C give "A>>>B>>>C".
						Database db1 = new Database();
						string categoryPath = string.Empty;
						categoryPath = categoryPath + db1.selectSZhi("select first_name from tfirst_class where first_id ="+hy1).ToString() +">>>";
						categoryPath = categoryPath + db1.selectSZhi("select second_name from tsecond_class where second_id ="+hy2).ToString()+">>>";
						categoryPath = categoryPath + db1.selectSZhi("select third_name from tthird_class where third_id ="+hy3).ToString();
						LabelKey.Text = "<img src=images/i2.gif>&nbsp;您选择的行业类别："+categoryPath;
					
					}
					else
					{
						// The keyword is HTML-encoded because the label text is emitted as markup,
						// the img tag included.
						LabelKey.Text = "<img src=images/i2.gif>&nbsp;您搜索的关键词： "+HttpUtility.HtmlEncode(Session["key_s"].ToString());
					}
					//------------------------------------------------------------------
					
					CurrentPage =1;
					
					// PageIndex must be stored as an int because Page_OnClick unboxes it with
					// (int).
					ViewState["PageIndex"]=1;
					//获取行业参数
					if(Request.QueryString["w"]!=null)
						w= SafeIdList(Request.QueryString["w"].Trim());
			
					if(Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
					{
						hy1 = SafeId(Request.QueryString["hy1"].Trim());
						hy2 = SafeId(Request.QueryString["hy2"].Trim());
						hy3 = SafeId(Request.QueryString["hy3"].Trim());
					}

					// BindDataList must run before cans, because it stores the total in
					// ViewState["rc"], which cans reads; in the reverse order the first page would
					// show 0 records.
					BindDataList();
					cans();
					
				}
			
			#endregion
		}

		#region 参数校验
		/// <summary>
		/// Returns null and empty values unchanged, returns an optionally negative integer string
		/// as it is, and returns "0" for anything else: "-5" stays, "5;x" becomes "0". The empty
		/// case must pass through because BindDataList compares hy1 to hy3 with string.Empty.
		/// </summary>
		private static string SafeId(string val)
		{
			if(val==null || val==String.Empty)
				return val;
			if(Regex.IsMatch(val,@"^-?\d+$"))
				return val;
			return "0";
		}

		/// <summary>
		/// Same contract for the comma-separated list placed inside "a_id in(...)": "3, 5 ,7"
		/// passes with its spaces, while "3;5" or "3," becomes "0", so the in() list stays
		/// well-formed.
		/// </summary>
		private static string SafeIdList(string val)
		{
			if(val==null || val==String.Empty)
				return val;
			if(Regex.IsMatch(val,@"^\s*-?\d+\s*(,\s*-?\d+\s*)*$"))
				return val;
			return "0";
		}
		#endregion

		#region WEB 窗体设计器生成的代码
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
			this.DataList1.SelectedIndexChanged += new System.EventHandler(this.DataList1_SelectedIndexChanged);
			this.lbnFirstPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnPrevPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnNextPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnLastPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbGo.Command+=new CommandEventHandler(this.Page_OnClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		#region 获取xml缓存数据2009.10.14
		/// <summary>
		/// Returns a view of the whole tdw_xx table, cached under "tdw_xx". On a cache miss it uses
		/// the XML file at suurl, first writing it from a full-table query when checkFolder returns
		/// false for the mapped path. It then reads the file and caches the view with a file
		/// dependency, so a change to the file drops the entry.
		/// </summary>
		private  System.Data.DataView zycache(string suurl)
		{
			Database db1 = new Database();
			System.Data.DataView dv2 = (DataView)Cache["tdw_xx"] ;
			if (dv2 ==null) 
			{
				string xmluri;
				if(!db1.checkFolder(Server.MapPath(suurl)))
				{
					string strSql = "select * from tdw_xx";
					xmluri =  db1.writeDsXml(db1.createDataSet(strSql), Server.MapPath(suurl));
				}
				else
				{
					xmluri =  Server.MapPath(suurl); 
				}
				dv2 = db1.readDsXml(xmluri).Tables[0].DefaultView;
				Cache.Insert("tdw_xx", dv2, new System.Web.Caching.CacheDependency(xmluri));
			}
			return dv2;
		}
		#endregion
		#region 页面控制
		private void cans()
		{
			// BindDataList stores the total as a string, hence Convert; an unset value converts to
			// 0.
			RecordCount  = Convert.ToInt32(ViewState["rc"]);
			// The page count below is a ceiling division: 25 records give 25/10 = 2, plus 1 for
			// the remainder, so 3 pages; 20 give 2; 0 give 0.
			label2.Text=RecordCount.ToString()+"记录";
			//计算页数
			if(RecordCount % PageSize==0)        //if the reminder =0 then 
				PageCount =  RecordCount / PageSize;
			else
				PageCount =  RecordCount / PageSize +1;

			lbel1.Text="共"+PageCount.ToString()+"页.";
			// Page_OnClick casts this back with (int) to bound the next, last and go commands.
			ViewState["PageCount"] = PageCount;
			//设置分页按钮的可用性
			lbnNextPage.Enabled = true;
			lbnPrevPage.Enabled = true;
			lbnFirstPage.Enabled = true;
			lbnLastPage.Enabled = true;
			// With 0 or 1 pages all four buttons are off. Otherwise next and last are off on the
			// last page, and prev and first are off on page 1; page 2 of 3 leaves all four on.
			if( PageCount <= 1 )
			{
				lbnNextPage.Enabled = false;
				lbnPrevPage.Enabled = false;
				lbnFirstPage.Enabled = false;
				lbnLastPage.Enabled = false;
			}
			if(  CurrentPage == PageCount )
			{
				lbnNextPage.Enabled = false;
				lbnLastPage.Enabled = false;
			}
			if( CurrentPage == 1 )
			{
				lbnPrevPage.Enabled = false ;
				lbnFirstPage.Enabled = false;
			}
			// The go command reads the page number back from this text box.
			lblCurrentPage.Text=CurrentPage.ToString();
		}
		#endregion
		#region 绑定Datalist
		/// <summary>
		/// Without a keyword, all three hy values must be present. With a keyword, either no hy
		/// value is given, or all three are given; w may come with either.
		/// </summary>
		private void BindDataList()
		{
			//首先判断是不是通过主页搜索而进入
			if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==String.Empty || Session["key_s"].ToString()=="")
			{   
				//以上是判断是否有行业参数hy1 hy2 hy3是不是这里传入，如果有而且w参数为空，则完全选择该行业类别如[11][1][2]时，
				//由于传入w参数只是为空所以并不影响客户用w参数来点击地图时查询到的结果
				if(hy1 != string.Empty &&  hy2 != string.Empty && hy3 != string.Empty && w==string.Empty)
				{
					// Category-only mode filters rows and count on all three levels; this row
					// query has no ordering.
					sql = "select d_id,d_qname,d_addr,d_zy,d_content,add_date,d_order from tdw_xx where first_id="+hy1+" and second_id="+hy2+" and third_id="+hy3;
					sqlc = "select count(*) from tdw_xx where  first_id="+hy1+" and second_id="+hy2+" and third_id="+hy3;
				}
				else if( hy1 != string.Empty &&  hy2 != string.Empty && hy3 != string.Empty && w != string.Empty)
				{
					// w has passed SafeIdList, so it is either an integer list or "0".
					sql = "select d_id,d_qname,d_addr,d_zy,d_content,add_date,d_order from tdw_xx where  a_id in("+w+") and first_id="+hy1+" and second_id="+hy2+" and third_id="+hy3;
					sqlc = "select count(*) from tdw_xx where  a_id in("+w+") and  first_id="+hy1+" and second_id="+hy2+" and third_id="+hy3;
									
				}

			}
			else
			{//若通过关键词查询而进入
				common cmn=new common();
				// BuildDivisionSearchClause supplies a where-clause fragment. The ordering is appended only to the row
				// query, because the count query cannot take it.
				string strwhere = cmn.BuildDivisionSearchClause(Session["key_s"].ToString());
				string sqlcount = strwhere;
				strwhere=strwhere + " order by d_order desc,add_date desc";
				//如果是类别又是关键词查询
				if(w==String.Empty && hy1==String.Empty && hy2==String.Empty && hy3==String.Empty)
				{
					// Keyword alone: the where clause is just the fragment, ordering included.
					sql = "select d_id,d_qname,d_addr,d_zy,d_content,add_date,d_order from tdw_xx where "+strwhere;
					sqlc = "select count(*) from tdw_xx where "+sqlcount;
				}
				else if(w!=String.Empty && hy1==String.Empty && hy2==String.Empty && hy3==String.Empty)
				{
					sql = "select d_id,d_qname,d_addr,d_zy,d_content,add_date,d_order from tdw_xx where a_id in("+w+") and "+strwhere;
					sqlc = "select count(*) from tdw_xx where a_id in("+w+") and "+sqlcount;
				
				}//点击一级二级三级地点类别，均有w参数
				else if(hy1 != string.Empty &&  hy2 != string.Empty && hy3 != string.Empty && w!= string.Empty)
				{
					// The area and category filters are ANDed before the fragment so that its
					// ORDER BY suffix stays at the end of the statement.
					sql = "select d_id,d_qname,d_addr,d_zy,d_content,add_date,d_order from tdw_xx where  a_id in("+w+") and first_id="+hy1+" and second_id="+hy2+" and third_id="+hy3+" and "+strwhere;
					sqlc = "select count(*) from tdw_xx where  a_id in("+w+") and  first_id="+hy1+" and second_id="+hy2+" and third_id="+hy3+" and "+sqlcount;
									
				}
				else if(hy1 != string.Empty &&  hy2 != string.Empty && hy3 != string.Empty && w== string.Empty)
				{
					sql = "select d_id,d_qname,d_addr,d_zy,d_content,add_date,d_order from tdw_xx where first_id="+hy1+" and second_id="+hy2+" and third_id="+hy3+" and "+strwhere;
					sqlc = "select count(*) from tdw_xx where first_id="+hy1+" and second_id="+hy2+" and third_id="+hy3+" and "+sqlcount;
				}
			}	
			Database db1 = new Database();
			// Zero-based offset of the page's first row, passed to createDataSet with PageSize:
			// page 3 gives (3-1)*10 = 20.
			int startIndex = (CurrentPage - 1)*PageSize;
			System.Data.DataSet ds = db1.createDataSet(sql,"dw",startIndex,PageSize);
			// The count query runs only while ViewState["rc"] is unset, which is on the first
			// bind; paging postbacks reuse the stored total.
			if(ViewState["rc"]==null)
				ViewState["rc"] = db1.selectSZhi(sqlc).ToString();
			this.DataList1.DataSource=ds.Tables["dw"].DefaultView;
			this.DataList1.DataBind();
			ds.Dispose();
		}
		#endregion
		#region 翻页
		public void Page_OnClick(Object sender,CommandEventArgs e) 
		{
			// Fields reset on each request, so the page index and page count are restored from
			// ViewState; both were stored as ints, which these casts require.
			CurrentPage = (int)ViewState["PageIndex"];
			PageCount = (int)ViewState["PageCount"];
						

			string cmd=e.CommandName;
			switch ( cmd )
			{
				case "next" :
					if( CurrentPage < PageCount )
						CurrentPage++;
					break;
				case "prev" :
					if( CurrentPage > 1 )
						CurrentPage--;
					break;
				case "first" :
					CurrentPage = 1;
					break;
				case "last" :
					CurrentPage = PageCount;
					break;
				case "go" :
					int gopage;
					// An unparsable entry gives 0 and a number above PageCount fails the range
					// test, so both leave the page unchanged: with 3 pages, "5" or "abc" stays
					// where it was.
					int.TryParse(lblCurrentPage.Text.Trim(), out gopage);
					if(gopage>0 && gopage<=PageCount)
						CurrentPage =Convert.ToInt32(lblCurrentPage.Text.Trim());
					break;
			}
			// The index is saved first, then cans reads CurrentPage to set the buttons and the
			// text box, and BindDataList fetches the rows for that page.
			ViewState["PageIndex"] = CurrentPage;
			cans();
			BindDataList();
			
		}
		#endregion
		
		string ssuurl="xmlfolder/tdw_xx.xml";
		protected System.Web.UI.WebControls.Label label2;
		protected System.Web.UI.WebControls.Label lbel1;
		protected System.Web.UI.WebControls.LinkButton lbGo;
		protected System.Web.UI.WebControls.TextBox lblCurrentPage;
		string w = string.Empty;
		string sql;
		string sqlc;
		string hy1=string.Empty;
		string hy2=string.Empty;
		string hy3=string.Empty;
		private void DataList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		}
}
