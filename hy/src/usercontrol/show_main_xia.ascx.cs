/*
 * Lists up to three rows with flag=1 from the table named "t" plus the type property, and shows
 * them in the Repeater for that type: zx, zp, gq or cp. type must be set, for example from markup,
 * before Load runs, because Page_Load trims it to build the query.
 */
namespace hy.usercontrol
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebDataAccess;

	public class show_main_xia : System.Web.UI.UserControl
	{
		/// <summary>
		/// One Database object per control instance, used for the single query in bind.
		/// </summary>
		Database cdb=new Database();
		private string _type;
		public string type
		{
			get{return _type;}
			set{_type=value;}
		}

		private string sql;
		protected System.Web.UI.WebControls.Repeater zx;
		protected System.Web.UI.WebControls.Repeater gq;
		protected System.Web.UI.WebControls.Repeater cp;
		protected System.Web.UI.WebControls.Repeater zp;

		/// <summary>
		/// Each branch binds the reader and closes it after DataBind has read every row. A type
		/// that matches none of the four runs no query and makes no repeater visible.
		/// </summary>
		private void bind(string s)
		{
			if(_type.Trim()=="zx")
			{
				zx.Visible=true;
				zx.DataSource=cdb.doDataReader(s);;
				zx.DataBind();
				((System.Data.SqlClient.SqlDataReader)zx.DataSource).Close();
			}
			if(_type.Trim()=="zp")
			{
				zp.Visible=true;
				zp.DataSource=cdb.doDataReader(s);;
				zp.DataBind();
				((System.Data.SqlClient.SqlDataReader)zp.DataSource).Close();
			}
			if(_type.Trim()=="gq")
			{
				gq.Visible=true;
				gq.DataSource=cdb.doDataReader(s);;
				gq.DataBind();
				((System.Data.SqlClient.SqlDataReader)gq.DataSource).Close();
			}
			if(_type.Trim()=="cp")
			{
				cp.Visible=true;
				cp.DataSource=cdb.doDataReader(s);;
				cp.DataBind();
				((System.Data.SqlClient.SqlDataReader)cp.DataSource).Close();
			}

		}		
	
		private void Page_Load(object sender, System.EventArgs e)
		{	
			// For example, type "zp" gives "select top 3 * from tzp where flag=1".
			sql="select top 3 * from t"+_type.Trim()+" where flag=1";
			bind(sql);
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
