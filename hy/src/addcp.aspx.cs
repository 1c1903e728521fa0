/*
 * Adds a product record for the signed-in user. On load it sets a caption on the page's user
 * control. On submit it takes the uploaded file's name, prefixes it with the value from
 * common.get_d(), and saves the file under the p_photo folder if the extension is an image type.
 * It then inserts the session's userid, the title, the content and the stored file name into tcp.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using hyzq=WebDataAccess;


namespace hy
{
	public class AddProductPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox cptitle;
		protected System.Web.UI.HtmlControls.HtmlInputFile p_photo;
		protected System.Web.UI.WebControls.TextBox txtCpContent;
		protected System.Web.UI.WebControls.RequiredFieldValidator TitleValidator;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button Button1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			((hy.usercontrol.other_hf)this.FindControl("Other_hf1")).co="加入您单位的产品信息。";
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
		  
			string p_phfilename;
			string filepath;
			
			filepath=p_photo.PostedFile.FileName;
			
			if (filepath!="")
			{
				// Keeps only the text after the last backslash or slash, so "C:\pics\a.jpg"
				// becomes "a.jpg"; with neither separator, -1 + 1 keeps the whole name.
				p_phfilename=filepath.Substring(Math.Max(filepath.LastIndexOf('\\'),filepath.LastIndexOf('/'))+1);
				WebDataAccess.common common1=new WebDataAccess.common();
				p_phfilename=common1.get_d()+"_"+p_phfilename;

				string imgnames;
				// Takes the text after the last dot; a name without a dot yields the whole name,
				// which then fails the check.
				imgnames=p_phfilename.Substring(p_phfilename.LastIndexOf(".")+1);
				if(imgnames.ToLower()=="jpg" || imgnames.ToLower()=="gif" || imgnames.ToLower()=="bmp"  || imgnames.ToLower()=="jpeg")
				{
					p_photo.PostedFile.SaveAs(Server.MapPath("p_photo")+"\\"+p_phfilename);
				}
				else
				{
					Response.Write("<script>alert('只能上传图片')</script>");
					Response.Write("<script>location.href='addcp.aspx'</script>");
					// Returning here skips the insert entirely for rejected files.
					return;
				}
			}
			else
			{
				// Stored in cp_photo when nothing was uploaded.
				p_phfilename="hxp";
			 
			}

			string cmdstr;
			cmdstr="insert into tcp(d_id,cp_title,cp_content,cp_photo) values(@d_id,@cp_title,@cp_content,@cp_photo)";
 

			WebDataAccess.Parameters cmdpra=new WebDataAccess.Parameters();
			// A userid must be in session; a missing entry throws on ToString.
			cmdpra.Add("@d_id",Session["userid"].ToString());
			cmdpra.Add("@cp_title",cptitle.Text.Trim());
			cmdpra.Add("@cp_content",txtCpContent.Text.Trim());
			cmdpra.Add("@cp_photo",p_phfilename);

			WebDataAccess.Database db=new WebDataAccess.Database();
			db.doNonQuery(cmdstr,cmdpra);
			cmdpra.Clear();
    
			Response.Write("<script>alert('加入成功')</script>");
 
			Response.Redirect("fuwu.aspx");
   
		}
	}
}
