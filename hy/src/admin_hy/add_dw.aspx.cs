/*
 * Registers an organization in two steps. Panel preg2 collects account data and checks the user
 * name, and panel preg3 collects company details, region and department rows. Department rows are
 * dynamic TextBox pairs in tbumen, and ViewState["count"] records how many exist so Page_Load can
 * rebuild them on each postback. Submitting inserts the organization through
 * OrganizationOperations, looks up its id by user name and inserts one tbumen row per department.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;
using System.Web.Security;
namespace hy.admin_hy
{
	/// <summary>
	/// add_dw 的摘要说明。
	/// </summary>
	public class add_dw : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Panel preg2;
		protected System.Web.UI.WebControls.TextBox txtDqname;
		protected System.Web.UI.WebControls.TextBox txtadr;
		protected System.Web.UI.WebControls.TextBox txtfax;
		protected System.Web.UI.WebControls.TextBox txtlxr;
		protected System.Web.UI.WebControls.TextBox txtyoubian;
		protected System.Web.UI.WebControls.TextBox txtdwtel;
		protected System.Web.UI.WebControls.TextBox txtweb;
		protected System.Web.UI.WebControls.TextBox txtlxtel;
		protected System.Web.UI.WebControls.TextBox txtemail;
		protected System.Web.UI.WebControls.DropDownList ddllxfs;
		protected System.Web.UI.WebControls.TextBox txtolxfs;
		protected System.Web.UI.WebControls.TextBox txtbuname;
		protected System.Web.UI.WebControls.TextBox txtbutel;
		protected System.Web.UI.WebControls.Button btnBumen;
		protected System.Web.UI.WebControls.Table tbumen;
		protected System.Web.UI.WebControls.TextBox txtdwzy;
		protected System.Web.UI.WebControls.TextBox txtdwfw;
		protected System.Web.UI.WebControls.Button SubmitButton;
		protected System.Web.UI.WebControls.TextBox txtname;
		protected System.Web.UI.WebControls.RequiredFieldValidator rname;
		protected System.Web.UI.WebControls.LinkButton checkuser;
		protected System.Web.UI.WebControls.Label errmessage;
		protected System.Web.UI.WebControls.TextBox txtpwd;
		protected System.Web.UI.WebControls.RequiredFieldValidator rpwd;
		protected System.Web.UI.WebControls.TextBox txtpwd2;
		protected System.Web.UI.WebControls.CompareValidator cpwd;
		protected System.Web.UI.WebControls.TextBox pwdw;
		protected System.Web.UI.WebControls.RequiredFieldValidator wpwd;
		protected System.Web.UI.WebControls.TextBox pwda;
		protected System.Web.UI.WebControls.RequiredFieldValidator dpwd;
		protected System.Web.UI.WebControls.Button NextStepButton;
		protected System.Web.UI.WebControls.Panel preg3;
		protected System.Web.UI.WebControls.DropDownList ddladdress;
		protected DXControls.DXTB txtContent;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The address list is bound only on the first request; view state keeps its items
			// across postbacks.
			if(!IsPostBack)
				binderDdlAddress();
			if(!Request.IsAuthenticated)
				Response.Redirect("../login.aspx");
			// The message label is hidden on every request and is shown again only by the handlers
			// that set its text.
			errmessage.Visible=false;

			// The page does not keep dynamic rows between requests, so they are recreated on each
			// postback before event handlers run. Rebuilding them in the same order gives the same
			// IDs, so submitted values reach the matching boxes.
			if(ViewState["count"]!=null)
for(int i=0;i<	Convert.ToInt16(ViewState["count"]);i++)
					Addbumen();
			
			// 在此处放置用户代码以初始化页面
		}

		//加入单位的操作
		private void ozc()
		{
			WebDataAccess.Organization cdw=new Organization();
			cdw.d_name=txtname.Text.Trim();
			// The password is stored as a SHA-1 hash produced by FormsAuthentication.
			cdw.d_pwd=FormsAuthentication.HashPasswordForStoringInConfigFile(txtpwd.Text.Trim(),"sha1");
			cdw.d_da=pwda.Text.Trim();
			cdw.d_wen=pwdw.Text.Trim();
			
			cdw.d_qname=txtDqname.Text.Trim();
			cdw.d_addr=txtadr.Text.Trim();
			cdw.d_ren=txtlxr.Text.Trim();
			cdw.d_r_tel=txtlxtel.Text.Trim();
			cdw.d_tel=txtdwtel.Text.Trim();
			cdw.d_fax=txtfax.Text.Trim();
			cdw.d_other_lx=ddllxfs.SelectedValue.Trim();
			cdw.d_other_lx_c=txtolxfs.Text.Trim();
			cdw.d_youbian=txtyoubian.Text.Trim();
			cdw.d_web=txtweb.Text.Trim();
			cdw.d_email=txtemail.Text.Trim();
			cdw.d_zy=txtdwzy.Text.Trim();
			cdw.d_p_f=txtdwfw.Text.Trim();
			cdw.d_content=txtContent.Text.Trim();
			// The three category ids come from the hangye1 user control and are converted to
			// integers. A non-numeric value makes Convert.ToInt32 throw.
			cdw.first_id=Convert.ToInt32(((hy.usercontrol.hangye)this.FindControl("hangye1")).first);
			cdw.second_id=Convert.ToInt32(((hy.usercontrol.hangye)this.FindControl("hangye1")).second);
			cdw.third_id=Convert.ToInt32(((hy.usercontrol.hangye)this.FindControl("hangye1")).third);
			cdw.a_id=ddladdress.SelectedValue;

			WebDataAccess.OrganizationOperations cd=new OrganizationOperations();
			cd.AddOrganization(cdw);
		}

		private void binderDdlAddress()
		{
			WebDataAccess.Database db=new Database();
			string sql="select * from taddress";
			ddladdress.DataSource=db.createDataSet(sql).Tables[0].DefaultView;
			ddladdress.DataTextField="a_name";
			ddladdress.DataValueField="a_id";
			ddladdress.DataBind();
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
			this.checkuser.Click += new System.EventHandler(this.checkuser_Click);
			this.NextStepButton.Click += new System.EventHandler(this.NextStepButton_Click);
			this.btnBumen.Click += new System.EventHandler(this.btnBumen_Click);
			this.SubmitButton.Click += new System.EventHandler(this.SubmitButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void checkuser_Click(object sender, System.EventArgs e)
		{
			OrganizationOperations op=new OrganizationOperations();
			// check_k is tested first, so an empty name gets that message rather than the
			// duplicate-name message.
			if(op.check_k(txtname.Text.Trim()))
			{
				errmessage.Text="用户名不能为空";
				errmessage.Visible=true;
			}
			else if(op.check_ku(txtname.Text.Trim()))
			{
				errmessage.Text="用户名已经存在，请重新选择您的用户名";
				errmessage.Visible=true;
			}
			else
			{
				errmessage.Text="恭喜，你的用户名可以注册！";
				errmessage.Visible=true;
			}
		}

		private void NextStepButton_Click(object sender, System.EventArgs e)
		{
			OrganizationOperations op=new OrganizationOperations();
			// The panels switch only when check_ku reports the name is not taken. Otherwise the
			// first step stays visible with an error.
			if(!op.check_ku(txtname.Text.Trim()))
			{
				(((Panel)this.FindControl("preg2"))).Visible=false;
				preg3.Visible=true;
			}
			else
			{
				errmessage.Text="用户名已经存在，请重新选择您的用户名";
				errmessage.Visible=true;
			}
		}

		private void SubmitButton_Click(object sender, System.EventArgs e)
		{
			// The organization must be inserted first, because userLogin then looks it up by name
			// to get the d_id used for the department rows.
			ozc();
			
			OrganizationOperations op=new OrganizationOperations();
			Database cdb=new Database();

			Hashtable hs=op.userLogin(txtname.Text.Trim());
			
			for(int i=0;i<tbumen.Rows.Count;i++)
			{
				Response.Write(tbumen.Rows.Count);
				// Row i holds the boxes txtN{i} and txtT{i}, matching the IDs that Addbumen gave
				// them.
				string name=((TextBox)tbumen.Rows[i].FindControl("txtN"+i.ToString())).Text;
				string tel=((TextBox)tbumen.Rows[i].FindControl("txtT"+i.ToString())).Text;
			
				
				string sql="insert into tbumen(d_id,b_name,b_tel) values(@d_id,@b_name,@b_tel)";
				WebDataAccess.Parameters ps = new Parameters();
				// The new organization's id is read from the hashtable under the key @userid.
				ps.Add("@d_id",hs["@userid"].ToString());
				ps.Add("@b_name",name);
				ps.Add("@b_tel",tel);
				cdb.doNonQuery(sql,ps);
				ps.Clear();
			}
			((Panel)this.FindControl("preg3")).Visible=false;
			((Panel)this.FindControl("preg2")).Visible=true;
			
		}

		private void btnBumen_Click(object sender, System.EventArgs e)
		{
			// Both the department name and the phone must be non-blank after trimming. Otherwise
			// an alert is written and no row is added.
			if(txtbuname.Text.Trim()==""|| txtbuname.Text.Trim()==string.Empty ||txtbuname.Text.Trim()==null|| 
				txtbutel.Text.Trim()==""||txtbutel.Text.Trim()==string.Empty ||txtbutel.Text.Trim()==null)
					Response.Write("<script>alert('部门名称和电话不能为空!')</script>");
			else
			{
				Addbumen();
				txtbuname.Text="";
				txtbutel.Text="";
				// A missing count converts to 0, so the first department added sets it to 1.
				// Page_Load uses this number to rebuild the rows.
				ViewState["count"]= Convert.ToInt16(ViewState["count"])+1;		
			}
			
		}

		//添加部门
		private void Addbumen()
		{
			TableRow tr=new TableRow();
			TableCell tc=new TableCell();
			tc.HorizontalAlign=HorizontalAlign.Center;
			TextBox tb=new TextBox();
			// IDs come from the current row count, so with two rows present the new boxes are
			// txtN2 and txtT2.
			tb.ID="txtN"+tbumen.Rows.Count.ToString();
			// The boxes start with the current entry text. When Page_Load rebuilds rows, this is
			// whatever those inputs hold at that moment.
			tb.Text=txtbuname.Text.Trim();
			tc.Controls.Add(tb);
			tr.Cells.Add(tc);
			tc=new TableCell();
			tb=new TextBox();
			tb.ID="txtT"+tbumen.Rows.Count.ToString();
			tb.Text=txtbutel.Text.Trim();
			tc.Controls.Add(tb);
			tr.Cells.Add(tc);
			// A third, empty cell is added to each row.
			tc=new TableCell();
			tr.Cells.Add(tc);
			tbumen.Rows.Add(tr);
		}

	}
}
