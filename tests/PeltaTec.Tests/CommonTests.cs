/*
 * Checks Common's helpers: unit conversion and rounding, point-in-polygon and point-in-rectangle
 * tests, parsing of booleans, numbers and binary strings, and path resolution. The parsing check
 * switches the thread culture to German and restores it in a finally block, so later tests still
 * see the original culture.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using TalmeRia;
using Xunit;

namespace PeltaTec.Tests
{
    public class CommonTests
    {
        private readonly Common m_common = new Common();

        [Fact]
        public void UnitConversionWithRounding()
        {
            Assert.Equal( 72d, Common.mm2pixcel( 25.4, 72 ) );
            // 100 pixels at 72 dpi is 100 / 72 × 25.4 = 35.277… mm, which ToRoundDown truncates to
            // 35.27 instead of rounding up to 35.28.
            Assert.Equal( 35.27, Common.ToRoundDown( Common.pixcel2mm( 100, 72 ), 2 ) );   // 35.277...
            Assert.Equal( 0.29, Common.ToRoundDown( 0.29, 2 ) );
            // -1.5 cut to zero places gives -1, so ToRoundDown cuts toward zero, not toward
            // negative infinity.
            Assert.Equal( -1d, Common.ToRoundDown( -1.5, 0 ) );
            // RoundEx sends halves away from zero: 2.675 gives 2.68 and -2.5 gives -3, where
            // banker's rounding would give -2.
            Assert.Equal( 2.68, Common.RoundEx( 2.675, 2 ) );
            Assert.Equal( -3d, Common.RoundEx( -2.5, 0 ) );
            Assert.Equal( 1d, Common.mm2inch( Common.inch2mm( 1 ) ), 12 );
        }

        [Fact]
        public void HitTests()
        {
            List<Point> square = new List<Point> { new Point( 0, 0 ), new Point( 10, 0 ), new Point( 10, 10 ), new Point( 0, 10 ) };
            // The result is 1 inside, 0 outside and 2 on the border; (10, 5) lies on the square's
            // right side.
            Assert.Equal( 1, Common.PolygonPointIncludance( square, new Point( 5, 5 ) ) );
            Assert.Equal( 0, Common.PolygonPointIncludance( square, new Point( 15, 5 ) ) );
            Assert.Equal( 2, Common.PolygonPointIncludance( square, new Point( 10, 5 ) ) );

            Rectangle range = new Rectangle( 0, 0, 10, 10 );
            Assert.Equal( 1, Common.PointInRange( new Point( 5, 5 ), range ) );
            Assert.Equal( 0, Common.PointInRange( new Point( 11, 5 ), range ) );
            // PointInRange uses the same codes, and (5, 10) on the Bottom line counts as border,
            // not outside.
            Assert.Equal( 2, Common.PointInRange( new Point( 5, 10 ), range ) );
        }

        [Fact]
        public void ParsingAndBoolRoundTrip()
        {
            Assert.True( m_common.ParseBool( "1" ) && m_common.ParseBool( "True" ) );
            Assert.False( m_common.ParseBool( "0" ) || m_common.ParseBool( "False" ) );
            foreach( bool b in new[] { true, false } )
                Assert.Equal( b, m_common.ParseBool( m_common.ParseStringFromBool( b, 0 ) ) );

            // Unparsable text gives 0; ParseDouble gives { 0, 0 }, so its first element reads as a
            // success flag and its second as the value.
            Assert.Equal( 0, m_common.ParseInt( "x" ) );
            Assert.Equal( new double[] { 0, 0 }, m_common.ParseDouble( "x", true ) );
            // Four ones followed by 26 zeros is 15 shifted left 26 places, which is 0x3C000000.
            Assert.Equal( 0x3C000000L, m_common.ParseLongFromBinary( "111100000000000000000000000000" ) );
            Assert.Equal( 5, m_common.ParseIntFromBinary( "0101" ) );

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under de-DE the comma is the decimal separator: with true, "1.5" is still read
                // with a point, and with false, "1,5" is read with the culture's comma.
                Thread.CurrentThread.CurrentCulture = new CultureInfo( "de-DE" );
                Assert.Equal( new double[] { 1, 1.5 }, m_common.ParseDouble( "1.5", true ) );
                Assert.Equal( new float[] { 1, 1.5f }, m_common.ParseFloat( "1,5", false ) );
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PathResolution()
        {
            string sep = Path.DirectorySeparatorChar.ToString();
            string dir = Path.Combine( Path.GetTempPath(), "app" ) + sep;
            // A file path with ".\\" resolves to that file's folder with a trailing separator, and
            // backslashes in the relative part come back as the platform separator.
            Assert.Equal( dir, m_common.GetRealPath( dir + "PeltaTec.exe", ".\\" ) );
            Assert.Equal( dir + "out" + sep + "tiff", m_common.GetRealPath( dir, "out\\tiff" ) );
            Assert.Equal( "out" + sep + "tiff", m_common.GetRelativePath( dir, dir + "out\\tiff" ) );
            Assert.Equal( ".." + sep + "x", m_common.GetRelativePath( dir, "..\\x" ) );
            // An empty path comes back empty.
            Assert.Equal( "", m_common.GetRelativePath( dir, "" ) );
            // The text goes before the extension, not after it.
            Assert.Equal( "a_k1.tif", Common.InsertStrToEnd( "a.tif", "_k1" ) );
        }
    }
}
