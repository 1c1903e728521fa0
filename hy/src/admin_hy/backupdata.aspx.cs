/*
 * Lets a logged-in admin either back up the database or clear the backup folder by entering a code
 * into the key text box. Button1_Click asks check() to map the entered text to "bk", "hm" or
 * "false" and acts on the answer. "bk" runs the stored procedure p_backupdb, writing hy_db.bak
 * into ../backsql, and then shows a download link. "hm" deletes the backsql folder through deldir.
 * Any other input shows an error text. All outcomes are reported through the same HyperLink1
 * control.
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
	///		backupdata 的摘要说明。
	/// </summary>
	public class backupdata : System.Web.UI.Page {
		#region Fields




				/// <summary>
                ///		HyperLink1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.HyperLink HyperLink1;
                /// <summary>
                ///		RequiredFieldValidator1 的摘要说明。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
                /// <summary>
                ///		key 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.TextBox key;
                /// <summary>
                ///		Button1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Button Button1;

			
			#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion

		#region Event Handlers



    
    
    /// <summary>
    /// check() can be called up to three times, once per branch. It only reads key.Text, so every
    /// call returns the same answer within one click.
    /// </summary>
    private void Button1_Click(object sender, System.EventArgs e){
    WebDataAccess.Database bdb=new WebDataAccess.Database();
    if(this.check()=="bk"){
    
        	WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
        	// MapPath turns the relative folder into a physical path; it is passed with a trailing
        	// backslash, separately from the file name in @bkfname.
        	aptm.Add("@bkpath",Server.MapPath("../backsql")+@"\");
        	aptm.Add("@bkfname",@"hy_db.bak");
        	aptm.Add("@bktype","DB");
        	aptm.Add("@appendfile","0");
        	bdb.doNonProcedure("p_backupdb", aptm);
        	aptm.Clear();
        	// Disabling Button1 after a backup stops a second backup from the same rendered page.
        	// The link uses the same relative folder and file name that were passed to the
        	// procedure.
        	this.Button1.Enabled=false;
		HyperLink1.Visible=true;
  		HyperLink1.Text="数据备份成功,点击这里进行下载数据库文件";
  		HyperLink1.NavigateUrl="../backsql/hy_db.bak";
	}
	else if (this.check()=="false"){
  	HyperLink1.Visible=true;
  	HyperLink1.Text="您的安全码输入不正确";
  	HyperLink1.NavigateUrl="#";
	}else if(this.check()=="hm"){
  	bdb.deldir(Server.MapPath("../backsql"));
  	HyperLink1.Visible=true;
  	HyperLink1.Text="您的数据库备份删除";
  	HyperLink1.NavigateUrl="#";
  	  	  	}
	}



	/// <summary>
	/// Exact, case-sensitive comparison against two fixed codes; any other text, including an empty
	/// box, returns "false".
	/// </summary>
	private string check(){
	if(key.Text=="BACKUP_CODE_PLACEHOLDER") return "bk";
	else if (key.Text=="PURGE_CODE_PLACEHOLDER") return "hm";
	else return "false";
	
	}
						
				#endregion
}
}
