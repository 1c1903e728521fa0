/*
 * Checks the list pages of sections cp, gq, zp and zx, the advanced search page and the ads list.
 * Items are published through the add pages by a member signed in with Member.Register, then found
 * again by searching for their unique titles from Word(). Search follows the script redirect from
 * a front page's box to its list, and Titles reads item titles from show_zx.aspx links of one
 * type. Paging and switches are driven by posting LinkButton targets and page boxes the way a
 * browser would.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace hy.Tests
{
	[Collection("site")]
	public class ListTests
	{
		/// <summary>
		/// Same shape as the word used in the browse tests, with a "w" prefix.
		/// </summary>
		static string Word()
		{
			return "w" + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		// Publishes an item of section t (cp, gq, zp, zx) as the signed-in member, through addcp.aspx etc.
		static void Publish(Browser b, string t, string title)
		{
			b.Get("add" + t + ".aspx");
			// Box names follow the section, e.g. t = "gq" gives txtGqContent, with gqtitle as the
			// title box.
			string content = "txt" + char.ToUpper(t[0]) + t.Substring(1) + "Content";
			if (t != "cp")
			{
				b.Post(t + "title", title, content, "内容", "Button1", "提交");
				return;
			}
			// One fixed temp file holding only GIF header text, rewritten by every product
			// publish.
			string photo = Path.Combine(Path.GetTempPath(), "list-test.gif");
			File.WriteAllText(photo, "GIF89a");
			b.Post("cptitle", title, content, "内容", "p_photo", "@file:" + photo, "Button1", "提交");
		}

		// Types the word into a front page's search box; the box sends the browser on by script.
		static string Search(Browser b, string page, string box, string word, string list)
		{
			b.Get(page);
			b.Post(box + "$key", word, box + "$Button1", "搜索");
			// The box answers with a script redirect, so the list is fetched separately.
			Assert.Contains("window.location.href='" + list + "'", b.Html);
			return b.Get(list);
		}

		// The item titles a list or front page links to show_zx.aspx with that type.
		static string[] Titles(string html, string t)
		{
			// Matches links ending in type=t followed by the blank target, so items of other types
			// on the same page are left out.
			return Regex.Matches(html, "type=" + t + "' target=\"_blank\">([^<]*)<").Select(m => m.Groups[1].Value).ToArray();
		}

		[Fact]
		public void SupplyDemandSearchPagesToTheSecondPage()
		{
			var b = new Browser();
			Member.Register(b);
			string word = Word();
			// Eleven titles "word 1" to "word 11", one past a page of ten.
			for (int i = 1; i <= 11; i++) Publish(b, "gq", word + " " + i);
			Search(b, "gq_main.aspx", "Gq_search1", word, "hy_gq.aspx");
			Assert.Contains("11记录", b.Html);
			Assert.Contains("共2页", b.Html);
			string[] first = Titles(b.Html, "gq");
			Assert.Equal(10, first.Length);
			b.Post("lbnNextPage!");
			string[] second = Titles(b.Html, "gq");
			Assert.Single(second);
			// The single item on page two must not repeat one from page one.
			Assert.DoesNotContain(second[0], first);
			Assert.Equal("2", b.Value("lblCurrentPage"));
			// Non-numeric text in the page box sent through GoLink must leave the list on page 2
			// with the same item.
			b.Post("lblCurrentPage", "abc", "GoLink!");
			Assert.Equal(second, Titles(b.Html, "gq"));
			Assert.Equal("2", b.Value("lblCurrentPage"));
		}

		[Fact]
		public void SearchWithNoMatchListsNothing()
		{
			var b = new Browser();
			Search(b, "zp_main.aspx", "Zp_search1", Word(), "hy_zp.aspx");
			Assert.Contains("0记录", b.Html);
			Assert.Empty(Titles(b.Html, "zp"));
		}

		[Fact]
		public void ProductsJobsAndNewsListByKeywordAndByCompany()
		{
			var b = new Browser();
			string name = Member.Register(b);
			b.Get("zl_wh.aspx");
			// A company name containing "&" lets the per-company lists be checked for
			// HTML-encoding it.
			b.Post("txtDqname", name + "公司 & Co", "saveButton", "保存修改");
			// Each pair is a section and its front page's search control id.
			foreach (var s in new[] { new[] { "cp", "Cp_search1" }, new[] { "gq", "Gq_search1" }, new[] { "zp", "Zp_search1" }, new[] { "zx", "Zx_search11" } })
			{
				string title = Word();
				Publish(b, s[0], title);
				Search(b, s[0] + "_main.aspx", s[1], title, "hy_" + s[0] + ".aspx");
				Assert.Equal(new[] { title }, Titles(b.Html, s[0]));
				// The company id from the result's show_hy.aspx link filters the section list by
				// section_id.
				string company = Regex.Match(b.Html, "show_hy.aspx\\?id=(\\d+)").Groups[1].Value;
				b.Get("hy_" + s[0] + ".aspx?" + s[0] + "_id=" + company);
				Assert.Contains(name + "公司 &amp; Co", b.Html);
				Assert.DoesNotContain(name + "公司 & Co", b.Html);
				Assert.Contains(title, Titles(b.Html, s[0]));
			}
		}

		[Fact]
		public void AdvancedSearchSendsKeywordAndAreasToTheChosenList()
		{
			var b = new Browser();
			string other = Word();
			// Adds two new areas; "other" is kept as an area the item is not filed under.
			foreach (string area in new[] { Word(), other })
			{
				b.Get("admin_hy/add_address.aspx");
				b.Post("a_name", area, "Button1", "添加地区");
			}
			string name = Member.Register(b);
			string title = Word();
			Publish(b, "gq", title);
			b.Get("hy_gjsearch.aspx");
			// home is the value of the first numeric option on the page; the asserts expect the
			// new member's company to show under it.
			string home = Regex.Match(b.Html, "<option[^>]*value=\"(\\d+)\"").Groups[1].Value;
			string away = Regex.Match(b.Html, "<option value=\"(\\d+)\">" + other + "<").Groups[1].Value;
			b.Post("key", name, "lbAddress", home, "lb", "IndustryOption", "Button1", "搜索");
			// IndustryOption sends the search to hy_hy.aspx with the area as w.
			Assert.Equal("/hy_hy.aspx?w=" + home, b.Url.PathAndQuery);
			Assert.Contains(name + "公司", b.Html);
			b.Get("hy_gjsearch.aspx");
			// An empty keyword with the same area must not list the company.
			b.Post("key", "", "lbAddress", home, "lb", "IndustryOption", "Button1", "搜索");
			Assert.DoesNotContain(name + "公司", b.Html);
			b.Get("hy_gjsearch.aspx");
			b.Post("key", title, "lbAddress", home, "lb", "SupplyOption", "Button1", "搜索");
			Assert.Equal(new[] { title }, Titles(b.Html, "gq"));
			b.Get("hy_gq.aspx?w=" + away);
			Assert.Empty(Titles(b.Html, "gq"));
			b.Get("hy_gjsearch.aspx");
			// LinkButton2 switches to the second form, whose search sends w plus hy1, hy2 and hy3;
			// industry keeps only the hy part so it can be reused on other lists.
			b.Post("LinkButton2!");
			b.Post("lbAddress1", home, "Button2", "搜索");
			string industry = Regex.Match(b.Url.Query, "^\\?w=" + home + "&(hy1=\\d+&hy2=\\d+&hy3=\\d+)$").Groups[1].Value;
			Assert.Equal("/hy_hy.aspx", b.Url.AbsolutePath);
			b.Get("hy_gq.aspx?" + industry);
			Assert.Contains(">>>", b.Html);
			Assert.NotEmpty(Titles(b.Html, "gq"));
			b.Get("hy_gjsearch.aspx");
			b.Post("LinkButton2!");
			b.Post("AddressKey", name, "lbAddress1", home, "Button2", "搜索");
			b.Get("hy_hy.aspx?" + industry);
			Assert.Contains(name + "公司", b.Html);
		}

		[Fact]
		public void AdsPageKeepsTheCountOfTheListShown()
		{
			var b = new Browser();
			string text = Word();
			b.Get("admin_hy/add_gg.aspx");
			b.Post("d_id", "1", "txtContent", text, "gg_order", "1", "gg_date", "1", "Button1", "添加广告");
			// The record count of the list shown first.
			string photos = Regex.Match(b.Get("hy_gg.aspx"), "\\d+记录").Value;
			// LinkButton2 shows a list holding the new text ad; after LinkButton1 switches back,
			// two GoButton posts must keep the first list's count and leave the text out.
			b.Post("LinkButton2!");
			Assert.Contains(text, b.Html);
			b.Post("LinkButton1!");
			b.Post("GoButton!");
			b.Post("GoButton!");
			Assert.Equal(photos, Regex.Match(b.Html, "\\d+记录").Value);
			Assert.DoesNotContain(text, b.Html);
		}

		[Fact]
		public void JobsFrontPageOpensTheNewestJobAndListsAllJobs()
		{
			var b = new Browser();
			Member.Register(b);
			// The number of jobs before publishing, read from the digits before 记录.
			int count = int.Parse(Regex.Match(b.Get("hy_zp.aspx?zpall=all"), "(\\d+)记录").Groups[1].Value);
			string title = Word();
			Publish(b, "zp", title);
			b.Get("zp_main.aspx");
			Assert.Contains(title + "(", b.Html);
			Assert.Contains("hy_zp.aspx?zpall=all", b.Html);
			// MoreLink answers with a script opening one job's show_zx.aspx page.
			b.Post("zp1$MoreLink!");
			Assert.Matches("window.open\\('show_zx.aspx\\?id=\\d+&type=zp'\\)", b.Html);
			b.Get("hy_zp.aspx?zpall=all");
			Assert.Contains("以下是近2000条招聘信息", b.Html);
			// Evaluated left to right as a number then text, e.g. 7 + 1 gives "8记录".
			Assert.Contains(count + 1 + "记录", b.Html);
		}
	}
}
