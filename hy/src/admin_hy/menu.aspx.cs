/*
 * Backs the admin menu. Loading it requires an authenticated request. The loginout link signs the
 * user out of forms authentication and then sends the parent window to ../hy_main.aspx.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Permissions;


namespace hy.admin_hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		admin_menu 的摘要说明。
	/// </summary>
	public class admin_menu : System.Web.UI.Page {

			#region Fields




				/// <summary>
                ///		loginout 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.LinkButton loginout;

				#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated)Response.Redirect("../login.aspx"); 
				}

        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.loginout.Click += new System.EventHandler(this.loginout_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion

		#region Event Handlers






		/// <summary>
		/// SignOut removes the forms-authentication ticket. The script written into the response
		/// sets parent.location, so the parent window navigates and not just the frame or window
		/// showing this page.
		/// </summary>
		private void loginout_Click(object sender, System.EventArgs e){
        FormsAuthentication.SignOut();
		Response.Write("<script language='javascript'>parent.location.href='../hy_main.aspx'</script>");
				}



		#endregion
}
}
