/*
 * Provides the login box for anonymous visitors and a welcome panel for authenticated ones. For
 * anonymous visitors, each load injects js/login.js, and a first-time load also creates a
 * 5-character check code stored in Session["xpCode"]. On submit, the typed code is checked, the
 * password is hashed with SHA1, and userLogin is called. A success stores the user id, name and
 * power string in session, then redirects by power level: 0 to fuwu1.aspx with the session
 * abandoned, below 6 to the admin index, otherwise to fuwu.aspx.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Security.Cryptography;
using WebDataAccess;
using System.IO;
using XPASPWebVNo;

namespace hy.usercontrol
{
	/// <summary>
	///		login 的摘要说明。
	/// </summary>
	public class login : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox txtPwd;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label result;
		protected System.Web.UI.WebControls.Image rndimage;
		protected System.Web.UI.WebControls.TextBox rndnumber;
		protected System.Web.UI.WebControls.CheckBox RememberMe;
		protected System.Web.UI.WebControls.Panel panellogin;
		protected System.Web.UI.WebControls.Panel PanelTrue;
		protected System.Web.UI.WebControls.Label username;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.Button Login_button;
		protected System.Web.UI.WebControls.LinkButton loginout;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Request.IsAuthenticated)
			{
				postForm1();
				// Postbacks keep the existing code, so the value the visitor saw is still the one
				// being checked. The click handler replaces it after each attempt.
				if(!IsPostBack)createCode();
				panellogin.Visible=true;
			}
			else
			{
				PanelTrue.Visible=true;
				username.Text=Context.User.Identity.Name;
			}
		}
		private void createCode()
		{
			XPASPWebVNo.XPASPWebVNo vno = new XPASPWebVNo.XPASPWebVNo();
			vno.Length = 5;
			vno.BackgroundColor = System.Drawing.Color.White;
			vno.lColor = System.Drawing.Color.Red;
			vno.rColor = System.Drawing.Color.Green;
			// Session keeps vno.MyNum, which Button1_Click compares with the typed code.
			Session["xpCode"]=vno.MyNum;

		}
		private void postForm1()
		{
			rndnumber.Attributes.Add("onKeyPress","checkEnterLogin(event,this)");
			// The script file is read on every unauthenticated request, postbacks included, and is
			// registered once per page under the key "FormScriptLogin".
			StreamReader objreader = new StreamReader(Server.MapPath("js")+"\\login.js");
			this.Page.RegisterClientScriptBlock("FormScriptLogin", objreader.ReadToEnd());
			objreader.Close();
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
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Login_button.Click += new System.EventHandler(this.Button1_Click);
			this.loginout.Click += new System.EventHandler(this.loginout_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	

		private void Button1_Click(object sender, System.EventArgs e)
		{
			
			if(!Request.IsAuthenticated)
			{
                // The input is trimmed and uppercased and compared exactly, so typing the code in
                // any letter case matches only when the stored code has no lowercase letters.
                if(Session["xpCode"]!=null && Session["xpCode"].ToString()==rndnumber.Text.Trim().ToUpper())
			{
				//验证码只用一次：验证后换一个新的
				createCode();
				// The code is replaced before the credentials are checked, so a failed login also
				// forces a new code.
				WebDataAccess.Organization dw = new Organization();
				dw.d_name = txtName.Text.Trim();
					//哈希加密
					dw.d_pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(txtPwd.Text.Trim(),"sha1");
				
				//实例化连接类
				OrganizationOperations opdw = new OrganizationOperations();
				//获取登陆信息
				Hashtable ht = opdw.userLogin(dw);
				//如果id为0，身份验证失败
				if (ht["@userid"].ToString()=="0")
				{
					result.Visible = true;
					result.Text = "您的身份验证失败";
						result.ForeColor=Color.Red;
				}
				else
				{
					Session["userid"] = ht["@userid"].ToString();
					Session["username"] = txtName.Text.Trim();
					Session["userp"] = ht["@userp"].ToString();
					//调用checkUserq方法判断用户权限。
					int userpower = WebDataAccess.OrganizationOperations.checkUserq(Session["userp"].ToString());
					// Response.Redirect ends the response here, so a user with power 0 never
					// receives the forms-authentication ticket.
					if (userpower==0)
					{
						Session.Abandon();
						Response.Redirect("fuwu1.aspx");
					}
					//调用Forms验证
					FormsAuthentication.RedirectFromLoginPage(txtName.Text,RememberMe.Checked);
					// For example, power 3 goes to admin_hy/adminindex.aspx, and power 6 or above
					// goes to fuwu.aspx.
					if (userpower<6)
					{
						Response.Redirect("admin_hy/adminindex.aspx");
					}
					else Response.Redirect("fuwu.aspx");
										
				}
			}
			else
			{
				// A wrong code is replaced too, so every attempt faces a fresh code.
				createCode();
				result.Visible = true;
				result.Text = "您输入的验证码不正确";
					result.ForeColor=Color.Red;
			}
			
			
			}
			else
			{
				// A visitor who is already authenticated just sees the welcome panel.
				PanelTrue.Visible=true;
				panellogin.Visible=false;
				username.Text=Context.User.Identity.Name;
			}


		}

		private void loginout_Click(object sender, System.EventArgs e)
		{
			
			// SignOut removes the forms ticket, and the redirect sends the visitor back to
			// login.aspx.
			FormsAuthentication.SignOut();
			PanelTrue.Visible=false;
			Response.Redirect("login.aspx");
		}

		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("fuwu.aspx");
		}
	}
}
