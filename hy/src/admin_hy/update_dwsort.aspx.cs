/*
 * Lets an admin edit the sort order (d_order) and jj_date of the tdw_xx row named by the "id"
 * query value. The first request loads both values into text boxes, and Button1 writes the box
 * contents back through a parameterised update and shows an alert. The cdb and sql fields live
 * only for one request, because each request gets a new page instance.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace hy.admin_hy
{
    public class update_dwsort : System.Web.UI.Page
    {
        protected TextBox txtSort;
        protected Button Button1;
        protected HtmlForm Form1;
        protected TextBox jj_date;
        WebDataAccess.Database cdb = new WebDataAccess.Database();
        private string sql;

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            Button1.Click += new EventHandler(Button1_Click);
            this.Load += new EventHandler(Page_Load);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                sql = "select d_order,jj_date from tdw_xx where d_id=@d_id";
                WebDataAccess.Parameters p = new WebDataAccess.Parameters();
                // Trim throws if the "id" query value is absent, so the page needs it on every
                // request.
                p.Add("@d_id", Request.QueryString["id"].Trim());
                SqlDataReader sdr = cdb.doDataReader(sql, p);
                if (sdr.Read())
                {
                    // d_order is read as a smallint, and jj_date is shown through
                    // DateTime.ToString in the server's culture.
                    txtSort.Text = sdr.GetInt16(0).ToString();
                    jj_date.Text= sdr.GetDateTime(1).ToString();
                }
                sdr.Close();
                p.Clear();
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            sql = "update tdw_xx set d_order=@d_order,jj_date=@jj_date where d_id=@d_id";
            WebDataAccess.Parameters p = new WebDataAccess.Parameters();
            p.Add("@d_order", txtSort.Text.Trim());
            p.Add("@d_id", Request.QueryString["id"].Trim());
            // jj_date is sent back as the raw box text, so the stored date depends on how that
            // text converts to a date.
            p.Add("@jj_date", jj_date.Text);
            cdb.doNonQuery(sql, p);
            p.Clear();
            Response.Write("<script>alert('操作成功')</script>");
        }
    }
}
