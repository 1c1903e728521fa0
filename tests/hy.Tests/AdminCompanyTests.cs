/*
 * Drives the back office's company pages through one Browser session per test, signed in first by
 * Member.Register, and checks each change by reloading the admin page that should show it. The
 * helpers scrape the served HTML. Find runs the keyword search for a company id. Target picks a
 * grid row's postback link. Boxes collects the text inputs that a row in edit mode opens. Names
 * and areas carry the clock ticks, so every run adds rows that can't clash with earlier ones on
 * the shared site.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace hy.Tests
{
	[Collection("site")]
	public class AdminCompanyTests
	{
		// The company id that the back office's keyword search on update_dw.aspx links to.
		static string Find(Browser b, string key)
		{
			b.Get("admin_hy/update_dw.aspx");
			b.Post("key", key, "Button2", "搜索单位");
			// Groups[1].Value is empty when no link matches, so a failed search yields "" and
			// later pages are opened as update_dw.aspx?id= with no id.
			return Regex.Match(b.Html, "update_dw\\.aspx\\?id=(\\d+)").Groups[1].Value;
		}

		// The postback target of the first link named text after the text from (a grid row).
		static string Target(Browser b, string from, string text)
		{
			// Searching from the first occurrence of from makes the link the first one named text
			// at or after that row. If from is absent, IndexOf gives -1 and Substring throws.
			return Regex.Match(b.Html.Substring(b.Html.IndexOf(from)), "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">" + text).Groups[1].Value + "!";
		}

		static string[] Boxes(Browser b, string grid)
		{
			// The inputs come in page order, so [0] and [1] are the first and second editable
			// cells of the row in edit mode. An input matches only when its attributes are written
			// in exactly this order.
			return Regex.Matches(b.Html, "<input type=\"text\" value=\"[^\"]*\" name=\"(" + grid + "\\$[^\"]+)\"").Select(m => m.Groups[1].Value).ToArray();
		}

		static string Sha1(string s)
		{
			// Uppercase hex of SHA-1 over the UTF-8 bytes, the form in which the administrator
			// grid lists each stored password.
			return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(s)));
		}

		[Fact]
		public void AdminRegistersACompanyInTwoStepsWithDepartmentsAndArea()
		{
			var b = new Browser();
			Member.Register(b);
			string name = "c" + DateTime.Now.Ticks, area = "区" + DateTime.Now.Ticks;
			b.Get("admin_hy/add_address.aspx");
			b.Post("a_name", area, "Button1", "添加地区");
			b.Get("admin_hy/add_dw.aspx");
			// The taken login "admin" goes first, so step one must refuse it before the fresh name
			// is sent on the same page.
			b.Post("txtname", "admin", "txtpwd", "p", "txtpwd2", "p", "pwdw", "q", "pwda", "a", "NextStepButton", "下一步");
			Assert.Contains("用户名已经存在", b.Html);
			b.Post("txtname", name, "txtpwd", "p", "txtpwd2", "p", "pwdw", "q", "pwda", "a", "NextStepButton", "下一步");
			// The area's id is read from step two's list, which is why the area is added before
			// the wizard opens; an empty match would post an empty ddladdress.
			string a = Regex.Match(b.Html, "<option value=\"(\\d+)\">" + area + "<").Groups[1].Value;
			b.Post("txtbuname", "销售部", "txtbutel", "010-1", "btnBumen", "添加部门");
			// txtN0 and txtT0 are the first department row's boxes, posted again with the final
			// submit.
			b.Post("txtN0", "销售部", "txtT0", "010-1", "txtDqname", name + "公司", "ddladdress", a, "SubmitButton", "提交");
			string id = Find(b, name);
			b.Get("admin_hy/update_dw.aspx?id=" + id);
			// The edit page must preselect the area chosen in step two.
			Assert.Contains("selected=\"selected\" value=\"" + a + "\">" + area, b.Html);
			b.Get("admin_hy/update_part.aspx?id=" + id);
			Assert.Contains("<td>销售部</td><td>010-1</td>", b.Html);
		}

		[Fact]
		public void AdminFindsEditsAndDeletesACompany()
		{
			var b = new Browser();
			// The registered name doubles as the search keyword that finds the company.
			string name = Member.Register(b), id = Find(b, name);
			b.Get("admin_hy/update_dw.aspx?id=" + id);
			b.Post("txtDqname", name + "新", "SaveButton", "保存修改");
			Assert.Contains("value=\"" + name + "新\"", b.Get("admin_hy/update_dw.aspx?id=" + id));
			// The delete is posted on the edit page reloaded just above, and the search is then
			// posted to whatever page the delete answers with.
			b.Post("Button1", "删除此单位");
			b.Post("key", name, "Button2", "搜索单位");
			Assert.Contains("无此记录", b.Html);
		}

		[Fact]
		public void AdminRenamesALoginRefusingATakenName()
		{
			var b = new Browser();
			string name = Member.Register(b), id = Find(b, name);
			b.Get("admin_hy/update_name.aspx?id=" + id);
			b.Post("txtname", "admin", "Button1", "修改");
			Assert.Contains("用户名已经存在", b.Html);
			b.Post("txtname", name + "x", "Button1", "修改");
			// The rename page shows the current login, so the new name appearing there proves the
			// change was saved.
			Assert.Contains(">" + name + "x<", b.Get("admin_hy/update_name.aspx?id=" + id));
		}

		[Fact]
		public void AdminSetsAPasswordTheMemberThenHas()
		{
			var b = new Browser();
			string id = Find(b, Member.Register(b));
			b.Get("admin_hy/update_pwd.aspx?id=" + id);
			b.Post("txtpwd", "new1", "txtpwd2", "new1", "Button1", "修改");
			b.Get("safe_wh.aspx");
			// The member's own password form accepts new1 as the old password only if the
			// administrator's change took effect.
			b.Post("OldPassword", "new1", "NewPassword", "n2", "ConfirmPassword", "n2", "PasswordQuestion", "q", "PasswordAnswer", "a", "Button1", "保存");
			Assert.Contains("alert('操作成功')", b.Html);
		}

		[Fact]
		public void AdminListsAddsEditsAndDeletesDepartments()
		{
			var b = new Browser();
			string id = Find(b, Member.Register(b));
			b.Get("admin_hy/addbumen.aspx");
			b.Post("txtDid", id, "txtBname", "销售部", "txtBtel", "1", "Button1", "添加");
			b.Get("admin_hy/update_part.aspx?id=" + id);
			Assert.Contains("<td>销售部</td><td>1</td>", b.Html);
			// LinkButton1 opens the page's own add form, separate from the grid's inline editing.
			b.Post("LinkButton1!");
			b.Post("departmentNameBox", "技术部", "txttel", "2", "Button1", "保存");
			Assert.Contains("<td>技术部</td><td>2</td>", b.Html);
			b.Post(Target(b, "销售部", "编辑"));
			string[] box = Boxes(b, "DataGrid1");
			// The row is still found by its old name, because in edit mode the name sits in the
			// text box's value.
			b.Post(box[0], "销售一部", box[1], "3", Target(b, "销售部", "更新"));
			Assert.Contains("<td>销售一部</td><td>3</td>", b.Html);
			b.Post(Target(b, "销售一部", "删除"));
			Assert.DoesNotContain("销售一部", b.Html);
			Assert.Contains("技术部", b.Html);
		}

		[Fact]
		public void AdminSetsPaidRankingAndExpiry()
		{
			var b = new Browser();
			string id = Find(b, Member.Register(b));
			// The expiry cell appears only once a paid ranking exists.
			Assert.DoesNotContain("id=\"jjdate\"", b.Get("admin_hy/update_dw.aspx?id=" + id));
			b.Get("admin_hy/update_jj.aspx");
			b.Post("d_id", id, "d_sort", "5", "gg_date", "2", "Button1", "确定");
			Assert.Contains("id=\"jjdate\"", b.Get("admin_hy/update_dw.aspx?id=" + id));
			Assert.Contains("value=\"5\" name=\"txtSort\"", b.Get("admin_hy/update_dwsort.aspx?id=" + id));
			// The sort and the expiry are changed together on the ranking page, then read back
			// from both pages.
			b.Post("txtSort", "3", "jj_date", "2031-05-01 10:00:00", "Button1", "修改");
			Assert.Contains("value=\"3\" name=\"txtSort\"", b.Get("admin_hy/update_dwsort.aspx?id=" + id));
			Assert.Matches("id=\"jjdate\">[^<]*2031", b.Get("admin_hy/update_dw.aspx?id=" + id));
		}

		[Fact]
		public void AdminAddsChangesAndDeletesAnAdministrator()
		{
			var b = new Browser();
			Member.Register(b);
			string n = "a" + DateTime.Now.Ticks;
			b.Get("admin_hy/admin_admin.aspx");
			b.Post("d_name", "admin", "d_pwd", "p", "d_pwdc", "p", "d_q", "2", "Button1", "添加");
			Assert.Contains("用户名已经存在", b.Html);
			// Level 7 is refused as outside 1 to 5; the same form with level 2 then succeeds.
			b.Post("d_name", n, "d_pwd", "p", "d_pwdc", "p", "d_q", "7", "Button1", "添加");
			Assert.Contains("应当在1-5之间", b.Html);
			b.Post("d_name", n, "d_pwd", "p", "d_pwdc", "p", "d_q", "2", "Button1", "添加");
			// The grid row must show the name, the SHA-1 of "p" and level 2 side by side.
			Assert.Contains("<td>" + n + "</td><td>" + Sha1("p") + "</td><td>2</td>", b.Html);
			b.Post(Target(b, n, "编辑"));
			string[] box = Boxes(b, "DataGrid1");
			b.Post(box[0], "p2", box[1], "3", Target(b, n, "更新"));
			Assert.Contains("<td>" + n + "</td><td>" + Sha1("p2") + "</td><td>3</td>", b.Html);
			b.Post(Target(b, n, "删除"));
			Assert.DoesNotContain("<td>" + n + "</td>", b.Html);
		}

		[Fact]
		public void AdminAddsRenamesAndDeletesAnAreaRefusingADuplicate()
		{
			var b = new Browser();
			Member.Register(b);
			string a = "区" + DateTime.Now.Ticks;
			b.Get("admin_hy/add_address.aspx");
			b.Post("a_name", a, "Button1", "添加地区");
			Assert.Contains("<td>" + a + "</td>", b.Html);
			// Posting the same area name again must be refused.
			b.Post("a_name", a, "Button1", "添加地区");
			Assert.Contains("此地区名已经存在", b.Html);
			b.Post(Target(b, a, "编辑"));
			// dgAddress has one editable cell, the area name.
			b.Post(Boxes(b, "dgAddress")[0], a + "新", Target(b, a, "更新"));
			Assert.Contains("<td>" + a + "新</td>", b.Html);
			b.Post(Target(b, a, "删除"));
			Assert.DoesNotContain(a, b.Html);
		}
	}
}
