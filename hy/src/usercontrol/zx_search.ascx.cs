/*
 * Fills six link buttons with the m_name values of the first six rows the reader returns from
 * tmainzxsearch. Each click stores that link's text in Session["key_s"] as a search keyword and
 * registers scripts that load doing.js and send the browser to hy_zx.aspx. The query runs on every
 * load, postbacks included, so the texts are set again before a click handler reads them.
 */
namespace hy.usercontrol
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;
	using WebDataAccess;

	public class zx_search : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.LinkButton Linkbutton2;
		protected System.Web.UI.WebControls.LinkButton Linkbutton3;
		protected System.Web.UI.WebControls.LinkButton Linkbutton4;
		protected System.Web.UI.WebControls.LinkButton Linkbutton5;
		protected System.Web.UI.WebControls.LinkButton Linkbutton6;

		private void Page_Load(object sender, System.EventArgs e)
		{   
			Database p=new Database();
			// The query has no ORDER BY, so the database decides which rows come first and which
			// link each one fills.
			string sqlid="select m_name from tmainzxsearch";
			SqlDataReader sdr=p.doDataReader(sqlid);
			// Each Read moves forward one row, and once it returns false the later calls do too.
			// For example, with four rows, Linkbutton5 and Linkbutton6 keep their markup text.
			if(sdr.Read())
				this.LinkButton1.Text=sdr.GetString(0);
			if(sdr.Read())
				this.Linkbutton2.Text=sdr.GetString(0);
			if(sdr.Read())
				this.Linkbutton3.Text=sdr.GetString(0);
			if(sdr.Read())
				this.Linkbutton4.Text=sdr.GetString(0);
			if(sdr.Read())
				this.Linkbutton5.Text=sdr.GetString(0);
			if(sdr.Read())
				this.Linkbutton6.Text=sdr.GetString(0);
			sdr.Close();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Linkbutton2.Click += new System.EventHandler(this.Linkbutton2_Click);
			this.Linkbutton3.Click += new System.EventHandler(this.Linkbutton3_Click);
			this.Linkbutton4.Click += new System.EventHandler(this.Linkbutton4_Click);
			this.Linkbutton5.Click += new System.EventHandler(this.Linkbutton5_Click);
			this.Linkbutton6.Click += new System.EventHandler(this.Linkbutton6_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Uses the same script keys "gd" and "zc" as the other search controls, and the page emits
		/// only one script per key. The move to hy_zx.aspx happens in the browser.
		/// </summary>
		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=this.LinkButton1.Text;			
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_zx.aspx'</script>");
		}

		/// <summary>
		/// Same as LinkButton1_Click, but the keyword is Linkbutton2's text.
		/// </summary>
		private void Linkbutton2_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=this.Linkbutton2.Text;			
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_zx.aspx'</script>");
		}

		/// <summary>
		/// Same as LinkButton1_Click, but the keyword is Linkbutton3's text.
		/// </summary>
		private void Linkbutton3_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=this.Linkbutton3.Text;			
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_zx.aspx'</script>");
		}

		/// <summary>
		/// Same as LinkButton1_Click, but the keyword is Linkbutton4's text.
		/// </summary>
		private void Linkbutton4_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=this.Linkbutton4.Text;			
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_zx.aspx'</script>");
		}

		/// <summary>
		/// Same as LinkButton1_Click, but the keyword is Linkbutton5's text.
		/// </summary>
		private void Linkbutton5_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=this.Linkbutton5.Text;			
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_zx.aspx'</script>");
		}

		/// <summary>
		/// Same as LinkButton1_Click, but the keyword is Linkbutton6's text.
		/// </summary>
		private void Linkbutton6_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=this.Linkbutton6.Text;			
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_zx.aspx'</script>");
		}

	}
}
