/*
 * Shows one company's contact card. On the first load, CompanyId is parsed and one tdw_xx row is
 * read by d_id to fill ten labels. The industry label is filled by a second query that turns the
 * row's third_id into a third_name. A null or non-numeric id, or an id with no matching row,
 * leaves the labels as the markup set them.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace hy.usercontrol
{
	/// <summary>
	///		mingpian 的摘要说明。
	/// </summary>
	public class mingpian : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label dw_name;
		protected System.Web.UI.WebControls.Label ContactName;
		protected System.Web.UI.WebControls.Label ContactPhone;
		protected System.Web.UI.WebControls.Label dwhy;
		protected System.Web.UI.WebControls.Label dwaddress;
		protected System.Web.UI.WebControls.Label Telephone;
		protected System.Web.UI.WebControls.Label Fax;
		protected System.Web.UI.WebControls.Label d_youbian;
		protected System.Web.UI.WebControls.Label d_web;
		protected System.Web.UI.WebControls.Label d_email;
		private string _id;
		/// <summary>
		/// Must be set before this control's Load on the first request, because bindData runs only
		/// then.
		/// </summary>
		public string CompanyId
		{
			get
			{return _id; }
			set
			{ _id=value; }
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) bindData(_id);
		}

		private void bindData(string id)
		{
			int companyId;
			// int.TryParse returns false for null, so an unset CompanyId simply skips binding.
			if (!int.TryParse(id, out companyId)) return;
			WebDataAccess.Database mdb = new WebDataAccess.Database();
			System.Data.SqlClient.SqlDataReader mdr;
			// The parsed integer is used instead of the raw string, so only digits reach the query
			// text.
			mdr = mdb.doDataReader("select d_qname,d_ren,d_r_tel,third_id,d_addr,d_tel,d_fax,d_youbian,d_web,d_email from tdw_xx where d_id="+companyId.ToString());
			if (mdr.Read()) 
			{dw_name.Text = mdr["d_qname"].ToString();
				ContactName.Text = mdr["d_ren"].ToString();
				ContactPhone.Text = mdr["d_r_tel"].ToString();
				// Convert.ToString turns a null or DBNull lookup result into an empty string, so
				// the label ends up blank.
				dwhy.Text = Convert.ToString(mdb.selectSZhi("select third_name from tthird_class where third_id ="+mdr["third_id"].ToString()));
				dwaddress.Text = mdr["d_addr"].ToString();
				Telephone.Text = mdr["d_tel"].ToString();
				Fax.Text = mdr["d_fax"].ToString();
				d_youbian.Text = mdr["d_youbian"].ToString();
				d_web.Text = mdr["d_web"].ToString();
				d_email.Text = mdr["d_email"].ToString();
			}
			mdr.Close();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
