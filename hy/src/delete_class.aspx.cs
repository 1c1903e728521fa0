/*
 * Handles a request to delete one category, named by the query-string values id, c and t, and then
 * rebuilds the XML file that lists the affected category level. Page_Load runs on Load, which is
 * attached in OnInit. It sends unauthenticated users to ../login.aspx and calls delC only when
 * checkK returns true. When checkK returns false, the result label says the category still has
 * child items to move or delete first.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Permissions;


namespace hy {

	//------------------------------------------------------------------------------
	/// <summary>
	///		delete_class 的摘要说明。
	/// </summary>
	public class delete_class : System.Web.UI.Page {
		#region Fields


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

		private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
		
				WebDataAccess.common cm=new WebDataAccess.common();
				string c,c1;			
				// When t is tsecond_class, c1 becomes tfirst_class and c becomes first_id. Any
				// other t, tfirst_class included, gives c1 = tsecond_class and c = second_id.
				// These two derived names go only to delC, while checkK gets the raw c and t.
				c1=(Request.QueryString["t"].Trim()=="tsecond_class")?"tfirst_class":"tsecond_class";
				c=(Request.QueryString["t"].Trim()=="tsecond_class")?"first_id":"second_id";
				
				if(cm.checkK(Request.QueryString["id"] , Request.QueryString["c"] , Request.QueryString["t"]))
					{
				
					string z_sql;
					WebDataAccess.Database cdb=new WebDataAccess.Database();
					if(Request.QueryString["c"]=="first_id")
					{
						z_sql="select * from tfirst_class";
						string z_path="../xmlfolder/classfolder/tfirst_class.xml";//新生成的文件名称
						cm.delC(Request.QueryString["id"],c,c1);
					        // createDataSet runs after delC, so the rebuilt tfirst_class.xml lists
					        // the table as it stands once delC has returned.
					        cdb.writeDsXml(cdb.createDataSet(z_sql),Server.MapPath(z_path));	
					}
					else if(Request.QueryString["c"]=="second_id")
					{
						// The parent first_id is read before delC runs. For example, if id is 7
						// and that row has first_id 3, the XML is rebuilt from the tsecond_class
						// rows with first_id 3 into 3tsecond_class.xml.
						string org_fid=cdb.selectSZhi("select first_id from tsecond_class where second_id="+Convert.ToInt32(Request.QueryString["id"])).ToString();
						z_sql="select * from tsecond_class where first_id="+org_fid;//再重建该专业以下得全部目录
						string z_path="../xmlfolder/classfolder/"+org_fid+"tsecond_class.xml";//新生成的文件名称
						cm.delC(Request.QueryString["id"],c,c1);
					        cdb.writeDsXml(cdb.createDataSet(z_sql),Server.MapPath(z_path));	
					
					}
					else
					cm.delC(Request.QueryString["id"],c,c1);
					result.Text="删除成功";
					}
				else
					result.Text="此类别下还有子内容，不能删除，请先把它的子内容转移或者删除";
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
            this.Load += new System.EventHandler(this.Page_Load);
        }


				#endregion

			#region Event Handlers

    

				#endregion
}
}
