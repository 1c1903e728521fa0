/*
 * Points one of two links according to flag. "hyll" sets hyll to the showhy page and clears key,
 * and any other value, including an unset flag, does the reverse. flag is write-only and must be
 * set before Load.
 */
namespace hy.usercontrol
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class showhy : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.HyperLink key;
		protected System.Web.UI.WebControls.HyperLink hyll;

		private string _flag;
		public string flag
		{
			set{_flag=value;}
		}

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(_flag=="hyll")
			{
				this.hyll.NavigateUrl="../showhy.aspx";
				// An empty NavigateUrl renders the link with no href, so the link on the current
				// side cannot be clicked.
				key.NavigateUrl="";
			}
			else
			{
				 key.NavigateUrl="../hy_main.aspx";
				 this.hyll.NavigateUrl="";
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		

	}
}
