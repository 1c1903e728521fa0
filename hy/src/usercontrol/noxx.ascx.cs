namespace hy.usercontrol
{
	/// <summary>
	///		未登录时的资讯提示：与 NoRecruitPrompt 一样，按钮 Button4 转到注册页。
	/// </summary>
	public class noxx : NoRecruitPrompt
	{
	}
}
