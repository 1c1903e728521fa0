/*
 * Provides the free-text search box. Every load registers js/formscript_main.js and an Enter-key
 * hook on the box. On a valid click, the trimmed keyword goes into Session["key_s"], and browser
 * scripts load js/doing.js and then open hy_hy.aspx, the same hand-off that main_searchs uses for
 * its fixed names.
 */
namespace hy.usercontrol
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.IO;

	/// <summary>
	///		main_search 的摘要说明。
	/// </summary>
	public class main_search : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox key;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			postForm();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Buttons validate before their click events run, so an empty box fails this check and
			// nothing is stored.
			if(RequiredFieldValidator1.IsValid)
			{
				Session["key_s"]=key.Text.Trim();
				Page.RegisterStartupScript("gd","<script language='javascript' src='js/doing.js' type='text/javascript'></script>");
				Page.RegisterStartupScript("zc","<script language='javascript'>window.location.href='hy_hy.aspx'</script>");
			}
		}
		private void postForm()
		{
			key.Attributes.Add("onKeyPress","checkEnter(event,this)");
			// The file is read and registered again on postbacks, under the single key
			// "FormScript".
			StreamReader objreader = new StreamReader(Server.MapPath("js")+"\\formscript_main.js");
			this.Page.RegisterClientScriptBlock("FormScript", objreader.ReadToEnd());
			objreader.Close();
		}
	}
}
