/*
 * Lists product rows from tcp, joined to their unit in tdw_xx, ten per page in DataList1, using
 * one of three queries: one unit's products by cp_id, a category path hy1/hy2/hy3, or the session
 * search text key_s, optionally limited to a list of a_id values w. Page_Load cleans the
 * query-string ids and, on first load, fills the heading and navigation links. BindDataList then
 * runs the page query and caches the total count in ViewState["rc"], and cans turns that count
 * into a page total and button states. Paging clicks go through Page_OnClick, which restores the
 * page index and count from ViewState, because the int fields start over on each request.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;

namespace hy
{
	public class MemberProductsPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label LabelKey;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Label lbel1;
		protected System.Web.UI.WebControls.Label label2;
		protected System.Web.UI.WebControls.LinkButton lbnFirstPage;
		protected System.Web.UI.WebControls.LinkButton lbnPrevPage;
		protected System.Web.UI.WebControls.LinkButton lbnNextPage;
		protected System.Web.UI.WebControls.LinkButton lbnLastPage;
		protected System.Web.UI.WebControls.TextBox lblCurrentPage;
		protected System.Web.UI.WebControls.LinkButton GoButton;
		/// <summary>
		/// These fields are rebuilt on every request, so only the copies kept in ViewState
		/// (PageIndex, PageCount, rc) survive a postback.
		/// </summary>
		private int PageSize;
		private int RecordCount;
		private int PageCount;
		private int CurrentPage;

		/// <summary>
		/// sql is the query for one page of rows and sqlc its matching count query; BindDataList
		/// sets both.
		/// </summary>
		private string sql;
		private string sqlc;

		/// <summary>
		/// hy1 to hy3 hold cleaned category ids and stay null unless all three query values are
		/// present. w holds a cleaned comma-separated id list and stays empty when there is none.
		/// </summary>
		private string hy1;
		private string hy2;
		private string hy3;
		private string w=string.Empty;

		/// <summary>
		/// Returns null for null. Otherwise it returns the trimmed text when it is one to nine
		/// ASCII digits, and "0" in every other case. Nine digits cap the value at 999999999, which
		/// fits in an int. For example, " 42 " gives "42", "4a" gives "0" and "" gives "0".
		/// </summary>
		private static string SafeId(string s)
		{
			if(s==null)
				return s;
			s=s.Trim();
			if(s.Length==0 || s.Length>9)
				return "0";
			foreach(char ch in s)
			{
				if(ch<'0' || ch>'9')
					return "0";
			}
			return s;
		}

		/// <summary>
		/// Passes each comma-separated item through SafeId, so "3,x,,5" becomes "3,0,0,5". Null or
		/// empty input is returned unchanged, and BindDataList then applies no a_id filter.
		/// </summary>
		private static string SafeIdList(string s)
		{
			if(s==null || s.Length==0)
				return s;
			string[] ids=s.Split(',');
			for(int i=0;i<ids.Length;i++)
				ids[i]=SafeId(ids[i]);
			return String.Join(",",ids);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// PageSize is set on every request because Load runs before the Command handlers that
			// page the list.
			PageSize=10;
			// The page sends the visitor to error.aspx only when all four query values are absent
			// and key_s is empty; any one of them is enough to continue.
			if(Request.QueryString["cp_id"]==null && Request.QueryString["hy1"]==null && Request.QueryString["hy2"]==null && Request.QueryString["hy3"]==null)
			{
			if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==string.Empty ||Session["key_s"].ToString()=="")
				Response.Redirect("error.aspx");
			}

			// The category ids are read only as a complete set of three; if any one is missing,
			// all three stay null.
			if(Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
			{
				hy1=SafeId(Request.QueryString["hy1"]);
				hy2=SafeId(Request.QueryString["hy2"]);
				hy3=SafeId(Request.QueryString["hy3"]);
			}

			if(Request.QueryString["w"]!=null)
				w=SafeIdList(Request.QueryString["w"].Trim());
					
			// The heading, the links and the first page are built only on the first request;
			// paging postbacks rebind the list in Page_OnClick.
			if(!IsPostBack)
			{
				
				hy.usercontrol.other_dh   d=(hy.usercontrol.other_dh   )this.FindControl("Other_dh1");

				// ProductLink is coloured blue and left without a URL. The other four links get
				// URLs only when a category path is known, and they carry the same hy1 to hy3 to
				// the other listing pages.
				d.ProductLink.ForeColor=Color.Blue;
				d.ProductLink.NavigateUrl="";
                
				if(Request.QueryString["hy1"]!=null && Request.QueryString["hy2"]!=null && Request.QueryString["hy3"]!=null)
				{
					d.ConsultLink.NavigateUrl="../hy_zx.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
					d.PageLink.NavigateUrl="../hy_zp.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
					d.DemandLink.NavigateUrl="../hy_gq.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
					d.HomeLink.NavigateUrl="../hy_hy.aspx?hy1="+hy1+"&hy2="+hy2+"&hy3="+hy3;
					
				}
				// With no search text, the heading is either the unit's name for cp_id or the
				// three category names joined as first&gt;&gt;&gt;second&gt;&gt;&gt;third. Values
				// from the database are HTML-encoded before they go into the label's markup.
				if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==string.Empty ||Session["key_s"].ToString()=="")
				{
					if(Request.QueryString["cp_id"]!=null)
					{
						Database db5=new Database();
						
						string  s5=db5.selectSZhi("select d_qname from tdw_xx where d_id ="+SafeId(Request.QueryString["cp_id"])).ToString();
						LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;以下是<font color=red>"+Server.HtmlEncode(s5)+"</font>发布的产品信息：";
						
					}
					else
					{
						Database db3=new Database();
						string s2=string.Empty;
						s2+=Server.HtmlEncode(db3.selectSZhi("select first_name from tfirst_class where first_id =" +hy1).ToString())+"&gt;&gt;&gt;" ;
						s2+=Server.HtmlEncode(db3.selectSZhi("select second_name from tsecond_class where second_id =" +hy2).ToString())+"&gt;&gt;&gt;" ;
						s2+=Server.HtmlEncode(db3.selectSZhi("select third_name from tthird_class where third_id ="+hy3).ToString());
						LabelKey.Text=s2;
					}
					
					
				}
				else
				{
					// With search text, cp_id still decides the heading; only when cp_id is absent
					// is the encoded keyword shown instead.
					if(Request.QueryString["cp_id"]!=null)
					{
						Database db4=new Database();
						string  s4=db4.selectSZhi("select d_qname from tdw_xx where d_id ="+SafeId(Request.QueryString["cp_id"])).ToString();
						LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;以下是<font color=red>"+Server.HtmlEncode(s4)+"</font>发布的产品信息：";
					
					}
					else
					{
						LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;您搜索的关键词： "+ Server.HtmlEncode(Session["key_s"].ToString());
					}

				}
				
				// Page 1 is stored in ViewState as an int, which is the form Page_OnClick casts
				// back.
				CurrentPage=1; 
				this.ViewState["PageIndex"]=1;
				// BindDataList has to run before cans here, because cans reads ViewState["rc"] and
				// BindDataList is what fills it on the first request.
				BindDataList();
				cans();
			}

		}

		/// <summary>
		/// Turns the cached count into a page total by rounding up: 25 records give 3 pages, 20
		/// give 2 and 0 give 0. The total is then stored for Page_OnClick.
		/// </summary>
		private void cans()
		{
			RecordCount=Convert.ToInt32(this.ViewState["rc"]);
			this.label2.Text =RecordCount+"记录";
			
			if(RecordCount%PageSize==0)
				PageCount=RecordCount/PageSize;				
			else
				PageCount=RecordCount/PageSize+ 1;				
			this.lbel1.Text = "共"+PageCount+"页.";
			
			this.ViewState["PageCount"]=PageCount;
		
			// All four buttons are enabled first and then disabled case by case, so no state is
			// carried over. On page 3 of 3, next and last are off; on page 1 of 3, prev and first
			// are off; with 0 or 1 pages, all four are off.
			this.lbnNextPage.Enabled=true;
			this.lbnPrevPage.Enabled=true;
			this.lbnFirstPage.Enabled=true;
			this.lbnLastPage.Enabled=true;

			if(PageCount<=1)
			{
				this.lbnNextPage.Enabled=false;
				this.lbnPrevPage.Enabled=false;
				this.lbnFirstPage.Enabled=false;
				this.lbnLastPage.Enabled=false;
			}
			
			if(CurrentPage==PageCount)
			{
				this.lbnNextPage.Enabled=false;
				this.lbnLastPage.Enabled=false;
			}
			
			if(CurrentPage==1)
			{
				this.lbnPrevPage.Enabled=false;
				this.lbnFirstPage.Enabled=false;
			}
			
			this.lblCurrentPage.Text=CurrentPage.ToString();
		}

		/// <summary>
		/// Chooses the query. cp_id takes priority, then the search text, and the category path is
		/// used only when neither is present. Each choice fills sql and sqlc as a matching pair.
		/// </summary>
		private void BindDataList()
		{
			
			if(Request.QueryString["cp_id"]==null)
			{
				
				if(Session["key_s"]==null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==string.Empty ||Session["key_s"].ToString()=="")
				{
					sql="select td.d_id,td.d_qname,tc.cp_content,tc.cp_title,tc.cp_id,tc.cp_date from tdw_xx td,tcp tc where td.d_id=tc.d_id and td.first_id="+hy1+" and td.second_id="+hy2+" and td.third_id="+hy3;
					sqlc="select count(*) from tdw_xx td,tcp tc where td.d_id=tc.d_id and td.first_id="+hy1+" and td.second_id="+hy2+" and td.third_id="+hy3;
					
				}
				else
				{
					WebDataAccess.common comm=new WebDataAccess.common();
					string key_s=comm.BuildCpSearchClause(Session["key_s"].ToString());
					string sqlwhere=key_s;
					// Ordering is added only to the row query, because the count query uses
					// sqlwhere. The "(" opened below is not closed here, so it must be closed
					// within the text BuildCpSearchClause returns.
					key_s+=" order by td.d_order desc,td.add_date desc";
					if(w==string.Empty)
					{
						sql="select td.d_id,td.d_qname,td.d_addr,tc.cp_content,tc.cp_title,tc.cp_id,tc.cp_date from tdw_xx td,tcp tc where td.d_id=tc.d_id and ("+key_s;
						sqlc="select count(*) from tdw_xx td,tcp tc where td.d_id=tc.d_id and ("+sqlwhere;
					}
					else
					{
						sql="select td.d_id,td.d_qname,td.d_addr,tc.cp_content,tc.cp_title,tc.cp_id,tc.cp_date from tdw_xx td,tcp tc where a_id in("+w+") and  td.d_id=tc.d_id and ("+key_s;
						sqlc="select count(*) from tdw_xx td,tcp tc where a_id in("+w+") and td.d_id=tc.d_id and ("+sqlwhere;
							
					}
				}
			}
			else
			{
				sql="select  td.d_id,td.d_qname,tc.cp_content,tc.cp_title,tc.cp_id,tc.cp_date from tdw_xx td,tcp tc where td.d_id=tc.d_id and tc.d_id="+SafeId(Request.QueryString["cp_id"]);
				sqlc="select count(*) from tdw_xx td,tcp tc where td.d_id=tc.d_id and tc.d_id="+SafeId(Request.QueryString["cp_id"]);
			}
			
			Database db=new Database();
			// For page 3 with a size of 10, the offset is 20, and both values go to createDataSet
			// with the page query.
			int offset=(CurrentPage - 1)*PageSize;
			DataSet ds=db.createDataSet(sql,"zp",offset,PageSize);

			// The count query runs only when no count is cached, so later pages in the same view
			// reuse the first count. The count is stored as a string, and cans converts it back
			// with Convert.ToInt32.
			if(this.ViewState["rc"]==null)
				this.ViewState["rc"]=db.selectSZhi(sqlc).ToString();
		
			this.DataList1.DataSource=ds.Tables["zp"].DefaultView;
			this.DataList1.DataBind();
			ds.Dispose();

		}

		/// <summary>
		/// The five paging buttons share this handler and are told apart by CommandName. An unknown
		/// name leaves the page unchanged but still rebinds, and "next" on the last page stays on
		/// that page.
		/// </summary>
		public void Page_OnClick(Object sender, CommandEventArgs e)
		{
			// PageIndex and PageCount were stored as ints, hence the direct casts. "go" accepts
			// only 1 to PageCount and otherwise keeps the current page.
			CurrentPage = (int) this.ViewState["PageIndex"];
			PageCount=(int) this.ViewState["PageCount"];


			string cmdName = e.CommandName;

			switch(cmdName)
			{
					
				case "next":
					if (CurrentPage < PageCount) CurrentPage++;
					break;
				case "prev":
					if (CurrentPage  > 1) CurrentPage--;
					break;
				case "first":
					CurrentPage = 1;
					break;
				case "last":
					CurrentPage = PageCount;
					break;
				case "go":
					int a; int.TryParse(lblCurrentPage.Text.Trim(),out a);
					if(a>0 && a<=PageCount)
						CurrentPage =Convert.ToInt32(lblCurrentPage.Text.Trim());
					break;
			}
			
			this.ViewState["PageIndex"] = CurrentPage;
			
			// Here cans can run before BindDataList because rc was already cached on the first
			// request.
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
			this.lbnFirstPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnPrevPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnNextPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnLastPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.GoButton.Command+=new CommandEventHandler(this.Page_OnClick);

			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
