/*
 * Manages tdw_xx accounts whose d_q is above 0 and below 6. The grid is bound from a reader opened
 * through the shared cdb field. Each grid command, and each successful add, calls bindAdmin again
 * so the grid shows the current table. The add button inserts through
 * OrganizationOperations.dw_admin with a SHA1-hashed password, and the grid update keeps the
 * stored hash when the password cell is unchanged.
 */
namespace hy.admin_hy
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;
	/// <summary>
	///		admin_admin 的摘要说明。
	/// </summary>
	public class admin_admin : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox d_pwd;
		protected System.Web.UI.WebControls.TextBox d_q;
		protected System.Web.UI.WebControls.TextBox d_pwdc;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.TextBox d_name;
		/// <summary>
		/// A single Database instance per page request, shared by bindAdmin and the update and
		/// delete handlers.
		/// </summary>
		WebDataAccess.Database cdb=new WebDataAccess.Database();
	
		string sql;

		protected System.Web.UI.WebControls.Label Label1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
				bindAdmin();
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
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void bindAdmin()
		{
			// d_q is converted with Convert.ToInt32 when an account is added, so this range shows
			// d_q values 1 to 5 only.
			sql="select d_id,d_name,d_q,d_pwd from tdw_xx where d_q<6 and d_q>0";
			// The grid binds straight from a data reader, so after DataBind the reader is closed
			// by casting DataSource back to SqlDataReader.
			DataGrid1.DataSource=cdb.doDataReader(sql);
			DataGrid1.DataBind();
			((System.Data.SqlClient.SqlDataReader)DataGrid1.DataSource).Close();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			WebDataAccess.common d=new  WebDataAccess.common();
			WebDataAccess.OrganizationOperations odw=new WebDataAccess.OrganizationOperations();
			
			// Checks run in a fixed order: existing name, numeric d_q, matching passwords, then
			// empty fields. Only the first failing check writes to Label1, and nothing is
			// inserted.
			if(odw.check_ku(d_name.Text.Trim())==true)
			{
				Label1.Text="用户名已经存在，请重新输入"; 
			}
			else
			{
				if(d.IsNumber(d_q.Text)==false)
					Label1.Text="用户权限不正确，应当在1-5之间";
				else
				{
					if(d_pwd.Text!=d_pwdc.Text)
						Label1.Text="两次输入的密码不正确";
                    else
					{
						if(d_pwd.Text==""||d_pwdc.Text==""||d_name.Text==""||d_q.Text=="")
							Label1.Text="您有的资料输入不完整!";
						else
						{
							WebDataAccess.Organization md=new WebDataAccess.Organization();
							md.d_name=d_name.Text.Trim();
							// The trimmed password is stored as its SHA1 hex digest.
							md.d_pwd=FormsAuthentication.HashPasswordForStoringInConfigFile(d_pwd.Text.Trim(),"sha1");
							md.d_q=Convert.ToInt32(d_q.Text.Trim());
							WebDataAccess.OrganizationOperations o=new WebDataAccess.OrganizationOperations();
							o.dw_admin(md);
							Response.Write("<script>alert('加入成功')</script>");
							bindAdmin();
						
						}
					}
				}
			
			}

		}

		

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=-1;
			bindAdmin();
			//编辑取消之后重绑数据
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=e.Item.ItemIndex;
			bindAdmin();
			//编辑状态绑定数据
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			sql="update tdw_xx set d_q=@d_q,d_pwd=@d_pwd where d_id=@d_id";
			WebDataAccess.Parameters main = new WebDataAccess.Parameters();
			// Cells[0] of the edited row supplies the d_id that serves both as the update key and
			// for reading the current hash.
			main.Add("@d_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);

			////处理修改密码问题
			string pwd=cdb.selectSZhi("select d_pwd from tdw_xx where d_id='"+DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text.Replace("'","''")+"'").ToString();
			string pwdt=((System.Web.UI.WebControls.TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[2].Controls[0]).Text;
			// If the edited text equals the stored hash read just above, the hash is written back
			// unchanged. Any other text is hashed as a new password, so typing abc stores the SHA1
			// hex of abc.
			if(pwd==pwdt)
				main.Add("@d_pwd",pwd);
			else
				main.Add("@d_pwd",FormsAuthentication.HashPasswordForStoringInConfigFile(pwdt,"sha1"));
			main.Add("@d_q",((System.Web.UI.WebControls.TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[3].Controls[0]).Text);
			cdb.doNonQuery(sql,main);
			// Resetting EditItemIndex to -1 before rebinding returns the row to display mode.
			DataGrid1.EditItemIndex=-1;
			bindAdmin();
			main.Clear();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			sql="delete from  tdw_xx where d_id=@d_id";
			WebDataAccess.Parameters main = new WebDataAccess.Parameters();
			// The key comes from the first cell of the clicked row, just as in the update handler.
			main.Add("@d_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
			cdb.doNonQuery(sql,main);
			Response.Write("<script>alert('操作成功')</script>");
			//删除数据
			bindAdmin();
			//重绑数据
		}

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}
	}
}
