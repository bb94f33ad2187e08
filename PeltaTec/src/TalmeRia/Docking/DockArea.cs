/*
 * Borderless form in the active-caption colour at opacity 0.3, placed manually and kept off the
 * taskbar. Dock and DockHostControl carry the chosen style and host.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalmeRia.Docking
{
	/// <summary>
	/// DockAreaは、ドッキング位置を決定する際にVisual Studioのようにハイライト表示するためのウインドウ。
	/// </summary>
	internal sealed class DockArea : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		public DockStyle   Dock;
		public Control     DockHostControl;
		
		public DockArea()
		{
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null) components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form デザイナで生成されたコード 
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // Overlay
            // 
            this.ControlBox = false;
            this.BackColor = SystemColors.ActiveCaption;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Overlay";
            this.Opacity = 0.3;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Overlay";
            this.ResumeLayout(false);
 
		}
		#endregion

	}
}
