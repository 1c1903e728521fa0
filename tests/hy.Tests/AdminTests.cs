/*
 * Covers the rest of the back office: the frame and its logout, the three-level industry tree,
 * database backup, guestbook paging, and the expired ad and ranking lists. Each test signs in
 * through Member.Register and drives the pages with a Browser. Send opens an admin page and
 * submits it with Button1. Id pages through admin_hangye for a class's id. Shows polls a page
 * because the category caches lag behind their files. Row finds a grid row's control prefix for
 * posting its edit, update and delete links.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace hy.Tests
{
	// The back office; the admin pages only ask for a signed-in user, so a newly registered one does.
	[Collection("site")]
	public class AdminTests
	{
		[Fact]
		public void FramesetShowsMenuAndServerFactsUntilLogOut()
		{
			var b = new Browser();
			Member.Register(b);
			b.Get("admin_hy/adminindex.aspx");
			Assert.Contains("src=\"menu.aspx\"", b.Html);
			Assert.Contains("src=\"admin.aspx\"", b.Html);
			// The count can match only when the site sees the same processor count as the test
			// process.
			Assert.Contains("id=\"ServerCpuCount\">" + Environment.ProcessorCount + "<", b.Get("admin_hy/admin.aspx"));
			Assert.Matches("<a id=\"loginout\" target=\"_self\" href=\"javascript:__doPostBack[^>]*>退出</a>", b.Get("admin_hy/menu.aspx"));	// the postback runs in the menu frame, not the base target
			b.Post("loginout!");
			Assert.Contains("parent.location.href='../hy_main.aspx'", b.Html);
			// After logout, the frame page redirects to login, and admin.aspx answers with a
			// script that sends the parent frame there.
			b.Get("admin_hy/adminindex.aspx");
			Assert.EndsWith("/login.aspx", b.Url.AbsolutePath);
			Assert.Contains("parent.location.href='../login.aspx'", b.Get("admin_hy/admin.aspx"));
			Assert.DoesNotContain("ServerCpuCount", b.Html);
			// Each page is checked on the signed-out session, so it must redirect to login.
			foreach (string page in new[] { "over_gg.aspx", "over_jj.aspx", "backupdata.aspx" })
			{
				b.Get("admin_hy/" + page);
				Assert.EndsWith("/login.aspx", b.Url.AbsolutePath);
			}
		}

		[Fact]
		public void IndustryTreeIsEditedOnAllLevelsAndShownOnShowhy()
		{
			var b = new Browser();
			Member.Register(b);
			Send(b, "add_first_class.aspx", "txtFirstClass", "树甲");
			Send(b, "add_first_class.aspx", "txtFirstClass", "树乙");
			string a = Id(b, "树甲"), z = Id(b, "树乙");
			Send(b, "add_second_class.aspx?id=" + a, "txtsecondClass", "树丙");
			Send(b, "add_second_class.aspx?id=" + a, "txtsecondClass", "树丁");
			string s1 = Id(b, "树丙"), s2 = Id(b, "树丁");
			Send(b, "add_third_class.aspx?id=" + s1, "txtthirdClass", "树戊");
			Send(b, "add_third_class.aspx?id=" + s1, "txtthirdClass", "树己");	// new classes take the highest id + 1: keep it taken
			string t = Id(b, "树戊");
			Send(b, "update_first_class.aspx?id=" + a, "txtsecondClass", "树甲新");
			// The third-level class moves from s1 to s2 and is renamed in one post; the
			// second-level class then moves under z.
			Send(b, "update_third_class.aspx?id=" + t + "&second_id=" + s1, "ddl1", s2, "txtsecondClass", "树戊新");
			Send(b, "update_second_class.aspx?id=" + s2 + "&first_id=" + a, "ddl1", z, "txtsecondClass", "树丁新");
			// Moving and renaming must keep the class's id.
			Assert.Equal(t, Id(b, "树戊新"));
			Assert.Contains("树丁新", b.Html);
			Assert.Contains("树乙", b.Html);
			Assert.Equal(a, Id(b, "树甲新"));
			Assert.True(Shows(b, "showhy.aspx?id=" + z, "树丁新"));
			// With idd, showhy lists the third-level classes under that second-level one.
			Assert.True(Shows(b, "showhy.aspx?id=" + z + "&idd=" + s2, "树戊新"));

			// a visitor files a company under the third-level class, choosing the classes one list after the other
			var c = new Browser();
			Member.Register(c, null, null, z, s2, t);
			Assert.EndsWith("/fuwu.aspx", c.Url.AbsolutePath);

			// A class that still has children is refused.
			b.Get("admin_hy/delete_class.aspx?id=" + z + "&c=first_id&t=tsecond_class");
			Assert.Contains("此类别下还有子内容，不能删除", b.Html);
			// A class that has companies filed under it asks for confirmation; Button1 forces the
			// delete.
			b.Get("admin_hy/delete_3class.aspx?id=" + t);
			Assert.Contains("您操作的类别下有单位信息", b.Html);
			b.Post("Button1", "强行删除");
			Assert.Contains("操作成功", b.Html);
			Assert.DoesNotContain("树戊新", b.Get("xmlfolder/classfolder/" + s2 + "third_class.xml"));	// the cache is written after the delete
			b.Get("admin_hy/delete_class.aspx?id=" + s2 + "&c=second_id&t=tthird_class");
			Assert.Contains("删除成功", b.Html);
			Assert.DoesNotContain("树丁新", b.Get("xmlfolder/classfolder/" + z + "tsecond_class.xml"));
			// shown false waits until the deleted class has left the page.
			Assert.True(Shows(b, "showhy.aspx?id=" + z, "树丁新", false));
			Assert.Contains("全部行业", b.Html);
			// Id checks every page of admin_hangye, so null means the class is gone from the whole
			// tree.
			Assert.Null(Id(b, "树戊新"));
		}

		[Fact]
		public void BackupWithTheCodeDownloadsAndPurgeDeletesIt()
		{
			var b = new Browser();
			string name = Member.Register(b);
			// A code the page refuses comes first; nothing is backed up.
			Send(b, "backupdata.aspx", "key", "000000");
			Assert.Contains("您的安全码输入不正确", b.Html);
			Send(b, "backupdata.aspx", "key", "BACKUP_CODE_PLACEHOLDER");
			Assert.Contains("<a id=\"HyperLink1\" href=\"../backsql/hy_db.bak\">数据备份成功", b.Html);
			// The backup must contain the member just registered, read as UTF-8 text.
			Assert.Contains(name, Encoding.UTF8.GetString(b.Bytes("backsql/hy_db.bak", out _)));
			var visitor = new Browser();
			visitor.Get("backsql/hy_db.bak");
			Assert.EndsWith("/login.aspx", visitor.Url.AbsolutePath);	// the backup is for signed-in users, as the page is
			Send(b, "backupdata.aspx", "key", "PURGE_CODE_PLACEHOLDER");
			Assert.Contains("您的数据库备份删除", b.Html);
			// After the purge the file still downloads but no longer holds that member.
			Assert.DoesNotContain(name, Encoding.UTF8.GetString(b.Bytes("backsql/hy_db.bak", out _)));
		}

		[Fact]
		public void GuestbookIsPagedAndAMessageDeletedAtTheDefaultPageSize()
		{
			for (int i = 1; i <= 3; i++)
			{
				// A fresh Browser for each message, so each is posted as a different visitor.
				var g = new Browser();
				g.Get("ly.aspx");
				g.Post("txtId", "LYadmin" + i, "txtName", "访客" + i, "txtEmail", "a@b.com", "txtMemo", "留言" + i, "btnLiuYan", "提交留言");
			}
			var b = new Browser();
			Member.Register(b);
			b.Get("admin_hy/BookPage.aspx");
			// The first page at the default size shows two messages, each with a delete link.
			Assert.Equal(2, Regex.Matches(b.Html, ">删除</a>").Count);
			b.Post("next!");
			Assert.Contains("当前第2页", b.Html);
			// id is the first message on page 2, which is then deleted through its postback target
			// whose name starts with "data".
			string id = Regex.Match(b.Html, "编号：(\\w+)").Groups[1].Value;
			b.Post(Regex.Match(b.Html, "__doPostBack\\((?:&#39;|')(data[^&']+)").Groups[1].Value + "!");
			Assert.Contains("共 ", b.Html);
			// ddPage 20 enlarges the page so the three new messages can all be checked on it.
			b.Post("ddPage", "20");
			Assert.DoesNotMatch("编号：" + id + "\\s", b.Html);
			for (int i = 1; i <= 3; i++)
				Assert.Equal(id != "LYadmin" + i, b.Html.Contains("编号：LYadmin" + i));
		}

		[Fact]
		public void ExpiredAdsAreExtendedOrDeleted()
		{
			var b = new Browser();
			Member.Register(b);
			foreach (string order in new[] { "901", "902", "903" })
			{
				b.Get("admin_hy/add_gg.aspx");
				// gg_date 0 gives an expiry that the sleep then passes.
				b.Post("d_id", "1", "gg_order", order, "gg_date", "0", "Button1", "添加广告");
			}
			Thread.Sleep(1100);
			b.Get("admin_hy/over_gg.aspx");
			string row = Row(b, "<td>901</td>");
			// $ctl00 opens the row for editing; $ctl01 is then its date box and $ctl02 its update
			// link.
			b.Post(row + "$ctl00!");
			b.Post(row + "$ctl01", DateTime.Now.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss"), row + "$ctl02!");
			Assert.DoesNotContain("<td>901</td>", b.Html);
			// In a row not being edited, $ctl01 removes the ad from the list.
			b.Post(Row(b, "<td>902</td>") + "$ctl01!");
			Assert.DoesNotContain("<td>902</td>", b.Html);
			Assert.Contains("<td>903</td>", b.Html);
			b.Post("Button1", "删除全部过期广告");
			Assert.DoesNotContain("<td>903</td>", b.Html);
		}

		[Fact]
		public void ExpiredRankingsAreExtendedOrReset()
		{
			var b = new Browser();
			string me = Member.Register(b), other = Member.Register(new Browser());
			foreach (string name in new[] { me, other })
			{
				b.Get("admin_hy/update_jj.aspx");
				b.Post("key", name, "Button2", "搜索单位");
				// The search lists each company with an id link; its first id is posted with a
				// ranking that expires at once.
				b.Post("d_id", Regex.Match(b.Html, "id=(\\d+)'").Groups[1].Value, "d_sort", "5", "gg_date", "0", "Button1", "确定");
			}
			Thread.Sleep(1100);
			b.Get("admin_hy/over_jj.aspx");
			// The ranking list names each company as its name followed by 公司.
			string row = Row(b, me + "公司</td>");
			b.Post(row + "$ctl00!");
			b.Post(row + "$ctl01", DateTime.Now.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss"), row + "$ctl02!");
			Assert.DoesNotContain(me + "公司", b.Html);
			Assert.Contains(other + "公司", b.Html);
			b.Post("Button1", "全部重置");
			Assert.DoesNotContain(other + "公司", b.Html);
		}

		// Opens an admin page and posts its form with Button1.
		static void Send(Browser b, string page, params string[] fields)
		{
			b.Get("admin_hy/" + page);
			// Button1 and its caption 确定 are appended after the caller's fields.
			b.Post(fields.Concat(new[] { "Button1", "确定" }).ToArray());
		}

		// The id in the edit link of the class named so, from the pages of admin_hangye; null when it is not there.
		static string Id(Browser b, string name)
		{
			for (int p = 1; ; p++)
			{
				// The name may be followed by a closing </B>; group 2 is the id in the edit link.
				var m = Regex.Match(b.Get("admin_hy/admin_hangye.aspx?page=" + p), name + "(</B>)?\\s*<A href='update_\\w+\\.aspx\\?id=(\\d+)");
				if (m.Success) return m.Groups[2].Value;
				// Paging stops when the page has no link to the next page number.
				if (!b.Html.Contains("?page=" + (p + 1) + "\"")) return null;
			}
		}

		// Whether the page shows (or no longer shows) the text within a few seconds: the category caches follow their
		// files a moment later.
		static bool Shows(Browser b, string page, string text, bool shown = true)
		{
			for (int i = 0; i < 20; i++, Thread.Sleep(250))
				if (b.Get(page).Contains(text) == shown) return true;
			return false;
		}

		// The grid row (its naming prefix) of the first row holding that cell.
		static string Row(Browser b, string cell)
		{
			// Singleline lets .*? cross line breaks. The lazy match takes the first postback after
			// the cell and keeps the target up to $ctl00, the row's prefix; the result is "" if
			// the cell is absent.
			return Regex.Match(b.Html, Regex.Escape(cell) + ".*?__doPostBack\\((?:&#39;|')([^&']+)\\$ctl00", RegexOptions.Singleline).Groups[1].Value;
		}
	}
}
