/*
 * Renames one top-level category in tfirst_class and then rewrites that table's XML file.
 * Unauthenticated requests are redirected to the login page. The first request binds all
 * categories into the dropdown, preselects one from the "id" query value via getDdlId, and loads
 * its name into the text box; changing the selection reloads the name. Button1 saves the name,
 * regenerates the XML and returns to admin_hangye.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace hy
{
    public class update_first_class : System.Web.UI.Page
    {
        protected DropDownList ClassDropDown;
        protected TextBox txtsecondClass;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            ClassDropDown.SelectedIndexChanged += new EventHandler(ClassDropDown_SelectedIndexChanged);
            Button1.Click += new EventHandler(Button1_Click);
            this.Load += new EventHandler(Page_Load);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Request.IsAuthenticated)
                Response.Redirect("../login.aspx");
            if (!IsPostBack)
            {
                string sql = "select * from tfirst_class";
                WebDataAccess.Database db = new WebDataAccess.Database();
                SqlDataReader sdr = db.doDataReader(sql);
                // The reader is bound directly and closed only after DataBind, which reads it to
                // the end.
                ClassDropDown.DataSource = sdr;
                ClassDropDown.DataValueField = "first_id";
                ClassDropDown.DataTextField = "first_name";
                ClassDropDown.DataBind();
                sdr.Close();
                string strId = Request.QueryString["id"];
                WebDataAccess.common comm = new WebDataAccess.common();
                // getDdlId is given the query id and the dropdown; the name query then uses
                // whichever item is selected afterwards.
                comm.getDdlId(strId, ClassDropDown);
                sql = "select first_name from tfirst_class where first_id=" + Convert.ToInt32(ClassDropDown.SelectedValue);
                txtsecondClass.Text = db.selectSZhi(sql).ToString();
            }
        }

        protected void ClassDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            WebDataAccess.Database db = new WebDataAccess.Database();
            string sql = "select first_name from tfirst_class where first_id=" + Convert.ToInt32(ClassDropDown.SelectedValue);
            // The name box is refreshed from the database for the newly selected id, discarding
            // any unsaved text.
            txtsecondClass.Text = db.selectSZhi(sql).ToString();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            WebDataAccess.Database db = new WebDataAccess.Database();
            int firstId = Convert.ToInt32(ClassDropDown.SelectedValue);
            string firstName = txtsecondClass.Text;
            // The new name and id go in as parameters, so the name's text is never joined into the
            // SQL.
            string sql = "update tfirst_class set first_name=@first_name where first_id=@first_id";
            WebDataAccess.Parameters p = new WebDataAccess.Parameters();
            p.Add("@first_id", firstId.ToString());
            p.Add("@first_name", firstName);
            db.doNonQuery(sql, p);
            p.Clear();
            //生成xml文件
            sql = "select * from tfirst_class";
            string vp = "../xmlfolder/classfolder/tfirst_class.xml";
            DataSet ds = db.createDataSet(sql);
            db.writeDsXml(ds, Server.MapPath(vp));
            Response.Redirect("admin_hangye.aspx");
        }
    }
}
