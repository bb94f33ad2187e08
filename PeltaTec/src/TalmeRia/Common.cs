using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace TalmeRia
{
    /// <summary>
    /// 汎用ファンクション群: unit conversion, geometry, parsing, files and this machine's adapters.
    /// </summary>
    public class Common
    {
        #region 単位変換・丸め
        public static double mm2inch( double mm )
        {
            return mm / 25.4;
        }

        public static double inch2mm( double inch )
        {
            return inch * 25.4;
        }

        public static double mm2pixcel( double mm, double dpi )
        {
            return mm * dpi / 25.4;
        }

        public static double pixcel2mm( double pixcel, double dpi )
        {
            return pixcel * 25.4 / dpi;
        }

        /// <summary>
        /// 四捨五入: half away from zero, in decimal so that 2.675 gives 2.68.
        /// </summary>
        public static double RoundEx( double value, int digits )
        {
            return (double)Math.Round( (decimal)value, digits, MidpointRounding.AwayFromZero );
        }

        /// <summary>
        /// 切り捨て: cuts toward zero, in decimal so that 0.29 stays 0.29 at 2 digits.
        /// </summary>
        public static double ToRoundDown( double value, int digits )
        {
            decimal pow = (decimal)Math.Pow( 10, digits );
            return (double)( Math.Truncate( (decimal)value * pow ) / pow );
        }
        #endregion

        #region 座標計算
        /// <summary>
        /// Returns { minimum corner, maximum corner }; an empty list gives two empty points.
        /// </summary>
        public static Point[] GetRange( List<Point> points )
        {
            return GetRange( points.ToArray() );
        }

        public static Point[] GetRange( Point[] points )
        {
            Point min = ( points.Length > 0 ) ? points[ 0 ] : Point.Empty;
            Point max = min;
            foreach( Point p in points )
            {
                min = new Point( Math.Min( min.X, p.X ), Math.Min( min.Y, p.Y ) );
                max = new Point( Math.Max( max.X, p.X ), Math.Max( max.Y, p.Y ) );
            }
            return new Point[] { min, max };
        }

        public static Point[] GetRange( Point p1, Point p2 )
        {
            return GetRange( new Point[] { p1, p2 } );
        }

        public static double CalcDistance( double x1, double y1, double x2, double y2 )
        {
            return Math.Sqrt( ( x2 - x1 ) * ( x2 - x1 ) + ( y2 - y1 ) * ( y2 - y1 ) );
        }

        /// <summary>
        /// Scale from org to dst; a side dragged past the opposite edge gives a value of 0 or less.
        /// </summary>
        public static SizeF CalcScale( Rectangle org, Rectangle dst )
        {
            return new SizeF( (float)dst.Width / org.Width, (float)dst.Height / org.Height );
        }

        public static void CalcMinMax( ref int left, ref int top, ref int right, ref int bottom, Point p1, Point p2 )
        {
            left = Math.Min( p1.X, p2.X );
            top = Math.Min( p1.Y, p2.Y );
            right = Math.Max( p1.X, p2.X );
            bottom = Math.Max( p1.Y, p2.Y );
        }

        /// <summary>
        /// 多角形の内外判定: 1 inside, 0 outside, 2 on an edge or vertex (crossing-number test).
        /// </summary>
        public static int PolygonPointIncludance( List<Point> points, Point point )
        {
            bool inside = false;
            for( int i = 0, j = points.Count - 1; i < points.Count; j = i++ )
            {
                Point a = points[ i ];
                Point b = points[ j ];
                if( (long)( b.X - a.X ) * ( point.Y - a.Y ) == (long)( b.Y - a.Y ) * ( point.X - a.X )
                    && Math.Min( a.X, b.X ) <= point.X && point.X <= Math.Max( a.X, b.X )
                    && Math.Min( a.Y, b.Y ) <= point.Y && point.Y <= Math.Max( a.Y, b.Y ) )
                {
                    return 2;
                }
                if( ( a.Y > point.Y ) != ( b.Y > point.Y )
                    && point.X < (double)( b.X - a.X ) * ( point.Y - a.Y ) / ( b.Y - a.Y ) + a.X )
                {
                    inside = !inside;
                }
            }
            return inside ? 1 : 0;
        }

        /// <summary>
        /// 0 辺外, 1 辺内, 2 辺の上 (the edges are Left/Right/Top/Bottom of the rectangle).
        /// </summary>
        public static int PointInRange( Point point, Rectangle range )
        {
            if( point.X < range.Left || point.X > range.Right || point.Y < range.Top || point.Y > range.Bottom )
                return 0;
            if( point.X == range.Left || point.X == range.Right || point.Y == range.Top || point.Y == range.Bottom )
                return 2;
            return 1;
        }
        #endregion

        #region 文字列
        /// <summary>
        /// Passes the text through Shift-JIS; characters Shift-JIS lacks become '?'.
        /// </summary>
        public static string ConvUtf8ToShiftJis( string text, Encoding enc )
        {
            Encoding sjis = Encoding.GetEncoding( "shift_jis" );
            return sjis.GetString( Encoding.Convert( enc, sjis, enc.GetBytes( text ) ) );
        }

        /// <summary>
        /// Inserts before the extension of the file name: "a.tif" + "_k1" gives "a_k1.tif";
        /// without an extension it is appended.
        /// </summary>
        public static string InsertStrToEnd( string path, string str )
        {
            int dot = path.LastIndexOf( '.' );
            if( dot < 0 || dot < path.LastIndexOfAny( new char[] { '\\', '/' } ) )
                return path + str;
            return path.Insert( dot, str );
        }

        public int CountChar( string str, char c )
        {
            int count = 0;
            foreach( char ch in str )
            {
                if( ch == c ) count++;
            }
            return count;
        }

        /// <summary>
        /// True when the file name holds none of the characters Windows refuses in a name.
        /// </summary>
        public bool DontIncludeInvalidChar( string path )
        {
            return path.IndexOfAny( Path.GetInvalidPathChars() ) < 0
                && Path.GetFileName( path ).IndexOfAny( ":*?\"<>|".ToCharArray() ) < 0;
        }

        /// <summary>
        /// True when the name format has a digit right after its first '#' (the page number
        /// width that AppSetting.SetNameFormat reads).
        /// </summary>
        public bool FindSharpN( string format )
        {
            int i = format.IndexOf( '#' );
            return i >= 0 && i + 1 < format.Length && format[ i + 1 ] >= '0' && format[ i + 1 ] <= '9';
        }

        /// <summary>
        /// True when the path holds decomposed (UTF-8-Mac, NFD) characters. With normalize set,
        /// result gets the composed (NFC) path; otherwise result is left as it is.
        /// </summary>
        public bool ExistUTF8Mac( string path, bool normalize, ref string result )
        {
            if( path.IsNormalized( NormalizationForm.FormC ) )
                return false;
            if( normalize )
                result = path.Normalize( NormalizationForm.FormC );
            return true;
        }
        #endregion

        #region 数値変換
        /// <summary>0 when the text is not an integer.</summary>
        public int ParseInt( string str )
        {
            int value;
            return int.TryParse( str, out value ) ? value : 0;
        }

        public long ParseLong( string str )
        {
            long value;
            return long.TryParse( str, out value ) ? value : 0;
        }

        /// <summary>
        /// [0] = 1 when parsed (0 otherwise), [1] = the value; invariant selects the invariant
        /// culture (files), else the current culture (user input).
        /// </summary>
        public double[] ParseDouble( string str, bool invariant )
        {
            double value;
            bool ok = double.TryParse( str, NumberStyles.Float | NumberStyles.AllowThousands,
                invariant ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture, out value );
            return new double[] { ok ? 1 : 0, value };
        }

        public float[] ParseFloat( string str, bool invariant )
        {
            float value;
            bool ok = float.TryParse( str, NumberStyles.Float | NumberStyles.AllowThousands,
                invariant ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture, out value );
            return new float[] { ok ? 1 : 0, value };
        }

        /// <summary>
        /// Reads "True"/"False" (any case) and numbers: "1" is true, "0" or no number false.
        /// </summary>
        public bool ParseBool( string str )
        {
            bool value;
            if( bool.TryParse( str, out value ) )
                return value;
            return ParseInt( str ) != 0;
        }

        /// <summary>
        /// Mode 0 writes "1"/"0", any other mode "True"/"False"; ParseBool reads both.
        /// </summary>
        public string ParseStringFromBool( bool value, int mode )
        {
            if( mode == 0 )
                return value ? "1" : "0";
            return value.ToString();
        }

        /// <summary>"0101" gives 5; 0 when the text is not binary.</summary>
        public int ParseIntFromBinary( string str )
        {
            try
            {
                return Convert.ToInt32( str, 2 );
            }
            catch
            {
                return 0;
            }
        }

        public long ParseLongFromBinary( string str )
        {
            try
            {
                return Convert.ToInt64( str, 2 );
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region ファイル・フォルダ
        /// <summary>
        /// The activation file, the same one FormActivate writes.
        /// </summary>
        public string ActivateFilePath
        {
            get { return Environment.GetFolderPath( Environment.SpecialFolder.Personal ) + PeltaTec.AppSetting.PERSONAL + "activate"; }
        }

        public bool ExistFile( string path )
        {
            return File.Exists( path );
        }

        /// <summary>
        /// Whether the folder exists; with create set a missing folder is made first.
        /// </summary>
        public bool ExitsFolderFromFolder( string path, bool create )
        {
            if( create && !Directory.Exists( path ) )
                Directory.CreateDirectory( path );
            return Directory.Exists( path );
        }

        /// <summary>
        /// Every file under the folder and its subfolders, each starting with the folder as given.
        /// </summary>
        public string[] GetAllFiles( string path )
        {
            return Directory.GetFiles( path, "*", SearchOption.AllDirectories );
        }

        /// <summary>
        /// Resolves path against basePath: a base ending in a separator is a folder, otherwise a
        /// file whose folder is used ("C:\app\PeltaTec.exe" + ".\" gives "C:\app\").
        /// </summary>
        public string GetRealPath( string basePath, string path )
        {
            string dir = ( Path.GetFileName( basePath ).Length == 0 ) ? basePath : Path.GetDirectoryName( basePath );
            return Path.GetFullPath( Path.Combine( dir, path ) );
        }

        /// <summary>
        /// The inverse of GetRealPath: path written relative to the folder of basePath ("" for
        /// that folder itself); a path on another drive stays absolute.
        /// </summary>
        public string GetRelativePath( string basePath, string path )
        {
            char[] sep = { Path.DirectorySeparatorChar };
            string[] b = GetRealPath( basePath, "" ).TrimEnd( sep ).Split( sep );
            string[] p = GetRealPath( basePath, path ).TrimEnd( sep ).Split( sep );
            int n = 0;
            while( n < b.Length && n < p.Length && b[ n ] == p[ n ] ) n++;
            if( n == 0 )
                return GetRealPath( basePath, path );
            List<string> rel = new List<string>();
            for( int i = n; i < b.Length; i++ ) rel.Add( ".." );
            for( int i = n; i < p.Length; i++ ) rel.Add( p[ i ] );
            return string.Join( sep[ 0 ].ToString(), rel.ToArray() );
        }
        #endregion

        #region MACアドレス
        /// <summary>
        /// This machine's adapter addresses as upper-case hex without separators
        /// ("000A35001AA9"); adapters without an address (loopback) are left out.
        /// </summary>
        public List<string> GetMacAddress()
        {
            List<string> list = new List<string>();
            foreach( NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces() )
            {
                string mac = ni.GetPhysicalAddress().ToString();
                if( mac.Length > 0 ) list.Add( mac );
            }
            return list;
        }

        public void GetMacAddress( ref ExCollection macs )
        {
            foreach( string mac in GetMacAddress() )
                macs.Add( mac );
        }
        #endregion

        #region 外部プログラム
        /// <summary>
        /// Converts soceFile with lame.exe beside the program. 0 done, 1 source missing,
        /// 3 lame.exe missing, 2 the conversion failed.
        /// </summary>
        public int ConvertByLame( string soceFile, string destFile )
        {
            string lame = Path.Combine( Application.StartupPath, "lame.exe" );
            if( !File.Exists( soceFile ) )
                return 1;
            if( !File.Exists( lame ) )
                return 3;
            try
            {
                Directory.CreateDirectory( Path.GetDirectoryName( destFile ) );
                ProcessStartInfo psi = new ProcessStartInfo( lame, "\"" + soceFile + "\" \"" + destFile + "\"" );
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                using( Process proc = Process.Start( psi ) )
                {
                    proc.WaitForExit();
                    return ( proc.ExitCode == 0 ) ? 0 : 2;
                }
            }
            catch
            {
                return 2;
            }
        }
        #endregion
    }
}
