/*
 * Lists recruitment postings, which are tzp rows joined to their tdw_xx owner on d_id, ten per
 * page. One of four modes is chosen from the query string and Session["key_s"]: one owner's
 * postings by zp_id, the first 2000 joined rows when zpall=all, a keyword search that w can narrow
 * to area ids, or a category from hy1 to hy3. zp_id takes precedence over zpall, and zpall over
 * keyword or category, both in the heading Page_Load writes and in the queries BindDataList
 * builds. Page_OnClick pages on postback using PageIndex, PageCount and rc kept in ViewState.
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
using System.Text.RegularExpressions;
using WebDataAccess;

namespace hy
{
	public class JobListPage : System.Web.UI.Page
	{
		#region form控件
		protected System.Web.UI.WebControls.Label LabelKey;
		protected System.Web.UI.WebControls.DataList DataList1;
		#endregion

		#region 分页
		/// <summary>
		/// Plain fields that reset to zero on every request; the values that must persist are kept
		/// in ViewState.
		/// </summary>
		int PageSize;           
		int RecordCount;        
		int PageCount ;
		int CurrentPage;
		#endregion

		/// <summary>
		/// w starts empty, so BindDataList's check against String.Empty picks the unfiltered
		/// keyword query when no w is given; hy1 to hy3 stay null unless all three are in the query
		/// string.
		/// </summary>
		string w=string.Empty;
		string hy1;
		string hy2;
		string hy3;
		string sql;
		string sqlc;
		/// <summary>
		/// The request goes to error.aspx only when none of zp_id, hy1, hy2, hy3 or zpall is in the
		/// query string and no keyword is in session. Parameters are read again on every request
		/// because Page_OnClick, which runs after Load, builds its queries from these fields.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			#region 分页
			PageSize = 10;
			#endregion

			//以下为判断关键词变量session和行业变量参数是否为空 ，四个参数都为空的情况将服务器端跳转到error.aspx
			if(Request.QueryString["zp_id"]==null && Request.QueryString["hy1"]==null && Request.QueryString["hy2"]==null && Request.QueryString["hy3"]==null  && Request.QueryString["zpall"]==null)
				if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==String.Empty || Session["key_s"].ToString()=="")
					Response.Redirect("error.aspx");

			#region 接收参数
			
			//以下接收行业参数
			if(Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
			{
				// The values are not trimmed here, so "12 " fails the integer pattern and becomes
				// "0".
				hy1 = SafeId(Request.QueryString["hy1"]);
				hy2 = SafeId(Request.QueryString["hy2"]);
				hy3 = SafeId(Request.QueryString["hy3"]);
			}
			#endregion

			if(Request.QueryString["w"]!=null)
				w= SafeIdList(Request.QueryString["w"].Trim());
			#region 显示条件
			if(!IsPostBack)//以下是显示搜索条件，搜关键词或按行业分类
			{
				//----------------------------其他菜单样式------------------------
				(((usercontrol.other_dh)this.FindControl("Other_dh1")).PageLink).ForeColor = Color.Blue;
				((usercontrol.other_dh)this.FindControl("Other_dh1")).PageLink.NavigateUrl="";
				//以下作用是如果存在行业参数时连接到返回用户（用户可以直接通过栏目直接进入行业栏目而不用返回到首页）
				if(Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
				{
					((usercontrol.other_dh)this.FindControl("Other_dh1")).ConsultLink.NavigateUrl="../hy_zx.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
					((usercontrol.other_dh)this.FindControl("Other_dh1")).ProductLink.NavigateUrl="../hy_cp.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
					((usercontrol.other_dh)this.FindControl("Other_dh1")).DemandLink.NavigateUrl="../hy_gq.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
					((usercontrol.other_dh)this.FindControl("Other_dh1")).HomeLink.NavigateUrl="../hy_hy.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
				}
				//--------------------------显示搜索关键词------------------------
				if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==String.Empty || Session["key_s"].ToString()=="")
				{   
					// The owner's name is looked up with a SafeId-checked id and HTML-encoded
					// before it goes into the markup.
					if(Request.QueryString["zp_id"]!=null)
					{
						Database db1 = new Database();
						string d_qname = db1.selectSZhi("select d_qname from tdw_xx where d_id ="+SafeId(Request.QueryString["zp_id"])).ToString();
						LabelKey.Text = "&nbsp;<img src=images/i2.gif>&nbsp;以下是<font color=red>"+HttpUtility.HtmlEncode(d_qname)+"</font>发布的招聘信息：";
					}
					else if(Request.QueryString["zpall"]=="all")
						LabelKey.Text = "&nbsp;<img src=images/i2.gif>&nbsp;以下是近2000条招聘信息：";
					else
					{
						Database db1 = new Database();
						string categoryPath = string.Empty;
						categoryPath = categoryPath + db1.selectSZhi("select first_name from tfirst_class where first_id ="+hy1).ToString() +">>>";
						categoryPath = categoryPath + db1.selectSZhi("select second_name from tsecond_class where second_id ="+hy2).ToString()+">>>";
						categoryPath = categoryPath + db1.selectSZhi("select third_name from tthird_class where third_id ="+hy3).ToString();
						LabelKey.Text=categoryPath;
					}
				}
				else
				{
					if(Request.QueryString["zp_id"]!=null)
					{
						Database db1 = new Database();
						string d_qname = db1.selectSZhi("select d_qname from tdw_xx where d_id ="+SafeId(Request.QueryString["zp_id"])).ToString();
						LabelKey.Text = "&nbsp;<img src=images/i2.gif>&nbsp;以下是<font color=red>"+HttpUtility.HtmlEncode(d_qname)+"</font>发布的招聘信息：";
					}
					else if(Request.QueryString["zpall"]=="all")
						LabelKey.Text = "&nbsp;<img src=images/i2.gif>&nbsp;以下是近2000条招聘信息：";
					else
						LabelKey.Text = "&nbsp;<img src=images/i2.gif>&nbsp;您搜索的关键词： "+HttpUtility.HtmlEncode(Session["key_s"].ToString());
				}
			#endregion 

				#region 分页
				// BindDataList runs before cans so that ViewState["rc"] is set by the time cans
				// reads it.
				CurrentPage =1;
				
				ViewState["PageIndex"]=1;
				BindDataList();
				cans();
				#endregion
			}
		}

		#region 参数校验
		/// <summary>
		/// Returns null or empty unchanged, an optionally negative integer string as it is, and "0"
		/// otherwise.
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
		/// Same rule for a comma-separated integer list: "3, 5" passes, "3;5" becomes "0".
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
		
		#region 页面设置
		private void cans()
		{
			// rc is stored as a string; an unset value converts to 0.
			RecordCount  = Convert.ToInt32(ViewState["rc"]);
			label2.Text=RecordCount.ToString()+"记录";
			//计算页数
			if(RecordCount % PageSize==0)        //if the reminder =0 then 
				PageCount =  RecordCount / PageSize;
			else
				PageCount =  RecordCount / PageSize +1;

			lbel1.Text="共"+PageCount.ToString()+"页.";
			ViewState["PageCount"] = PageCount;
			//设置分页按钮的可用性
			lbnNextPage.Enabled = true;
			lbnPrevPage.Enabled = true;
			lbnFirstPage.Enabled = true;
			lbnLastPage.Enabled = true;
			// With 0 or 1 pages all four buttons are off; otherwise first and prev are off on page
			// 1, and next and last on the last page.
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
			lblCurrentPage.Text=CurrentPage.ToString();
		}
		#endregion
		#region 绑定数据
		private void BindDataList()
		{
			// zp_id wins over every other mode; when it is present, only the final else branch
			// applies.
			if(Request.QueryString["zp_id"]==null)
				if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==String.Empty || Session["key_s"].ToString()=="")
				{
					if(Request.QueryString["zpall"]=="all")
					{
						sql = "select top 2000 td.d_id,td.d_qname,tz.zp_content,tz.zp_title,tz.zp_id,tz.zp_date from tdw_xx td,tzp tz where td.d_id=tz.d_id";
						// The count wraps the same top-2000 join in derived table t, so it never
						// exceeds 2000: 5000 joined rows count as 2000, which gives 200 pages.
						sqlc = "select  count(*) from (select top 2000 td.d_id from tdw_xx td,tzp tz where td.d_id=tz.d_id) t";
					}
					else
					{
						sql = "select  td.d_id,td.d_qname,tz.zp_content,tz.zp_title,tz.zp_id,tz.zp_date from tdw_xx td,tzp tz where td.d_id=tz.d_id and td.first_id="+hy1+" and td.second_id="+hy2+" and td.third_id="+hy3;
						sqlc = "select  count(*) from tdw_xx td,tzp tz where td.d_id=tz.d_id and td.first_id="+hy1+" and td.second_id="+hy2+" and td.third_id="+hy3;
					}	
				}
				else
				{
					if(Request.QueryString["zpall"]=="all")
					{
						sql = "select top 2000 td.d_id,td.d_qname,tz.zp_content,tz.zp_title,tz.zp_id,tz.zp_date from tdw_xx td,tzp tz where td.d_id=tz.d_id";
						sqlc = "select  count(*) from (select top 2000 td.d_id from tdw_xx td,tzp tz where td.d_id=tz.d_id) t";
					}
					else
					{
						common cmn=new common();
						//以下是通过关键词而定位
						string strwhere = cmn.BuildZpSearchClause(Session["key_s"].ToString());
						string sqlcount = strwhere;
					
						// The ordering goes only on the row query; sqlcount keeps the bare
						// fragment for count(*).
						strwhere=strwhere + " order by td.d_order desc,td.add_date desc";
						
						if(w==String.Empty )
						{
							// The opening parenthesis here is closed only if the fragment returned
							// by BuildZpSearchClause closes it.
							sql = "select td.d_id,td.d_qname,td.d_addr,tz.zp_content,tz.zp_title,tz.zp_id,tz.zp_date from tdw_xx td,tzp tz where td.d_id=tz.d_id and ("+strwhere;
							sqlc = "select count(*) from tdw_xx td,tzp tz where td.d_id=tz.d_id and ("+sqlcount;
						}
						else
						{
							// With w, the area ids restrict the join ahead of the keyword
							// fragment.
							sql = "select td.d_id,td.d_qname,td.d_addr,tz.zp_content,tz.zp_title,tz.zp_id,tz.zp_date from tdw_xx td,tzp tz where a_id in("+w+") and td.d_id=tz.d_id and ("+strwhere;
							sqlc = "select count(*) from tdw_xx td,tzp tz where  a_id in("+w+") and td.d_id=tz.d_id and ("+sqlcount;
						}
					}	
				}
			else
			{
				// In both queries the zp_id passes through SafeId before it is concatenated.
				sql="select  td.d_id,td.d_qname,tz.zp_content,tz.zp_title,tz.zp_id,tz.zp_date from tdw_xx td,tzp tz where td.d_id=tz.d_id and tz.d_id="+SafeId(Request.QueryString["zp_id"]);
				sqlc = "select count(*) from tdw_xx td,tzp tz where td.d_id=tz.d_id and tz.d_id="+SafeId(Request.QueryString["zp_id"]);
			}

			Database db1 = new Database();
			// Zero-based row offset: page 2 gives (2-1)*10 = 10.
			int startIndex = (CurrentPage - 1)*PageSize;
			System.Data.DataSet ds = db1.createDataSet(sql,"zp",startIndex,PageSize);
			// The total is counted once, on the first bind, and reused by later page changes.
			if(ViewState["rc"]==null)
				ViewState["rc"] = db1.selectSZhi(sqlc).ToString();
			// "zp" is the table name given to createDataSet above.
			this.DataList1.DataSource=ds.Tables["zp"].DefaultView;
			this.DataList1.DataBind();
			ds.Dispose();		
		}
		#endregion
		#region 分页
		public void Page_OnClick(Object sender,CommandEventArgs e) 
		{
			// Restored from ViewState because fields reset on each request; both values were
			// stored as ints.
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
					// A non-number parses to 0 and fails the range test, as does a page above
					// PageCount, so the current page is kept.
					int.TryParse(lblCurrentPage.Text.Trim(), out gopage);
					if(gopage>0 && gopage<=PageCount)
						CurrentPage =Convert.ToInt32(lblCurrentPage.Text.Trim());
					break;
			}
			// Saved before cans, which shows CurrentPage in the text box and sets the buttons;
			// BindDataList then loads that page.
			ViewState["PageIndex"] = CurrentPage;
			cans();
			BindDataList();
			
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
			this.lbnFirstPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnPrevPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnNextPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnLastPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbGo.Command+=new CommandEventHandler(this.Page_OnClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		protected System.Web.UI.WebControls.Label lbel1;
		protected System.Web.UI.WebControls.Label label2;
		protected System.Web.UI.WebControls.LinkButton lbnFirstPage;
		protected System.Web.UI.WebControls.LinkButton lbnPrevPage;
		protected System.Web.UI.WebControls.LinkButton lbnNextPage;
		protected System.Web.UI.WebControls.LinkButton lbnLastPage;
		protected System.Web.UI.WebControls.TextBox lblCurrentPage;
		protected System.Web.UI.WebControls.LinkButton lbGo;
	}
}
