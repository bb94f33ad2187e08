/*
 * Checks that DockManager floats a docked panel into a separate box when its caption label is
 * dragged outside the host, and docks it back when dragged onto the host. Docking back restores
 * the dock side, width, splitter and child order. Hide and Show act on whichever place currently
 * holds the panel. xUnit builds a new instance per test, so each test gets a fresh host, panel,
 * caption and splitter from the constructor, and Dispose closes the host.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using TalmeRia.Docking;
using Xunit;

namespace PeltaTec.Tests
{
    public class DockingTests : IDisposable
    {
        // DockManager takes its host as a MainForm; only the Form part of one is built here,
        // since the whole window needs the program's settings and data.
        private static MainForm NewHost()
        {
            // GetUninitializedObject skips MainForm's own constructor; invoking Form's
            // parameterless constructor on the object then builds just the Form base, enough to
            // show the window.
            MainForm host = ( MainForm )FormatterServices.GetUninitializedObject( typeof( MainForm ) );
            typeof( Form ).GetConstructor( Type.EmptyTypes ).Invoke( host, null );
            host.MainMenuStrip = new MenuStrip();
            // A manual start position keeps the host at the set 400 × 300 bounds, so the drop
            // points below fall inside or outside it as intended.
            host.StartPosition = FormStartPosition.Manual;
            host.Bounds = new Rectangle( 0, 0, 400, 300 );
            return host;
        }

        private MainForm m_host = NewHost();
        private Panel m_panel = new Panel { Bounds = new Rectangle( 0, 0, 120, 200 ), Dock = DockStyle.Right };
        private Label m_label = new Label { Text = "Box", Dock = DockStyle.Top };
        private Splitter m_splitter = new Splitter { Dock = DockStyle.Right };
        private DockManager m_manager;
        private IFloatBox m_box;

        public DockingTests()
        {
            m_panel.Controls.Add( m_label );
            // The splitter is added first and so ends one child index below the panel, placing it
            // just inside the panel's left edge when both dock right; the first test checks that
            // docking back restores this order.
            m_host.Controls.Add( m_splitter );
            m_host.Controls.Add( m_panel );
            m_host.Show();
            m_manager = new DockManager( m_host, null );
            // The label becomes the drag handle, and the splitter is hidden and shown with the
            // panel; the returned box is the form that holds the panel while it floats.
            m_box = m_manager.Attach( m_panel, m_label, m_splitter );
        }

        public void Dispose()
        {
            m_host.Close();
        }

        [Fact]
        public void PanelFloatedAndDockedAgainIsBackInItsHostWithItsBounds()
        {
            bool docked = false;
            m_box.Docking += ( s, e ) => docked = true;
            Assert.Equal( "Box", m_box.Text );

            // (600, 400) on screen is outside the host, so the panel moves into the box, its
            // splitter hides and Docking is not raised.
            ProgramHarness.DragCaption( m_label, new Point( 600, 400 ) );
            Assert.Same( m_box, m_panel.Parent );
            Assert.False( m_splitter.Visible );
            Assert.False( docked );
            ( ( Form )m_box ).ClientSize = new Size( 250, 150 );

            // Dropping inside the host docks the panel again; the box was resized to 250 × 150
            // while floating, yet the panel gets back its own width of 120 at the right edge.
            ProgramHarness.DragCaption( m_label, m_host.PointToScreen( new Point( 100, 100 ) ) );
            Assert.Same( m_host, m_panel.Parent );
            Assert.Equal( DockStyle.Right, m_panel.Dock );
            Assert.Equal( 120, m_panel.Width );
            Assert.Equal( m_host.ClientSize.Width - 120, m_panel.Left );
            Assert.True( m_splitter.Visible );
            Assert.Equal( m_host.Controls.GetChildIndex( m_panel ) - 1, m_host.Controls.GetChildIndex( m_splitter ) );
            Assert.True( docked );
            // The emptied box is hidden once the panel leaves it.
            Assert.False( ( ( Form )m_box ).Visible );
        }

        [Fact]
        public void HideAndShowFromTheManagerChangeTheDockedOrFloatedPanel()
        {
            // While docked, Hide and Show toggle both the panel and its splitter.
            m_manager.Hide( m_panel );
            Assert.False( m_panel.Visible );
            Assert.False( m_splitter.Visible );
            m_manager.Show( m_panel );
            Assert.True( m_panel.Visible );
            Assert.True( m_splitter.Visible );

            // Once floated, the same calls show and hide the box instead.
            ProgramHarness.DragCaption( m_label, new Point( 600, 400 ) );
            m_manager.Hide( m_panel );
            Assert.False( ( ( Form )m_box ).Visible );
            m_manager.Show( m_panel );
            Assert.True( ( ( Form )m_box ).Visible );
        }
    }
}
