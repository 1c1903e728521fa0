/*
 * Tests the back office's content pages: items that belong to a company, text and picture ads, the
 * editable hot words and the notice script. Each change is checked on the public page that shows
 * it. Upload writes a padded file into a new temp folder and returns it as an "@file:" field value
 * for Browser.Post. Company registers a member and takes its id from an admin page's keyword
 * search. Ids lists the record ids that an admin list links to, in page order.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace hy.Tests
{
	[Collection("site")]
	public class AdminContentTests
	{
		// A file named name with the given text padded past 16 KB (nginx keeps such a body in its temp folder), in a folder of its own.
		static string Upload(string name, string text)
		{
			// A new folder for each call lets two uploads with the same file name coexist.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// "GIF89a-2" (8 characters) becomes 20000 characters, so the later download must match
			// all 20000 to prove the stored file is complete.
			File.WriteAllText(Path.Combine(dir, name), text.PadRight(20000));
			return "@file:" + Path.Combine(dir, name);
		}

		// Registers a company, opens the admin page and finds the company's id by keyword search.
		static string Company(Browser b, string page)
		{
			string name = Member.Register(b);
			b.Get("admin_hy/" + page);
			b.Post("key", name, "Button2", "搜索单位");
			// Groups[1].Value is "" when the search finds no show_hy link.
			return Regex.Match(b.Html, "show_hy.aspx\\?id=(\\d+)'>").Groups[1].Value;
		}

		static string[] Ids(string html, string page)
		{
			return Regex.Matches(html, page + "\\?id=(\\d+)'").Select(m => m.Groups[1].Value).ToArray();
		}

		[Theory]
		[InlineData("cp", "add_cp", "update_cp", "CompanyIdBox")]
		[InlineData("gq", "add_gq", "update_gq", "CompanyIdBox")]
		[InlineData("zp", "add_zp", "update_zp", "CompanyIdBox")]
		[InlineData("zx", "addzx", "updatezx", "ZxCompanyIdBox")]
		public void AdminAddsEditsAndDeletesAnItemOfACompany(string t, string add, string update, string idBox)
		{
			var b = new Browser();
			// T capitalises the type for field names: "cp" gives "Cp", hence txtCpContent and
			// txtCpTitle; list is the public list, for example hy_cp.aspx?cp_id=42.
			string d = Company(b, add + ".aspx"), T = char.ToUpper(t[0]) + t.Substring(1), title = "题" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string list = "hy_" + t + ".aspx?" + t + "_id=" + d;
			// The refused file has the same content as the accepted one; only its name differs, so
			// the check is on the name.
			if (t == "cp") Assert.Contains("只可以上传图片", b.Post("d_id", d, "cptitle", title, "txtCpContent", "<b>好</b>", "p_photo", Upload("a.txt", "GIF89a-0"), "Button1", "添加"));
			if (t == "cp") b.Post("d_id", d, "cptitle", title, "txtCpContent", "<b>好</b>", "p_photo", Upload("a.gif", "GIF89a-1"), "Button1", "添加");
			else b.Post("d_id", d, t + "title", title, "txt" + T + "Content", "<b>好</b>", "Button1", "添加");
			Assert.Contains("加入成功", b.Html);
			Assert.Contains(title, b.Get(list));

			b.Get("admin_hy/" + update + ".aspx");
			b.Post(idBox, d, "Button3", "查看");
			// A newly registered company has exactly one item of this type, so the lookup by
			// company id must list exactly one.
			string id = Assert.Single(Ids(b.Html, update + ".aspx"));
			b.Get("admin_hy/" + update + ".aspx?id=" + id);
			if (t == "cp")
			{
				b.Post("txtCpTitle", title + "新", "p_photo", Upload("b.gif", "GIF89a-2"), "Button4", "保存修改");
				string photo = Regex.Match(b.Get("show_zx.aspx?id=" + id + "&type=cp"), "src='(p_photo/[^']*)'").Groups[1].Value;
				// The photo path is read from the public page and the bytes are compared with the
				// padded upload text.
				Assert.Equal("GIF89a-2".PadRight(20000), Encoding.ASCII.GetString(b.Bytes(photo, out _)));
				b.Get("admin_hy/update_cp.aspx?id=" + id);
				// The second edit sends an empty file field and ddlFlag 1, the flag that puts the
				// item on the section's front page.
				b.Post("txtCpTitle", title + "改", "ddlFlag", "1", "p_photo", "@file:", "Button4", "保存修改");
			}
			else b.Post("txt" + T + "Title", title + "改", "ddlFlag", "1", "Button4", "保存修改");
			Assert.Contains("修改成功", b.Html);
			Assert.Contains(title + "改", b.Get(list));
			Assert.Contains(">" + title + "改</A></LI>", b.Get(t + "_main.aspx"));	// the section's front page shows its flagged items

			b.Get("admin_hy/" + update + ".aspx?id=" + id);
			// Button1 on the edit page deletes the item, after which the public list must no
			// longer name it.
			b.Post("Button1", "删除");
			Assert.DoesNotContain(title, b.Get(list));
		}

		// Adds a text ad (no picture) with the key for the company and returns its id, found by company id.
		static string TextAd(Browser b, string d, string key)
		{
			b.Get("admin_hy/add_gg.aspx");
			// "@file:" with no path posts the file field empty, so this ad has no picture.
			b.Post("d_id", d, "ggkey", key, "gg_order", "1", "gg_date", "2", "txtContent", key + "字", "File1", "@file:", "Button1", "添加广告");
			Assert.Contains("添加成功", b.Html);
			b.Get("admin_hy/update_you.aspx");
			b.Post("txtKey", d, "sk", "rbIdKey", "Button1", "查找广告");
			// Last takes the final id the search lists for this company.
			return Ids(b.Html, "update_you.aspx").Last();
		}

		[Fact]
		public void AdminAddsFindsEditsAndDeletesAds()
		{
			var b = new Browser();
			string d = Company(b, "add_gg.aspx"), key = "k" + Guid.NewGuid().ToString("N").Substring(0, 8);
			// The picture ad is added first, so the company search at 274 is expected to list it
			// before the text ad.
			b.Post("d_id", d, "ggkey", key, "gg_order", "1", "gg_flag", "1", "gg_date", "2", "txtContent", key + "图", "File1", Upload("p.gif", "GIF89a"), "Button1", "添加广告");
			Assert.Contains("添加成功", b.Html);
			string text = TextAd(b, d, key);
			// The public picture is named by company id and uploaded file name.
			Assert.Contains("gg_images/" + d + "_p.gif", b.Get("hy_gg.aspx"));
			// The LinkButton2 postback on the public ads page must bring up the text ad.
			Assert.Contains(key + "字", b.Post("LinkButton2!"));

			b.Get("admin_hy/update_you.aspx");
			// Each search mode is tried: by content, by ad id (rbKey, with the picture ad's id),
			// and by company id (rbIdKey), which must return both ads in order.
			string picture = Assert.Single(Ids(b.Post("txtKey", key + "图", "sk", "rbContent", "Button1", "查找广告"), "update_you.aspx"));
			Assert.Equal(new[] { picture }, Ids(b.Post("txtKey", picture, "sk", "rbKey", "Button1", "查找广告"), "update_you.aspx"));
			Assert.Equal(new[] { picture, text }, Ids(b.Post("txtKey", d, "sk", "rbIdKey", "Button1", "查找广告"), "update_you.aspx"));

			Assert.Contains("暂无图片", b.Get("admin_hy/update_you.aspx?id=" + text));
			b.Post("txtContent", key + "改", "Button3", "保存修改");
			Assert.Contains(key + "改", b.Get("admin_hy/update_you.aspx?id=" + text));
			b.Get("admin_hy/upload_ggphoto.aspx?id=" + text);
			b.Post("File1", Upload("q.gif", "GIF89a"), "Button1", "上传图片");
			// The admin page shows the path with a backslash and the public page with a slash.
			// After the upload the file is named by the ad id, not the company id.
			Assert.Contains("gg_images\\" + text + "_q.gif", b.Get("admin_hy/update_you.aspx?id=" + text));
			Assert.Contains("gg_images/" + text + "_q.gif", b.Get("hy_gg.aspx"));
			b.Get("admin_hy/upload_ggphoto.aspx?id=" + text);
			Assert.Contains("此广告图片已经被清除", b.Post("Button2", "清除图片"));
			Assert.Contains("暂无图片", b.Get("admin_hy/update_you.aspx?id=" + text));

			// Button2 on the edit page loaded at 285 deletes the text ad, leaving only the picture
			// ad under the company.
			b.Post("Button2", "删除此广告");
			b.Get("admin_hy/update_you.aspx");
			Assert.Equal(new[] { picture }, Ids(b.Post("txtKey", d, "sk", "rbIdKey", "Button1", "查找广告"), "update_you.aspx"));
		}

		[Fact]
		public void AdPictureOfAnotherTypeIsRefused()
		{
			var b = new Browser();
			string id = TextAd(b, Company(b, "add_gg.aspx"), "k");
			b.Get("admin_hy/upload_ggphoto.aspx?id=" + id);
			Assert.Contains("只可以上传图片", b.Post("File1", Upload("x.txt", "GIF89a"), "Button1", "上传图片"));
			Assert.Contains("暂无图片", b.Get("admin_hy/update_you.aspx?id=" + id));

			string key = "k" + Guid.NewGuid().ToString("N").Substring(0, 8);
			b.Get("admin_hy/add_gg.aspx");
			// Company 1 is used here; the .txt picture refuses the whole ad, so no ad with this
			// key exists afterwards.
			Assert.Contains("只可以上传图片", b.Post("d_id", "1", "ggkey", key, "gg_order", "1", "gg_date", "2", "txtContent", key, "File1", Upload("x.txt", "GIF89a"), "Button1", "添加广告"));
			b.Get("admin_hy/update_you.aspx");
			Assert.Contains("无此记录", b.Post("txtKey", key, "sk", "rbContent", "Button1", "查找广告"));
		}

		[Theory]
		[InlineData("update_indexdw", "hy_main.aspx")]
		[InlineData("update_indexzx", "zx_main.aspx")]
		public void EditedHotWordShowsOnItsPage(string page, string shown)
		{
			var b = new Browser();
			// Edits the first word of the page's grid to value and returns the word it had.
			string Edit(string value)
			{
				b.Get("admin_hy/" + page + ".aspx");
				// The first postback link on the page is taken as the first row's edit link.
				b.Post(Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value + "!");
				// old is the box's value before the change, kept so the word can be put back.
				string box = Regex.Match(b.Html, "name=\"(DataGrid1\\$[^\"]*)\"").Groups[1].Value, old = b.Value(box);
				// On the page in edit mode, the first postback link is taken as the row's update
				// link.
				b.Post(box, value, Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value + "!");
				return old;
			}
			// The home page keeps its words cached until Mono notices the new cache.xml, within a second or two.
			bool Shows(string w)
			{
				// Up to 20 tries 250 ms apart, about five seconds; the sleep runs only after a try
				// that fails.
				for (int i = 0; i < 20; i++, Thread.Sleep(250)) if (b.Get(shown).Contains(">" + w + "</a>")) return true;
				return false;
			}
			string word = "热" + Guid.NewGuid().ToString("N").Substring(0, 8), old = Edit(word);
			Assert.True(Shows(word));
			// Restoring the old word leaves the shared site's words as they were for other tests.
			Edit(old);
			Assert.True(Shows(old));
		}

		[Fact]
		public void NoticeScriptIsSavedAndRestored()
		{
			var b = new Browser();
			string original = b.Get("js/main_content.js");
			// The editor shows the current script HTML-encoded and trimmed, so it must contain the
			// file just downloaded.
			Assert.Contains(WebUtility.HtmlEncode(original.Trim()), b.Get("admin_hy/writeW.aspx"));
			Assert.Contains("修改成功", b.Post("txtContent", "document.write('公告X');", "Button1", "保存修改"));
			Assert.Contains("公告X", b.Get("js/main_content.js"));
			b.Get("admin_hy/writeW.aspx");
			Assert.Contains("恢复成功", b.Post("Button2", "恢复原始内容"));
			// After the restore the script must equal the saved download exactly.
			Assert.Equal(original, b.Get("js/main_content.js"));
			Assert.Contains("js/main_content.js", b.Get("hy_main.aspx"));
		}
	}
}
