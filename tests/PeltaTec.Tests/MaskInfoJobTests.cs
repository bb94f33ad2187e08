/*
 * Drives the main window through its buttons, artboard drags and dialogs to check new masks, the
 * mask information panel, the mask list, the contents link panel and preview mode. Each test
 * builds a project named "book" in a fresh random temp folder through NewProject, works on the
 * form's private controls by their field names, and in finally disposes the form and deletes the
 * folder. Program.G_appSetting is shared by every test, so NewProject puts its next mask ID and
 * next code back to their start values first. Masks are drawn by picking the rectangle tool and
 * dragging on the artboard; a drag that starts and ends on one point, with the select tool,
 * selects the mask under it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalmeRia;
using Xunit;
using static PeltaTec.Tests.ProgramHarness;

namespace PeltaTec.Tests
{
    /// <summary>Mask information, contents link, mask list and preview from the main window. Needs a display.</summary>
    public class MaskInfoJobTests
    {
        // What NewProject does after its dialog (its trial notice is a message box), for project "book" under root.
        static MainForm NewProject( string root, int product )
        {
            MainForm form = StartMainWindow();
            ProjectManager prj = OpenProject( form, root, product, 100, 100 );
            // A page is added and made the target, and the page manager is given the project's
            // name and folders, so that contents files later resolve under root/book and its sound
            // folder.
            prj.SetTargetPage( prj.PageAdd() );
            PageManager pm = prj.GetPageMan();
            pm.PrjName = prj.Name; pm.PrjPath = prj.Path; pm.PrjImageDir = prj.PrjImageDir; pm.PrjSoundDir = prj.PrjSoundDir;
            // Call invokes the form's SetPage method by its name, which puts the new page on the
            // artboard that the drags below work on.
            Call( form, "SetPage", pm, 100.0, 100.0, 1.0, "" );
            AppSetting app = Program.G_appSetting;
            // Resetting the counters makes the first two drawn masks get IDs 1 and 2 and codes 0
            // and 1, as the first test expects.
            app.NextMaskID = app.StartMaskID; app.NextCodeType = 1; app.NextDotcode = app.StartDotcode;
            // Both calls must return false here; if either returns true, setup fails before any
            // test step runs.
            Assert.False( prj.GetNextMaskID( false ) || prj.GetNextDotcode( false ) );
            // The sound folder must exist because tests write contents files into it and saving
            // copies outside files into it.
            Directory.CreateDirectory( Path.Combine( root, "book", prj.PrjSoundDir ) );
            return form;
        }

        static void ShowPanel( MainForm form, string panel )
        {
            Field<TalmeRia.Docking.DockManager>( form, "dockMan" ).Show( Field<Panel>( form, panel ) );
        }

        // A press and release on the artboard, as the mouse gives them.
        static void Drag( MainForm form, int x0, int y0, int x1, int y1 )
        {
            // With the rectangle tool a drag from (x0, y0) to (x1, y1) draws a mask over that box;
            // equal points make a click.
            ProgramHarness.Drag( Field<SuPictureCtrl>( form, "SuPageCtrl" ), new Point( x0, y0 ), new Point( x1, y1 ) );
        }

        [Fact]
        public void NewMasksTakeTheNextIdAndCodeAndTheInfoPanelCancelsOrSaves()
        {
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            MainForm form = NewProject( root, 1 );
            try
            {
                // A licence range of Active codes, so that auto increment has codes to step through.
                Program.G_appSetting.UserLicense.FreeDotcodeLics.Add( "1", new DotcodeLicense { ID = 1, Min = 0, Max = 1000, TruthMin = 0, TruthMax = 1000 } );
                // With auto assign still on, the two drags give masks 1:0 and 2:1 from the reset
                // counters.
                Field<Button>( form, "BtnRect" ).PerformClick();
                Drag( form, 10, 10, 40, 40 );
                Drag( form, 60, 60, 90, 90 );
                // Auto assign off: the mask parameter dialog gives the third mask its ID and code.
                Program.G_appSetting.AutoAssign = false;
                // The handler is registered before the drag at the next step, because that drag is
                // what opens the _MaskParam dialog.
                WhenShown<_MaskParam>( p =>
                {
                    Find<SuNumberBox>( p, "NbMaskID" ).SetValue( 20 );
                    Find<SuNumberBox>( p, "NbDotcode" ).SetValue( 300 );
                    Press( p, "BtnOk" );
                } );
                Drag( form, 10, 60, 40, 90 );
                PageManager pm = form.ProjectMan.GetPageMan();
                // Masks are read in index order as "ID:code"; the third one carries the 20 and 300
                // typed into the dialog.
                Assert.Equal( new[] { "1:0", "2:1", "20:300" }, Enumerable.Range( 0, pm.MaskCount() ).Select( i => pm.GetMaskFromIndex( i ).ID + ":" + pm.GetMaskFromIndex( i ).DotCode ).ToArray() );

                ShowPanel( form, "PanelMaskInfo" );
                Field<Button>( form, "BtnSelect" ).PerformClick();
                // (70, 70) lies inside the second mask's box (60..90), so this click selects the
                // mask with ID 2 and fills the info panel.
                Drag( form, 70, 70, 70, 70 );
                TextBox name = Field<TextBox>( form, "TxtMaskName" );
                Assert.Equal( "Mask_2", name.Text );
                name.Text = "typed";
                // Cancel drops the typed text and shows the stored name again.
                Field<Button>( form, "BtnMaskInfoCancel" ).PerformClick();
                Assert.Equal( "Mask_2", name.Text );
                // Contents taken over from code 0 through the selection popup, then the mask saved as ID 7.
                DotcodeManager codes = form.ProjectMan.DotcodeMan;
                // Code 0 of type 1 is fetched by its key; its project fields are set so that
                // AddData can find a.wav under root/book in the sound folder.
                DotCodeData code0 = codes.GetDotcode( new DotCodeData( 1, 0 ).GetKey() );
                code0.PrjPath = root; code0.PrjName = "book"; code0.PrjSoundDir = form.ProjectMan.PrjSoundDir;
                File.WriteAllText( Path.Combine( root, "book", form.ProjectMan.PrjSoundDir, "a.wav" ), "RIFF" );
                Assert.True( code0.AddData( 1, "a.wav" ) );
                // The Refe button opens a popup whose first item hosts the SelectContentsForm;
                // picking row 0 and OK copies code 0's contents onto the selected mask's code.
                Field<Button>( form, "BtnMaskInfoRefe" ).PerformClick();
                ToolStripDropDown popup = Field<ToolStripDropDown>( form, "m_popup" );
                SelectContentsForm select = (SelectContentsForm)( (ToolStripControlHost)popup.Items[0] ).Control;
                ListBox rows = Find<ListBox>( select, "LstSelectContents" );
                rows.SelectedIndex = 0;
                Press( select, "BtnOk" );
                // Mono repaints the owner-drawn rows while the form is taken from its owner on disposal.
                rows.DrawMode = DrawMode.Normal;
                // The mask is saved under the new ID 7; its code stays 1, so the copied a.wav ends
                // up on code (1, 1) under key "1".
                Field<SuNumberBox>( form, "NbMaskID" ).SetValue( 7 );
                name.Text = "seven";
                Field<Button>( form, "BtnSaveMask" ).PerformClick();
                Assert.Equal( "seven", pm.GetMask( 7 ).Name );
                Assert.Equal( 1L, pm.GetMask( 7 ).DotCode );
                Assert.Equal( "a.wav", codes.GetDotcode( new DotCodeData( 1, 1 ).GetKey() ).Data["1"] );

                // Contents added through the file dialog: a file outside the project is listed with
                // its full path, one in the project's sound folder by its bare name.
                string outside = Path.Combine( root, "beep.wav" ), inside = Path.Combine( root, "book", form.ProjectMan.PrjSoundDir, "b.mp3" );
                File.WriteAllText( outside, "RIFF" );
                File.WriteAllText( inside, "ID3" );
                // Mask 7 is selected again with the same click, since the save changed its ID.
                Drag( form, 70, 70, 70, 70 );
                // For each file, Answer presses Add, fills the import dialog in the callback, and
                // Pick(file) answers the file dialog opened by btn_FileSel; the mode value is 2
                // for the outside file and 3 for the inside one.
                foreach ( string file in new[] { outside, inside } )
                    Answer( () => Field<Button>( form, "BtnMaskInfoAdd" ).PerformClick(), f =>
                    {
                        Find<NumericUpDown>( f, "UpDown_Mode" ).Value = file == outside ? 2 : 3;
                        Press( f, "btn_FileSel" );
                        Press( f, "btn_ImportOK" );
                    }, Pick( file ) );
                // Row 1 is the outside file, and GetSoundFilePath turns its listed text back into
                // the full path it came from.
                Assert.Equal( outside, form.GetSoundFilePath( Field<ListView>( form, "LstContents" ).Items[1].SubItems[1].Text ) );
                Field<Button>( form, "BtnSaveMask" ).PerformClick();
                // Saved, the outside file is copied into the sound folder and kept by its name.
                Assert.Equal( new[] { "a.wav", "beep.wav", "b.mp3" }, codes.GetDotcode( new DotCodeData( 1, 1 ).GetKey() ).Data.Select( i => i.Value ).ToArray() );
                Assert.True( File.Exists( Path.Combine( root, "book", form.ProjectMan.PrjSoundDir, "beep.wav" ) ) );
            }
            finally
            {
                form.Dispose();
                // Cleanup runs even when an assert fails; the folder is deleted only if the test
                // created it.
                if ( Directory.Exists( root ) ) Directory.Delete( root, true );
            }
        }

        [Fact]
        public void MaskListSortsByColumnAndFindsByDotCodeOrId()
        {
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            MainForm form = NewProject( root, 1 );
            try
            {
                Program.G_appSetting.UserLicense.FreeDotcodeLics.Add( "1", new DotcodeLicense { ID = 1, Min = 0, Max = 1000, TruthMin = 0, TruthMax = 1000 } );
                // Codes start at 5, so the three masks get codes 5, 6 and 7 in drawing order,
                // while setting NextMaskID between drags gives them IDs 1, 10 and 2.
                Program.G_appSetting.NextDotcode = 5;
                Field<Button>( form, "BtnRect" ).PerformClick();
                Drag( form, 10, 10, 40, 40 );
                Program.G_appSetting.NextMaskID = 10;
                Drag( form, 60, 60, 90, 90 );
                Program.G_appSetting.NextMaskID = 2;
                Drag( form, 10, 60, 40, 90 );
                ShowPanel( form, "PanelMaskList" );
                ListView list = Field<ListView>( form, "LstMaskList" );
                // Each row reads as subitem 1 (mask ID) and subitem 3 (code), joined by a colon.
                Func<string[]> rows = () => list.Items.Cast<ListViewItem>().Select( i => i.SubItems[1].Text + ":" + i.SubItems[3].Text ).ToArray();
                Assert.Equal( new[] { "1:5", "10:6", "2:7" }, rows() );
                // Clicking column 1 sorts by ID as a number, giving 1, 2, 10; a text sort would
                // have kept 10 before 2.
                Call( form, "LstMaskList_ColumnClick", list, new ColumnClickEventArgs( 1 ) );
                Assert.Equal( new[] { "1:5", "2:7", "10:6" }, rows() );

                // Searching by code for "6" leaves only the row whose code is 6; searching by mask
                // ID for "2" then leaves only the mask with ID 2.
                Field<RadioButton>( form, "RbSeachDot" ).Checked = true;
                Field<TextBox>( form, "TxtSearch" ).Text = "6";
                Field<Button>( form, "BtnSearch" ).PerformClick();
                Assert.Equal( new[] { "10:6" }, rows() );
                Field<RadioButton>( form, "RbSeachMaskId" ).Checked = true;
                Field<TextBox>( form, "TxtSearch" ).Text = "2";
                Field<Button>( form, "BtnSearch" ).PerformClick();
                Assert.Equal( new[] { "2:7" }, rows() );
            }
            finally
            {
                form.Dispose();
                if ( Directory.Exists( root ) ) Directory.Delete( root, true );
            }
        }

        [Fact]
        public void ContentsLinkIsSavedWithTheMask()
        {
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            // Product 4 makes the form offer the contents link panel.
            MainForm form = NewProject( root, 4 );
            try
            {
                Field<Button>( form, "BtnRect" ).PerformClick();
                Drag( form, 10, 10, 40, 40 );
                Drag( form, 60, 60, 90, 90 );
                Field<Button>( form, "BtnSelect" ).PerformClick();
                // The click at (70, 70) selects the second mask, which has ID 2.
                Drag( form, 70, 70, 70, 70 );
                Field<Button>( form, "BtnContentsLink" ).PerformClick(); // product 4's panel in place of Mask Info
                Assert.True( Field<Panel>( form, "PanelContentsLink" ).Visible );
                Field<TextBox>( form, "TxtExecFile" ).Text = "movie.mp4";
                Field<ListView>( form, "LstSubFile" ).Items.Add( "sub.txt" );
                Field<TextBox>( form, "TxtCMaskName" ).Text = "linked";
                Field<Button>( form, "BtnContentsLinkSave" ).PerformClick();

                // Saved with the project and read back.
                Assert.True( form.ProjectMan.SaveProject() );
                ProjectManager read = new ProjectManager();
                Assert.True( read.ReadProject( Path.Combine( root, "book", "book.GMA" ) ) );
                BaseMask m = read.GetPageMan( 0 ).GetMask( 2 );
                Assert.Equal( "linked", m.Name );
                Assert.Equal( "movie.mp4", m.PtpExecFile );
                Assert.Equal( "sub.txt", m.PtpSubFile[0] );
            }
            finally
            {
                form.Dispose();
                if ( Directory.Exists( root ) ) Directory.Delete( root, true );
            }
        }

        [Fact]
        public void PreviewModeIsReachedAndTheMaskContentsPlay()
        {
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            MainForm form = NewProject( root, 1 );
            try
            {
                Field<Button>( form, "BtnRect" ).PerformClick();
                Drag( form, 10, 10, 40, 40 );
                Drag( form, 60, 60, 90, 90 );
                // Preview mode sets the project status to preview and switches the artboard
                // control to VIEW; Edit mode sets the status back.
                Field<Button>( form, "BtnPreviewMode" ).PerformClick();
                Assert.Equal( MainForm.PRJ_STATUS_PREVIEW, form.ProjectMan.Status );
                Assert.Equal( SuPictureCtrl.ModeType.VIEW, Field<SuPictureCtrl>( form, "SuPageCtrl" ).Mode );
                Field<Button>( form, "BtnEditMode" ).PerformClick();
                Assert.Equal( MainForm.PRJ_STATUS_EDIT, form.ProjectMan.Status );

                // The linked sound is a harmless script: Play hands its path in the project to Process.Start.
                string marker = Path.Combine( root, "played" );
                string script = Path.Combine( root, "book", form.ProjectMan.PrjSoundDir, "play.sh" );
                // The script only creates the marker file; chmod makes it executable, so this step
                // needs a Unix shell.
                File.WriteAllText( script, "#!/bin/sh\ntouch '" + marker + "'\n" );
                System.Diagnostics.Process.Start( "chmod", "+x '" + script + "'" ).WaitForExit();
                ShowPanel( form, "PanelMaskInfo" );
                Field<Button>( form, "BtnSelect" ).PerformClick();
                Drag( form, 70, 70, 70, 70 );
                ListView contents = Field<ListView>( form, "LstContents" );
                // The row is added and selected directly, with its second column giving the file
                // name inside the sound folder that Play uses.
                contents.Items.Add( new ListViewItem( new[] { "1", "play.sh" } ) ).Selected = true;
                Field<Button>( form, "BtnMaskInfoPlay" ).PerformClick();
                // The started process runs on its own, so the test polls for the marker up to 50
                // times at 100 ms, about five seconds.
                for ( int i = 0; i < 50 && !File.Exists( marker ); i++ ) System.Threading.Thread.Sleep( 100 );
                Assert.True( File.Exists( marker ) );
            }
            finally
            {
                form.Dispose();
                if ( Directory.Exists( root ) ) Directory.Delete( root, true );
            }
        }
    }
}
