/*
 * A user control that shows text supplied by its host page. Its co property reads and writes the
 * Text of coLabel directly and keeps no value of its own.
 */
namespace hy.usercontrol
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class other_hf : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label coLabel;

		public string co
		{
			get { return coLabel.Text; }
			set { coLabel.Text = value; }
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
