/*
 * Lets a logged-in unit edit its own row in tdw_xx. Page_Load makes sure Session["userid"] holds
 * the unit id. On the first request binder then reads the row, fills the text boxes, presets the
 * three levels of the Hangye1 category control, and fills and selects the address list. su_Click
 * collects the fields back into a WebDataAccess.Organization, saves it with dw_update1 and reloads
 * the form. companyIdLabel carries the row id from binder to su_Click.
 */
namespace hy
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		CompanyProfileEditPage 的摘要说明。
	/// </summary>
	/// 
	public class CompanyProfileEditPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button saveButton;
		protected System.Web.UI.WebControls.TextBox txtDwContent;
		protected System.Web.UI.WebControls.TextBox txtdwfw;
		protected System.Web.UI.WebControls.TextBox txtdwzy;
		protected System.Web.UI.WebControls.DropDownList ddladdress;
		protected System.Web.UI.WebControls.TextBox txtolxfs;
		protected System.Web.UI.WebControls.DropDownList contactTypeList;
		protected System.Web.UI.WebControls.TextBox txtemail;
		protected System.Web.UI.WebControls.TextBox contactPhoneBox;
		protected System.Web.UI.WebControls.TextBox webBox;
		protected System.Web.UI.WebControls.TextBox phoneBox;
		protected System.Web.UI.WebControls.TextBox txtyoubian;
		protected System.Web.UI.WebControls.TextBox contactNameBox;
		protected System.Web.UI.WebControls.TextBox faxBox;
		protected System.Web.UI.WebControls.TextBox txtadr;
		protected System.Web.UI.WebControls.TextBox txtDqname;
		protected System.Web.UI.WebControls.Label companyIdLabel;
		protected System.Web.UI.WebControls.Panel Panel1;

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
			this.saveButton.Click += new System.EventHandler(this.su_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Same session setup as the department page: when authenticated, the id is looked up
			// by login name; otherwise the user goes to error.aspx.
			if(Session["userid"] == null)
			{
				if(Request.IsAuthenticated)
				{
					WebDataAccess.OrganizationOperations dwLogin = new WebDataAccess.OrganizationOperations();
					System.Collections.Hashtable parmsID = dwLogin.userLogin(this.Context.User.Identity.Name);
					Session["userid"] = parmsID["@userid"].ToString();
				}
				else
					Response.Redirect("error.aspx");
			}
			((hy.usercontrol.other_hf)this.FindControl("Other_hf1")).co = "请在这里修改您单位的详细信息。";
			// Binding only on the first request matters here. Load runs before the click handler,
			// so rebinding on a postback would replace the user's edits with stored values before
			// su_Click reads them.
			if(!IsPostBack)
				binder();
		}

		/// <summary>
		/// Fills the list from every taddress row, showing a_name with a_id as the value, then
		/// selects the item whose value equals i; for example, i = 3 selects value "3".
		/// </summary>
		private void binderDdlAddress(int i)
		{
			WebDataAccess.Database dbdwInfoConnect = new WebDataAccess.Database();
			string dwInfoSql = "select * from taddress";
			ddladdress.DataSource = dbdwInfoConnect.createDataSet(dwInfoSql).Tables[0].DefaultView;
			ddladdress.DataTextField = "a_name";
			ddladdress.DataValueField = "a_id";
			ddladdress.DataBind();
			// If no item matches, FindByValue returns null, IndexOf gives -1, and the selection is
			// cleared.
			ddladdress.SelectedIndex = ddladdress.Items.IndexOf(ddladdress.Items.FindByValue(i.ToString()));
		}

		private void binder()
		{
			string strdwInfo = "select * from tdw_xx where d_id=" + Session["userid"].ToString();
			WebDataAccess.Database dbdwInfoConnect = new WebDataAccess.Database();
			System.Data.SqlClient.SqlDataReader dwDataReader = dbdwInfoConnect.doDataReader(strdwInfo);
			// Columns are read by ordinal, so this depends on tdw_xx's column order. Text columns
			// map DBNull to an empty string, while the int reads at ordinals 0, 17–19 and 26 throw
			// on DBNull.
			if(dwDataReader.Read())
			{
				// Kept in the label so su_Click can read back which row to update.
				companyIdLabel.Text = dwDataReader.GetInt32(0).ToString();
				txtDqname.Text = dwDataReader.IsDBNull(3)?"":dwDataReader.GetString(3);
				txtadr.Text = dwDataReader.IsDBNull(4)?"":dwDataReader.GetString(4);
				phoneBox.Text = dwDataReader.IsDBNull(7)?"":dwDataReader.GetString(7);
				faxBox.Text = dwDataReader.IsDBNull(8)?"":dwDataReader.GetString(8);
				webBox.Text = dwDataReader.IsDBNull(12)?"":dwDataReader.GetString(12);
				contactNameBox.Text = dwDataReader.IsDBNull(5)?"":dwDataReader.GetString(5);
				contactPhoneBox.Text = dwDataReader.IsDBNull(6)?"":dwDataReader.GetString(6);
				txtyoubian.Text = dwDataReader.IsDBNull(11)?"":dwDataReader.GetString(11);
				txtemail.Text = dwDataReader.IsDBNull(13)?"":dwDataReader.GetString(13);
				string oTher = dwDataReader.IsDBNull(9)?"":dwDataReader.GetString(9);
				// If the stored value matches no item, IndexOf returns -1 and the selection is
				// cleared.
				contactTypeList.SelectedIndex = contactTypeList.Items.IndexOf(contactTypeList.Items.FindByValue(oTher));
				txtolxfs.Text = dwDataReader.IsDBNull(10)?"":dwDataReader.GetString(10);
				((hy.usercontrol.hangye)this.Page.FindControl("Hangye1")).PresetFirst = dwDataReader.GetInt32(17).ToString();
				((hy.usercontrol.hangye)this.Page.FindControl("Hangye1")).PresetSecond = dwDataReader.GetInt32(18).ToString();
				((hy.usercontrol.hangye)this.Page.FindControl("Hangye1")).PresetThird = dwDataReader.GetInt32(19).ToString();
				txtdwzy.Text = dwDataReader.IsDBNull(14)?"":dwDataReader.GetString(14);
				txtdwfw.Text = dwDataReader.IsDBNull(15)?"":dwDataReader.GetString(15);
				txtDwContent.Text = dwDataReader.IsDBNull(16)?"":dwDataReader.GetString(16);
				binderDdlAddress(dwDataReader.GetInt32(26));
			}
			dwDataReader.Close();
		}
		private void su_Click(object sender, System.EventArgs e)
		{
			WebDataAccess.Organization dwInfo = new WebDataAccess.Organization();
			// Convert.ToInt32 throws FormatException if the label does not hold a number, for
			// example when binder found no row.
			dwInfo.d_id = Convert.ToInt32(companyIdLabel.Text.Trim());
			dwInfo.d_qname = txtDqname.Text.Trim();
			dwInfo.d_addr = txtadr.Text.Trim();
			dwInfo.d_ren = contactNameBox.Text.Trim();
			dwInfo.d_r_tel = contactPhoneBox.Text.Trim();
			dwInfo.d_tel = phoneBox.Text.Trim();
			dwInfo.d_fax = faxBox.Text.Trim();
			dwInfo.d_other_lx = contactTypeList.SelectedValue.Trim();
			dwInfo.d_other_lx_c = txtolxfs.Text.Trim();
			dwInfo.d_youbian = txtyoubian.Text.Trim();
			dwInfo.d_web = webBox.Text.Trim();
			dwInfo.d_email = txtemail.Text.Trim();
			dwInfo.d_zy = txtdwzy.Text.Trim();
			dwInfo.d_p_f = txtdwfw.Text.Trim();
			dwInfo.d_content = txtDwContent.Text.Trim();
			// Each category level from hangye1 is converted to an int; a non-numeric value throws
			// FormatException.
			dwInfo.first_id = Convert.ToInt32(((hy.usercontrol.hangye)this.FindControl("hangye1")).first);
			dwInfo.second_id = Convert.ToInt32(((hy.usercontrol.hangye)this.FindControl("hangye1")).second);
			dwInfo.third_id = Convert.ToInt32(((hy.usercontrol.hangye)this.FindControl("hangye1")).third);
			dwInfo.a_id = ddladdress.SelectedValue;
			WebDataAccess.OrganizationOperations dwInfoChange = new WebDataAccess.OrganizationOperations();
			dwInfoChange.dw_update1(dwInfo);
			// Rebinding reloads the row, so the form shows what the database now holds.
			binder();
			Response.Write("<script>alert('操作成功')</script>");
		}
	}
}
