/*
 * Emits a floating notice box as a client script block. The markup and script are assembled once
 * and cached under "reg" with a file dependency on cache.xml. The built string, including the time
 * taken at build time, is reused until that file changes or the entry leaves the cache, and the
 * next load then rebuilds it. The script writes the box, and a 1 ms interval timer moves it a
 * tenth of the remaining scroll distance on each tick, so it drifts after the page as it scrolls.
 */
namespace hy.usercontrol
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebDataAccess;

	public class regkey : System.Web.UI.UserControl
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			
			string strCache=(string)Cache["reg"];
			// A null means nothing is cached yet, so the whole string is built and stored.
			if(strCache==null)
			{
				string sp="<SCRIPT language=JavaScript>var specialcode=\"<DIV id=searchspe style='Z-INDEX: 100; left: 320px; POSITION: absolute; TOP: 50px;'><table width='360' height='100' cellspacing=5 cellpadding=5 bgcolor='#eeeeee' style='border:1px solid #ff660f;'><tr><td><table cellspacing=0 cellpadding=0 border=0 align=center style='color:#000000'><tr><td style='font-size:16px;line-height:180%' align=center><b>";
				string title="<img src=images/i3.gif>黄页吧1.0测试版";
				string content="</b></td></tr><tr><td style='font-size:14px;line-height:120%'><br><font color=red>";
				string content1="<img src=images/i5.gif>黄页吧现推出1.0版本，欢迎广大朋友进行测试。<BR><br><img src=images/i5.gif>本机测试方法,请参考<a href='cn-web.htm' target='_blank'>帮助文件</a><br><BR><img src=images/i5.gif>如果您的本机不方便测试,请参考<a href='http://www.demo-site.example' target='_blank'>其它站点演示</a>";
				string content2="</font><br><br><br><font color=red>";
				string content3="黄页吧技术支持：QQ：10000001,10000002";
				string content4="</font><br><br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
				// The time is baked into the cached string, so it shows when the cache entry was
				// built, not when the current request came in.
				string time=System.DateTime.Now.ToString();
				string t="</td></tr><tr><td style='font-size:12px;line-height:200%'><div align='right' style='CURSOR: hand' onclick=searchspe.style.visibility='hidden'>关 闭</div></td></tr></table></td></tr></table></DIV>\";document.write(specialcode);lastScrollYd=0;function heartBeat0(){diffYd=document.body.scrollTop;percentd=.1*(diffYd-lastScrollYd);if(percentd>0)percentd=Math.ceil(percentd);else percentd=Math.floor(percentd);document.all.searchspe.style.pixelTop+=percentd;lastScrollYd=lastScrollYd+percentd;}window.setInterval('heartBeat0()',1);</SCRIPT>";
				strCache=sp+title+content+content1+content2+content3+content4+time+t;
				// Server.MapPath resolves "cache.xml" against the current request's folder, so the
				// dependency file is looked up next to the page that hosts the control.
				Cache.Insert("reg",strCache,new System.Web.Caching.CacheDependency(Server.MapPath("cache.xml")));
			}
			// The key "draralia" registers the block only once per page, even if the control
			// appears more than once.
			this.Page.RegisterClientScriptBlock("draralia",Cache["reg"].ToString());
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}

		
		#endregion

	}
}
