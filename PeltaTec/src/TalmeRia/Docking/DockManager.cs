/*
 * Keeps the floating boxes created for docked containers and finds where a dragged box can dock.
 * Attach wraps a container in a DockState that records the main host, sub-host, splitter and
 * original bounds, then registers a FloatBox in Floats. Show and Hide toggle a box and update the
 * main form's menu check, and Hide also re-checks whether the sub-host stays visible. The main
 * host must be a MainForm, since the menu and bounds calls cast to it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PeltaTec;

namespace TalmeRia.Docking
{
	/// <summary>
	/// DockManagerクラスはコンテナを管理する。
	/// </summary>
	public sealed class DockManager
	{
		private Control _dockHost;
		private Control _dockSubHost;
		private	Floats	_floats;
		public Floats Floats
		{
			get{ return _floats; }
		}

		internal DockArea DockArea = new DockArea();
		public DockManager(Control dockHost, Control dockSubHost)
		{
			_dockHost = dockHost;
			_dockSubHost = dockSubHost;
			_floats = new Floats();
		}
		
		public void Show(Control container)
		{
			IFloatBox box = _floats.Find(container);
			if(box != null)
				box.Show();
            CheckedMenu(box.Text, true);
        }
		public void Hide(Control container)
		{
			IFloatBox box = _floats.Find(container);
			if(box != null)
				box.Hide();
            IsSubHostInControl(true);
            CheckedMenu(box.Text, false);
        }

		public IFloatBox Attach(ScrollableControl container)
		{
			return Attach(container, container, null);
		}

		public IFloatBox Attach(ScrollableControl container, Control handle)
		{
			return Attach(container, handle, null);
		}


		public IFloatBox Attach(ScrollableControl container, Control handle, Splitter splitter)
		{
			if(container == null) throw new ArgumentException("container cannot be null");
			if(handle == null) throw new ArgumentException("handle cannot be null");

			DockState state = new DockState();
			state.Container = container;
			state.Handle    = handle;
			state.OrgDockHost = _dockHost;
			state.Splitter    = splitter;
            state.SubParent = _dockSubHost;
			state.OrgBounds = container.Bounds;

			FloatBox box = new FloatBox(this);
			box.Attach(state);
			_floats.Add(box);
			return box;
		}

        /// <summary>
        /// The sub-host counts as in use when any direct child whose exact type is Panel is
        /// visible. With disp true, its visibility is set to match. Without a sub-host the result
        /// is false.
        /// </summary>
        public bool IsSubHostInControl(bool disp)
        {
            if (_dockSubHost == null)
            {
                return false;
            }
            bool bRet = false;
            for (int i = 0; i < _dockSubHost.Controls.Count; i++)
			{
                if (_dockSubHost.Controls[i].GetType() == typeof(Panel))
                {
                    if (_dockSubHost.Controls[i].Visible)
                    {
                        bRet = true;
                        break;
                    }
                }
			}
            if(disp)
            _dockSubHost.Visible = bRet;
            return bRet;
        }
        public void CheckedMenu(string text, bool check)
        {
            ((MainForm)_dockHost).CheckedMenu(text, check);
        }
        public Rectangle GetParentBounds()
        {
            return ((MainForm)_dockHost).Bounds;
        }
        /// <summary>
        /// Starts from the original host if the screen point is over it. Unless the box docks on
        /// its host only, the first visible attached container under the point replaces that host.
        /// </summary>
        internal Control FindDockHost(FloatBox floatbox, Point pt)
		{
			Control host = null;
			if(FormIsHit(floatbox.DockState.OrgDockHost, pt))
				host = floatbox.DockState.OrgDockHost;
			if(floatbox.DockOnHostOnly)
				return host;

            foreach (FloatBox box in Floats)
			{
                if (!box.DockState.Container.Visible)
                {
                    continue;
                }
				if(FormIsHit(box.DockState.Container, pt))
				{
					host = box.DockState.Container;
					break;
				}
			}
			return host;
		}
		
		/// <summary>
		/// pt is in screen coordinates; it is converted to client coordinates and tested as a 1×1
		/// rectangle against the client area.
		/// </summary>
		internal bool FormIsHit(Control c, Point pt)
		{
			if(c == null) return false;

			Point ptContainer = c.PointToClient(pt);
			bool hit  = c.ClientRectangle.IntersectsWith(new Rectangle(ptContainer, new Size(1, 1)));
			return hit;
		}
		
	}
}
