/*
 * Upload page for the image of one tgg record, whose numeric id comes from the query string.
 * Page_Load runs on every request, including postbacks, so id and the stored gg_image name are
 * fresh before either click handler runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace hy.admin_hy
{
	/// <summary>
	/// upload_ggphoto 的摘要说明。
	/// </summary>
	public class upload_ggphoto : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.WebControls.Button Button1;
		private string sql;
		private string photo;
		private string id;
		WebDataAccess.Database cdb=new WebDataAccess.Database();
		protected System.Web.UI.WebControls.Button Button2;

	
		/// <summary>
		/// int.Parse rejects a missing or non-numeric id before it is put into SQL text; the result
		/// feeds sql, photo and both handlers.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			id=int.Parse(Request.QueryString["id"].Trim()).ToString();
			sql="select gg_image from tgg where gg_id="+id;
			photo=cdb.selectSZhi(sql).ToString();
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string nn=string.Empty;

			if(this.File1.Value!=string.Empty)
			{
				string n= File1.PostedFile.FileName;     
				nn=System.IO.Path.GetFileName(n);   
				//取得上传文件后缀名
				string tp=nn.Substring(nn.LastIndexOf(".")+1).ToLower();
				// tp is the text after the last dot, lowercased, so "Logo.JPG" gives "jpg". A name
				// without a dot yields the whole name and is rejected.
				if((tp=="jpg") || (tp=="gif")||(tp=="bmp"))
				{
					// "hxp" is the value Button2_Click stores. In that case the upload gets a new
					// name with an id prefix, and id 12 with "a.gif" becomes "12_a.gif".
					if(this.photo=="hxp")
					{
						//在文件名加上id标记
						nn=id+"_"+nn;
						//向数据库加入文件名记录
						sql="update tgg set gg_image=@gg_image where gg_id="+id;
						WebDataAccess.Parameters ps=new WebDataAccess.Parameters();
						ps.Add("@gg_image",nn);
						
						cdb.doNonQuery(sql,ps);
					}
					else
					{
						//替换已存在的文件
						nn=photo;
					}

					this.File1.PostedFile.SaveAs(Server.MapPath("../gg_images/")+nn);

				}

				else
				{
					Response.Write("<script>alert('只可以上传图片')</script>");

				}
			}
			else
			{
				Response.Write("<script>alert('图片地址不能为空')</script>");
			}
	
		}

		/// <summary>
		/// Resets gg_image to the same "hxp" value that Button1_Click checks for. Only the column
		/// changes; the file in gg_images stays.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			sql="update tgg set gg_image='hxp' where gg_id="+id;
			cdb.doNonQuery(sql);
			Response.Write("<script>alert('此广告图片已经被清除')</script>");
		}

	}
}
