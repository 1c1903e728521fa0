/*
 * Drives the public browsing pages through Browser and checks the HTML they return: the home page,
 * the three-level industry tree, keyword and hot-word search with paging, a company page and a few
 * plain pages. The site and its database are shared by every class in the "site" collection, so
 * each test makes its names unique with Word() and creates its own data through the admin and
 * registration pages before reading it back. Search goes through the home search box and follows
 * its script redirect, Listed polls a page until a pattern shows, and Names pulls company names
 * out of hy_hy.aspx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace hy.Tests
{
	[Collection("site")]
	public class BrowseTests
	{
		/// <summary>
		/// "b" plus the first eight hex digits of a new Guid, e.g. "b3f9a0c12", so names and
		/// keywords from different tests are unlikely to match each other's rows.
		/// </summary>
		static string Word()
		{
			return "b" + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		// Types the word into the home page's search box, which sends the browser on to the company list by script.
		static string Search(Browser b, string word)
		{
			b.Get("hy_main.aspx");
			b.Post("Main_search1$key", word, "Main_search1$Button1", "搜索");
			// The post answers with a script that sets the location rather than an HTTP redirect,
			// so the test checks for it and fetches the list itself; the word is not in that URL,
			// so the list relies on the earlier post made by this same Browser.
			Assert.Contains("window.location.href='hy_hy.aspx'", b.Html);
			return b.Get("hy_hy.aspx");
		}

		// The first group of the pattern in the page; a category list shows a change within a second or so (its cache
		// is dropped when the admin page rewrites the list's file).
		static string Listed(Browser b, string page, string pattern)
		{
			// Reads the page up to 21 times (i from 0 to 20) with 200 ms pauses, about 4 seconds
			// in all; on the last read it returns the group even if the match failed, giving an
			// empty string rather than an exception.
			for (int i = 0; ; i++)
			{
				var m = Regex.Match(b.Get(page), pattern);
				if (m.Success || i == 20) return m.Groups[1].Value;
				System.Threading.Thread.Sleep(200);
			}
		}

		// The company names hy_hy.aspx lists (each row's link is followed by its date in brackets).
		static string[] Names(string html)
		{
			// A row counts only when its blank-target link text is followed by optional whitespace
			// and "(", so links without a bracket after them are not returned.
			return Regex.Matches(html, "target=\"_blank\">([^<]*)</A>\\s*\\(").Select(m => m.Groups[1].Value).ToArray();
		}

		[Fact]
		public void HomePageHasSearchBoxHotWordsTabsAndPictureAds()
		{
			var b = new Browser();
			// A temp .gif under a fresh name, so the stored ad picture can be found in the page by
			// that name.
			string picture = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Word() + ".gif");
			System.IO.File.WriteAllBytes(picture, Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAICRAEAOw=="));
			b.Get("admin_hy/add_gg.aspx");
			// Uploads the file as an ad with d_id 1; the local file can be deleted once the post
			// has read its bytes.
			b.Post("d_id", "1", "File1", "@file:" + picture, "gg_order", "0", "gg_date", "1", "txtContent", "图片广告", "Button1", "添加广告");
			System.IO.File.Delete(picture);
			b.Get("default.aspx");
			// default.aspx ends on hy_main.aspx through followed redirects, seen in the final
			// request URL that Read keeps.
			Assert.EndsWith("/hy_main.aspx", b.Url.AbsolutePath);
			Assert.Contains("name=\"Main_search1$key\"", b.Html);
			foreach (string w in new[] { "机械", "电子", "化工", "建材", "纺织", "食品" }) Assert.Contains(">" + w + "</a>", b.Html);
			Assert.Contains("href=\"showhy.aspx\">行业浏览", b.Html);
			// The page must refer to the upload as gg_images/1_ plus the file name; the 1 is the
			// d_id posted above.
			Assert.Contains("src='gg_images/1_" + System.IO.Path.GetFileName(picture) + "'", b.Html);
		}

		[Fact]
		public void VisitorBrowsesTheIndustryTreeToItsCompanies()
		{
			var b = new Browser();
			Member.Register(b);
			string w = Word();
			b.Get("admin_hy/add_first_class.aspx");
			b.Post("txtFirstClass", w + "甲", "Button1", "添加");
			// The new first-level class appears on showhy.aspx as a link carrying its id.
			string first = Listed(b, "showhy.aspx", "showhy.aspx\\?id=(\\d+)'>" + w + "甲<");
			Assert.Contains("id=\"CategoryList1_SecondPanel\"", b.Get("showhy.aspx?id=" + first));
			b.Get("admin_hy/add_second_class.aspx?id=" + first);
			b.Post("txtsecondClass", w + "乙", "Button1", "添加");
			// Second-level entries link with idd= on their first level's page.
			string second = Listed(b, "showhy.aspx?id=" + first, "idd=(\\d+)'>" + w + "乙<");
			b.Get("admin_hy/add_third_class.aspx?id=" + second);
			b.Post("txtthirdClass", w + "丙", "Button1", "添加");
			// HtmlDecode turns &amp; in the link back into &, and the text after the last "=" is
			// used as the third-level id.
			string link = WebUtility.HtmlDecode(Listed(b, "showhy.aspx?id=" + first + "&idd=" + second, "href='(hy_hy.aspx[^']*)'>" + w + "丙<"));
			// A separate company is filed under exactly these three ids, so it should be the only
			// name in that category's list.
			Member.Register(new Browser(), w + "公司", null, first, second, link.Substring(link.LastIndexOf('=') + 1));
			b.Get(link);
			Assert.Contains("您选择的行业类别：" + w + "甲>>>" + w + "乙>>>" + w + "丙", b.Html);
			Assert.Equal(new[] { w + "公司" }, Names(b.Html));
		}

		[Fact]
		public void KeywordSearchPagesTenCompaniesAPage()
		{
			var b = new Browser();
			string w = Word();
			// Eleven companies w0 to w10 all contain w, one more than a page of ten, so the search
			// must give two pages.
			for (int i = 0; i < 11; i++) Member.Register(new Browser(), w + i);
			Search(b, w);
			Assert.Contains("11记录", b.Html);
			Assert.Contains("共2页.", b.Html);
			string[] first = Names(b.Html);
			Assert.Equal(10, first.Length);
			// Posts back with __EVENTTARGET set to the next-page link.
			b.Post("lbnNextPage!");
			string[] second = Names(b.Html);
			Assert.Single(second);
			// Both pages together must give exactly the eleven names; they are compared sorted so
			// the list's order does not matter.
			Assert.Equal(Enumerable.Range(0, 11).Select(i => w + i).OrderBy(n => n), first.Concat(second).OrderBy(n => n));
		}

		[Fact]
		public void HotWordSearchesByItsWord()
		{
			var b = new Browser();
			b.Get("hy_main.aspx");
			// Fires the first hot word's LinkButton; the resulting list must show its keyword.
			b.Post("Main_searchs1$LinkButton1!");
			Assert.Contains("window.location.href='hy_hy.aspx'", b.Html);
			b.Get("hy_hy.aspx");
			Assert.Contains("您搜索的关键词： 机械", b.Html);
		}

		[Fact]
		public void SearchMatchingNothingShowsAnEmptyList()
		{
			var b = new Browser();
			Search(b, Word());
			Assert.Contains("0记录", b.Html);
			Assert.Empty(Names(b.Html));
		}

		[Fact]
		public void CompanyPageShowsDetailsCardDepartmentsAndAd()
		{
			var b = new Browser();
			string w = Word();
			// Member.Register fills in contact 张三 and department phone 12345, which the asserts
			// below expect.
			Member.Register(new Browser(), w, "销售部");
			// The company id comes from its show_hy.aspx link in the search results.
			string id = Regex.Match(Search(b, w), "show_hy.aspx\\?id=(\\d+)' target=\"_blank\">" + w + "<").Groups[1].Value;
			b.Get("admin_hy/add_gg.aspx");
			// An ad whose d_id is this company's id must show on the company page.
			b.Post("d_id", id, "gg_order", "0", "gg_date", "1", "txtContent", "广告" + w, "Button1", "添加广告");
			b.Get("show_hy.aspx?id=" + id);
			Assert.Contains("id=\"LabelD_qname\">" + w + "<", b.Html);
			Assert.Contains("id=\"Mingpian1_ContactName\">张三<", b.Html);
			Assert.Contains("销售部&nbsp;电话：12345", b.Html);
			Assert.Contains(">广告" + w + "</DIV>", b.Html);
			Assert.Contains("<A href='hy_zx.aspx?zx_id=" + id + "'>本单位资讯</A>", b.Html);
		}

		[Fact]
		public void PlainPagesOpenWithTheirText()
		{
			var b = new Browser();
			Assert.Contains("本站帮助。", b.Get("help.aspx"));
			Assert.Contains("有什么疑问,请与本站客服人员联系。", b.Get("bzkf.aspx"));
			Assert.Contains("网站地图。", b.Get("map.aspx"));
			Assert.Contains("<A href=\"wz_main.aspx\">企业搜索</A>", b.Html);
			Assert.Contains("欢迎您成为本站高级会员。", b.Get("cjgjhy.aspx"));
			// A fresh browser opening hy_hy.aspx with no search before it lands on error.aspx.
			b.Get("hy_hy.aspx");
			Assert.EndsWith("/error.aspx", b.Url.AbsolutePath);
			Assert.Contains("对不起，您访问的页面无法显示。", b.Html);
		}
	}
}
