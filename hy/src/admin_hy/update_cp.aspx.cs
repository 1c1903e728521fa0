/*
 * Lets an admin edit, replace the photo of, or delete one tcp row, chosen by the "id" query value.
 * It also offers two lookups that link to matching records. On the first request with an id,
 * Page_Load shows the edit panel and fills it from that row, and later postbacks keep what the
 * user typed. Button4 writes the fields back, saving an uploaded image through postFile when one
 * is posted, and Button1 deletes the row; both read the same "id" query value again. Button2
 * searches tdw_xx by keywords, Button3 lists tcp rows for a typed d_id, and the refresh button
 * reloads the page for another id.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace hy.admin_hy
{
    public class update_cp : System.Web.UI.Page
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
        protected TextBox txtCpTitle;
        protected HtmlInputFile p_photo;
        protected DropDownList ddlFlag;
        protected Button RefreshButton;
        protected TextBox zxid;
        protected DXControls.DXTB txtCpContent;
        protected HtmlGenericControl Span2;

        /// <summary>
        /// The handlers are wired before base.OnInit, so Page_Load and every button handler are
        /// attached before the page raises its load and postback events.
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
            // Filling only on the first request stops the stored row from overwriting edited
            // values on postback, and Button4 relies on that to save the edits.
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {
                    Panel1.Visible = true;
                    bindCp(Request.QueryString["id"]);
                }
            }
        }
        void bindCp(string id)
        {
            // Convert.ToInt32 throws on a non-numeric id before the query runs, so only an integer
            // is placed in the SQL text.
            string ss = "select * from tcp where cp_id=" + Convert.ToInt32(id);
            WebDataAccess.Database db = new WebDataAccess.Database();
            SqlDataReader sdr = db.doDataReader(ss);
            try
            {
            // If no row matches, the controls keep their markup defaults.
            if (sdr.Read())
            {
                // Columns are read by position: 3 is the content, 2 the title and 6 a smallint
                // flag. GetString throws on a NULL column, and setting SelectedValue throws if the
                // flag text matches no ddlFlag item.
                txtCpContent.Text = sdr.GetString(3);
                txtCpTitle.Text = sdr.GetString(2);
                ddlFlag.SelectedValue = sdr.GetInt16(6).ToString();
            }
            }
            finally
            {
            // The finally block closes the reader even when one of the reads above throws.
            sdr.Close();
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {

            if (key.Text != string.Empty)
            {
                WebDataAccess.common hp = new WebDataAccess.common();
                ArrayList ar;
                String closing = String.Empty;
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                WebDataAccess.Parameters p = new WebDataAccess.Parameters();
                // Each keyword becomes a parameter (@k0, @k1, …) wrapped in % signs, so LIKE
                // matches it anywhere in any listed column.
                ar = hp.SplitKeywords(key.Text);
                for (int i = 0; i < ar.Count; i++)
                {
                    string k = "@k" + i.ToString();
                    p.Add(k, "%" + ar[i] + "%");
                    // Each term opens a nested "d_id in (select … where (…)" and adds one ")" to
                    // closing, so the terms are ANDed. With two terms the text becomes " and d_id
                    // in (select … like @k0) and d_id in (select … like @k1)" followed by "))".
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
                // Remove(0, 5) drops the leading " and " so the clause starts with "d_id in (". If
                // SplitKeywords returns no terms, the builder is empty and Remove throws.
                string where = s.Append(closing).Remove(0, 5).ToString();
                string sql = "select d_id,d_zy from tdw_xx where " + where;

                WebDataAccess.Database db = new WebDataAccess.Database();
                SqlDataReader sdr = db.doDataReader(sql, p);
                string html = String.Empty;
                while (sdr.Read())
                {
                    // Each match becomes a link, labelled with its d_id, to ../show_hy.aspx in a
                    // new window.
                    html = html + "<a  target='_blank' href='../show_hy.aspx?id=" + sdr.GetInt32(0).ToString() + "'>" + sdr.GetInt32(0).ToString() + "</a>>";
                }
                if (html != string.Empty)
                { message.InnerHtml = html; }
                else message.InnerHtml = "<font color=red><a href='add_dw.aspx' >无此记录,点此添加</a></font>";
                sdr.Close();
            }
            else
            {
                // An empty keyword box only writes an alert script; no query is run.
                Response.Write("<script>alert('请输入要搜索单位信息的关键词')</script>");
            }
        }
        protected void Button3_Click(object sender, EventArgs e)
        {
            // The typed company id is trimmed and passed as a parameter rather than joined into
            // the SQL text.
            string sql = "select * from tcp where d_id=@d_id";
            WebDataAccess.Parameters ap = new WebDataAccess.Parameters();
            ap.Add("@d_id", CompanyIdBox.Text.Trim());
            WebDataAccess.Database db = new WebDataAccess.Database();
            SqlDataReader sdr = db.doDataReader(sql, ap);
            string html = String.Empty;
            while (sdr.Read())
            {
                // Column 0 (cp_id) becomes a link back to this page with that id, which opens the
                // editor on that row.
                html = html + "<a  href='update_cp.aspx?id=" + sdr.GetInt32(0).ToString() + "'>" + sdr.GetInt32(0).ToString() + "</a>>";
            }
            sdr.Close();
            if (html != string.Empty)
            {
                Span2.InnerHtml = html;
            }
            else
            {
                // When no rows are found, the link leads to add_cp.aspx with the typed id and
                // opens in a new window.
                Span2.InnerHtml = "<font color=red><a href='add_cp.aspx?id=" + CompanyIdBox.Text + "' target='_blank'>无此记录,点此添加</a></font>";
            }
            sdr.Close();
        }
        protected void Button4_Click(object sender, EventArgs e)
        {
            string sql;
            WebDataAccess.Parameters p = new WebDataAccess.Parameters();
            // An empty posted file name means no upload, so this update leaves cp_photo as it is.
            if (p_photo.PostedFile.FileName == null || p_photo.PostedFile.FileName.Length == 0)
            {
                // Trim throws if the "id" query value is absent, and Convert.ToInt32 throws if it
                // is not numeric.
                sql = "update tcp set cp_title=@cp_title,cp_content=@cp_content,flag=@flag where cp_id=" + Convert.ToInt32(Request.QueryString["id"].Trim());
                p.Add("@cp_title", txtCpTitle.Text.Trim());
                p.Add("@cp_content", txtCpContent.Text.Trim());
                p.Add("@flag", ddlFlag.SelectedValue);
            }
            else
            {
                string f = p_photo.PostedFile.FileName;
                // The extension is the text after the last dot, lowercased, so "Pic.JPG" gives
                // "jpg". A name with no dot gives LastIndexOf -1, and the whole name is compared.
                string extname = f.Substring(f.LastIndexOf(".") + 1).ToLower();
                if (extname != "jpg" && extname != "gif" && extname != "bmp")
                {
                    // A file that is not jpg, gif or bmp stops here with an alert, before any file
                    // is saved or row changed.
                    Response.Write("<script>alert('只可以上传图片')</script>");
                    return;
                }
                sql = "update tcp set cp_title=@cp_title,cp_content=@cp_content,cp_photo=@cp_photo,flag=@flag where cp_id=" + Convert.ToInt32(Request.QueryString["id"].Trim());
                // postFile saves the upload first and returns the file name to store in cp_photo.
                string str = postFile(Request.QueryString["id"].Trim());
                p.Add("@cp_title", txtCpTitle.Text.Trim());
                p.Add("@cp_content", txtCpContent.Text.Trim());
                p.Add("@flag", ddlFlag.SelectedValue);
                p.Add("@cp_photo", str);

            }
            WebDataAccess.Database db = new WebDataAccess.Database();
            db.doNonQuery(sql, p);
            p.Clear();
            Response.Write("<script>alert('修改成功')</script>");
        }
        /// <summary>
        /// postFile reads the row's current cp_photo. If that value is "hxp", it builds a new name
        /// from comm.get_d(), "_" and the uploaded name; otherwise it reuses the stored name, so
        /// the upload is written to the old photo's path.
        /// </summary>
        string postFile(string id)
        {
            WebDataAccess.common comm = new WebDataAccess.common();
            string sql = "select cp_photo from tcp where cp_id=" + Convert.ToInt32(id);
            WebDataAccess.Database db = new WebDataAccess.Database();
            string str_dblp = db.selectSZhi(sql).ToString();
            string fileName;
            if (str_dblp == "hxp")
            {

                string f = p_photo.PostedFile.FileName;
                // The text after the last backslash is kept, so a posted "C:\pics\a.jpg" becomes
                // "a.jpg" before the get_d() prefix is added.
                fileName = f.Substring(f.LastIndexOf("\\") + 1);
                fileName = comm.get_d() + "_" + fileName;
            }
            else
                fileName = str_dblp;
            // Path.GetFileName strips any directory part from either name, so the file is saved
            // directly in the p_photo folder.
            fileName = Path.GetFileName(fileName);
            p_photo.PostedFile.SaveAs(Server.MapPath("../p_photo") + "\\" + fileName);
            return fileName;
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The row is deleted by the query id, and the panel is hidden so the deleted row's
            // fields stop showing.
            string sql = "delete from tcp where cp_id=" + Convert.ToInt32(Request.QueryString["id"].Trim());
            WebDataAccess.Database db = new WebDataAccess.Database();
            db.doNonQuery(sql);
            Panel1.Visible = false;
        }
        protected void zxb_Click(object sender, EventArgs e)
        {
            // The redirect is a fresh request, so Page_Load's first-request path loads the row
            // whose id was typed into zxid.
            Response.Redirect("update_cp.aspx?id=" + zxid.Text);
        }
    }
}
