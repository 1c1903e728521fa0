/*
 * Admin landing page whose only logic is the login check: an unauthenticated request is redirected
 * to ../login.aspx, and otherwise the page renders as its markup defines.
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
	///		adminindex 的摘要说明。
	/// </summary>
	public class adminindex : System.Web.UI.Page{
		#region Fields


		#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx"); 
					}

        /// <summary>
        /// Attaching Page_Load inside InitializeComponent, before base.OnInit, is what makes the
        /// login check run on Load.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
		#region Event Handlers



				#endregion
}
}
