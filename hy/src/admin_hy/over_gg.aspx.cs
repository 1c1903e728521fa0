/*
 * Lists tgg rows whose gg_date is earlier than the current time and lets an admin edit a row's
 * gg_order and gg_date, delete one row, or delete all such rows at once. bindData re-runs the
 * parameterised query and rebinds DataGrid1. Every handler that changes data or edit state calls
 * it afterwards, so the grid shows the database state after the change. The edit and cancel
 * handlers only move EditItemIndex and rebind. The cdb and sql fields are shared by all handlers
 * within one request.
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
	///		over_gg 的摘要说明。
	/// </summary>
	public class over_gg : System.Web.UI.Page {
		#region Fields


				/// <summary>
				/// One Database instance per page instance, so one per request; sql is overwritten
				/// by each handler just before use.
				/// </summary>
				WebDataAccess.Database cdb=new WebDataAccess.Database();
                string sql;
                /// <summary>
                ///		DataGrid1 控件。
                /// </summary>
                /// <remarks>
                ///		自动生成的字段。
                ///		要进行修改，请将字段声明从设计器文件移动到代码隐藏文件。
                /// </remarks>
                protected System.Web.UI.WebControls.DataGrid DataGrid1;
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
                  // On postbacks the grid is rebuilt from view state, which its command events
                  // need, until a handler calls bindData.
                  if(!IsPostBack)
	            bindData();
				}


private void bindData(){
				    DateTime dt=DateTime.Now ;
	                sql="select gg_id,d_id,gg_order,gg_date from tgg where gg_date<@gg_date";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        // The cutoff is the current server time, passed as its culture-formatted
                        // string.
                        aptm.Add("@gg_date",dt.ToString());
						DataGrid1.DataSource=cdb.createDataSet(sql,aptm).Tables[0].DefaultView;
						DataGrid1.DataBind();
						
						aptm.Clear();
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
            this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
            this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
				#endregion

		#region Event Handlers

				private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
                // Setting EditItemIndex and rebinding renders the chosen row with text boxes in
                // its editable columns.
                DataGrid1.EditItemIndex = e.Item.ItemIndex;
                this.bindData();
				} 

				private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
				// -1 means no row is in edit mode.
				DataGrid1.EditItemIndex=-1;
                this.bindData();
				}

				private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
								 		
				  sql="update tgg set gg_order=@gg_order,gg_date=@gg_date where gg_id=@gg_id";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        // Cell indexes follow the select list: 0 is gg_id (read as plain cell
                        // text), 2 is gg_order and 3 is gg_date. In edit mode those cells hold a
                        // TextBox as their first control. Reordering the grid columns means
                        // changing these indexes.
                        aptm.Add("@gg_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
                        aptm.Add("@gg_order",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[2].Controls[0]).Text);
                        aptm.Add("@gg_date",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[3].Controls[0]).Text);
						cdb.doNonQuery(sql,aptm);


						// The grid leaves edit mode before rebinding. A row whose new gg_date is
						// not earlier than now drops out of the list.
						DataGrid1.EditItemIndex=-1;
						this.bindData();
						aptm.Clear();
} 

				private void Button1_Click(object sender, System.EventArgs e)
				{
				   DateTime dt=DateTime.Now ;
				  // One statement removes every row older than now, the same filter bindData uses,
				  // and the rebind then shows what is left.
				  sql="delete from tgg where  gg_date<@gg_date";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@gg_date",dt.ToString());
						cdb.doNonQuery(sql,aptm);
						this.bindData(); 
			aptm.Clear();
					}

				private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
				{
					
				// Deletes by the gg_id in cell 0 of the clicked row; Items[e.Item.ItemIndex] is
				// the same row as e.Item.
				sql="delete from tgg where gg_id=@gg_id";
                        WebDataAccess.Parameters aptm = new WebDataAccess.Parameters();
                        aptm.Add("@gg_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
						cdb.doNonQuery(sql,aptm);
aptm.Clear(); this.bindData(); 
				}



				#endregion
}
}
