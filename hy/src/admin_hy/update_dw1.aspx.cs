/*
 * Lets an admin edit or delete one tdw_xx company record, chosen by the "id" query value, and
 * search companies by keyword. On the first request with an id, binder reads the expiry date and
 * the row, and fills the login, contact, description, industry-category and region controls;
 * binderDdlAddress binds the region list. su_Click copies every field into an Organization object,
 * hands it to OrganizationOperations.dw_update, then calls binder again so the form shows the
 * stored values. Button1 deletes the row whose id binder put in CompanyIdLabel and sends the
 * browser to update_dw.aspx.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Text;

namespace hy.admin_hy
{
    public class update_dw1 : System.Web.UI.Page
    {
        protected Button Button2;
        protected TextBox key;
        protected Panel Panel1;
        protected TextBox AgentPasswordBox;
        protected TextBox CompanyPasswordBox;
        protected Button SaveButton;
        protected TextBox ServiceScopeBox;
        protected TextBox IndustryBox;
        protected TextBox OtherContactBox;
        protected DropDownList ContactTypeDropDown;
        protected TextBox txtemail;
        protected TextBox ContactPhoneBox;
        protected TextBox WebsiteBox;
        protected TextBox PhoneBox;
        protected TextBox txtyoubian;
        protected TextBox ContactPersonBox;
        protected TextBox FaxBox;
        protected TextBox txtadr;
        protected TextBox txtDqname;
        protected Label CompanyIdLabel;
        protected HtmlGenericControl message;
        protected DropDownList ddladdress;
        protected Panel ExpiryPanel;
        protected Label jjdate;
        protected DXControls.DXTB txtDwContent;
        protected Button Button1;

        /// <summary>
        /// The handlers are wired before base.OnInit, so Page_Load and the button handlers are
        /// attached before the load and postback events are raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            Button2.Click += new EventHandler(Button2_Click);
            SaveButton.Click += new EventHandler(su_Click);
            Button1.Click += new EventHandler(Button1_Click);
            this.Load += new EventHandler(Page_Load);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The row is loaded only on the first request, so edits posted back to su_Click are
            // not overwritten before they are read.
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {
                    binder();
                }
            }
        }
        /// <summary>
        /// binderDdlAddress binds every taddress row (text a_name, value a_id) and then selects the
        /// item whose value equals i. An id with no matching item gives IndexOf -1, which clears
        /// the selection.
        /// </summary>
        void binderDdlAddress(int i)
        {
            WebDataAccess.Database comdb = new WebDataAccess.Database();
            string sql1 = "select * from taddress";
            ddladdress.DataSource = comdb.createDataSet(sql1).Tables[0].DefaultView;
            ddladdress.DataTextField = "a_name";
            ddladdress.DataValueField = "a_id";
            ddladdress.DataBind();
            ddladdress.SelectedIndex = ddladdress.Items.IndexOf(ddladdress.Items.FindByValue(i.ToString()));
        }
        void binder()
        {
            Panel1.Visible = true;

            // Both queries convert the query id with Convert.ToInt32, so only an integer enters
            // the SQL text. A missing id throws at Trim, and a non-numeric id throws at the
            // conversion.
            string sql = "select * from tdw_xx where d_id=" + Convert.ToInt32(Request.QueryString["id"].Trim());

            //显示解这日期
            string sqljj = "select jj_date from tdw_xx where d_id=" + Convert.ToInt32(Request.QueryString["id"].Trim());
            WebDataAccess.Database jjdb = new WebDataAccess.Database();
            DateTime dt1 = Convert.ToDateTime(jjdb.selectSZhi(sqljj));
            DateTime dt2 = System.DateTime.Now;
            // The expiry panel is shown only when jj_date is later than the server's current local
            // time; for a past date the panel keeps its markup visibility.
            if (dt1 > dt2)
            {
                ExpiryPanel.Visible = true;
                jjdate.Text = dt1.ToString();
            }

            WebDataAccess.Database db = new WebDataAccess.Database();
            SqlDataReader sdr = db.doDataReader(sql);
            // Columns are read by position. IsDBNull checks turn NULL text columns into empty
            // strings, but columns 0, 17, 18, 19 and 26 are read without a check, so a NULL in any
            // of them throws.
            if (sdr.Read())
            {

                #region 填充控件
                //填充登录信息
                CompanyIdLabel.Text = sdr.GetInt32(0).ToString();
                // Columns 22 and 23 fill the two password boxes, and su_Click writes them back to
                // d_wen and d_da.
                CompanyPasswordBox.Text = sdr.IsDBNull(22) ? "" : sdr.GetString(22);
                AgentPasswordBox.Text = sdr.IsDBNull(23) ? "" : sdr.GetString(23);
                //填充联系信息
                txtDqname.Text = sdr.IsDBNull(3) ? "" : sdr.GetString(3);
                txtadr.Text = sdr.IsDBNull(4) ? "" : sdr.GetString(4);
                PhoneBox.Text = sdr.IsDBNull(7) ? "" : sdr.GetString(7);
                FaxBox.Text = sdr.IsDBNull(8) ? "" : sdr.GetString(8);
                WebsiteBox.Text = sdr.IsDBNull(12) ? "" : sdr.GetString(12);
                ContactPersonBox.Text = sdr.IsDBNull(5) ? "" : sdr.GetString(5);
                ContactPhoneBox.Text = sdr.IsDBNull(6) ? "" : sdr.GetString(6);
                txtyoubian.Text = sdr.IsDBNull(11) ? "" : sdr.GetString(11);
                txtemail.Text = sdr.IsDBNull(13) ? "" : sdr.GetString(13);
                string strTemp = sdr.IsDBNull(9) ? "" : sdr.GetString(9);
                // The contact type is selected by its stored value; a value missing from the list
                // gives -1 and clears the selection.
                ContactTypeDropDown.SelectedIndex = ContactTypeDropDown.Items.IndexOf(ContactTypeDropDown.Items.FindByValue(strTemp));
                OtherContactBox.Text = sdr.IsDBNull(10) ? "" : sdr.GetString(10);
                ((usercontrol.hangye)(this.Page).FindControl("Hangye1")).PresetFirst = sdr.GetInt32(17).ToString();
                ((usercontrol.hangye)(this.Page).FindControl("Hangye1")).PresetSecond = sdr.GetInt32(18).ToString();
                ((usercontrol.hangye)(this.Page).FindControl("Hangye1")).PresetThird = sdr.GetInt32(19).ToString();
                //填充单位介绍
                IndustryBox.Text = sdr.IsDBNull(14) ? "" : sdr.GetString(14);
                ServiceScopeBox.Text = sdr.IsDBNull(15) ? "" : sdr.GetString(15);
                txtDwContent.Text = sdr.IsDBNull(16) ? "" : sdr.GetString(16);
                //填充地区
                binderDdlAddress(sdr.GetInt32(26));
                #endregion
            }
            // The reader is closed after the optional row, so it is also closed when the id
            // matches nothing.
            sdr.Close();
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
                // SplitKeywords yields the terms; each one is bound as @k0, @k1, … with
                // surrounding % signs for a match anywhere in the columns.
                ar = hp.SplitKeywords(key.Text);
                for (int i = 0; i < ar.Count; i++)
                {
                    string k = "@k" + i.ToString();
                    p.Add(k, "%" + ar[i] + "%");
                    // Each term nests a further "d_id in (select …)" inside the previous subquery
                    // and adds one ")" to closing, so a row must match every term. For example, "a
                    // b" needs some column like %a% and some column like %b%.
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
                // Remove(0, 5) trims the first " and "; with no terms the builder is empty, and
                // Remove throws.
                string where = s.Append(closing).Remove(0, 5).ToString();
                string sql = "select d_id,d_zy from tdw_xx where " + where;

                WebDataAccess.Database db = new WebDataAccess.Database();
                SqlDataReader sdr = db.doDataReader(sql, p);
                string html = String.Empty;
                while (sdr.Read())
                {
                    // Result links lead to update_dw.aspx rather than to this page, each labelled
                    // with the company's d_id.
                    html = html + "<a  href='update_dw.aspx?id=" + sdr.GetInt32(0).ToString() + "'>" + sdr.GetInt32(0).ToString() + "</a>>";
                }
                if (html != string.Empty)
                {
                    message.InnerHtml = html;
                }
                else
                {
                    // With no matches only red text is shown, with no link to add a record.
                    message.InnerHtml = "<font color=red>无此记录</font>";
                }

                sdr.Close();
            }
            else
            {
                // When the keyword box is empty, an alert script is written and no search runs.
                Response.Write("<script>alert('请输入要搜索单位信息的关键词')</script>");
            }
        }

        protected void su_Click(object sender, EventArgs e)
        {
            WebDataAccess.Organization comdw = new WebDataAccess.Organization();
            // The record id comes from CompanyIdLabel, which binder filled. Saving before any
            // record is loaded makes Convert.ToInt32 throw on the empty label text.
            comdw.d_id = Convert.ToInt32(CompanyIdLabel.Text.Trim());
            // Every text field is trimmed before it is stored, so leading and trailing spaces
            // typed by the user are dropped.
            comdw.d_da = AgentPasswordBox.Text.Trim();
            comdw.d_wen = CompanyPasswordBox.Text.Trim();
            comdw.d_qname = txtDqname.Text.Trim();
            comdw.d_addr = txtadr.Text.Trim();
            comdw.d_ren = ContactPersonBox.Text.Trim();
            comdw.d_r_tel = ContactPhoneBox.Text.Trim();
            comdw.d_tel = PhoneBox.Text.Trim();
            comdw.d_fax = FaxBox.Text.Trim();
            comdw.d_other_lx = ContactTypeDropDown.SelectedValue.Trim();
            comdw.d_other_lx_c = OtherContactBox.Text.Trim();
            comdw.d_youbian = txtyoubian.Text.Trim();
            comdw.d_web = WebsiteBox.Text.Trim();
            comdw.d_email = txtemail.Text.Trim();
            comdw.d_zy = IndustryBox.Text.Trim();
            comdw.d_p_f = ServiceScopeBox.Text.Trim();
            comdw.d_content = txtDwContent.Text.Trim();
            // The category ids are taken from the category user control's first, second and third
            // values and converted to integers.
            comdw.first_id = Convert.ToInt32(((usercontrol.hangye)this.FindControl("hangye1")).first);
            comdw.second_id = Convert.ToInt32(((usercontrol.hangye)this.FindControl("hangye1")).second);
            comdw.third_id = Convert.ToInt32(((usercontrol.hangye)this.FindControl("hangye1")).third);
            // The region is passed as the selected value text, which is the a_id bound in
            // binderDdlAddress.
            comdw.a_id = ddladdress.SelectedValue;
            WebDataAccess.OrganizationOperations opdw = new WebDataAccess.OrganizationOperations();
            opdw.dw_update(comdw);
            // binder runs again after the update, so the form reflects what the database now holds
            // before the alert is written.
            binder();
            Response.Write("<script>alert('操作成功')</script>");

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The delete takes its id from CompanyIdLabel as a parameter, not from the query
            // string.
            string sql = "delete from tdw_xx where d_id=@d_id";
            WebDataAccess.Database db = new WebDataAccess.Database();
            WebDataAccess.Parameters p = new WebDataAccess.Parameters();
            p.Add("@d_id", CompanyIdLabel.Text.Trim());
            db.doNonQuery(sql, p);
            p.Clear();
            Response.Write("<script>alert('操作成功')</script>");
            // The alert script is written before the navigation script, so the browser shows the
            // message and then moves to update_dw.aspx.
            Response.Write("<script>location.href='update_dw.aspx'</script>");
        }
    }
}
