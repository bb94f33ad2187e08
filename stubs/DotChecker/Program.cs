// Stand-in for the maker's pen-reading tool DotChecker.exe, which can't be had. MainForm's
// Tools > Dot checker starts it from the exe's folder with the licence's block type, pattern and
// code ranges as arguments; this plain stand-in only shows the arguments it was started with.
using System;
using System.Windows.Forms;

namespace DotChecker
{
    static class Program
    {
        [STAThread]
        static void Main( string[] args )
        {
            Application.EnableVisualStyles();
            MessageBox.Show( string.Join( Environment.NewLine, args ), "DotChecker (stand-in): arguments" );
        }
    }
}
