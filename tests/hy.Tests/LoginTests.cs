/*
 * Checks the login box's code picture, refusal of a wrong code and the guestbook's one-time
 * message ids, each through a fresh Browser so cookies are not shared.
 */
using Xunit;

namespace hy.Tests
{
	[Collection("site")]
	public class LoginTests
	{
		[Fact]
		public void LoginBoxShowsACodePictureOfTheSession()
		{
			var b = new Browser();
			Assert.Contains("id=\"Login1_rndimage\" src=\"gif.aspx\"", b.Get("login.aspx"));
			byte[] gif = b.Bytes("gif.aspx", out string type);
			Assert.Equal("image/gif", type);
			Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(gif, 0, 4));
			// GIF keeps its screen width and height as little-endian 16-bit values in bytes 6 to
			// 9, so the picture must be 70 by 22.
			Assert.Equal(70, gif[6] | gif[7] << 8);
			Assert.Equal(22, gif[8] | gif[9] << 8);
		}

		[Fact]
		public void WrongCodeIsRefused()
		{
			var b = new Browser();
			b.Get("login.aspx");
			b.Post("Login1$txtName", "admin", "Login1$txtPwd", "admin", "Login1$rndnumber", "?????", "Login1$Login_button", "登录");
			Assert.Contains("您输入的验证码不正确", b.Html);
			Assert.DoesNotContain("Login1_PanelTrue", b.Html);
		}

		[Fact]
		public void GuestbookStoresAMessageOnceForItsId()
		{
			var b = new Browser();
			b.Get("ly.aspx");
			string id = b.Value("txtId");
			Assert.StartsWith("LY", id);
			var o = new Browser();
			o.Get("ly.aspx");
			// Each visit gets its own id; a second browser must get a different one.
			Assert.NotEqual(id, o.Value("txtId"));
			b.Post("txtName", "张三", "txtEmail", "a@b.com", "txtMemo", "你好", "btnLiuYan", "提交留言");
			Assert.Contains("留言成功", b.Html);
			b.Get("ly.aspx");
			// Posting the first id again from a newly loaded form must be refused.
			b.Post("txtId", id, "txtName", "李四", "txtMemo", "再来", "btnLiuYan", "提交留言");
			Assert.Contains("请不要重复提交", b.Html);
		}
	}
}
