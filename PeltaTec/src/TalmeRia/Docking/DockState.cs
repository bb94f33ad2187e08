using System.Drawing;
using System.Windows.Forms;

namespace TalmeRia.Docking
{
	/// <summary>
	/// Where a panel came from, so it can be docked back after floating.
	/// </summary>
	public class DockState
	{
		public ScrollableControl Container;
		/// <summary>
		/// The caption control the panel is dragged by.
		/// </summary>
		public Control Handle;
		public Control OrgDockHost;
		public Splitter Splitter;
		public Control SubParent;
		public Rectangle OrgBounds;
	}
}
