/* Stand-in for the maker's native dot-code generators GridBlockGeneratorAndGridTiffMaker.dll and
 * GridBlockGeneratorAndGridTiffMaker3x3.dll, which can't be had. PeltaTec's build compiles this file
 * with gcc into Linux shared libraries under both names (Mono's DllImport loads them beside the
 * exe). It reads the control CSV that MainForm.Generate.cs writes and, for each page it lists, writes an
 * uncompressed 1-bit TIFF at the page's size and DPI in which every mask's region is filled with
 * a plain dot grid (the maker's dot-code pattern is not to be had); "_k1"/"_k2" when the page
 * has several dot codes. Returns 0, 1 when the CSV can't be read, 2 when a TIFF can't be written. */
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int n; double *v; } Mask; /* v: figure, codeType, dotcode, coordinates (1/100 mm) */

static char *Field( char **s )
{
    char *f = *s, *c = strchr( f, ',' );
    if( c ) { *c = 0; *s = c + 1; } else { *s = f + strlen( f ); }
    return f;
}

/* Paths in the CSV are Shift-JIS, the argument and the file system UTF-8; backslashes become '/' */
static void ToPath( const char *in, char *out, size_t size, int sjis )
{
    char *src = ( char * )in, *dst = out;
    size_t inLeft = strlen( in ), outLeft = size - 1;
    iconv_t cd = sjis ? iconv_open( "UTF-8", "CP932" ) : ( iconv_t )-1;
    if( cd == ( iconv_t )-1 || iconv( cd, &src, &inLeft, &dst, &outLeft ) == ( size_t )-1 ) dst = out + snprintf( out, size, "%s", in );
    *dst = 0;
    if( cd != ( iconv_t )-1 ) iconv_close( cd );
    for( ; *out; out++ ) if( *out == '\\' ) *out = '/';
}

static int Inside( const Mask *m, double x, double y )
{
    const double *p = m->v + 3;
    int i, j, in = 0, n = ( m->n - 3 ) / 2;
    if( m->v[0] == 1 ) /* ellipse: x, y, width, height of its bounds (EllipseMask.MakeCSV) */
    {
        double rx = p[2] / 2, ry = p[3] / 2, dx = ( x - p[0] - rx ) / rx, dy = ( y - p[1] - ry ) / ry;
        return dx * dx + dy * dy <= 1;
    }
    for( i = 0, j = n - 1; i < n; j = i++ ) /* polygon, bezier as polygon, spline: x,y pairs */
    {
        if( ( p[2 * i + 1] > y ) != ( p[2 * j + 1] > y ) &&
            x < p[2 * i] + ( p[2 * j] - p[2 * i] ) * ( y - p[2 * i + 1] ) / ( p[2 * j + 1] - p[2 * i + 1] ) ) in = !in;
    }
    return in;
}

static void Put16( unsigned char *b, int v ) { b[0] = v & 255; b[1] = v >> 8 & 255; }
static void Put32( unsigned char *b, long v ) { Put16( b, v & 65535 ); Put16( b + 2, v >> 16 & 65535 ); }

static int WriteTiff( const char *path, long w, long h, int dpi, const unsigned char *bits )
{
    static const int tags[12][3] = { { 256, 4 }, { 257, 4 }, { 258, 3 }, { 259, 3 }, { 262, 3 }, { 273, 4 },
                                     { 277, 3 }, { 278, 4 }, { 279, 4 }, { 282, 5 }, { 283, 5 }, { 296, 3 } };
    long rowBytes = ( w + 7 ) / 8, vals[12] = { w, h, 1, 1, 1, 176, 1, h, rowBytes * h, 158, 166, 2 };
    unsigned char hd[176] = { 'I', 'I', 42, 0, 8, 0, 0, 0, 12, 0 };
    int i, ok;
    FILE *f = fopen( path, "wb" );
    if( !f ) return 2;
    for( i = 0; i < 12; i++ ) /* header, one IFD (one strip, BlackIsZero), two resolutions */
    {
        Put16( hd + 10 + 12 * i, tags[i][0] ); Put16( hd + 12 + 12 * i, tags[i][1] ); Put32( hd + 14 + 12 * i, 1 );
        if( tags[i][1] == 3 ) Put16( hd + 18 + 12 * i, vals[i] ); else Put32( hd + 18 + 12 * i, vals[i] );
    }
    Put32( hd + 158, dpi ); Put32( hd + 162, 1 ); Put32( hd + 166, dpi ); Put32( hd + 170, 1 );
    ok = fwrite( hd, 1, 176, f ) == 176 && fwrite( bits, 1, rowBytes * h, f ) == ( size_t )( rowBytes * h );
    return fclose( f ) == 0 && ok ? 0 : 2;
}

