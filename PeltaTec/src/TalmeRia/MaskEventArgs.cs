using System;

namespace TalmeRia
{
    /// <summary>
    /// Raised by SuPictureCtrl when the selected mask changes: the id of the first selected
    /// mask, or -1 when none is selected.
    /// </summary>
    public class MaskEventArgs : EventArgs
    {
        public MaskEventArgs( int maskId )
        {
            MaskID = maskId;
        }

        public int MaskID { get; private set; }
    }

    /// <summary>
    /// Raised by SuPictureCtrl when a mask is added: the key of its dot code entry.
    /// </summary>
    public class DotcodeEventArgs : EventArgs
    {
        public DotcodeEventArgs( string key )
        {
            Key = key;
        }

        public string Key { get; private set; }
    }

    /// <summary>
    /// Align and distribute operations (index of MainForm's btnAlignN/btnDistributeN buttons).
    /// The two sets share the values 0-5; distribute values from AO_HDLEFT up are horizontal.
    /// </summary>
    public enum AlignDistributionIndex
    {
        AO_VATOP = 0,
        AO_HALEFT = 1,
        AO_VABOTTOM = 2,
        AO_HACENTER = 3,
        AO_VACENTER = 4,
        AO_HARIGHT = 5,

        AO_VDTOP = 0,
        AO_VDCENTER = 1,
        AO_VDBOTTOM = 2,
        AO_HDLEFT = 3,
        AO_HDCENTER = 4,
        AO_HDRIGHT = 5
    }
}
