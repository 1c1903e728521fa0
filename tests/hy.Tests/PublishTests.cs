/*
 * Publishes items through the add pages and checks they are stored and shown on show_content.aspx
 * and show_zx.aspx, product photos included. Publish registers a fresh member each time, posts the
 * given field pairs and finds the new item's id by scanning ids until its title appears.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace hy.Tests
{
	[Collection("site")]
	public class PublishTests
	{
		// Registers a member, posts one item through its add page and returns the item's id, found by its
		// title on the detail text page.
		static int Publish(Browser b, string type, string title, params string[] fields)
		{
			Member.Register(b);
			b.Get("add" + type + ".aspx");
			b.Post(fields);
			Assert.EndsWith("/fuwu.aspx", b.Url.AbsolutePath);
			// Tries ids 1 to 199 in order and returns the first whose text page shows the title;
			// ids from 200 up are never checked, and the loop throws if none matches.
			for (int id = 1; id < 200; id++)
				if (b.Get("show_content.aspx?type=" + type + "&id=" + id).Contains(">" + title + "<")) return id;
			throw new Exception(title + " not found");
		}

		[Theory]
		[InlineData("gq", "gqtitle", "txtGqContent")]
		[InlineData("zp", "zptitle", "txtZpContent")]
		[InlineData("zx", "zxtitle", "txtZxContent")]
		public void ItemIsStoredAndShown(string type, string titleBox, string contentBox)
		{
			var b = new Browser();
			string title = type + Guid.NewGuid().ToString("N");
			int id = Publish(b, type, title, titleBox, title, contentBox, "正文" + title, "Button1", "提交");
			Assert.Contains(">正文" + title + "<", b.Html);
			// The date box must hold the current year.
			Assert.Matches("id=\"zx_date\">[^<]*" + DateTime.Now.Year, b.Html);
			// show_zx.aspx must embed the text page, with & written as &amp; in the src attribute.
			Assert.Contains("src=\"show_content.aspx?type=" + type + "&amp;id=" + id + "\"", b.Get("show_zx.aspx?id=" + id + "&type=" + type));
		}

		[Fact]
		public void ProductPhotoIsSavedAndShown()
		{
			var b = new Browser();
			string gif = Path.Combine(Path.GetTempPath(), "p" + Guid.NewGuid().ToString("N") + ".gif");
			File.WriteAllBytes(gif, Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACwAAAAAAQABAAACAkQBADs=").Concat(new byte[20000]).ToArray());	// past 16 KB, as a photo is
			string title = "cp" + Guid.NewGuid().ToString("N");
			int id = Publish(b, "cp", title, "cptitle", title, "txtCpContent", "介绍", "p_photo", "@file:" + gif, "Button1", "提交");
			File.Delete(gif);
			// The saved picture is under p_photo/, named with some prefix, "_" and the uploaded
			// file name.
			string src = Regex.Match(b.Get("show_zx.aspx?id=" + id + "&type=cp"), "<img [^>]*src='(p_photo/[^']*_" + Path.GetFileName(gif) + ")'").Groups[1].Value;
			Assert.NotEqual("", src);
			Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(b.Bytes(src, out string type), 0, 4));
		}

		[Fact]
		public void ProductWithoutPhotoShowsNoPicture()
		{
			var b = new Browser();
			string title = "cp" + Guid.NewGuid().ToString("N");
			// "@file:" with no path sends an empty file part whose file name is empty too.
			int id = Publish(b, "cp", title, "cptitle", title, "txtCpContent", "介绍", "p_photo", "@file:", "Button1", "提交");
			string html = b.Get("show_zx.aspx?id=" + id + "&type=cp");
			Assert.Contains("<DIV id=\"ggcontent\">暂无产品演示</DIV>", html);
			Assert.DoesNotContain("p_photo/", html);
		}
	}
}
