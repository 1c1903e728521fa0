// Stand-in for the third-party rich-text box DXControls.DXTB: the pages only set and read Text,
// so it is a multi-line TextBox.
using System.Web.UI.WebControls;

namespace DXControls
{
	public class DXTB : TextBox
	{
		public DXTB()
		{
			TextMode = TextBoxMode.MultiLine;
		}
	}
}
