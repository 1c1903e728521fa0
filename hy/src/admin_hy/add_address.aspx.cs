/*
 * Manages the taddress list of region names in a DataGrid. The button adds a name after a
 * duplicate check, and the grid's edit, update, cancel and delete commands change rows by a_id.
 * Every handler that changes data then calls bindAddress, which reloads all rows, so the grid
 * shows the table's current contents. The shared cdb and sql fields are reused by the handlers
 * within one request.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;

namespace hy.admin_hy
{
	/// <summary>
	/// add_address 的摘要说明。
	/// </summary>
	public class add_address : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox a_name;
		protected System.Web.UI.HtmlControls.HtmlGenericControl message;
		protected System.Web.UI.WebControls.DataGrid dgAddress;

		private WebDataAccess.Database cdb=new WebDataAccess.Database();
		private string sql;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
				bindAddress();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.dgAddress.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgAddress_CancelCommand);
			this.dgAddress.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgAddress_EditCommand);
			this.dgAddress.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgAddress_UpdateCommand);
			this.dgAddress.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgAddress_DeleteCommand);
			this.dgAddress.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgAddress_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// checkAname returns true only when no row already has this name. A duplicate shows an
			// alert and clears the box instead of inserting.
			if(checkAname(a_name.Text.Trim()))
			{
				addAname();
				bindAddress();
			}
			else
			{
				Response.Write("<script>alert('此地区名已经存在')</script>");
				a_name.Text="";
			}
		}

		private void addAname()
		{
			sql="insert into taddress(a_name) values(@a_name)";
			WebDataAccess.Parameters ps=new WebDataAccess.Parameters();
			ps.Add("@a_name",a_name.Text.Trim());
			cdb.doNonQuery(sql,ps);
			Response.Write("<script>alert('加入成功')</script>");
			a_name.Text="";
			ps.Clear();
		}

		private bool checkAname(string n)
		{
			sql="select count(*) from taddress where a_name=@a_name";
			WebDataAccess.Parameters ps=new WebDataAccess.Parameters();
			// The count is taken for the text box's trimmed value, and a result of 0 means the
			// name is free.
			ps.Add("@a_name",a_name.Text.Trim());
			
			int i=Convert.ToInt16(cdb.selectSZhi(sql,ps));
			
			ps.Clear();
			if(i==0)
				return true;
			else
				return false;
		}

		private void bindAddress()
		{
			sql="select * from taddress";
			dgAddress.DataSource=cdb.createDataSet(sql).Tables[0].DefaultView;
			dgAddress.DataBind();
		}

		private void dgAddress_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// A new EditItemIndex only shows after the next DataBind, which is why the grid is
			// rebound here.
			dgAddress.EditItemIndex=e.Item.ItemIndex;
			bindAddress();
		}

		private void dgAddress_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			dgAddress.EditItemIndex=-1;
			bindAddress();
		}

		private void dgAddress_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			sql="update taddress set a_name=@a_name where a_id=@a_id";
			WebDataAccess.Parameters ps=new WebDataAccess.Parameters();
			// In edit mode cell 1 holds the generated TextBox for the name. Cell 0 still shows
			// a_id as plain text and supplies the key.
			ps.Add("@a_name",((TextBox)e.Item.Cells[1].Controls[0]).Text.Trim());
			ps.Add("@a_id",e.Item.Cells[0].Text);
			cdb.doNonQuery(sql,ps);

			// Resetting the index to -1 before rebinding returns the updated row to read-only
			// display.
			dgAddress.EditItemIndex=-1;
			bindAddress();
			ps.Clear();
		}

		private void dgAddress_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
		}

		private void dgAddress_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			sql="delete from taddress where a_id=@a_id";
			WebDataAccess.Parameters ps=new WebDataAccess.Parameters();
		
			// The row's a_id is read from the text of its first cell.
			ps.Add("@a_id",e.Item.Cells[0].Text);
			cdb.doNonQuery(sql,ps);

			// Rebinding reloads the table so the deleted row disappears from the grid.
			bindAddress();
			ps.Clear();
		}
		
	}
}
