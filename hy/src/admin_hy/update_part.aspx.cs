/*
 * Manages the tbumen department rows of the unit whose d_id is given as ?id=. The grid offers
 * edit, cancel, update and delete, and every handler rebinds from the database afterwards.
 * LinkButton1 swaps Panel1 for the add form in Panel2, and Button1 inserts a row and swaps back.
 * binderdatagrid rereads the query id every time, so every request, postbacks included, needs that
 * id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;
using System.Data.SqlClient;
namespace hy.admin_hy
{
	/// <summary>
	/// update_part 的摘要说明。
	/// </summary>
	public class update_part : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox txttel;
		protected System.Web.UI.WebControls.TextBox departmentNameBox;
		protected System.Web.UI.WebControls.Panel Panel2;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				binderdatagrid();
			}
		}
		private void binderdatagrid()
		{
			// The id is converted to a number before it goes into the SQL. If it is missing, Trim
			// throws; if it is not numeric, the conversion throws.
			string bumensql="select * from tbumen where d_id="+Convert.ToInt32(Request.QueryString["id"].Trim());
			Database bdb=new Database();
			DataSet ds = bdb.createDataSet(bumensql, "bumen");

			DataGrid1.DataSource = ds.Tables["bumen"].DefaultView;
			DataGrid1.DataBind();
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
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=e.Item.ItemIndex;
			binderdatagrid();
		}

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=-1;
			binderdatagrid();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string sql="update tbumen set b_name=@b_name,b_tel=@b_tel where b_id=@b_id";
			Parameters ps=new Parameters();
			// Cell 0 is read as text, so the id column has to stay read-only. Cells 1 and 2 hold
			// the edit TextBoxes for the name and the phone.
			ps.Add("@b_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
			ps.Add("@b_name",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[1].Controls[0]).Text);
			ps.Add("@b_tel",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[2].Controls[0]).Text);
			Database cdb =new Database();
			cdb.doNonQuery(sql,ps);
			// EditItemIndex is reset before the rebind so the row returns to display mode.
			DataGrid1.EditItemIndex=-1;
			binderdatagrid();
			ps.Clear();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string sql="delete from tbumen where b_id=@b_id";
			Parameters ps=new Parameters();
			// e.Item is the row whose delete button was clicked, and its cell 0 text is the b_id.
			ps.Add("@b_id",e.Item.Cells[0].Text);

			Database cdb =new Database();
			cdb.doNonQuery(sql,ps);
			ps.Clear();
			binderdatagrid();		
		}

		private void LinkButton1_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=true;
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string Sql="insert into tbumen(d_id,b_name,b_tel) values(@d_id,@b_name,@b_tel)";
			Database DB=new Database();
			
			WebDataAccess.Parameters ps=new Parameters();
			
			// The new row gets the same query id that filters the grid, so it shows up in the
			// rebind below.
			ps.Add("@d_id",Request.QueryString["id"].Trim());
			ps.Add("@b_name",departmentNameBox.Text.Trim());
			ps.Add("@b_tel",txttel.Text.Trim());
			DB.doNonQuery(Sql,ps);
			Response.Write("<script>alert('操作成功')</script>");
			ps.Clear();
			binderdatagrid();
			Panel2.Visible=false;
			Panel1.Visible=true;
		}

	}
}
