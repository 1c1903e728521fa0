/*
 * Builds a search form with two panels over the same taddress list. The first panel sends the user
 * to one of five listing pages, chosen by radio button, with the picked address ids in the query
 * string and the trimmed keyword in Session["key_s"]. The second panel sends the user to
 * hy_hy.aspx with the address ids plus three values read from the hangye1 user control.
 * LinkButton1 and LinkButton2 switch which panel is visible. The shared temp field collects the
 * selected ids as a comma list just before each redirect.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

namespace hy
{
	/// <summary>
	/// hy_gjsearch 的摘要说明。
	/// </summary>
	public class hy_gjsearch : System.Web.UI.Page
	{

		private string sql;
		/// <summary>
		/// A single Database instance, used by bindAddress for both list boxes.
		/// </summary>
		private WebDataAccess.Database cdb=new WebDataAccess.Database();
		//查询全局变量
		private string temp=string.Empty;

		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.TextBox key;
		protected System.Web.UI.WebControls.ListBox lbAddress;
		protected System.Web.UI.WebControls.RadioButton DecorOption;
		protected System.Web.UI.WebControls.RadioButton IndustryOption;
		protected System.Web.UI.WebControls.RadioButton SupplyOption;
		protected System.Web.UI.WebControls.RadioButton ProductOption;
		protected System.Web.UI.WebControls.RadioButton RecruitOption;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox AddressKey;
		protected System.Web.UI.WebControls.Label error;
		protected System.Web.UI.WebControls.ListBox lbAddress1;
		protected System.Web.UI.WebControls.Label error1;
		protected System.Web.UI.WebControls.LinkButton Linkbutton3;
		protected System.Web.UI.WebControls.LinkButton Linkbutton4;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.LinkButton LinkButton2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Binding happens only on the first request. On postbacks the list items and the
			// user's selections are restored from view state, so rebinding would wipe the
			// selections.
			if (!IsPostBack)
				bindAddress();
		}

		/// <summary>
		/// 绑定地址
		/// </summary>
		private void bindAddress()
		{
			// Each list box gets its own DataSet from a separate call on the same query. Both
			// lists show a_name and post back a_id.
			sql="select * from taddress";
			lbAddress.DataSource = cdb.createDataSet(sql).Tables[0].DefaultView;
			lbAddress1.DataSource = cdb.createDataSet(sql).Tables[0].DefaultView;
			lbAddress.DataTextField="a_name";
			lbAddress.DataValueField="a_id";
			lbAddress.DataBind();
			lbAddress1.DataTextField="a_name";
			lbAddress1.DataValueField="a_id";
			lbAddress1.DataBind();
		}

		/// <summary>
		/// Picks the target page as "hy_"+t+".aspx". For example, t "zp" with ids 4 and 9 selected
		/// gives hy_zp.aspx?w=4,9, and with nothing selected it gives hy_zp.aspx with no w.
		/// </summary>
		private void bindHy(string t)
		{
			for (int i=0;i<lbAddress.Items.Count;i++)
				if (lbAddress.Items[i].Selected)
					temp = temp+lbAddress.Items[i].Value+",";
			if (temp != string.Empty || temp!="")
			{
				// Removes the trailing comma left by the loop, so "4,9," becomes "4,9".
				temp = temp.Substring(0,temp.Length -1);
				// Response.Redirect(string) ends the current response, so nothing after it runs in
				// this request.
				Response.Redirect("hy_"+t+".aspx?w="+temp);
			}
			else
			{
				Response.Redirect("hy_"+t+".aspx");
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.LinkButton2.Click += new System.EventHandler(this.LinkButton2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// SelectedValue is "" when no item is selected, which leads to the error message
			// instead of a search.
			if (this.lbAddress.SelectedValue != "")
			{
				// The keyword goes into the session rather than the URL. The listing page reads it
				// back from Session["key_s"].
				if (key.Text!=string.Empty ||key.Text!="")
					Session["key_s"] = key.Text.Trim();
				else
					Session["key_s"] = string.Empty;
				// The options are tested in this order. The first checked one redirects and ends
				// the request, so only one target page is ever reached.
				if (IndustryOption.Checked)
				{
					bindHy("hy");
				}
				if (RecruitOption.Checked )
				{
					bindHy("zp");
				}
				if (DecorOption.Checked)
				{
					bindHy("zx");
				}
				if (ProductOption.Checked )
				{
					bindHy("cp");
				}
				if (SupplyOption.Checked)
				{
					bindHy("gq");
				}
			}
			else
			{
				error.Visible=true;
				error.Text="请选择您要求搜索的地区!";
			}
		}

		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=true;
			Panel2.Visible=false;
		}

		private void LinkButton2_Click(object sender, System.EventArgs e)
		{
			Panel2.Visible=true;
			Panel1.Visible=false;
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			if (this.lbAddress1.SelectedValue != "")
			{
				Session["key_s"] = AddressKey.Text.Trim();
				// The three values from the hangye1 user control are passed on unchanged as hy1,
				// hy2 and hy3.
				hy.usercontrol.hangye hh=(hy.usercontrol.hangye)this.FindControl("hangye1");
				string one=hh.first;
				string two=hh.second;
				string three=hh.third;
				int i;
				for (i=0;i<lbAddress1.Items.Count;i++)
					if (lbAddress1.Items[i].Selected)
						temp = temp+lbAddress1.Items[i].Value+",";
				// The check at the top guarantees at least one selected item, so temp always ends
				// with a comma here. For example, "3,7," becomes "3,7".
				temp=temp.Substring(0,temp.Length-1);
				Response.Redirect("hy_hy.aspx?w="+temp+"&hy1="+one+"&hy2="+two+"&hy3="+three);
			}
			else
			{
				error1.Visible=true;
				error1.Text="请选择您要求搜索的地区!";
			}

		}

	}
}
