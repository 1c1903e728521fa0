/*
 * Shows ads from tgg, twelve per page, in one of two lists: image ads (gg_image other than 'hxp')
 * in DataList1 inside photoGg, and text ads ('hxp') in DataList2 inside fontGg. LinkButton1 and
 * LinkButton2 switch which panel is visible and start again at page 1. The shared paging buttons
 * go through Page_OnClick, which pages whichever panel is visible. Each bind recounts its own rows
 * into ViewState["rc"], and cans turns that count into a page total and button states.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;

namespace hy
{
	public class MemberAdsPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.LinkButton LinkButton2;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Panel photoGg;
		protected System.Web.UI.WebControls.Panel fontGg;
		protected System.Web.UI.WebControls.DataList DataList2;
		protected System.Web.UI.WebControls.LinkButton GoButton;
		protected System.Web.UI.WebControls.TextBox lblCurrentPage;
		protected System.Web.UI.WebControls.LinkButton lbnLastPage;
		protected System.Web.UI.WebControls.LinkButton lbnNextPage;
		protected System.Web.UI.WebControls.LinkButton lbnPrevPage;
		protected System.Web.UI.WebControls.LinkButton lbnFirstPage;
		protected System.Web.UI.WebControls.Label label2;
		protected System.Web.UI.WebControls.Label lbel1;
		
		protected System.Web.UI.WebControls.HyperLink AdLink;
		/// <summary>
		/// These fields reset on every request; the page index, page count and row count are
		/// carried between postbacks in ViewState.
		/// </summary>
		private int PageSize;
		private int RecordCount;
		private int PageCount;
		private int CurrentPage;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// PageSize is set on every request because the paging handlers run after Load and
			// depend on it.
			PageSize=12;
			if(!IsPostBack)
			{
				
				CurrentPage = 1;
				this.ViewState["PageIndex"] = 1;
                // The first visit shows the image list, and binding comes before cans so that
                // ViewState["rc"] holds that list's count.
                bindPhoto();
				cans();
			}

		}

		/// <summary>
		/// Rounds the count up to whole pages: 30 ads give 3 pages and 24 give 2. It stores the
		/// total and enables only the buttons that can move; on a single page, or with none, all
		/// four are off.
		/// </summary>
		private void cans()
		{
			RecordCount=Convert.ToInt32(this.ViewState["rc"]);
			 label2.Text =RecordCount+"记录";
			
			if(RecordCount % PageSize == 0)
			{
				PageCount=RecordCount/PageSize;				
			}
			else
			{
				PageCount=RecordCount/PageSize + 1;				
			}
			lbel1.Text = "共"+PageCount+"页.";
			
			this.ViewState["PageCount"]=PageCount;
		
			lbnNextPage.Enabled=true;
			lbnPrevPage.Enabled=true;
			lbnFirstPage.Enabled=true;
			lbnLastPage.Enabled=true;

			if(PageCount<=1)
			{
				lbnNextPage.Enabled=false;
				lbnPrevPage.Enabled=false;
				lbnFirstPage.Enabled=false;
				lbnLastPage.Enabled=false;
			}
			
			if(CurrentPage==PageCount)
			{
				lbnNextPage.Enabled=false;
				lbnLastPage.Enabled=false;
			}
			
			if(CurrentPage==1)
			{
				lbnPrevPage.Enabled=false;
				lbnFirstPage.Enabled=false;
			}
			lblCurrentPage.Text=CurrentPage.ToString();

		}

		/// <summary>
		/// Keeps a trimmed id of one to nine ASCII digits and turns anything else into "0", so " 7
		/// " gives "7" and "7;" gives "0". Null is returned as null.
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
		/// Looks up the unit's name and shortens it. Because the test is &gt;=, a name of exactly
		/// 15 characters also gets "……" appended, and a 20-character name becomes its first 15
		/// characters plus "……".
		/// </summary>
		public string checkdw(string id)
		{
			Database db2=new Database();
			string s2=db2.selectSZhi("select d_qname from tdw_xx where d_id =" + SafeId(id)).ToString();
			if(s2.Length>=15)
			{
				return s2.Substring(0,15) +"……";
			}
			else
				return s2;
		}
		/// <summary>
		/// Only text longer than 30 characters is cut to 30 plus "……", so a 30-character text is
		/// returned whole. s must not be null.
		/// </summary>
		public string jiquString(string s)
		{
			if(s.Length>30)
			{
				return s.Substring(0,30) +"……";
			}
			else
				return s;
		}
		
		/// <summary>
		/// Unlike the photo bind, this lists only rows whose gg_image is 'hxp'. Both binds recount
		/// on every call, so rc always follows the list bound last.
		/// </summary>
		private  void bindFont()
		{
			Database db=new Database();
		
			string sql="select gg_id,d_id,gg_image,gg_content from tgg where gg_image='hxp' order by gg_order";
			// Page 2 with a size of 12 gives an offset of 12.
			int offset=(CurrentPage - 1)*PageSize;
			DataSet ds=db.createDataSet(sql,"font",offset,PageSize);

			string sqlc="select count(*) from tgg where gg_image='hxp'";
			this.ViewState["rc"]=db.selectSZhi(sqlc).ToString();
		
			this.DataList2.DataSource=ds.Tables["font"].DefaultView;
			this.DataList2.DataBind();
			ds.Dispose();
		}
		private  void bindPhoto()
		{
			Database db=new Database();
		
			string sql="select gg_id,d_id,gg_image,gg_content from tgg where gg_image<>'hxp' order by gg_order";
			int offset=(CurrentPage - 1)*PageSize;
			DataSet ds=db.createDataSet(sql,"photo",offset,PageSize);

			string sqlc="select count(*) from tgg where gg_image<>'hxp'";
			this.ViewState["rc"]=db.selectSZhi(sqlc).ToString();
		
			this.DataList1.DataSource=ds.Tables["photo"].DefaultView;
			this.DataList1.DataBind();
			ds.Dispose();
		}

		/// <summary>
		/// CommandName decides the move; any other name keeps the page. The page index is saved
		/// before cans runs, so the button states match the new page.
		/// </summary>
		public void Page_OnClick(Object sender, CommandEventArgs e)
		{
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
			
			// Only the shown list is rebound, so ViewState["rc"] keeps that list's count.
			cans();
			// The visible panel decides which list is fetched for the new page.
			if(photoGg.Visible)
				bindPhoto();
			else
				bindFont();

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
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.LinkButton2.Click += new System.EventHandler(this.LinkButton2_Click);
			this.lbnFirstPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnPrevPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnNextPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.lbnLastPage.Command+=new CommandEventHandler(this.Page_OnClick);
			this.GoButton.Command+=new CommandEventHandler(this.Page_OnClick);
			
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Switches to the image list at page 1; the bind comes before cans so the button states
		/// use the image count.
		/// </summary>
		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			photoGg.Visible=true;
			fontGg.Visible=false;
			CurrentPage = 1;
			this.ViewState["PageIndex"] = 1;
			bindPhoto();
			cans();
			

			
		}

		/// <summary>
		/// Switches to the text list at page 1; bindFont replaces rc before cans reads it.
		/// </summary>
		private void LinkButton2_Click(object sender, System.EventArgs e)
		{
			photoGg.Visible=false;
			fontGg.Visible=true;
			CurrentPage = 1;
			this.ViewState["PageIndex"] = 1;
			bindFont();
			cans();

		}

		
	}
}
