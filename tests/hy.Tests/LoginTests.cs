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
			Assert.Equal(70, gif[6] | gif[7] << 8);
			Assert.Equal(22, gif[8] | gif[9] << 8);
		}
	}
}
