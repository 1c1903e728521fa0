/*
 * Lists tdw_xx rows whose jj_date has passed and whose d_order is non-zero, and lets an admin edit
 * a row's d_order and jj_date or reset every listed row at once. bindData binds DataGrid1 directly
 * from a SqlDataReader and closes the reader after DataBind. Every handler that changes data or
 * edit state calls bindData again, so the grid shows the state after the change. The edit and
 * cancel handlers only move EditItemIndex.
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
	///		over_jj 的摘要说明。
	/// </summary>
	public class over_jj : System.Web.UI.Page {
		#region Fields


                /// <summary>
                /// Shared by all handlers of one request; sql is reassigned before each use.
                /// </summary>
                WebDataAccess.Database cdb=new WebDataAccess.Database();
                string sql;

                /// <summary>
                ///		Button1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.Button Button1;
                /// <summary>
                ///		DataGrid1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.DataGrid DataGrid1;


			#endregion

			#region Methods

				private void Page_Load(object sender, System.EventArgs e) {
				if(!Request.IsAuthenticated) Response.Redirect("../login.aspx");
				
                  // On postbacks the grid comes from view state until a handler rebinds it.
                  if(!IsPostBack)
	            bindData();
				}



				private void bindData(){
				    DateTime dt=DateTime.Now ;
	                sql="select d_id,d_qname,d_order,jj_date from tdw_xx where jj_date<@jj_date and d_order<>0";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@jj_date",dt.ToString());
						// DataBind reads the reader forward to the end in one pass, which is why
						// it can be closed straight afterwards.
						System.Data.SqlClient.SqlDataReader dr=cdb.doDataReader(sql,aptm);
						DataGrid1.DataSource=dr;
						DataGrid1.DataBind();
						dr.Close();
				aptm.Clear();			}

        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion

		#region Event Handlers

				private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
                // The chosen row is rendered with text boxes once the grid is rebound.
                DataGrid1.EditItemIndex = e.Item.ItemIndex;
                this.bindData();
				} 

				private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
				// -1 clears edit mode.
				DataGrid1.EditItemIndex=-1;
                this.bindData();
				}

				private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
								 		
				  sql="update tdw_xx set d_order=@d_order,jj_date=@jj_date where d_id=@d_id";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        // Cell indexes follow the select list: 0 is d_id, 1 is d_qname, 2 is
                        // d_order and 3 is jj_date; the editable cells hold a TextBox first.
                        aptm.Add("@d_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
                        aptm.Add("@d_order",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[2].Controls[0]).Text);
                        aptm.Add("@jj_date",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[3].Controls[0]).Text);
						cdb.doNonQuery(sql,aptm);


						// A row saved with d_order 0 or with a jj_date that has not yet passed no
						// longer matches bindData's filter and disappears on rebind.
						DataGrid1.EditItemIndex=-1;
						this.bindData();
						aptm.Clear();
} 

				private void Button1_Click(object sender, System.EventArgs e)
				{
			  // The same @jj_date value serves as both the cutoff and the new date. Every row the
			  // list currently shows gets d_order 0, so the rebind that follows no longer lists
			  // it.
			  sql="update tdw_xx set d_order=0,jj_date=@jj_date where jj_date<@jj_date and d_order<>0";
				    DateTime dt=DateTime.Now ;
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@jj_date",dt.ToString());
						cdb.doNonQuery(sql,aptm);
						this.bindData(); aptm.Clear(); 
						}


				#endregion
}
}
