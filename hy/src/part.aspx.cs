/*
 * Lets a logged-in unit list, edit, delete and add its department rows in table tbumen. Page_Load
 * first makes sure Session["userid"] holds the unit id, because every query and insert below
 * depends on it. binderdatagrid reloads the grid from the database. Each grid command and the add
 * button change EditItemIndex or the data, then call binderdatagrid again so the grid shows the
 * change. LinkButton1 and Button1 switch between Panel1 and Panel2.
 */
namespace hy
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Data.SqlClient;

	/// <summary>
	///		update_part 的摘要说明。
	/// </summary>
	/// 
	public class update_part : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.TextBox departmentNameBox;
		protected System.Web.UI.WebControls.TextBox txttel;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;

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
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// When the session has no id, an authenticated user's id is looked up by login name
			// and cached in the session. Anyone else is sent to error.aspx, and Redirect ends the
			// response there.
			if(Session["userid"] == null)
			{
				if(Request.IsAuthenticated)
				{
					WebDataAccess.OrganizationOperations dwLogin = new WebDataAccess.OrganizationOperations();
					System.Collections.Hashtable parmsID = dwLogin.userLogin(this.Context.User.Identity.Name);
					Session["userid"] = parmsID["@userid"].ToString();
				}
				else
					Response.Redirect("error.aspx");
			}
			// Binding only on the first request lets posted grid commands reach their handlers
			// against the same items; each handler rebinds after its own change.
			if(!IsPostBack)
				binderdatagrid();
			((hy.usercontrol.other_hf)this.FindControl("Other_hf1")).co = "修改添加您单位的部门信息。";
		}
		private void binderdatagrid()
		{
			// int.Parse makes a non-numeric session value throw FormatException before the query
			// is built.
			string strSql = "select * from tbumen where d_id=" + int.Parse(Session["userid"].ToString());
			WebDataAccess.Database dbConnection = new WebDataAccess.Database();
			System.Data.DataSet objDataBumen = dbConnection.createDataSet(strSql,"bumen");
			DataGrid1.DataSource = objDataBumen.Tables["bumen"].DefaultView;
			DataGrid1.DataBind();
		}
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Rebinding after setting the index renders that row with text boxes.
			DataGrid1.EditItemIndex = e.Item.ItemIndex;
			binderdatagrid();
		}

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = -1;
			binderdatagrid();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string strUpdateBumen = "update tbumen set b_name=@b_name,b_tel=@b_tel where b_id=@b_id";
			WebDataAccess.Parameters parm = new WebDataAccess.Parameters();
			// This relies on column order: cell 0 holds b_id as plain text, and in edit mode cells
			// 1 and 2 hold a TextBox as their first control.
			parm.Add("@b_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
			parm.Add("@b_name",((TextBox)(DataGrid1.Items[e.Item.ItemIndex].Cells[1].Controls[0])).Text);
			parm.Add("@b_tel",((TextBox)(DataGrid1.Items[e.Item.ItemIndex].Cells[2].Controls[0])).Text);
			WebDataAccess.Database dbBumen = new WebDataAccess.Database();
			dbBumen.doNonQuery(strUpdateBumen,parm);
			
			// Leaving edit mode before rebinding shows the saved row read-only.
			DataGrid1.EditItemIndex = -1;
			binderdatagrid();
			parm.Clear();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string delBumen = "delete from tbumen where b_id=@b_id";
			WebDataAccess.Parameters parmBumen = new WebDataAccess.Parameters();
			parmBumen.Add("@b_id",e.Item.Cells[0].Text); 
			WebDataAccess.Database dbBumen = new WebDataAccess.Database();
			dbBumen.doNonQuery(delBumen,parmBumen);
			
			parmBumen.Clear();
			
			binderdatagrid();

		}

		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible =false;
			Panel2.Visible = true;
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string addSql = "insert into tbumen(d_id,b_name,b_tel) values(@d_id,@b_name,@b_tel)";
			WebDataAccess.Database dbConnect = new WebDataAccess.Database();
			WebDataAccess.Parameters parm = new WebDataAccess.Parameters();
			// The session id becomes d_id, so the new row matches the filter in binderdatagrid and
			// shows up after the rebind below.
			parm.Add("@d_id",Session["userid"].ToString());
			parm.Add("@b_name",departmentNameBox.Text.Trim());
			parm.Add("@b_tel",txttel.Text.Trim());
			dbConnect.doNonQuery(addSql,parm);
			Response.Write("<script>alert('操作成功')</script>");
			parm.Clear();
			binderdatagrid();
			// Returns to the grid panel, undoing the switch made in LinkButton1_Click.
			Panel2.Visible =false;
			Panel1.Visible = true;
		}
	}
}
