/*
 * Runs a four-step registration wizard where panels preg1 to preg4 are shown one at a time, and
 * each move recolours the matching label on Reg_daohang1: red for the current step, black for the
 * one left. Department rows are added at run time as TextBox pairs in tbumen. Dynamic controls do
 * not survive a postback, so ViewState["count"] records how many rows exist and Page_Load rebuilds
 * them on every request. On submit the organization is saved once, the new user's id and key
 * values go into Session, each department row is inserted, and the user is signed in and
 * redirected.
 */
namespace hy.usercontrol
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebDataAccess;
	using System.Collections;
	using System.Web.Security;

	public class RegistrationForm : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox txtname;
		protected System.Web.UI.WebControls.RequiredFieldValidator rname;
		protected System.Web.UI.WebControls.LinkButton checkuser;
		protected System.Web.UI.WebControls.TextBox txtpwd;
		protected System.Web.UI.WebControls.RequiredFieldValidator rpwd;
		protected System.Web.UI.WebControls.TextBox txtpwd2;
		protected System.Web.UI.WebControls.CompareValidator cpwd;
		protected System.Web.UI.WebControls.TextBox pwdw;
		protected System.Web.UI.WebControls.RequiredFieldValidator wpwd;
		protected System.Web.UI.WebControls.TextBox pwda;
		protected System.Web.UI.WebControls.RequiredFieldValidator dpwd;
		protected System.Web.UI.WebControls.Button NextButton;
		protected System.Web.UI.WebControls.Panel preg2;
		protected System.Web.UI.WebControls.Panel preg3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Panel preg4;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox txtadr;
		protected System.Web.UI.WebControls.RequiredFieldValidator radr;
		protected System.Web.UI.WebControls.Button SubmitButton;
		protected System.Web.UI.WebControls.TextBox txtdwtel;
		protected System.Web.UI.WebControls.TextBox txtfax;
		protected System.Web.UI.WebControls.TextBox txtweb;
		protected System.Web.UI.WebControls.TextBox txtlxr;
		protected System.Web.UI.WebControls.TextBox txtlxtel;
		protected System.Web.UI.WebControls.TextBox txtyoubian;
		protected System.Web.UI.WebControls.TextBox txtemail;
		protected System.Web.UI.WebControls.DropDownList ddllxfs;
		protected System.Web.UI.WebControls.TextBox txtolxfs;
		protected System.Web.UI.WebControls.TextBox txtdwzy;
		protected System.Web.UI.WebControls.TextBox txtdwcontent;
		protected System.Web.UI.WebControls.TextBox txtdwfw;
		protected System.Web.UI.WebControls.TextBox txtDqname;
		protected System.Web.UI.WebControls.Label errmessage;
		protected System.Web.UI.WebControls.Button btnBumen;
		protected System.Web.UI.WebControls.TextBox txtbuname;
		protected System.Web.UI.WebControls.TextBox txtbutel;
		protected System.Web.UI.WebControls.Table tbumen;
		protected System.Web.UI.WebControls.DropDownList ddladdress;
		protected System.Web.UI.WebControls.Panel preg1;

	
			
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Hidden on every request, so a message shows only when the handler that sets it runs
			// in that same request.
			errmessage.Visible=false;
			if(!IsPostBack)
			{
				reg_daohang p=(reg_daohang)FindControl("Reg_daohang1");
				p.NavLabel1.ForeColor=Color.Red;
				// Setting "no" on first load arms the one-time save in su_Click.
				Session["zc"]="no";
				binderDdlAddress();
			}
			// Rows are rebuilt before the click handlers run, so the boxes txtN0, txtT0, txtN1 and
			// so on exist again and the posted values can be loaded back into them. For example, a
			// count of 2 rebuilds two rows.
			if(ViewState["count"]!=null)
			{
				for(int i=0;i<Convert.ToInt16(ViewState["count"]);i++)
					Addbumen();
			}
		}
		/// <summary>
		/// Fills the address list from taddress, showing a_name and posting a_id. It is called only
		/// on first load, and the list keeps its items across postbacks.
		/// </summary>
		private void binderDdlAddress()
		{
			Database p=new Database();
			string sqlid="select * from taddress";
			ddladdress.DataSource=p.createDataSet(sqlid).Tables[0].DefaultView;
			ddladdress.DataTextField="a_name";
			ddladdress.DataValueField="a_id";
			ddladdress.DataBind();
		}
		/// <summary>
		/// Copies every form field into an Organization and stores it through AddOrganization. The
		/// three industry ids come from the hangye1 control and are converted to int, and a_id is
		/// the selected address value.
		/// </summary>
		private void ozc()
		{
          Organization d=new Organization();
			d.d_name=txtname.Text.Trim();
			// Stores a SHA1 hex digest of the trimmed password, not the password itself, so any
			// later comparison must hash the same trimmed input the same way.
			d.d_pwd=System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtpwd.Text.Trim(),"sha1");
			d.d_da=pwda.Text.Trim();
			d.d_wen=pwdw.Text.Trim();
			d.d_qname=txtDqname.Text.Trim();
			d.d_addr=txtadr.Text.Trim();
			d.d_ren=txtlxr.Text.Trim();
			d.d_r_tel=txtlxtel.Text.Trim();
			d.d_tel=txtdwtel.Text.Trim();
			d.d_fax=txtfax.Text.Trim();
			d.d_other_lx=ddllxfs.SelectedValue.Trim();
			d.d_other_lx_c=txtolxfs.Text.Trim();
			d.d_youbian=txtyoubian.Text.Trim();
			d.d_web=txtweb.Text.Trim();
			d.d_email=txtemail.Text.Trim();
			d.d_zy=txtdwzy.Text.Trim();
			d.d_p_f=txtdwfw.Text.Trim();
			d.d_content=txtdwcontent.Text;
			d.first_id=Convert.ToInt32(((hangye)FindControl("hangye1")).first);
			d.second_id=Convert.ToInt32(((hangye)FindControl("hangye1")).second);
			d.third_id=Convert.ToInt32(((hangye)FindControl("hangye1")).third);
			d.a_id=ddladdress.SelectedValue;
			OrganizationOperations op=new OrganizationOperations();
			op.AddOrganization(d);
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.checkuser.Click += new System.EventHandler(this.checkuser_Click);
			this.NextButton.Click += new System.EventHandler(this.bt1_Click);
			this.btnBumen.Click += new System.EventHandler(this.btnBumen_Click);
			this.SubmitButton.Click += new System.EventHandler(this.su_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		/// <summary>
		/// check_k returning true is reported as an empty name and check_ku returning true as a
		/// name already taken. Otherwise the name is reported as free, and every path shows the
		/// message.
		/// </summary>
		private void checkuser_Click(object sender, System.EventArgs e)
		{
			OrganizationOperations d=new OrganizationOperations();	
			if(d.check_k(txtname.Text.Trim()))
			{
				errmessage.Text="用户名不能为空";
				errmessage.Visible=true;
			}
			else
			{
				if(d.check_ku(txtname.Text.Trim()))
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
		}	

		/// <summary>
		/// Moves from preg2 to preg3 only when check_ku reports the name as not taken; if it is
		/// taken, the user stays on this step with the message shown.
		/// </summary>
		private void bt1_Click(object sender, System.EventArgs e)
		{
			OrganizationOperations d=new OrganizationOperations();	
			if(!d.check_ku(txtname.Text.Trim()))
			{				
					((Panel)FindControl("preg2")).Visible=false;
					preg3.Visible=true;
					reg_daohang p=(reg_daohang)FindControl("Reg_daohang1");
					p.NavLabel2.ForeColor=Color.Black;
					p.NavLabel3.ForeColor=Color.Red;
			}
			else
			{
					errmessage.Text="用户名已经存在，请重新选择您的用户名";
					errmessage.Visible=true;
			}

		}

		private void su_Click(object sender, System.EventArgs e)
		{
			// The session flag makes the save happen at most once per session. A save ends in a
			// redirect, so the panel switch below the if block runs only when the flag is no
			// longer "no".
			if((string)Session["zc"]=="no")
			{         
				ozc();	//只能保存一次
                Session["zc"]="yes";
				OrganizationOperations op=new OrganizationOperations();
				Database cdb=new Database();
				// The returned table is read by the keys "@userid" and "@userp", and the user id
				// is also written into each department row.
				Hashtable ht=op.userLogin(txtname.Text.Trim());

				
				Session["userid"]=ht["@userid"].ToString();
				Session["username"]=txtname.Text.Trim();
				Session["userp"]=ht["@userp"].ToString();
				
				// Row i is searched for txtN{i} and txtT{i}. This works because Addbumen names
				// each box by the row count at the moment it was added, so row 0 holds txtN0 and
				// txtT0.
				for(int i=0;i<tbumen.Rows.Count;i++)
				{
					string n=((TextBox)tbumen.Rows[i].FindControl("txtN"+i.ToString())).Text;
					string t=((TextBox)tbumen.Rows[i].FindControl("txtT"+i.ToString())).Text;
					string sql="insert into tbumen(d_id,b_name,b_tel) values(@d_id,@b_name,@b_tel)";
					Parameters parm=new Parameters();
					parm.Add("@d_id",ht["@userid"].ToString());
					parm.Add("@b_name",n);
					parm.Add("@b_tel",t);
					cdb.doNonQuery(sql,parm);
					parm.Clear();
				}						
				FormsAuthentication.RedirectFromLoginPage(txtname.Text.Trim(),false);
				Response.Redirect("fuwu.aspx");
			}
			((Panel)FindControl("preg3")).Visible=false;
			preg4.Visible=true;
			reg_daohang p=(reg_daohang)FindControl("Reg_daohang1");
			p.NavLabel3.ForeColor=Color.Black;
			p.NavLabel4.ForeColor=Color.Red;
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			((Panel)FindControl("preg1")).Visible=false;
			preg2.Visible=true;
			reg_daohang p=(reg_daohang)FindControl("Reg_daohang1");
			p.NavLabel1.ForeColor=Color.Black;
			p.NavLabel2.ForeColor=Color.Red;
		}

		/// <summary>
		/// Both the department name and the phone must be non-empty after trimming. On success, the
		/// row is added now and the count is raised, so later postbacks rebuild it in Page_Load.
		/// For example, an unset count converts to 0 and becomes 1.
		/// </summary>
		private void btnBumen_Click(object sender, System.EventArgs e)
		{
			if(txtbuname.Text.Trim()==""||txtbuname.Text.Trim()==string.Empty||
				txtbuname.Text.Trim()==null||
				txtbutel.Text.Trim()==""||txtbutel.Text.Trim()==string.Empty||
				txtbutel.Text.Trim()==null)
				Response.Write("<script>alert('部门名称和电话不能为空!')</script>");
			else
			{
				Addbumen();
				txtbuname.Text="";
				txtbutel.Text="";
				ViewState["count"]=Convert.ToInt16(ViewState["count"])+1;
			}
		}

		/// <summary>
		/// Builds a three-cell row: a name box, a phone box and an empty cell. The id suffix is the
		/// row count before the add, so ids run 0, 1, 2 in order.
		/// </summary>
		private void Addbumen()
		{
			TableRow tr=new TableRow();
			TableCell td=new TableCell();
			td.HorizontalAlign=HorizontalAlign.Center;
			TextBox t=new TextBox();
			t.ID="txtN"+tbumen.Rows.Count.ToString();
			t.Text=txtbuname.Text.Trim();
			td.Controls.Add(t);
			tr.Cells.Add(td);

			td=new TableCell();
			t=new TextBox();
			t.ID="txtT"+tbumen.Rows.Count.ToString();
			t.Text=txtbutel.Text.Trim();
			td.Controls.Add(t);
			tr.Cells.Add(td);


			td=new TableCell();
			tr.Cells.Add(td);

			tbumen.Rows.Add(tr);
		}

	}
}
