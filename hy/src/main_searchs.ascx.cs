/*
 * Fills six quick-search link buttons with names from the tmainsearch table and, on a click, hands
 * the chosen name to hy_hy.aspx. On the first load, up to six m_name values are read and joined
 * with '|', for example "A|B|C". The joined string is cached under key "s" with a dependency on
 * cache.xml, so the query runs again only after that file changes or the entry is evicted. The
 * string is then split back through fkstring and written into the button texts. Every click
 * handler stores its button's text in Session["key_s"] and registers browser scripts that load
 * js/doing.js and then open hy_hy.aspx.
 */
namespace hy
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		main_searchs 的摘要说明。
	/// </summary>
	public class main_searchs : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.LinkButton Linkbutton2;
		protected System.Web.UI.WebControls.LinkButton Linkbutton3;
		protected System.Web.UI.WebControls.LinkButton Linkbutton4;
		protected System.Web.UI.WebControls.LinkButton Linkbutton5;
		protected System.Web.UI.WebControls.LinkButton Linkbutton6;

		protected System.Web.UI.WebControls.LinkButton LinkButton1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// A null entry means the list was never built or was dropped. CategoryList keys
				// its entries "s" followed by a number, which never equals the plain key "s".
				string s=(string)Cache["s"];
				WebDataAccess.Database mdb;
				System.Data.SqlClient.SqlDataReader sdr;
				if (s==null)
				{ 
				mdb = new WebDataAccess.Database();
				s = string.Empty;
				sdr = mdb.doDataReader("select m_name from tmainsearch");
				try
				{
				// Six separate Read calls cap the list at six names, one per link button, and any
				// later rows are ignored. With no rows, s stays empty.
				if (sdr.Read()) s +=sdr.GetString(0);
				if (sdr.Read()) s = s+"|"+sdr.GetString(0);
				if (sdr.Read()) s = s+"|"+sdr.GetString(0);
				if (sdr.Read()) s = s+"|"+sdr.GetString(0);
				if (sdr.Read()) s = s+"|"+sdr.GetString(0);
				if (sdr.Read()) s = s+"|"+sdr.GetString(0);
				}
				finally
				{
				// The finally block closes the reader even if GetString throws, which it does on a
				// NULL m_name.
				sdr.Close();
				}
				// Touching or replacing cache.xml invalidates the entry, so the next first load
				// queries the table again.
				Cache.Insert("s",s,new System.Web.Caching.CacheDependency(Server.MapPath("cache.xml")));
				}
				WebDataAccess.Database mmdb = new WebDataAccess.Database();
				string[] list = mmdb.fkstring('|',s);
				// Piece i goes to the control with ID "LinkButton" + (i+1); for example, list[2]
				// goes to LinkButton3. Each index must match an existing button. The texts are set
				// only when IsPostBack is false, and view state keeps them so the click handlers
				// can read Text on postback.
				for (int i=0;i<list.Length;i++) ((System.Web.UI.WebControls.LinkButton)this.FindControl("LinkButton"+(i+1).ToString())).Text=list[i];
			}
					}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the click and Load handlers are attached
		/// before those events fire.
		/// </summary>
		override protected void OnInit(EventArgs e)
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
		/// The navigation happens in the browser after the response renders, so doing.js is
		/// included in the same page before the jump to hy_hy.aspx.
		/// </summary>
		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			
			Session["key_s"]=LinkButton1.Text;
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_hy.aspx'</script>");
			
		}

		/// <summary>
		/// Same hand-off as LinkButton1_Click, for the second button.
		/// </summary>
		private void Linkbutton2_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=Linkbutton2.Text;
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_hy.aspx'</script>");
		}

		/// <summary>
		/// Same hand-off, for the third button.
		/// </summary>
		private void Linkbutton3_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=Linkbutton3.Text;
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_hy.aspx'</script>");
		}

		/// <summary>
		/// Same hand-off, for the fourth button.
		/// </summary>
		private void Linkbutton4_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=Linkbutton4.Text;
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_hy.aspx'</script>");
		}

		/// <summary>
		/// Same hand-off, for the fifth button.
		/// </summary>
		private void Linkbutton5_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=Linkbutton5.Text;
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_hy.aspx'</script>");
		}
		/// <summary>
		/// Same hand-off, for the sixth button.
		/// </summary>
		private void Linkbutton6_Click(object sender, System.EventArgs e)
		{
			Session["key_s"]=Linkbutton6.Text;
			Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
			Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_hy.aspx'</script>");
		}
	}
}
