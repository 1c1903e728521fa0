namespace hy.usercontrol
{
	/// <summary>
	///		第二种页头：与 logo_top 一样含有 Top_dh1，只是外观不同。
	/// </summary>
	public class other_top : logo_top
	{
	}
}
