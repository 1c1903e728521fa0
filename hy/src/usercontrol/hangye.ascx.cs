/*
 * Provides three cascading drop-down lists for first-, second- and third-level classes. On the
 * first load they are filled in order, and each child list is filtered by its parent's current
 * selected value. Each list then selects its preset value if that value is present. Changing the
 * first list refills the second and third lists; changing the second refills only the third. The
 * selected values are exposed through first, second and third.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using WebDataAccess;
using System.Data.SqlClient;

namespace hy.usercontrol
{
	/// <summary>
	///		hangye 的摘要说明。
	/// </summary>
	public class hangye : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DropDownList ddlfirst;
		protected System.Web.UI.WebControls.DropDownList ddlsecond;
		protected System.Web.UI.WebControls.DropDownList ddlthird;

		
		/// <summary>
		/// Returns an empty string when the list has no selection.
		/// </summary>
		public string first
		{
			get
			{
				return ddlfirst.SelectedValue;
			}
		}
		public string second
		{
			get
			{
				return ddlsecond.SelectedValue;
			}
		}
		public string third
		{
			get
			{
				return ddlthird.SelectedValue;
			}
		}
		/// <summary>
		/// "-1" means no preset. FindByValue("-1") returns null unless some item has that value,
		/// IndexOf(null) gives -1, and setting SelectedIndex to -1 clears the selection, so the
		/// list falls back to its first item.
		/// </summary>
		private string _f1 ="-1";
		private string _f2 ="-1";
		private string _f3 ="-1";
		/// <summary>
		/// Must be set before this control's Load on the first request, because the lists are
		/// filled only then.
		/// </summary>
		public string PresetFirst
		{
			set
			{
				_f1 = value;
			}
		}
		public string PresetSecond
		{
			set
			{
				_f2 = value;
			}
		}
		public string PresetThird
		{
			set
			{
				_f3 = value;
			}
		}

		private void sfirst()

		{
			OrganizationOperations gqw =new OrganizationOperations();
			SqlDataReader sdr = gqw.showClass("tfirst_class");
			ddlfirst.DataSource=sdr;
			ddlfirst.DataValueField="first_id";
			ddlfirst.DataTextField="first_name";
			ddlfirst.DataBind();
			sdr.Close();
			ddlfirst.SelectedIndex = ddlfirst.Items.IndexOf(ddlfirst.Items.FindByValue(_f1));
		}
		private void ssecond()

		{
			OrganizationOperations gqw =new OrganizationOperations();
			int firstId;
			// If parsing fails, firstId stays 0, so an empty first list produces the filter "where
			// first_id=0".
			int.TryParse(ddlfirst.SelectedValue, out firstId);
			string str = " where first_id="+firstId.ToString();
			SqlDataReader sdr = gqw.showClass("tsecond_class",str);
			ddlsecond.DataSource=sdr;
			ddlsecond.DataValueField="second_id";
			ddlsecond.DataTextField="second_name";
			ddlsecond.DataBind();
			sdr.Close();
			// The preset is applied after every refill. A preset that does not belong to the new
			// parent finds no item, and the list falls back to its first entry.
			ddlsecond.SelectedIndex = ddlsecond.Items.IndexOf(ddlsecond.Items.FindByValue(_f2));
		}
		private void sthird()

		{
			OrganizationOperations gqw =new OrganizationOperations();
			int secondId;
			// As in ssecond, an unparsable value filters on second_id=0.
			int.TryParse(ddlsecond.SelectedValue, out secondId);
			string str = " where second_id="+secondId.ToString();
			SqlDataReader sdr = gqw.showClass("tthird_class",str);
			ddlthird.DataSource=sdr;
			ddlthird.DataValueField="third_id";
			ddlthird.DataTextField="third_name";
			ddlthird.DataBind();
			sdr.Close();
			ddlthird.SelectedIndex = ddlthird.Items.IndexOf(ddlthird.Items.FindByValue(_f3));
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				// The order matters: each later call reads the SelectedValue that the previous
				// call just bound.
				sfirst();
				ssecond();
				sthird();
			}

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
			this.ddlfirst.SelectedIndexChanged += new System.EventHandler(this.ddlfirst_SelectedIndexChanged);
			this.ddlsecond.SelectedIndexChanged +=new EventHandler(ddlsecond_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ddlfirst_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The second list is refilled before the third because sthird reads ddlsecond's new
			// selection.
			ssecond();
			sthird();

		}

		private void ddlsecond_SelectedIndexChanged(object sender, EventArgs e)
		{
			sthird();
		}
	}
}
