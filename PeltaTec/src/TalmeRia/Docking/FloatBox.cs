using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalmeRia.Docking
{
	/// <summary>
	/// FloatBoxは、ドッキングから外されたパネルを載せるウインドウ。
	/// Dragging the panel's handle out of its host floats the panel in this box; dropping it
	/// back over the host docks it there again.
	/// </summary>
	public class FloatBox : Form, IFloatBox
	{
		private DockManager	m_manager;
		private DockState	m_state;
		private DockStyle	m_dock;		// the panel's dock style in its host
		private bool		m_drag;
		private Point		m_grab;		// where the handle was grabbed, in handle coordinates

		public event EventHandler Docking;

		public FloatBox( DockManager manager )
		{
			m_manager = manager;
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
		}

		public DockState DockState
		{
			get{ return m_state; }
		}

		/// <summary>
		/// The box is dragged under the pointer, so its own panel would always be hit as a host;
		/// it docks only on its original host.
		/// </summary>
		public bool DockOnHostOnly
		{
			get{ return true; }
		}

		private bool IsFloating
		{
			get{ return m_state.Container.Parent == this; }
		}

		public void Attach( DockState state )
		{
			m_state = state;
			m_dock = state.Container.Dock;
			this.Text = state.Handle.Text;
			state.Handle.MouseDown += new MouseEventHandler( Handle_MouseDown );
			state.Handle.MouseMove += new MouseEventHandler( Handle_MouseMove );
			state.Handle.MouseUp += new MouseEventHandler( Handle_MouseUp );
		}

		public new void Show()
		{
			if( IsFloating )
			{
				base.Show();
				return;
			}
			m_state.Container.Visible = true;
			if( m_state.Splitter != null ) m_state.Splitter.Visible = true;
		}

		public new void Hide()
		{
			if( IsFloating )
			{
				base.Hide();
				return;
			}
			m_state.Container.Visible = false;
			if( m_state.Splitter != null ) m_state.Splitter.Visible = false;
		}

		private void Handle_MouseDown( object sender, MouseEventArgs e )
		{
			m_drag = ( e.Button == MouseButtons.Left );
			m_grab = e.Location;
		}

		private void Handle_MouseMove( object sender, MouseEventArgs e )
		{
			if( !m_drag ) return;

			Point pt = m_state.Handle.PointToScreen( e.Location );
			if( !IsFloating )
			{
				Size drag = SystemInformation.DragSize;
				if( Math.Abs( e.X - m_grab.X ) <= drag.Width && Math.Abs( e.Y - m_grab.Y ) <= drag.Height ) return;
				Float();
			}
			// The box follows the pointer, keeping the grabbed point of the handle under it.
			Point grab = m_state.Handle.PointToScreen( m_grab );
			this.Location = new Point( this.Location.X + pt.X - grab.X, this.Location.Y + pt.Y - grab.Y );

			DockArea area = m_manager.DockArea;
			area.DockHostControl = m_manager.FindDockHost( this, pt );
			if( area.DockHostControl == null )
			{
				area.Hide();
				return;
			}
			area.Dock = m_dock;
			area.Bounds = GetDockBounds( area.DockHostControl );
			area.Show();
			this.BringToFront();
		}

		private void Handle_MouseUp( object sender, MouseEventArgs e )
		{
			if( !m_drag ) return;
			m_drag = false;

			DockArea area = m_manager.DockArea;
			if( area.Visible && area.DockHostControl != null )
			{
				area.Hide();
				DockOn( area.DockHostControl, area.Dock );
			}
		}

		/// <summary>
		/// Screen rectangle the panel will take when docked on host, shown by the overlay.
		/// </summary>
		private Rectangle GetDockBounds( Control host )
		{
			Rectangle org = m_state.OrgBounds;
			Rectangle r = m_manager.GetParentBounds();
			switch( m_dock )
			{
			case DockStyle.Left:	r.Width = org.Width; break;
			case DockStyle.Right:	r.X = r.Right - org.Width; r.Width = org.Width; break;
			case DockStyle.Top:		r.Height = org.Height; break;
			case DockStyle.Bottom:	r.Y = r.Bottom - org.Height; r.Height = org.Height; break;
			case DockStyle.None:	r = host.RectangleToScreen( org ); break;
			}
			return r;
		}

		private void Float()
		{
			ScrollableControl container = m_state.Container;
			Size size = container.Size;
			if( m_state.Splitter != null ) m_state.Splitter.Visible = false;
			this.Controls.Add( container );
			container.Dock = DockStyle.Fill;
			this.ClientSize = size;
			this.Owner = m_state.OrgDockHost.FindForm();
			base.Show();
			// Moving the handle to the box may drop the mouse capture the drag relies on.
			m_state.Handle.Capture = true;
		}

		private void DockOn( Control host, DockStyle dock )
		{
			ScrollableControl container = m_state.Container;
			base.Hide();
			host.Controls.Add( container );
			container.Bounds = m_state.OrgBounds;
			container.Dock = dock;
			// Docking runs from the back of the z-order: the panel goes to the back and its
			// splitter just in front of it, so the splitter sizes the panel.
			if( m_state.Splitter != null )
			{
				host.Controls.Add( m_state.Splitter );
				m_state.Splitter.Visible = true;
				m_state.Splitter.SendToBack();
			}
			container.SendToBack();
			if( Docking != null ) Docking( this, EventArgs.Empty );
		}
	}
}
