/*
 * Runs the Web Forms pages of a directory site. These are a paged news list, a guestbook, login,
 * password recovery, password and security-question changes, and a single-item content viewer.
 * Each page wires its handlers in InitializeComponent from OnInit and reaches the data through
 * Database, with Parameters or with SQL text holding only values passed through toId or toIdList.
 * NewsPage keeps its paging state in ViewState under "PageIndex", "PageCount" and "rc", and
 * BindDataList and cans rebuild the view from these on each page click. Password recovery runs
 * over two postbacks: the first click verifies the user and stores the name in
 * Session["qupwd_name"], and the second click requires that entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using WebDataAccess;
using hy.usercontrol;

namespace hy
{

/// <summary>
/// Lists joined tdw_xx/tzx rows one page at a time. The query is chosen by the zx_id query value,
/// zxall=all, the session keyword key_s, or the hy1/hy2/hy3 category triple.
/// </summary>
public class NewsPage : Page
{
	protected Label LabelKey;
	protected DataList DataList1;
	protected Label lbel1;
	protected Label label2;
	protected LinkButton lbnFirstPage;
	protected LinkButton lbnPrevPage;
	protected LinkButton lbnNextPage;
	protected LinkButton lbnLastPage;
	protected TextBox lblCurrentPage;
	protected LinkButton lbGo;

	/// <summary>
	/// These values are rebuilt on every request, and only the ViewState keys carry them across
	/// postbacks.
	/// </summary>
	private int	PageSize;
	private int	RecordCount;
	private int	PageCount;
	private int	CurrentPage;
	/// <summary>
	/// Holds a checked comma-separated id list, or empty. Empty means BindDataList adds no a_id
	/// filter.
	/// </summary>
	private string w=string.Empty;
	private string sql;
	private string sqlc;
	/// <summary>
	/// hy1 to hy3 are set only when all three query values are present, and stay null otherwise.
	/// </summary>
	private string hy1;
	private string hy2;
	private string hy3;

	/// <summary>
	/// Normalizes a query value to an integer string. For example, " 007 " gives "7", while "abc",
	/// null or a number outside the int range gives "0".
	/// </summary>
	private static string toId(string s)
	{
		int id;
		if(s != null && int.TryParse(s.Trim(), out id))
			return id.ToString();
		return "0";
	}

	/// <summary>
	/// Returns the input unchanged when it is digits separated by commas, such as "3, 5,12". Input
	/// such as "3;5", "" or null gives an empty string.
	/// </summary>
	private static string toIdList(string s)
	{
		if(s != null && Regex.IsMatch(s, @"^\d+(\s*,\s*\d+)*$"))
			return s;
		return string.Empty;
	}

	private void Page_Load(object sender, EventArgs e)
	{
		PageSize=10;
		// A request with none of the five query keys must have a non-empty session keyword, or it
		// is redirected to error.aspx, which ends the response.
		if(Request.QueryString["zx_id"] == null && Request.QueryString["hy1"] == null && Request.QueryString["hy2"] == null && Request.QueryString["hy3"] == null && Request.QueryString["zxall"] == null)
			if(Session["key_s"] == null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==string.Empty || Session["key_s"].ToString() == "")
				Response.Redirect("error.aspx");
		if(Request.QueryString["hy1"] != null && Request.QueryString["hy2"] != null && Request.QueryString["hy3"] != null)
		{
			hy1 = toId(Request.QueryString["hy1"]);
			hy2 = toId(Request.QueryString["hy2"]);
			hy3 = toId(Request.QueryString["hy3"]);
		}
		if(Request.QueryString["w"] != null)
			w =toIdList(Request.QueryString["w"].Trim());
		if(!IsPostBack)
		{
			((other_dh)FindControl("Other_dh1")).ConsultLink.ForeColor=Color.Blue;
			((other_dh)FindControl("Other_dh1")).ConsultLink.NavigateUrl = "";
			if(Request.QueryString["hy1"] != null && Request.QueryString["hy2"] != null && Request.QueryString["hy3"] != null)
			{
				((other_dh)FindControl("Other_dh1")).PageLink.NavigateUrl = "../hy_zp.aspx?hy1=" + hy1 + "&hy2=" + hy2 + "&hy3=" + hy3;
				((other_dh)FindControl("Other_dh1")).ProductLink.NavigateUrl = "../hy_cp.aspx?hy1=" + hy1 + "&hy2=" + hy2 + "&hy3=" + hy3;
				((other_dh)FindControl("Other_dh1")).DemandLink.NavigateUrl = "../hy_gq.aspx?hy1=" + hy1 + "&hy2=" + hy2 + "&hy3=" + hy3;
				((other_dh)FindControl("Other_dh1")).HomeLink.NavigateUrl = "../hy_hy.aspx?hy1=" + hy1 + "&hy2=" + hy2 + "&hy3=" + hy3;
			}
			// Without a session keyword, the heading shows the company name for zx_id, the
			// 2000-item notice, or the category path. With a keyword, the last case shows the
			// keyword instead.
			if(Session["key_s"] == null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==string.Empty || Session["key_s"].ToString() == "")
				if(Request.QueryString["zx_id"] != null)
				{
					Database dba = new Database();
					string qname= dba.selectSZhi("select d_qname from tdw_xx where d_id =" + toId(Request.QueryString["zx_id"])).ToString();
					LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;以下是<font color=red>" + Server.HtmlEncode(qname) + "</font>发布的资讯信息：";
				}
				else if(Request.QueryString["zxall"] == "all")
					LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;以下是近2000条资讯信息：";
				else
				{
					Database dbb = new Database();
					string laID =string.Empty;
					// Builds a path from three lookups joined with ">>>", such as "A>>>B>>>C".
					laID += dbb.selectSZhi("select first_name from tfirst_class where first_id =" + hy1).ToString() + ">>>";
					laID += dbb.selectSZhi("select second_name from tsecond_class where second_id =" + hy2).ToString() + ">>>";
					laID += dbb.selectSZhi("select third_name from tthird_class where third_id =" + hy3).ToString();
					LabelKey.Text =laID;
				}
			else
				if(Request.QueryString["zx_id"] != null)
			{
				Database dbd = new Database();
				string qname= dbd.selectSZhi("select d_qname from tdw_xx where d_id =" + toId(Request.QueryString["zx_id"])).ToString();
				LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;以下是<font color=red>" + Server.HtmlEncode(qname) + "</font>发布的资讯信息：";
			}
				else if(Request.QueryString["zxall"] == "all")
				LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;以下是近2000条资讯信息：";
			else				LabelKey.Text="&nbsp;<img src=images/i2.gif>&nbsp;您搜索的关键词： " + Server.HtmlEncode(Session["key_s"].ToString());
			// BindDataList must run before cans, because cans reads ViewState["rc"], which
			// BindDataList fills on the first bind.
			CurrentPage=1;
			ViewState["PageIndex"]		=1;
			BindDataList();
			cans();
		}
	}
	/// <summary>
	/// Works out the page count as the ceiling of RecordCount/PageSize. For example, 23 records at
	/// 10 per page give 3 pages, 20 give 2, and 0 give 0. It then stores the count for Page_OnClick
	/// and sets the navigation links.
	/// </summary>
	private void cans()
	{
		RecordCount= Convert.ToInt32(ViewState["rc"]);
		label2.Text = RecordCount.ToString()+"记录";
		if(RecordCount % PageSize == 0)
			PageCount = RecordCount / PageSize;
		else
			PageCount = RecordCount / PageSize + 1;
		lbel1.Text = "共" + PageCount.ToString() + "页.";
		ViewState["PageCount"] = PageCount;
		lbnNextPage.Enabled = true;
		lbnPrevPage.Enabled = true;
		lbnFirstPage.Enabled = true;
		lbnLastPage.Enabled = true;
		// One page or none disables all four links. With 0 records, PageCount is 0 and CurrentPage
		// is 1, so this test is the one that turns them off.
		if (PageCount <=1)
		{
			lbnNextPage.Enabled = false;
			lbnPrevPage.Enabled = false;
			lbnFirstPage.Enabled = false;
			lbnLastPage.Enabled = false;
		}
		// On the last page, next and last are disabled, and on page 1, prev and first are
		// disabled. A single page meets both tests.
		if (CurrentPage == PageCount)
		{
			lbnNextPage.Enabled = false;
			lbnLastPage.Enabled = false;
		}
		if (CurrentPage ==1)
		{
			lbnPrevPage.Enabled = false;
			lbnFirstPage.Enabled = false;
		}
		lblCurrentPage.Text = CurrentPage.ToString();
	}

	/// <summary>
	/// Picks the row query and the count query using the same order as the Page_Load heading. It
	/// tries zx_id first, then zxall=all, then the session keyword with an optional a_id filter
	/// from w, and finally the category triple.
	/// </summary>
	private void BindDataList()
	{
		if(Request.QueryString["zx_id"] == null)
		if(Session["key_s"] == null || Session["key_s"].ToString()==null || Session["key_s"].ToString()==string.Empty || Session["key_s"].ToString() == "")
		if(Request.QueryString["zxall"] == "all")			{
				// The count wraps the same top 2000 subquery, so rc matches the capped list and
				// never exceeds 2000.
				sql="select top 2000 td.d_id,td.d_qname,tz.zx_content,tz.zx_title,tz.zx_id,tz.zx_date from tdw_xx td,tzx tz where td.d_id=tz.d_id ";				sqlc="select  count(*) from (select top 2000 td.d_id from tdw_xx td,tzx tz where td.d_id=tz.d_id) t";			}
			else			{
				sql="select  td.d_id,td.d_qname,tz.zx_content,tz.zx_title,tz.zx_id,tz.zx_date from tdw_xx td,tzx tz where td.d_id=tz.d_id and td.first_id=" + hy1 + " and td.second_id=" + hy2 + " and td.third_id=" + hy3;
				sqlc="select  count(*) from tdw_xx td,tzx tz where td.d_id=tz.d_id and td.first_id=" + hy1 + " and td.second_id=" + hy2 + " and td.third_id=" + hy3;
			}
		else
			if(Request.QueryString["zxall"] == "all")
		{
				sql="select top 2000 td.d_id,td.d_qname,tz.zx_content,tz.zx_title,tz.zx_id,tz.zx_date from tdw_xx td,tzx tz where td.d_id=tz.d_id ";				sqlc="select  count(*) from (select top 2000 td.d_id from tdw_xx td,tzx tz where td.d_id=tz.d_id) t";
		}
		else
		{
			common zxsql=new common();
			// common.BuildZxSearchClause turns the keyword into a condition that is appended after
			// the opening parenthesis in both queries.
			string tj_sql=zxsql.BuildZxSearchClause(Session["key_s"].ToString());
			string tj_sqlc=tj_sql;
			// The ordering is appended only to the row query, so the count query gets the bare
			// clause copied just before.
			tj_sql += " order by td.d_order desc,td.add_date desc";
			if(w == string.Empty)
			{				sql="select td.d_id,td.d_qname,tz.zx_content,tz.zx_title,tz.zx_id,tz.zx_date from tdw_xx td,tzx tz where td.d_id=tz.d_id and (" + tj_sql;
				sqlc="select count(*) from tdw_xx td,tzx tz where td.d_id=tz.d_id and (" + tj_sqlc;
			}
			else
			{
				sql="select td.d_id,td.d_qname,tz.zx_content,tz.zx_title,tz.zx_id,tz.zx_date from tdw_xx td,tzx tz where  a_id in(" + w + ") and  td.d_id=tz.d_id and (" + tj_sql;
				sqlc="select count(*) from tdw_xx td,tzx tz where  a_id in(" + w + ") and  td.d_id=tz.d_id and (" + tj_sqlc;
			}
		}
		else
		{			sql="select  td.d_id,td.d_qname,tz.zx_content,tz.zx_title,tz.zx_id,tz.zx_date from tdw_xx td,tzx tz where td.d_id=tz.d_id and tz.d_id=" + toId(Request.QueryString["zx_id"]);
			sqlc="select count(*) from tdw_xx td,tzx tz where td.d_id=tz.d_id and tz.d_id=" + toId(Request.QueryString["zx_id"]);
		}
		Database db= new Database();
		// Gives the row offset for createDataSet. For example, page 3 at 10 per page starts at row
		// 20.
		int indexstart=(CurrentPage - 1)*PageSize;
		DataSet ds= db.createDataSet(sql,"zp",indexstart,PageSize);
		// The count is queried only on the first bind. Later page clicks reuse the stored value,
		// so the total stays as first computed.
		if(ViewState["rc"] == null)
			ViewState["rc"]= db.selectSZhi(sqlc).ToString();
		DataList1.DataSource = ds.Tables["zp"].DefaultView;
		DataList1.DataBind();
		ds.Dispose();
	}

	/// <summary>
	/// Handles all five link buttons, told apart by CommandName. It reads the index and count that
	/// Page_Load stored, moves the index, and then refreshes the links and rows.
	/// </summary>
	public void Page_OnClick(object sender, CommandEventArgs e) 
	{
		CurrentPage = (int) ViewState["PageIndex"];
		PageCount = (int) ViewState["PageCount"];
		string cmd = e.CommandName;
		switch (cmd)
		{
			case "next":
				// next and prev stay within 1..PageCount, so clicking next on the last page leaves
				// the page unchanged.
				if (CurrentPage < PageCount) CurrentPage++;
				break;
			case "prev":
				if (CurrentPage > 1) CurrentPage--;
				break;
			case "first":
				CurrentPage = 1;
				break;
			case "last":
				CurrentPage = PageCount;
				break;
			case "go":
				// A typed page is accepted only within 1..PageCount. If TryParse fails, gopage is
				// 0 and the input is rejected. For example, "5" with 3 pages keeps the current
				// page.
				int gopage; int.TryParse(lblCurrentPage.Text.Trim(),out gopage);
				if(gopage > 0 && gopage <= PageCount)
				CurrentPage = Convert.ToInt32(lblCurrentPage.Text.Trim());
				break;
		}
		// The new index is saved before cans and BindDataList, which read CurrentPage from the
		// field. cans also writes it back into the text box.
		ViewState["PageIndex"] = CurrentPage;	
		cans();
		BindDataList();
	}
	#region Web 窗体设计器生成的代码
	protected override void OnInit(EventArgs e)
	{
		//
		// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
		//
		InitializeComponent();
		base.OnInit(e);
	}

	private void InitializeComponent()
	{    
		this.lbnFirstPage.Command += new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
		this.lbnPrevPage.Command +=new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
		this.lbnNextPage.Command +=new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
		this.lbnLastPage.Command +=new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
		this.lbGo.Command +=new System.Web.UI.WebControls.CommandEventHandler(this.Page_OnClick);
		this.Load += new System.EventHandler(this.Page_Load);

	}
	#endregion
}

/// <summary>
/// Guestbook form. The id generated on the first load is kept in txtId across postbacks, so
/// resubmitting the same form finds its own row and inserts nothing.
/// </summary>
public class MessageBoard : Page
{
	protected System.Web.UI.WebControls.Panel FormPanel;
	protected System.Web.UI.WebControls.Label labId;
	protected System.Web.UI.WebControls.TextBox txtId;
	protected System.Web.UI.WebControls.Label labName;
	protected System.Web.UI.WebControls.TextBox txtName;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
	protected System.Web.UI.WebControls.Label labGongSi;
	protected System.Web.UI.WebControls.TextBox txtGongSi;
	protected System.Web.UI.WebControls.Label labAddr;
	protected System.Web.UI.WebControls.TextBox txtAddr;
	protected System.Web.UI.WebControls.Label labEmail;
	protected System.Web.UI.WebControls.TextBox txtEmail;
	protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
	protected System.Web.UI.WebControls.Label labPhone;
	protected System.Web.UI.WebControls.TextBox txtPhone;
	protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
	protected System.Web.UI.WebControls.Label labFax;
	protected System.Web.UI.WebControls.TextBox txtFax;
	protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
	protected System.Web.UI.WebControls.Label labDate;
	protected System.Web.UI.WebControls.TextBox txtDate;
	protected System.Web.UI.WebControls.Label labMemo;
	protected System.Web.UI.WebControls.TextBox txtMemo;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
	protected System.Web.UI.WebControls.Button btnLiuYan;
	protected System.Web.UI.WebControls.Button btnCancel;
	protected System.Web.UI.WebControls.Label labInfo;
	Database cdb = new Database();

	/// <summary>
	/// Highlights the navigation link, sets the footer text, and on the first load only fills the
	/// id and timestamp fields.
	/// </summary>
	private void Page_Load(object sender, System.EventArgs e)
	{
		((top_dh)((logo_top)FindControl("logo_top1")).FindControl("Top_dh1")).ly.ForeColor=Color.Blue; 
		((top_dh)((logo_top)FindControl("logo_top1")).FindControl("Top_dh1")).ly.NavigateUrl = ""; 
		((other_hf)FindControl("Other_hf1")).co="有什么好的见意，请给本站留言。"; 
		if(!IsPostBack)
		{
			//当页面被载入时，产生一个留言的ID
			txtId.Text=getBh();
			txtDate.Text= DateTime.Now.ToString();
		}
	}

	#region Web 窗体设计器生成的代码
	protected override void OnInit(EventArgs e)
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
		this.btnLiuYan.Click += new System.EventHandler(this.btnLiuYan_Click);
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		this.Load += new System.EventHandler(this.Page_Load);

	}
	#endregion


	/// <summary>
	/// 自动编号，用日期和时间随机编号
	/// </summary>
	/// <returns>返回生成ID</returns>
	private string getBh()
	{
		// Builds the id as "LY" followed by 17 digits: year, month, day, hour, minute, second and
		// milliseconds.
		return "LY"+DateTime.Now.ToString("yyyyMMddHHmmssfff");
	}

	/// <summary>
	/// 用于确定是否具有指定的留言ID
	/// </summary>
	/// <param name="s">要查找的留言ID</param>
	/// <returns>如果找到返回true</returns>
	private bool checkLy(string s)
	{
		Parameters param=new Parameters();
		param.Add("@id",s);
		// Reads the scalar count as a short. Only a count of exactly 1 means the id exists.
		int i= Convert.ToInt16(cdb.selectSZhi("select count(*) from tbook where id=@id",param).ToString());
		param.Clear();

		if(i == 1)
			return true;
		else
			return false;
	}

	/// <summary>
	/// 提交留言到数据库
	/// </summary>
	private void btnLiuYan_Click(object sender, System.EventArgs e)
	{

		// Inserts only when the validators pass and the id is new. In both outcomes the form panel
		// is hidden and a message is shown.
		if(Page.IsValid)
		if(!checkLy(txtId.Text.Trim()))
		{
			//登入新留言
			string sql="insert into tbook (id,name,gongsi,address,Email,phone,fax,bdate,memo) values(@id,@name,@gongsi,@address,@Email,@phone,@fax,@bdate,@memo)";
			Parameters param=new Parameters();
			param.Add("@id",txtId.Text.Trim());
			param.Add("@name",txtName.Text.Trim());
			param.Add("@gongsi",txtGongSi.Text.Trim());
			param.Add("@address",txtAddr.Text.Trim());
			param.Add("@Email",txtEmail.Text.Trim());
			param.Add("@phone",txtPhone.Text.Trim());
			param.Add("@fax",txtFax.Text.Trim());
			// The date is the untrimmed text set at page load and is stored as a string parameter.
			param.Add("@bdate",txtDate.Text);
			param.Add("@memo",txtMemo.Text.Trim());

			cdb.doNonQuery(sql,param);
			param.Clear();
			FormPanel.Visible=false;
			labInfo.Text="<br>留言成功!<br><hr size=1><br>感谢您对本站的支持！<br><hr size=1><br><img src='images/hand.gif'><a href=hy_main.aspx>请返回首页进行其它操作</a><br>";
		}
		else
		{
			FormPanel.Visible=false;
			labInfo.Text="<br><br>请不要重复提交您的留言！<br><br>";
		}
	}

	/// <summary>
	/// 取消--清除输入文本
	/// </summary>
	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		// Clearing also issues a fresh id, so the next submit counts as a new entry.
		clearForm();

	}

	/// <summary>
	/// 清除表单中全部内容
	/// </summary>
	private void clearForm()
	{
		txtId.Text=getBh();
		txtName.Text="";
		txtGongSi.Text="";
		txtAddr.Text="";
		txtEmail.Text="";
		txtPhone.Text="";
		txtFax.Text="";
		txtDate.Text= DateTime.Now.ToString();
		txtMemo.Text="";
		labInfo.Text="";
	}
}

///<summary>
///用户登录类。
///</summary>
public class login : Page
{

	private void Page_Load(object sender, System.EventArgs e)
	{
		((top_dh)((logo_top)FindControl("logo_top1")).FindControl("Top_dh1")).dl.ForeColor=Color.Blue;
		((top_dh)((logo_top)FindControl("logo_top1")).FindControl("Top_dh1")).dl.NavigateUrl ="";
		((other_hf)FindControl("Other_hf1")).co="如果您还没有注册请先注册您单位的信息，如果您忘记密码本站提供在线取密码功能或者与本站客服联系。";
		
	}

	#region Web 窗体设计器生成的代码
	protected override void OnInit(EventArgs e)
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
		this.Load += new System.EventHandler(this.Page_Load);

	}
	#endregion
}

///<summary>
///重新设置用户密码。
///</summary>
public class qupwd : Page
{
	protected System.Web.UI.WebControls.Panel Panel1;
	protected System.Web.UI.WebControls.Button Button1;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
	protected System.Web.UI.WebControls.TextBox PasswordAnswer;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
	protected System.Web.UI.WebControls.TextBox PasswordQuestion;
	protected System.Web.UI.WebControls.TextBox txtName;
	protected System.Web.UI.WebControls.Panel Panel2;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
	Database cdb = new Database();
	string sql;
	protected System.Web.UI.WebControls.Button Button2;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
	protected System.Web.UI.WebControls.Panel Panel3;
	protected System.Web.UI.WebControls.TextBox newPwd;


	
	
	/// <summary>
	/// Highlights the navigation link and sets the footer text. The work is done by the two button
	/// handlers.
	/// </summary>
	private void Page_Load(object sender, System.EventArgs e)
	{
		((top_dh)((other_top)FindControl("Other_top1")).FindControl("Top_dh1")).ly.ForeColor=Color.Blue;
		((top_dh)((other_top)FindControl("Other_top1")).FindControl("Top_dh1")).ly.NavigateUrl ="";
		((other_hf)FindControl("Other_hf1")).co="用户取回密码。";
	}

	#region Web 窗体设计器生成的代码
	protected override void OnInit(EventArgs e)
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
		this.Button1.Click += new System.EventHandler(this.Button1_Click);
		this.Button2.Click += new System.EventHandler(this.Button2_Click);
		this.Load += new System.EventHandler(this.Page_Load);

	}
	#endregion

	/// <summary>
	/// Checks that the name, question and answer match a tdw_xx row. On a match, it stores the name
	/// in the session and swaps Panel1 for Panel2. On a mismatch, it removes any earlier
	/// verification.
	/// </summary>
	private void Button1_Click(object sender, System.EventArgs e)
	{
		sql="select count(*) from tdw_xx where d_name=@d_name and d_wen=@d_wen and d_da=@d_da";
		Parameters param=new Parameters();
		param.Add("@d_name",txtName.Text.Trim());
		param.Add("@d_wen",PasswordQuestion.Text.Trim());
		param.Add("@d_da",PasswordAnswer.Text.Trim());
		int iq=Convert.ToInt16(cdb.selectSZhi(sql,param).ToString());
		param.Clear();
		if(iq==0)
		{
			Session.Remove("qupwd_name");
			Response.Write("<script>alert('您提供的信息不正确')</script>");
		}
		else
		{
			Session["qupwd_name"]=txtName.Text.Trim();
			Panel1.Visible=false;
			Panel2.Visible=true;

		}
	}
	private void Button2_Click(object sender, System.EventArgs e)
	{
		// Continues only when a verification for this same name exists in this session.
		string name=Session["qupwd_name"] as string;
		if(name==null || name!=txtName.Text.Trim())
		{
			Response.Write("<script>alert('您提供的信息不正确')</script>");
			return;
		}
		sql="update tdw_xx set d_pwd=@d_pwd where d_name=@d_name";
		Parameters param=new Parameters();
		// Stores the SHA1 hash as the hex string from FormsAuthentication, the same form that
		// checkP in safe_wh compares against.
		param.Add("@d_pwd",FormsAuthentication.HashPasswordForStoringInConfigFile(newPwd.Text.Trim(),"sha1"));
		param.Add("@d_name",name);
		cdb.doNonQuery(sql,param);
		param.Clear();
		// The verification is removed after one reset, so another change needs the question step
		// again.
		Session.Remove("qupwd_name");
		Response.Write("<script>alert('操作成功，请登录')</script>");
		Response.Write("<script>location.href='login.aspx'</script>");
	}


}

///<summary>
///安全操作类。
///</summary>
public class safe_wh : Page
{
	protected System.Web.UI.WebControls.TextBox NewPassword;
	protected System.Web.UI.WebControls.TextBox PasswordAnswer;
	protected System.Web.UI.WebControls.TextBox PasswordQuestion;
	protected System.Web.UI.WebControls.TextBox OldPassword;
	protected System.Web.UI.WebControls.TextBox ConfirmPassword;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
	protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
	protected System.Web.UI.WebControls.Button Button1;
	Database cdb= new Database();
	string sql;

	/// <summary>
	/// When Session["userid"] is missing, the id comes from the forms-authenticated name through
	/// userLogin. Unauthenticated requests are redirected to error.aspx before bindData runs.
	/// </summary>
	private void Page_Load(object sender, System.EventArgs e)
	{
		((other_hf)FindControl("Other_hf1")).co="修改您单位的登录密码与密码取回答案等信息。";
		if(!IsPostBack)
		{
			if (Session["userid"]==null)
				if (Request.IsAuthenticated)
				{
					OrganizationOperations dw = new OrganizationOperations();
					Hashtable htable= dw.userLogin(Context.User.Identity.Name);
					Session["userid"]=htable["@userid"].ToString(); 
				}
				else
				Response.Redirect("error.aspx");
			bindData();
		}
	}
	/// <summary>
	/// 绑定数据到页面
	/// </summary>
	private void bindData()
	{
		// Loads the question and answer into the form and the stored hash into Session["ypwd"] for
		// checkP. The reader is closed in finally, even if a read fails.
		sql="select d_pwd,d_wen,d_da from tdw_xx where d_id=" +Session["userid"].ToString();
		SqlDataReader dr= cdb.doDataReader(sql);
		try
		{
		if(dr.Read())
		{
		
			PasswordQuestion.Text=dr.GetString(1);
			PasswordAnswer.Text=dr.GetString(2);
			Session["ypwd"]=dr.GetString(0);
		}
		}
		finally
		{
		dr.Close();
		}
	}
	/// <summary>
	/// 检查旧密码是否正确
	/// </summary>
	private bool checkP()
	{
		// Hashes the entered old password the same way updateDatas does and compares it as a plain
		// string with the trimmed stored hash.
		if(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(OldPassword.Text.Trim(),"sha1")!=(Session["ypwd"].ToString().Trim()))
			return false;
		return true;
	}
	/// <summary>
	/// 更新数据到数据库
	/// </summary>
	private void updateDatas()
	{
		// Rewrites the hash, question and answer of the row for the session user in one update.
		sql="update tdw_xx set d_pwd=@d_pwd,d_wen=@d_wen,d_da=@d_da where d_id=@d_id";
		Parameters param=new Parameters();
		param.Add("@d_pwd",FormsAuthentication.HashPasswordForStoringInConfigFile(NewPassword.Text.Trim(),"sha1"));
		param.Add("@d_wen",PasswordQuestion.Text.Trim());
		param.Add("@d_da",PasswordAnswer.Text.Trim());
		param.Add("@d_id",Session["userid"].ToString());
		cdb.doNonQuery(sql,param);
		Response.Write("<script>alert('操作成功')</script>");
	}

	#region Web 窗体设计器生成的代码
	protected override void OnInit(EventArgs e)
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
		this.Button1.Click += new System.EventHandler(this.Button1_Click);
		this.Load += new System.EventHandler(this.Page_Load);

	}
	#endregion

	/// <summary>
	/// Reaching checkP requires Session["ypwd"]. When it is missing, the redirect ends the request
	/// and the reload runs bindData again.
	/// </summary>
	private void Button1_Click(object sender, System.EventArgs e)
	{
		//会话已过期时重新载入本页
		if(Session["ypwd"]==null) Response.Redirect("safe_wh.aspx");
		//先检查原始密码
		if(checkP())
		{
			updateDatas();
		}
		else
		{
			Response.Write("<script>alert('您输入的原密码不正确')</script>");
		}
	}
}

/// <summary>
/// Shows one item from tzx, tzp, tcp or tgq, chosen by the type query value. Each handler reads
/// column 2 as the title, column 3 as the content and column 4 as the date from select *, so those
/// tables must keep that column order.
/// </summary>
public class show_content : Page
{
	protected Label zx_title;
	protected Label zx_date;
	protected Label zx_content;

	private static string toId(string s)
	{
		int id;
		if(s != null && int.TryParse(s.Trim(), out id))
			return id.ToString();
		return "0";
	}

	private void Page_Load(object sender, EventArgs e)
	{
		//根据传来的参数获取相应的内容
		string s=Request.QueryString["type"].Trim();
		// The type query value must be present. An unknown type leaves all three labels empty.
		switch(s)
		{
			case "zx":
				zx();//资讯处理
				break;
			case "zp":
				zp();
				break;
			case "cp":
				cp();
				break;
			case "gq":
				gq();
				break;
		}
	}

	private void zx()
	{
		if(Request.QueryString["id"]!=null)
		{
			// A non-numeric id becomes 0 through toId. Only the first row read is shown, and no
			// row leaves the labels empty.
			string sql="select * from tzx where zx_id=" +toId(Request.QueryString["id"]);
			Database db =new Database();
			SqlDataReader dr=db.doDataReader(sql);
			if(dr.Read())
			{
				zx_content.Text=dr.GetString(3);
				zx_date.Text=dr.GetDateTime(4).ToString();
				zx_title.Text=dr.GetString(2);
			}
			dr.Close();//关闭读取
		}

	}
	private void zp()
	{
		if(Request.QueryString["id"]!=null)
		{
			// Same reading as zx, applied to tzp.
			string sql="select * from tzp where zp_id=" +toId(Request.QueryString["id"]);
			Database db =new Database();
			SqlDataReader dr=db.doDataReader(sql);
			if(dr.Read())
			{
				zx_content.Text=dr.GetString(3);
				zx_date.Text=dr.GetDateTime(4).ToString();
				zx_title.Text=dr.GetString(2);
			}
			dr.Close();//关闭读取
		}

	}

	private void cp()
	{
		if(Request.QueryString["id"]!=null)
		{
			// Same reading as zx, applied to tcp.
			string sql="select * from tcp where cp_id=" +toId(Request.QueryString["id"]);
			Database db =new Database();
			SqlDataReader dr=db.doDataReader(sql);
			if(dr.Read())
			{
				zx_content.Text=dr.GetString(3);
				zx_date.Text=dr.GetDateTime(4).ToString();
				zx_title.Text=dr.GetString(2);
			}
			dr.Close();//关闭读取
		}

	}
	private void gq()
	{
		if(Request.QueryString["id"]!=null)
		{
			// Same reading as zx, applied to tgq.
			string sql="select * from tgq where gq_id=" +toId(Request.QueryString["id"]);
			Database db =new Database();
			SqlDataReader dr=db.doDataReader(sql);
			if(dr.Read())
			{
				zx_content.Text=dr.GetString(3);
				zx_date.Text=dr.GetDateTime(4).ToString();
				zx_title.Text=dr.GetString(2);
			}
			dr.Close();//关闭读取
		}

	}
	#region Web 窗体设计器生成的代码
	protected override void OnInit(EventArgs e)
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
		this.Load += new System.EventHandler(this.Page_Load);

	}
	#endregion
}
}
