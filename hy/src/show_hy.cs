/*
 * Shows the full profile of the unit whose id arrives in the query string. On the first request
 * Page_Load passes that id to the Mingpian1 control and calls BindTable. BindTable fetches the
 * unit row through the stored procedure cxt, fills the labels and builds the three-level category
 * path. Only when that row is found does it call checkBumen and checkGg, which reveal their panels
 * when the unit has department or gallery data. BindTable's work runs inside a try with an empty
 * catch, so a failure leaves only the labels already filled.
 */
namespace hy
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;

	/// <summary>
	///		show_hy 的摘要说明。
	/// </summary>
	/// 
	public class show_hy : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label LabelD_content;
		protected System.Web.UI.WebControls.Label LabelD_p_f;
		protected System.Web.UI.WebControls.Label LabelD_adr;
		protected System.Web.UI.WebControls.Label LabelD_ren;
		protected System.Web.UI.WebControls.Label LabelD_r_tel;
		protected System.Web.UI.WebControls.Label LabelD_tel;
		protected System.Web.UI.WebControls.Label LabelD_fax;
		protected System.Web.UI.WebControls.Label LabelD_youbian;
		protected System.Web.UI.WebControls.Label LabelD_other_lx;
		protected System.Web.UI.WebControls.Label LabelD_zy;
		protected System.Web.UI.WebControls.Label LabelD_web;
		protected System.Web.UI.WebControls.Label LabelD_email;
		protected System.Web.UI.WebControls.Label LabelD_hy;
		protected System.Web.UI.HtmlControls.HtmlTable bumen;
		protected System.Web.UI.WebControls.Repeater rbumen;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel galleryPanel;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ggcontent;
		protected System.Web.UI.WebControls.Label LabelD_qname;
		protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;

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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			((hy.usercontrol.other_hf)this.FindControl("Other_hf1")).co = "查看单位详细信息。";
			if(!IsPostBack)
			{
				hy.usercontrol.mingpian mp = (hy.usercontrol.mingpian)Page.FindControl("Mingpian1");
				// An id parameter is required: without it Trim throws here, outside BindTable's
				// try block.
				mp.CompanyId = Request.QueryString["id"].Trim();
				BindTable();
			}
		}
		/// <summary>
		/// Panel1 is made visible only when the unit has department rows; otherwise it is not
		/// touched.
		/// </summary>
		private void checkBumen(string id)
		{
			string sqlConnect = "select * from tbumen where d_id=" + id;
			WebDataAccess.Database dbConnect = new WebDataAccess.Database();
			System.Data.SqlClient.SqlDataReader objDataReader = dbConnect.doDataReader(sqlConnect);
			if(objDataReader.HasRows)
			{
				Panel1.Visible = true;
				// The Repeater reads from the open reader during DataBind, so Close must come
				// after it.
				rbumen.DataSource = objDataReader;
				rbumen.DataBind();
			}
			objDataReader.Close();
		}

		private void checkGg(string id)
		{
			string sqlConnect = "select gg_image,gg_content from tgg where d_id=" + id;
			WebDataAccess.Database dbConnect = new WebDataAccess.Database();
			System.Data.SqlClient.SqlDataReader objDataReader = dbConnect.doDataReader(sqlConnect);
			if(objDataReader.Read())
			{
				galleryPanel.Visible = true;
				// Only the first row counts. A gg_image other than "hxp" (after Trim) becomes an
				// img tag under gg_images/. For "hxp", the gg_content text is inserted as HTML.
				if(objDataReader.GetString(0).Trim()!="hxp")
					ggcontent.InnerHtml = "<img align=center class=shakeimage border=0 onmouseover=init(this);rattleimage() onmouseout=stoprattle(this) width=250 height=80 src=gg_images/" + objDataReader.GetString(0) + ">";
				else
					ggcontent.InnerHtml = objDataReader.GetString(1);
			}
			objDataReader.Close();
		}

		private void BindTable()
		{
			try
			{
				// Parsing and re-formatting normalizes the id, so " 007" becomes "7". Non-numeric
				// input throws FormatException, which the catch below discards.
				string id = int.Parse(Request.QueryString["id"].Trim()).ToString();
				WebDataAccess.Parameters parm = new WebDataAccess.Parameters();
				parm.Add("@tn","tdw_xx");


				// @tw passes a text fragment such as " where d_id=7", alongside the table name in
				// @tn.
				parm.Add("@tw"," where d_id=" + id);

				WebDataAccess.Database dbConnect = new WebDataAccess.Database();
				System.Data.SqlClient.SqlDataReader objDataReader = dbConnect.doFProcedure("cxt",parm);
				if(objDataReader.Read())
				{
					LabelD_qname.Text = objDataReader["d_qname"].ToString();
					LabelD_content.Text = objDataReader["d_content"].ToString();
					LabelD_p_f.Text = objDataReader["d_p_f"].ToString();
					LabelD_adr.Text = objDataReader["d_addr"].ToString();
					LabelD_ren.Text = objDataReader["d_ren"].ToString();
					LabelD_r_tel.Text = objDataReader["d_r_tel"].ToString();
					LabelD_tel.Text = objDataReader["d_tel"].ToString();
					LabelD_fax.Text = objDataReader["d_fax"].ToString();
					LabelD_youbian.Text = objDataReader["d_youbian"].ToString();
					// Joins the two fields with a full-width colon, so "A" and "123" give "A：123".
					LabelD_other_lx.Text = objDataReader["d_other_lx"].ToString() + "：" + objDataReader["d_other_lx_c"].ToString();
					LabelD_zy.Text = objDataReader["d_zy"].ToString();
					LabelD_web.Text = objDataReader["d_web"].ToString();
					LabelD_email.Text = objDataReader["d_email"].ToString();

					string hyLable = string.Empty;
					// Each selectSZhi call looks up one level's name by the id stored in the unit
					// row. The names are joined with ">>>", giving for example "X>>>Y>>>Z".
					hyLable = hyLable + dbConnect.selectSZhi("select first_name from tfirst_class where first_id =" + objDataReader["first_id"].ToString()).ToString() + ">>>";
					hyLable = hyLable + dbConnect.selectSZhi("select second_name from tsecond_class where second_id =" + objDataReader["second_id"].ToString()).ToString() + ">>>";

					hyLable = hyLable + dbConnect.selectSZhi("select third_name from tthird_class where third_id =" + objDataReader["third_id"].ToString()).ToString();
					LabelD_hy.Text = hyLable;
					// Reached only when the unit row exists, so for an unknown id neither check
					// runs.
					checkBumen(id);
					checkGg(id);
				}
				objDataReader.Close();
			}
			catch{}
		}
	}
}