/* One page: its parameter line and masks; writes its TIFF(s) */
static int MakePage( char *param, Mask *masks, int count )
{
    char *s = param, path[4096], *dot, *slash;
    double wmm = atof( Field( &s ) ), hmm = atof( Field( &s ) );
    int dpi, dotSize, noise, multi, k, rt = 0;
    long w, h, rowBytes, x, y, i, j, pitch;
    unsigned char *bits;
    Field( &s ); /* PID */
    dpi = atoi( Field( &s ) ); dotSize = atoi( Field( &s ) ); noise = atoi( Field( &s ) );
    ToPath( Field( &s ), path, sizeof( path ) - 8, 1 );
    multi = *Field( &s ) != 0 || *Field( &s ) != 0;
    if( dpi <= 0 || wmm <= 0 || hmm <= 0 ) return 1;
    if( dotSize <= 0 ) dotSize = dpi >= 1200 ? 3 : dpi >= 800 ? 2 : 1; /* as GenerateTiffForm's defaults */
    w = ( long )( wmm * dpi / 25.4 + 0.5 ); h = ( long )( hmm * dpi / 25.4 + 0.5 ); rowBytes = ( w + 7 ) / 8;
    pitch = dpi / 50 > dotSize * 2 ? dpi / 50 : dotSize * 2;
    bits = malloc( rowBytes * h );
    if( !bits ) return 2;
    memset( bits, 255, rowBytes * h ); /* white */
    for( i = 0; i * pitch < h; i++ )
    {
        for( j = 0; j * pitch < w; j++ )
        {
            double mx = ( j * pitch + dotSize / 2.0 ) * 2540.0 / dpi, my = ( i * pitch + dotSize / 2.0 ) * 2540.0 / dpi;
            int in = noise && ( i + j ) % 2 == 0;
            for( k = 0; k < count && !in; k++ ) in = Inside( &masks[k], mx, my );
            for( y = i * pitch; in && y < i * pitch + dotSize && y < h; y++ )
                for( x = j * pitch; x < j * pitch + dotSize && x < w; x++ ) bits[y * rowBytes + x / 8] &= ~( 0x80 >> ( x % 8 ) );
        }
    }
    if( !multi ) rt = WriteTiff( path, w, h, dpi, bits );
    else
    {
        char name[4096];
        dot = strrchr( path, '.' ); slash = strrchr( path, '/' );
        if( !dot || ( slash && dot < slash ) ) dot = path + strlen( path );
        for( k = 1; k <= 2 && rt == 0; k++ )
        {
            snprintf( name, sizeof( name ), "%.*s_k%d%s", ( int )( dot - path ), path, k, dot );
            rt = WriteTiff( name, w, h, dpi, bits );
        }
    }
    free( bits );
    return rt;
}

static int Generate( const char *csvFilePath )
{
    char path[4096], *line = NULL, *param = NULL, *s;
    size_t cap = 0;
    int count = 0, rt = 0, pages = 0, k;
    Mask *masks = NULL;
    FILE *f;
    ToPath( csvFilePath, path, sizeof( path ), 0 );
    f = fopen( path, "r" );
    if( !f ) return 1;
    if( getline( &line, &cap, f ) < 0 || atoi( line ) <= 0 ) rt = 1;
    while( rt == 0 )
    {
        int end = getline( &line, &cap, f ) < 0;
        line[strcspn( line, "\r\n" )] = 0;
        if( end || strncmp( line, "page", 4 ) == 0 )
        {
            if( param ) { rt = MakePage( param, masks, count ); pages++; }
            for( k = 0; k < count; k++ ) free( masks[k].v );
            free( param ); param = NULL; count = 0;
            if( end ) break;
            if( getline( &line, &cap, f ) < 0 ) { rt = 1; break; }
            line[strcspn( line, "\r\n" )] = 0;
            param = strdup( line );
        }
        else if( param && *line )
        {
            Mask *m;
            masks = realloc( masks, ( count + 1 ) * sizeof( Mask ) );
            m = &masks[count++];
            m->n = 0; m->v = malloc( ( strlen( line ) + 1 ) * sizeof( double ) );
            for( s = line; *s; ) m->v[m->n++] = atof( Field( &s ) );
        }
        else if( *line ) rt = 1;
    }
    free( line ); free( param ); free( masks );
    fclose( f );
    return rt == 0 && pages == 0 ? 1 : rt;
}

int GridBlockGeneratorAndGridTiffMaker( const char *csvFilePath ) { return Generate( csvFilePath ); }
int GridBlockGeneratorAndGridTiffMaker3x3( const char *csvFilePath ) { return Generate( csvFilePath ); }
int GetVersionInfoOfTiffDll( void ) { return 100; }
int GetVersionInfoOfTiffDll3x3( void ) { return 100; }
