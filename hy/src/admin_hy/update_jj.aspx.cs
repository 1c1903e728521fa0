/*
 * Two separate actions on tdw_xx. Button2 splits the typed keywords and finds units where every
 * keyword appears in at least one of many text columns. It shows each match as a link to
 * ../show_hy.aspx, or a link to add_dw.aspx when nothing matches, and an empty box only gives an
 * alert. Button1 sets d_order and stamps jj_date with now plus the number of months typed in
 * gg_date, for the d_id typed in the d_id box.
 */
using System;
using System.Collections;

using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using WebDataAccess;
namespace hy.admin_hy
{
	/// <summary>
	/// update_jj 的摘要说明。
	/// </summary>
	public class update_jj : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox key;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox d_id;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator rkey;
		protected System.Web.UI.WebControls.TextBox gg_date;
		protected System.Web.UI.WebControls.RequiredFieldValidator rgg_date;
		protected System.Web.UI.WebControls.RegularExpressionValidator egg_date;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox d_sort;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl message;


		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
            
            if (key.Text!=string.Empty)
            {
                string searchstr=key.Text;

                WebDataAccess.common hc=new common();

                ArrayList array=hc.SplitKeywords(searchstr);
                searchstr=string.Empty;


                    System.Text.StringBuilder s_b=new System.Text.StringBuilder();
                    for(int i=0;i<array.Count;i++)
                    {
                        // Doubling single quotes keeps each keyword inside its '%...%' literal,
                        // because the keywords are pasted into the SQL text.
                        array[i]=Convert.ToString(array[i]).Replace("'","''");
                
                        // Each keyword opens an "and d_id in (" subquery that stays open, so it
                        // nests inside the previous one. One ")" per keyword is collected in
                        // searchstr and appended after the loop. As a result, each keyword must
                        // match some listed column for a d_id to survive.
                        s_b.Append(" and d_id in (");
                        s_b.Append("  select d_id from tdw_xx where  (d_qname  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_addr  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_ren  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_web  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_r_tel  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_tel  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_fax  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_other_lx_c  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_email  like '%"+array[i]+"%'");
                        s_b.Append("  or  d_zy like  '%"+array[i]+"%'");
                        s_b.Append("  or  d_p_f like  '%"+array[i]+"%'");
                        s_b.Append("  or  d_content  like '%"+array[i]+"%')");
                        searchstr=searchstr+")";
                    }
                    // Remove(0,5) drops the leading " and ". With keywords a and b the condition
                    // becomes "d_id in (select d_id ... where (...a...) and d_id in (select d_id
                    // ... where (...b...)))".
                    string sc=s_b.Append(searchstr).Remove(0,5).ToString();
                    string sql="select d_id,d_zy from tdw_xx where "+sc;
                    Database sDB=new Database();
                    SqlDataReader Sdr =sDB.doDataReader(sql);
                    string strhtml=string.Empty;
                    while (Sdr.Read())
                    {
                        // Column 0, d_id, is read as Int32. Each link is followed by a ">"
                        // separator, so the list ends with one.
                        strhtml=strhtml+"<a  target='_blank' href='../show_hy.aspx?id="+Sdr.GetInt32(0).ToString()+"'>"+Sdr.GetInt32(0).ToString()+"</a>"+">";
                    }
                if (strhtml!=string.Empty)
                    message.InnerHtml=strhtml;
                else
                    message.InnerHtml="<font color=red><a href='add_dw.aspx' >无此记录,点此添加</a></font>";
                Sdr.Close();

            }
            else
                Response.Write("<script>alert('请输入要搜索单位信息的关键词')</script>");
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {           
            string sql="update tdw_xx set d_order=@d_order,jj_date=@jj_date where d_id=@d_id";
            DateTime dt=System.DateTime.Now;
            // gg_date holds a month count, not a date: "6" gives now plus six months. AddMonths
            // clamps to the last day of a shorter month, and Convert.ToInt32 throws on text that
            // is not a whole number.
            dt=dt.AddMonths(Convert.ToInt32(gg_date.Text.Trim()));
            Parameters p=new Parameters();
            // The date is sent as text in the server's current culture format, so the database
            // must be able to read that format.
            p.Add("@jj_date",dt.ToString());
            p.Add("@d_order",d_sort.Text);
            // The id comes straight from the text box, not from the search results.
            p.Add("@d_id",d_id.Text);
            Database db=new Database();
            db.doNonQuery(sql,p);
            p.Clear();
            Response.Write("<script>alert('操作成功')</script>");
        }
	}
}
