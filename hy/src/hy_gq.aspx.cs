/*
 * Lists supply-and-demand records ten to a page, in one of three modes. A gq_id in the query lists
 * one company's records, a keyword in Session["key_s"] runs a keyword search that can be limited
 * to address ids in w, and otherwise the hy1/hy2/hy3 category triple is used. Page_Load checks
 * that at least one of these is present, cleans the numeric parameters, sets the navigation links
 * and heading, then binds page one. Page_OnClick pages through the results using the index, page
 * count and record count kept in ViewState.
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
using System.Data.Odbc;

namespace hy
{
	/// <summary>
	/// SupplyDemandPage 的摘要说明。
	/// </summary>
	public class SupplyDemandPage : System.Web.UI.Page
	{

		/// <summary>
		/// These fields start empty on every request. Only ViewState["PageIndex"], ["PageCount"]
		/// and ["rc"] carry paging state across postbacks.
		/// </summary>
		private int PageSize;
		private int RecordCount;
		private int PageCount;
		private int CurrentPage;

		private string sql;
		private string sqlc;
		//保存分类列表的全局变量
		private string hy1;
		private string hy2;
		private string hy3;
		/// <summary>
		/// A comma list of numeric address ids. It stays empty unless the query has w, or if none
		/// of its parts are numeric.
		/// </summary>
		private string w = string.Empty;

		protected System.Web.UI.WebControls.Label LabelKey;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Label lbel1;
		protected System.Web.UI.WebControls.Label label2;
		protected System.Web.UI.WebControls.LinkButton lbnFirstPage;
		protected System.Web.UI.WebControls.LinkButton lbnPrevPage;
		protected System.Web.UI.WebControls.LinkButton lbnNextPage;
		protected System.Web.UI.WebControls.LinkButton lbnLastPage;
		protected System.Web.UI.WebControls.TextBox lblCurrentPage;
		protected System.Web.UI.WebControls.LinkButton GoLink;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Set before anything else because cans divides by it, and Page_OnClick runs after
			// Load on postbacks.
			PageSize = 10;
			//验证session()的有效性
			if (Request.QueryString["gq_id"]==null)
				if (Request.QueryString["hy1"]==null && Request.QueryString["hy2"]==null && Request.QueryString["hy3"]==null)
					if (Session["key_s"]==null || Session["key_s"].ToString()==null 
						||Session["key_s"].ToString()==string.Empty || Session["key_s"].ToString()=="")
						Response.Redirect("error.aspx");
			//保存本页特有的地址
			if (Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
			{
				// All three must be present to be read. Any non-numeric value becomes "0" before
				// it is concatenated into SQL.
				hy1 = SafeId(Request.QueryString["hy1"]);
				hy2 = SafeId(Request.QueryString["hy2"]);
				hy3 = SafeId(Request.QueryString["hy3"]);
			}
			//搜索地址参数
			if (Request.QueryString["w"] != null)
				w = SafeIdList(Request.QueryString["w"].Trim());
			if (!IsPostBack)
			{
				//保存模块统一的地址
				hy.usercontrol.other_dh dh=(hy.usercontrol.other_dh)this.FindControl("Other_dh1");
				// Marks this page's own entry in the shared navigation control and clears its
				// link.
				dh.DemandLink.ForeColor = System.Drawing.Color.Blue;
				dh.DemandLink.NavigateUrl="";
                
				if (Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
				{
					//保存模块统一的地址
					dh.ConsultLink.NavigateUrl="../hy_zx.aspx?hy1="+ hy1 +"&hy2="+ hy2 +"&hy3="+ hy3;
					dh.ProductLink.NavigateUrl="../hy_cp.aspx?hy1="+ hy1 +"&hy2="+ hy2 +"&hy3="+ hy3;
					dh.PageLink.NavigateUrl="../hy_zp.aspx?hy1="+ hy1 +"&hy2="+ hy2+"&hy3="+ hy3;
					dh.HomeLink.NavigateUrl="../hy_hy.aspx?hy1="+ hy1 +"&hy2="+ hy2 +"&hy3="+ hy3;
				}

				//说明是从搜索分类进入,搜索显示的信息
				if (Session["key_s"]==null || Session["key_s"].ToString()==null 
					||Session["key_s"].ToString()==string.Empty || Session["key_s"].ToString()=="")
				{
					if (Request.QueryString["gq_id"]!=null)
					{
						WebDataAccess.Database bs=new WebDataAccess.Database();
						// A non-numeric gq_id becomes 0. The company name is HTML-encoded before
						// it goes into the label markup.
						string cname=bs.selectSZhi("select d_qname from tdw_xx where d_id ="+SafeId(Request.QueryString["gq_id"])).ToString();
						LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;以下是<font color=red>"+Server.HtmlEncode(cname)+"</font>发布的供求信息：";
					}
					else
					{
						WebDataAccess.Database d=new WebDataAccess.Database();
						string one=string.Empty;
						// Builds a breadcrumb of the form "first>>>second>>>third" from three
						// separate name lookups.
						one += d.selectSZhi("select first_name from tfirst_class where first_id ="+hy1).ToString()+">>>";
						one += d.selectSZhi("select second_name from tsecond_class where second_id ="+hy2).ToString()+">>>";
						one += d.selectSZhi("select third_name from tthird_class where third_id ="+hy3).ToString();
						LabelKey.Text=one;
					}
				}
					//说明是搜索文本框搜索信息
				else
				{
					if (Request.QueryString["gq_id"]!=null)
					{
						WebDataAccess.Database bs=new WebDataAccess.Database();
						string cname=bs.selectSZhi("select d_qname from tdw_xx where d_id ="+SafeId(Request.QueryString["gq_id"])).ToString();
						LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;以下是<font color=red>"+Server.HtmlEncode(cname)+"</font>发布的供求信息：";
					}
					else
						LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;您搜索的关键词： " + Server.HtmlEncode(Session["key_s"].ToString());

				}
				// BindDataList must run before cans, because it stores the record count in
				// ViewState["rc"] that cans reads.
				CurrentPage = 1;
				ViewState["PageIndex"] = 1;
				BindDataList();
				cans();
			}

		}

		/// <summary>
		/// Accepts digits only, with one optional leading minus. For example, "-5" and "42" pass,
		/// while "-", "", "12a" and null fail.
		/// </summary>
		private static bool IsNumber(string value)
		{
			if (value == null || value.Length == 0)
				return false;
			for (int i=0;i<value.Length;i++)
			{
				if (i == 0 && value[i] == '-' && value.Length > 1)
					continue;
				if (value[i] < '0' || value[i] > '9')
					return false;
			}
			return true;
		}

		/// <summary>
		/// " 42 " becomes "42", while "abc" or null becomes "0".
		/// </summary>
		private static string SafeId(string value)
		{
			value = value == null ? string.Empty : value.Trim();
			return IsNumber(value) ? value : "0";
		}

		/// <summary>
		/// Drops non-numeric parts. " 3, x ,7" gives "3,7". If every part fails the result is
		/// empty, and BindDataList then searches without an address filter.
		/// </summary>
		private static string SafeIdList(string value)
		{
			string result = string.Empty;
			foreach (string part in value.Split(','))
				if (IsNumber(part.Trim()))
					result += (result.Length == 0 ? "" : ",") + part.Trim();
			return result;
		}

		private void cans()
		{
			// rc is stored as a string. Convert.ToInt32 parses it, and a missing value gives 0.
			RecordCount = Convert.ToInt32(ViewState["rc"]);
			label2.Text = RecordCount.ToString()+"记录";
			// Rounds up. For example, 25 records give 2 full pages plus a partial one, so 3 pages,
			// and 0 records give 0 pages.
			if (RecordCount % PageSize == 0)
				PageCount = RecordCount / PageSize;
			else
				PageCount = RecordCount / PageSize + 1;
			lbel1.Text="共" + PageCount.ToString() + "页.";
			ViewState["PageCount"] = PageCount;
			lbnNextPage.Enabled = true;
			lbnPrevPage.Enabled = true;
			lbnFirstPage.Enabled =true;
			lbnLastPage.Enabled = true;
			// The later checks can only disable more links, so on page 1 of 3, First and Prev are
			// off while Next and Last stay on.
			if (PageCount <= 1)
			{
				lbnNextPage.Enabled = false;
				lbnPrevPage.Enabled = false;
				lbnFirstPage.Enabled =false;
				lbnLastPage.Enabled = false;
			}
			if (CurrentPage == PageCount)
			{
				lbnNextPage.Enabled = false;
				lbnLastPage.Enabled = false;
			}
			if (CurrentPage == 1)
			{
				lbnPrevPage.Enabled = false;
				lbnFirstPage.Enabled =false;
			}
			lblCurrentPage.Text = CurrentPage.ToString();

		}

		private void BindDataList()
		{
			//来自企业详细页的信息处理
			if (Request.QueryString["gq_id"]==null)
			{
				//来自地址搜索分类的数据处理
				if (Session["key_s"]==null || Session["key_s"].ToString()==null 
					||Session["key_s"].ToString()==string.Empty || Session["key_s"].ToString()=="")
				{
					// Category mode. The count query repeats the same join and filter so the page
					// count matches the listed rows.
					sql="select  td.d_id,td.d_qname,tg.gq_content,tg.gq_title,tg.gq_id,tg.gq_date from tdw_xx td,tgq tg where td.d_id=tg.d_id and td.first_id="+hy1+" and td.second_id="+hy2+" and td.third_id="+hy3;
					sqlc="select count(*) from tdw_xx td,tgq tg where td.d_id=tg.d_id and td.first_id="+hy1+" and td.second_id="+hy2+" and td.third_id="+hy3;
				}
					//来自搜索关键字的数据处理
				else
				{
					//分词
					WebDataAccess.common cm=new WebDataAccess.common();
					// The SQL opens a parenthesis before this clause, so the returned text has to
					// supply the matching close.
					string fc=cm.BuildGqSearchClause(Session["key_s"].ToString());
					string fc1=fc;
					// Ordering is added only to the list query. fc1 keeps the unordered clause for
					// the count.
					fc=fc+" order by td.d_order desc,td.add_date desc";
					//地址搜索加关键字搜索
					if (w==string.Empty)
					{
						sql="select td.d_id,td.d_qname,td.d_addr,tg.gq_content,tg.gq_title,tg.gq_id,tg.gq_date from tdw_xx td,tgq tg where td.d_id=tg.d_id and ("+fc;										  					
						sqlc="select count(*) from tdw_xx td,tgq tg where td.d_id=tg.d_id and ("+fc1;	
					}
					else
					{
						//多地址搜索加关键字搜索
						sql="select td.d_id,td.d_qname,td.d_addr,tg.gq_content,tg.gq_title,tg.gq_id,tg.gq_date from tdw_xx td,tgq tg where " +
							" a_id in("+w+") and "+
							" td.d_id=tg.d_id and ("+fc;										  					
						sqlc="select count(*) from tdw_xx td,tgq tg where " +
							" a_id in("+w+") and "+
							" td.d_id=tg.d_id and ("+fc1;	
					}
				}
			}
			else
			{
				sql="select  td.d_id,td.d_qname,tg.gq_content,tg.gq_title,tg.gq_id,tg.gq_date from tdw_xx td,tgq tg where td.d_id=tg.d_id and tg.d_id="+SafeId(Request.QueryString["gq_id"]);
				sqlc="select count(*) from tdw_xx td,tgq tg where td.d_id=tg.d_id and tg.d_id="+SafeId(Request.QueryString["gq_id"]);
			}
			WebDataAccess.Database sqldb = new WebDataAccess.Database();
			// Page 3 gives an offset of 20, so rows 21 to 30 are requested into the table named
			// "zp" that is read below.
			int offset =(CurrentPage-1)*PageSize;
			System.Data.DataSet ds =sqldb.createDataSet(sql,"zp",offset,PageSize);
			// The total is counted only once. Later page clicks reuse the count from the first
			// load.
			if (ViewState["rc"]==null)
				ViewState["rc"]=sqldb.selectSZhi(sqlc).ToString();
			//DataList
			this.DataList1.DataSource =ds.Tables["zp"].DefaultView;
			this.DataList1.DataBind();
			ds.Dispose();

		}


        /// <summary>
        /// 建立分页
        /// </summary>
		public void Page_OnClick(object sender, CommandEventArgs e) 
		{
			// Both values come from ViewState because the paging fields are empty on a postback.
			CurrentPage = (int)ViewState["PageIndex"];
			PageCount = (int) ViewState["PageCount"];
			switch(e.CommandName)
			{ 
				case "next":
					if (CurrentPage < PageCount)
						CurrentPage++;
					break;
				case "prev":
					if (CurrentPage > 1)
						CurrentPage--;
					break;
				case "first":
					CurrentPage = 1;
					break;
				case "last":
					CurrentPage = PageCount;
					break;
				case "go":
					// A non-numeric or out-of-range entry leaves the page unchanged. For example,
					// "5" with 3 pages is ignored.
					int a; int.TryParse(lblCurrentPage.Text.Trim(),out a);
					if ((a > 0) && (a <= PageCount))
						CurrentPage =Convert.ToInt32(lblCurrentPage.Text.Trim());
					break;
			}
			// cans can run before the rebind here because ViewState["rc"] was already set on the
			// first load.
			ViewState["PageIndex"] = CurrentPage;
			cans();
			BindDataList();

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
			this.lbnFirstPage.Command += new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
			this.lbnPrevPage.Command += new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
			this.lbnNextPage.Command += new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
			this.lbnLastPage.Command += new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
			this.GoLink.Command += new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	}
}
