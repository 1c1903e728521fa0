/*
 * A WebForms control that makes random captcha codes and draws a given code into a GIF image.
 * MyNum builds a code of Length characters from a cryptographic random source. The caller keeps
 * that code and assigns it to MyPic, and CaptchaImage then draws MyPic in bold italic Arial on
 * BackgroundColor with an lColor-to-rColor gradient. Render writes only the Length number to the
 * page.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Text;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace XPASPWebVNo
{
	[DefaultProperty("Length"),
		ToolboxData("<{0}:XPASPWebVNo runat=server></{0}:XPASPWebVNo>")]
	public class XPASPWebVNo : System.Web.UI.WebControls.WebControl
	{
        

        //属性变量定义
		short length;                   //验证码个数
		Color clValue;								//背景色
		Color lc;
		Color rc;
		string xp;                      //验证码文字

        //定义属性Length
		[Category("Appearance"),DefaultValue(""),Bindable(true)]
		public short Length
		{
			get { return length; }
			set { length = value; }
		}

		public System.Drawing.Color BackgroundColor
		{
			get{return clValue;}
			set{clValue=value;}
		}
		public System.Drawing.Color lColor
		{
			get{return lc;}
			set{lc=value;}
		}
		public System.Drawing.Color rColor
		{
			get{return rc;}
			set{rc=value;}
		}
		//返回验证码
		public string MyNum
		{
			// Each read makes a new code, so read it once and keep the value to check the user's
			// input against.
			get{return RNDNum(Length);}
		}
		public string MyPic
		{
			get{return xp;}
			set{xp=value;}
		}
		public byte[] CaptchaImage
		{
			// MyPic must be set first, because a null MyPic fails at vString.Length inside vcode.
			get{return vcode(MyPic).ToArray();}
		}
		//控件的 HTML 呈现.
		protected override void Render(HtmlTextWriter output)
		{
			output.Write(Length);
			
		}
		//生成验证码图片返回图片流
		protected System.IO.MemoryStream vcode(string vString)
		{
			System.Drawing.Color c=BackgroundColor;
			System.Drawing.Color l=lColor;
			System.Drawing.Color r=rColor;

			if (c.IsEmpty) c=Color.White;
			if (l.IsEmpty) l=Color.Blue;
			if (r.IsEmpty) r=Color.Blue; 

			//创建图片
			Bitmap map=new Bitmap(vString.Length*14,22);
			// The bitmap is 14 pixels wide per character and 22 high, so a 4-character code gives
			// 56x22.
			Graphics g=Graphics.FromImage(map);
			g.Clear(c);
			//显示验证码文字
			Font drawFont=new Font("Arial",12,FontStyle.Bold|FontStyle.Italic);
			LinearGradientBrush drawBrush=new LinearGradientBrush(new Rectangle(0,0,map.Width,map.Height),l,r,1f,true); //渐变
			g.DrawString(vString,drawFont,drawBrush,1,2);
			//创建缓冲区
			MemoryStream stream=new MemoryStream();

			//写入缓冲
			map.Save(stream,ImageFormat.Gif);
			drawBrush.Dispose();
			drawFont.Dispose();
			g.Dispose();
			map.Dispose();
			// Save leaves the stream position at the end, which does not matter here because
			// CaptchaImage uses ToArray.
			return stream;
		}
		//生成随机验证码
		protected string RNDNum(short CodeNum)
		{
			// Zero means the default of 4 characters, and a negative count gives an empty string
			// because the loop never runs.
			if(CodeNum==0) CodeNum=4; 
			string strNum="0,1,2,3,4,5,6,7,8,9,A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z"; 
			string[] strArray=strNum.Split(','); 
			string TmpStr=""; 
			using (RNGCryptoServiceProvider rnd=new RNGCryptoServiceProvider())
			{
				byte[] buffer=new byte[4];
				for (short i=0;i<CodeNum;i++)
				{
					rnd.GetBytes(buffer);
					// Four random bytes become a uint that is reduced modulo 36 to pick a symbol,
					// so 100 % 36 = 28 gives "S".
					TmpStr+=strArray[BitConverter.ToUInt32(buffer,0)%(uint)strArray.GetLength(0)];
				} 
			}
			return TmpStr; 
		}
	}
}
