/*
 * Deletes one third-level category, identified by the "id" query-string value, and rewrites the
 * XML file that lists the remaining third-level categories of the same second-level parent.
 * Page_Load asks common.checkK whether the id can be deleted straight away. If it can, del_c runs
 * at once. If not, a warning is shown and Button1 is revealed, and its click runs del_c anyway.
 * del_c reads the parent second_id before deleting, because that link is stored in the row being
 * removed.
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
	///		delete_3class 的摘要说明。
	/// </summary>
	public class delete_3class : System.Web.UI.Page {
		#region Fields

		
				/// <summary>
                ///		Button1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Button Button1;
                /// <summary>
                ///		result 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Label result;



			#endregion
			
			#region Methods
			
 private void del_c(){
       		 WebDataAccess.Database cdb=new WebDataAccess.Database();
  	string z_sql;    

                // This lookup must come before del_w: once the row is deleted, its second_id can
                // no longer be found. A missing or non-numeric id makes Convert.ToInt32 throw.
                string s_sz_id=cdb.selectSZhi("select second_id from tthird_class where third_id="+Convert.ToInt32(Request.QueryString["id"])).ToString();
                z_sql="select * from tthird_class where second_id="+s_sz_id;//再重建该专业以下得全部目录
                string z_path="../xmlfolder/classfolder/"+s_sz_id+"third_class.xml";//新生成的文件名称

              WebDataAccess.Parameters  delqv=new WebDataAccess.Parameters();
        		delqv.Add("@tn","tthird_class");
        		// del_w receives the table name and the WHERE text separately; the id is converted
        		// to int before it is placed in the text.
        		delqv.Add("@tw"," third_id="+Convert.ToInt32(Request.QueryString["id"].Trim()));
        		cdb.doProcedure("del_w",delqv);
                // The data set is built after the delete, so the file lists only the rows that
                // remain; for second_id 12 it is written to
                // ../xmlfolder/classfolder/12third_class.xml.
                cdb.writeDsXml(cdb.createDataSet(z_sql),Server.MapPath(z_path));
        		delqv.Clear();
    }
    


private void Page_Load(object sender, System.EventArgs e) {
	if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
	WebDataAccess.common cm=new WebDataAccess.common();
	// Trim is called on the raw query value, so a request without "id" throws a
	// NullReferenceException here.
	if(cm.checkK(Request.QueryString["id"].Trim()))
		 {
		 	 del_c();
					 result.Text="操作成功，请返回";
		 }
	else
	        {
	        Button1.Visible=true;
		result.Text="您操作的类别下有单位信息，如果您删除此类别将把它下属所有单位均删除，您可以选择“返回”操作，也可以强行删除！执行前请与管理员联系。";
		}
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
/// On this postback Page_Load runs first and repeats the check, so the warning it sets is replaced
/// by this handler's result text.
/// </summary>
private void Button1_Click(object sender, System.EventArgs e) {
	 del_c();
					 result.Text="操作成功，请返回";
			    Button1.Visible=false;

				}
            #endregion
        }
}
