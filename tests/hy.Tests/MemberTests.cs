/*
 * Tests member registration, the service menu, profile and department editing, and changing and
 * recovering the password against the shared site. Most tests sign in with Member.Register; the
 * registration test walks the same three-step form by hand. Target reads the __doPostBack target
 * beside a link text, so DataGrid command links can be posted by name.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace hy.Tests
{
	[Collection("site")]
	public class MemberTests
	{
		const string F = "RegistrationForm1$";

		static string Target(Browser b, string text)
		{
			// Matches the HTML-encoded __doPostBack('target','') call of the first link whose text
			// starts with text and returns the target, or an empty value when there is none.
			return Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">" + text).Groups[1].Value;
		}

		[Fact]
		public void VisitorRegistersWithADepartmentAndIsSignedIn()
		{
			var b = new Browser();
			// Ticks give a name unlikely to be taken already.
			string name = "r" + System.DateTime.Now.Ticks;
			b.Get("user_reg.aspx");
			b.Post(F + "Button2", "同意并继续");
			b.Post(F + "txtname", name, F + "txtpwd", "pw1", F + "txtpwd2", "pw1", F + "pwdw", "q", F + "pwda", "a", F + "NextButton", "下一步");
			// Adds the department before the last step; the final post also sends txtN0 and txtT0
			// with the same values.
			b.Post(F + "txtbuname", "销售部", F + "txtbutel", "010-1", F + "btnBumen", "添加部门");
			b.Post(F + "txtN0", "销售部", F + "txtT0", "010-1", F + "txtadr", "地址", F + "SubmitButton", "提交注册");
			Assert.EndsWith("/fuwu.aspx", b.Url.AbsolutePath);
			Assert.Contains(">" + name + "<", b.Html);
			// The service page links part.aspx with the company id, where the department must be
			// listed.
			b.Get(Regex.Match(b.Html, "part\\.aspx\\?id=\\d+").Value);
			Assert.Contains("<td>销售部</td><td>010-1</td>", b.Html);
		}

		[Fact]
		public void TakenNameIsRefused()
		{
			var b = new Browser();
			b.Get("user_reg.aspx");
			b.Post(F + "Button2", "同意并继续");
			// admin already exists, so the form must not reach its submit step.
			b.Post(F + "txtname", "admin", F + "txtpwd", "p", F + "txtpwd2", "p", F + "pwdw", "q", F + "pwda", "a", F + "NextButton", "下一步");
			Assert.Contains("用户名已经存在", b.Html);
			Assert.DoesNotContain(F + "SubmitButton", b.Html);
		}

		[Fact]
		public void ServiceMenuShowsAddButtonsToMembersAndPromptsToVisitors()
		{
			var b = new Browser();
			Member.Register(b);
			foreach (string c in new[] { "Yescp1", "Yesgq1", "Yeszp1", "Yesxx1" })
				Assert.Contains("Fuwu1$" + c + "$Button4", b.Html);
			// A new Browser carries no login cookie, so it gets the visitor prompts.
			string v = new Browser().Get("fuwu.aspx");
			Assert.Contains("Fuwu1$Nologin1$Button1", v);
			Assert.Contains("Fuwu1$Nocp1$Button3", v);
			Assert.DoesNotContain("Yescp1", v);
		}

		[Fact]
		public void MemberEditsTheProfile()
		{
			var b = new Browser();
			Member.Register(b);
			b.Get("zl_wh.aspx");
			b.Post("txtDqname", "改名公司", "phoneBox", "020-9", "saveButton", "保存修改");
			b.Get("zl_wh.aspx");
			Assert.Contains("value=\"改名公司\"", b.Html);
			Assert.Contains("value=\"020-9\"", b.Html);
		}

		[Fact]
		public void MemberAddsEditsAndDeletesADepartment()
		{
			var b = new Browser();
			Member.Register(b);
			string part = Regex.Match(b.Html, "part\\.aspx\\?id=\\d+").Value;
			b.Get(part);
			// The trailing "" is ignored, since a name ending in "!" only sets __EVENTTARGET.
			b.Post("LinkButton1!", "");
			b.Post("departmentNameBox", "财务部", "txttel", "010-5", "Button1", "保存");
			Assert.Contains("<td>财务部</td><td>010-5</td>", b.Html);
			var o = new Browser();
			Member.Register(o);
			Assert.DoesNotContain("财务部", o.Get(part));	// another member opening this company's id sees only its own departments
			b.Post(Target(b, "编辑") + "!", "");
			// The first two DataGrid1 inputs, in page order, are used as the name and phone boxes
			// of the row in edit.
			var boxes = Regex.Matches(b.Html, "name=\"(DataGrid1\\$[^\"]+)\"");
			b.Post(boxes[0].Groups[1].Value, "人事部", boxes[1].Groups[1].Value, "010-6", Target(b, "更新") + "!", "");
			Assert.Contains("<td>人事部</td><td>010-6</td>", b.Html);
			b.Post(Target(b, "删除") + "!", "");
			Assert.DoesNotContain("人事部", b.Html);
		}

		[Fact]
		public void MemberChangesPasswordAndQuestion()
		{
			var b = new Browser();
			Member.Register(b);
			b.Get("safe_wh.aspx");
			b.Post("OldPassword", Member.Password, "NewPassword", "new1", "ConfirmPassword", "new1", "PasswordQuestion", "新问题", "PasswordAnswer", "新答案", "Button1", "保存");
			Assert.Contains("操作成功", b.Html);
			b.Get("safe_wh.aspx");
			Assert.Contains("value=\"新问题\"", b.Html);
			// The password is now new1, so the original one must be refused.
			b.Post("OldPassword", Member.Password, "NewPassword", "x", "ConfirmPassword", "x", "PasswordQuestion", "q", "PasswordAnswer", "a", "Button1", "保存");
			Assert.Contains("您输入的原密码不正确", b.Html);
			b.Post("OldPassword", "new1", "NewPassword", "x", "ConfirmPassword", "x", "PasswordQuestion", "q", "PasswordAnswer", "a", "Button1", "保存");
			Assert.Contains("操作成功", b.Html);
			// A new Browser holding b's page but none of its cookies posts the same form and must
			// land on error.aspx.
			var v = new Browser { Html = b.Html, Url = b.Url };
			v.Post("OldPassword", "x", "NewPassword", "y", "ConfirmPassword", "y", "PasswordQuestion", "q", "PasswordAnswer", "a", "Button1", "保存");
			Assert.EndsWith("/error.aspx", v.Url.AbsolutePath);
		}

		[Fact]
		public void VisitorRecoversThePassword()
		{
			var b = new Browser();
			string name = Member.Register(b);
			var v = new Browser();
			v.Get("qupwd.aspx");
			// Answers the question first, then sets the new password in a second step.
			v.Post("txtName", name, "PasswordQuestion", Member.Question, "PasswordAnswer", Member.Answer, "Button1", "下一步");
			v.Post("txtName", name, "newPwd", "got1", "Button2", "保存新密码");
			Assert.Contains("<script>location.href='login.aspx'</script>", v.Html);
			// b is still signed in; got1 being accepted as the old password shows the recovery
			// changed it.
			b.Get("safe_wh.aspx");
			b.Post("OldPassword", "got1", "NewPassword", "x", "ConfirmPassword", "x", "PasswordQuestion", "q", "PasswordAnswer", "a", "Button1", "保存");
			Assert.Contains("操作成功", b.Html);
		}

		[Fact]
		public void WrongAnswerIsRefused()
		{
			string name = Member.Register(new Browser());
			var v = new Browser();
			v.Get("qupwd.aspx");
			v.Post("txtName", name, "PasswordQuestion", Member.Question, "PasswordAnswer", "错", "Button1", "下一步");
			Assert.Contains("您提供的信息不正确", v.Html);
			Assert.DoesNotContain("newPwd", v.Html);
		}
	}
}
