/*
 * Lets an admin edit or delete one tgq row, chosen by the "id" query value. It also offers a
 * keyword search over tdw_xx and a list of tgq rows for a typed company id. On the first request
 * with an id, Page_Load shows the edit panel and bindGq fills title, content and flag; later
 * postbacks keep the user's edits. Button4 writes those three fields back and Button1 deletes the
 * row, both using the query id again. The refresh button reloads the page for the id typed into
 * zxid.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace hy.admin_hy
{
    public class update_gq : System.Web.UI.Page
    {
        protected TextBox key;
        protected Button Button2;
        protected TextBox CompanyIdBox;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected Button Button3;
        protected Button Button4;
        protected Button Button1;
        protected Panel Panel1;
        protected HtmlGenericControl message;
        protected TextBox txtGqTitle;
        protected DropDownList ddlFlag;
        protected Button RefreshButton;
        protected TextBox zxid;
        protected DXControls.DXTB txtGqContent;
        protected HtmlGenericControl Span2;

        /// <summary>
        /// The handlers are attached before base.OnInit, so they exist before the load and postback
        /// events fire.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            Button2.Click += new EventHandler(Button2_Click);
            Button3.Click += new EventHandler(Button3_Click);
            RefreshButton.Click += new EventHandler(zxb_Click);
            Button4.Click += new EventHandler(Button4_Click);
            Button1.Click += new EventHandler(Button1_Click);
            this.Load += new EventHandler(Page_Load);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps posted edits intact until Button4 reads
            // them.
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {
                    Panel1.Visible = true;
                    bindGq(Request.QueryString["id"]);
                }
            }
        }
        void bindGq(string id)
        {
            // Convert.ToInt32 throws on a non-numeric id, so only an integer reaches the SQL text.
            string ss = "select * from tgq where gq_id=" + Convert.ToInt32(id);
            WebDataAccess.Database db = new WebDataAccess.Database();
            SqlDataReader sdr = db.doDataReader(ss);
            try
            {
            // Column 3 is the content, 2 the title and 5 a smallint flag. A NULL text column makes
            // GetString throw, and a flag that matches no ddlFlag item makes SelectedValue throw.
            if (sdr.Read())
            {
                txtGqContent.Text = sdr.GetString(3);
                txtGqTitle.Text = sdr.GetString(2);
                ddlFlag.SelectedValue = sdr.GetInt16(5).ToString();
            }
            }
            finally
            {
            // The finally block closes the reader even when a read fails.
            sdr.Close();
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {

            if (key.Text != string.Empty)
            {
                WebDataAccess.common comm = new WebDataAccess.common();
                ArrayList al;
                string closing = String.Empty;
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                WebDataAccess.Parameters p = new WebDataAccess.Parameters();
                // Each keyword from SplitKeywords is bound as @k0, @k1, … wrapped in % signs for
                // LIKE matching anywhere.
                al = comm.SplitKeywords(this.key.Text);
                for (int i = 0; i < al.Count; i++)
                {
                    string k = "@k" + i.ToString();
                    p.Add(k, "%" + al[i] + "%");
                    // Each term nests another "d_id in (select …)" inside the previous one and
                    // adds one ")" to closing. Two terms therefore end with "))", and a row must
                    // match both.
                    s.Append(" and d_id in (");
                    s.Append("  select d_id from tdw_xx where  (d_qname  like " + k);
                    s.Append("  or  d_addr  like " + k);
                    s.Append("  or  d_ren  like " + k);
                    s.Append("  or  d_web  like " + k);
                    s.Append("  or  d_r_tel  like " + k);
                    s.Append("  or  d_tel  like " + k);
                    s.Append("  or  d_fax  like " + k);
                    s.Append("  or  d_other_lx_c  like " + k);
                    s.Append("  or  d_email  like " + k);
                    s.Append("  or  d_zy like  " + k);
                    s.Append("  or  d_p_f like  " + k);
                    s.Append("  or  d_content  like " + k + ")");
                    closing = closing + ")";


                }
                // Remove(0, 5) cuts the leading " and ", and it throws if no terms were produced.
                string where = s.Append(closing).Remove(0, 5).ToString();
                string sql = "select d_id,d_zy from tdw_xx where " + where;

                WebDataAccess.Database db = new WebDataAccess.Database();
                SqlDataReader sdr = db.doDataReader(sql, p);
                string html = String.Empty;
                while (sdr.Read())
                {
                    // Matches link to ../show_hy.aspx in a new window, labelled with d_id.
                    html = html + "<a  target='_blank' href='../show_hy.aspx?id=" + sdr.GetInt32(0).ToString() + "'>" + sdr.GetInt32(0).ToString() + "</a>>";
                }
                if (html != string.Empty)
                { message.InnerHtml = html; }
                else message.InnerHtml = "<font color=red><a href='add_dw.aspx' >无此记录,点此添加</a></font>";
                sdr.Close();
            }
            else
            {
                Response.Write("<script>alert('请输入要搜索单位信息的关键词')</script>");
            }
        }
        protected void Button3_Click(object sender, EventArgs e)
        {
            // The trimmed company id is passed as the @d_id parameter.
            string sql = "select * from tgq where d_id=@d_id";
            WebDataAccess.Parameters ap = new WebDataAccess.Parameters();
            ap.Add("@d_id", CompanyIdBox.Text.Trim());
            WebDataAccess.Database db = new WebDataAccess.Database();
            SqlDataReader sdr = db.doDataReader(sql, ap);
            string html = String.Empty;
            while (sdr.Read())
            {
                // Column 0 (gq_id) becomes a link back to this page, which opens the editor on
                // that row.
                html = html + "<a  href='update_gq.aspx?id=" + sdr.GetInt32(0).ToString() + "'>" + sdr.GetInt32(0).ToString() + "</a>>";
            }
            sdr.Close();
            if (html != string.Empty)
            {
                Span2.InnerHtml = html;
            }
            else
            {
                // When no rows are found, the link opens add_gq.aspx in a new window, carrying the
                // typed company id.
                Span2.InnerHtml = "<font color=red><a href='add_gq.aspx?id=" + CompanyIdBox.Text + "' target='_blank'>无此记录,点此添加</a></font>";
            }
            sdr.Close();
        }
        protected void Button4_Click(object sender, EventArgs e)
        {
            string sql;
            WebDataAccess.Parameters p = new WebDataAccess.Parameters();
            // Trim throws if the "id" query value is missing, and Convert.ToInt32 throws if it is
            // not numeric; the other values go in as parameters.
            sql = "update tgq set gq_title=@gq_title,gq_content=@gq_content,flag=@flag where gq_id=" + Convert.ToInt32(Request.QueryString["id"].Trim());
            p.Add("@gq_title", txtGqTitle.Text.Trim());
            p.Add("@gq_content", txtGqContent.Text.Trim());
            p.Add("@flag", ddlFlag.SelectedValue);

            WebDataAccess.Database db = new WebDataAccess.Database();
            db.doNonQuery(sql, p);
            p.Clear();
            Response.Write("<script>alert('修改成功')</script>");
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The row is deleted by the query id, and the panel is hidden so the deleted values
            // are no longer shown.
            string sql = "delete from tgq where gq_id=" + Convert.ToInt32(Request.QueryString["id"].Trim());
            WebDataAccess.Database db = new WebDataAccess.Database();
            db.doNonQuery(sql);
            Panel1.Visible = false;
        }
        protected void zxb_Click(object sender, EventArgs e)
        {
            // Redirecting starts a new request, so the first-request path loads the row whose id
            // was typed into zxid.
            Response.Redirect("update_gq.aspx?id=" + zxid.Text);
        }
    }
}
