/*
 * Base tool-window form for subclasses. They call Init to set the caption and tool name and to
 * create a Common instance, and ChangeCulture to localize their texts. ChangeCulture looks up the
 * form title, and the Text of each control with a non-empty Tag, in the PeltaTec resource table,
 * using the Tag as the key. It also relabels ListView column headers by their Tags and walks child
 * controls through ChangeCultureGB and ChangeCultureControls. SetLog attaches an SuLog for a given
 * file.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TalmeRia
{
    public partial class SuToolExForm : System.Windows.Forms.Form
    {
        protected Common m_common;
        private SuLog m_Log;

        private string m_ToolName;

        public string ToolName
        {
            get { return m_ToolName; }
            set { m_ToolName = value; }
        }

        public SuToolExForm()
        {
            InitializeComponent();
            Load += new System.EventHandler(SuToolExForm_Load);
        }

        private void SuToolExForm_Load(object sender, EventArgs e)
        {
        }

        private void SuToolExForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        public void Init(string toolName)
        {
            this.Text = toolName;
            m_ToolName = toolName;
            // m_common is created only once, so calling Init again keeps the existing instance.
            if (m_common == null)
            {
                m_common = new Common();
            }
        }

        public void SetLog(string file)
        {
            // Each call replaces any previously attached log.
            m_Log = new SuLog(file);
        }

        public void ChangeCulture(string titleRscName)
        {
            string title = PeltaTec.Properties.Resources.ResourceManager.GetString(titleRscName);
            this.Text = title;
            // Only direct children of the form are visited here; nested controls are reached
            // through the two helpers below.
            foreach(System.Windows.Forms.Control ctrl in this.Controls)
            {
                if ((ctrl.Tag != null) && (ctrl.Tag.ToString().Length > 0))
                {
                    ctrl.Text = PeltaTec.Properties.Resources.ResourceManager.GetString(ctrl.Tag.ToString());
                }
                // The exact-type comparisons mean subclasses of ListView or GroupBox do not match
                // these branches, though their children are still reached through the
                // Controls.Count check.
                if (ctrl.GetType() == typeof(System.Windows.Forms.ListView))
                {
                    foreach(System.Windows.Forms.ColumnHeader header in ((ListView)ctrl).Columns)
                    {
                        if (header.Tag != null)
                        {
                            header.Text = PeltaTec.Properties.Resources.ResourceManager.GetString(header.Tag.ToString());
                        }
                    }
                }
                // A GroupBox's direct children are set here and again by ChangeCultureControls
                // below, using the same keys, so the result is the same.
                if (ctrl.GetType() == typeof(System.Windows.Forms.GroupBox))
                {
                    ChangeCultureGB((System.Windows.Forms.GroupBox)ctrl);
                }
                if (ctrl.Controls.Count > 0)
                {
                    ChangeCultureControls(ctrl);
                }
            }
        }

        private void ChangeCultureGB(System.Windows.Forms.GroupBox group)
        {
            foreach(System.Windows.Forms.Control ctrl in group.Controls)
            {
                if ((ctrl.Tag != null) && (ctrl.Tag.ToString().Length > 0))
                {
                    ctrl.Text = PeltaTec.Properties.Resources.ResourceManager.GetString(ctrl.Tag.ToString());
                }
            }
        }

        private void ChangeCultureControls(System.Windows.Forms.Control ctrl)
        {
            foreach(System.Windows.Forms.Control c in ctrl.Controls)
            {
                // A child's own children are visited only when that child has a non-empty Tag, so
                // controls inside an untagged nested container keep their designer text.
                if ((c.Tag != null) && (c.Tag.ToString().Length > 0))
                {
                    c.Text = PeltaTec.Properties.Resources.ResourceManager.GetString(c.Tag.ToString());
                    if (c.Controls.Count > 0)
                    {
                        ChangeCultureControls(c);
                    }
                }
                // ListView columns at this depth are relabeled whether or not the ListView itself
                // is tagged.
                if (c.GetType() == typeof(System.Windows.Forms.ListView))
                {
                    System.Windows.Forms.ListView lv = (ListView)c ;
                    foreach(System.Windows.Forms.ColumnHeader header in lv.Columns)
                    {
                        if (header.Tag != null)
                        {
                            header.Text = PeltaTec.Properties.Resources.ResourceManager.GetString(header.Tag.ToString());
                        }
                    }
                }
            }
        }
    }
}
