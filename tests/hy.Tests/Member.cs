using System;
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

		// Registers a company with a name no other call uses, leaves b signed in on fuwu.aspx, returns the login name.
		public static string Register(Browser b)
		{
			string name = "m" + DateTime.Now.ToString("HHmmssfff") + Interlocked.Increment(ref count);
			b.Get("user_reg.aspx");
			b.Post("RegistrationForm1$Button2", "同意并继续");
			b.Post("RegistrationForm1$txtname", name, "RegistrationForm1$txtpwd", Password, "RegistrationForm1$txtpwd2", Password,
				"RegistrationForm1$pwdw", Question, "RegistrationForm1$pwda", Answer, "RegistrationForm1$NextButton", "下一步");
			b.Post("RegistrationForm1$txtDqname", name + "公司", "RegistrationForm1$txtadr", "地址", "RegistrationForm1$SubmitButton", "提交注册");
			if (!b.Url.AbsolutePath.EndsWith("/fuwu.aspx") || !b.Html.Contains(">" + name + "<"))
				throw new InvalidOperationException("registration of " + name + " failed: " + b.Url);
			return name;
		}
	}
}
