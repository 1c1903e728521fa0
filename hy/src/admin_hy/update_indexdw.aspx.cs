/*
 * Lists every row of tmainsearch in an editable DataGrid so an admin can rename one entry at a
 * time. The grid is bound on first load and again after each edit, cancel or update, because a
 * DataGrid only draws or leaves its edit row on a fresh DataBind. An update saves the new m_name
 * with a parameterised statement, rebinds, then writes the whole table to ../cache.xml.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebDataAccess;
namespace hy.admin_hy
{
	/// <summary>
	/// update_indexdw 的摘要说明。
	/// </summary>
	public class update_indexdw : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				bindData();
			}
		}
        /// <summary>
        /// One data access object and SQL string per page instance, reused by bindData and the
        /// update handler, so sql holds whichever statement ran last.
        /// </summary>
        private WebDataAccess.Database cdb=new Database();
        private string sql;
        private void bindData()
        {
            sql="select * from tmainsearch";
            DataSet ds = cdb.createDataSet(sql, "tms");

            DataGrid1.DataSource = ds.Tables["tms"].DefaultView;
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

	

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=-1;
			bindData();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=e.Item.ItemIndex;
			bindData();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
            sql = "update tmainsearch set m_name=@m_name where m_id=@m_id";
			Parameters ps=new Parameters();
			// In edit mode, cell 1 holds a TextBox as its first control. Cell 0 is read as plain
			// text, so the id column has to stay read-only for its text to be the m_id.
			ps.Add("@m_name",((TextBox)DataGrid1.Items[e.Item.ItemIndex].Cells[1].Controls[0]).Text);
			ps.Add("@m_id",DataGrid1.Items[e.Item.ItemIndex].Cells[0].Text);
			cdb.doNonQuery(sql,ps);
			ps.Clear();
			DataGrid1.EditItemIndex=-1;
			bindData();//把数据库中的新数据绑定到datagrid上
//			(发布)************************************开始
            Database adb = new Database();//生存数据库层的类
            // Server.MapPath resolves this against the page's folder, so it points to cache.xml
            // one folder up.
            String filename = @"../cache.xml";//生成缓存的xml文件名称
            sql = "select * from tmainsearch";
            adb.writeDsXml(adb.createDataSet(sql), Server.MapPath(filename));
//			(发布)************************************结束
		}
	}
}
