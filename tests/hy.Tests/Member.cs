using System;
using System.Collections.Generic;
using System.Threading;

namespace hy.Tests
{
	// Signs a browser in the way a visitor does: registers a new company through user_reg.aspx (which logs it in).
	public static class Member
	{
		public const string Password = "pw123456";
		public const string Question = "问题";
		public const string Answer = "答案";
		static int count;

		// Registers a company with a name no other call uses (or the name given, then also its full name), with an
		// optional department, filed under the first/second/third category ids given (else the lists' first entries);
		// leaves b signed in on fuwu.aspx and returns the login name.
		public static string Register(Browser b, string name = null, string dept = null, params string[] hy)
		{
			const string F = "RegistrationForm1$", Hy = F + "hangye1$ddl";
			string login = name ?? "m" + DateTime.Now.ToString("HHmmssfff") + Interlocked.Increment(ref count);
			b.Get("user_reg.aspx");
			b.Post(F + "Button2", "同意并继续");
			b.Post(F + "txtname", login, F + "txtpwd", Password, F + "txtpwd2", Password,
				F + "pwdw", Question, F + "pwda", Answer, F + "NextButton", "下一步");
			var last = new List<string> { F + "txtDqname", name ?? login + "公司", F + "txtadr", "地址", F + "txtlxr", "张三", F + "SubmitButton", "提交注册" };
			if (hy.Length == 3)
			{
				b.Post(Hy + "first", hy[0], Hy + "first!");
				b.Post(Hy + "second", hy[1], Hy + "second!");
				last.AddRange(new[] { Hy + "third", hy[2] });
			}
			if (dept != null) b.Post(F + "txtbuname", dept, F + "txtbutel", "12345", F + "btnBumen", "添加部门");
			b.Post(last.ToArray());
			if (!b.Url.AbsolutePath.EndsWith("/fuwu.aspx") || !b.Html.Contains(">" + login + "<"))
				throw new InvalidOperationException("registration of " + login + " failed: " + b.Url);
			return login;
		}
	}
}
