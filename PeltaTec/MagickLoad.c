/* Preloaded by start.sh (LD_PRELOAD) so that Magick.NET's native library and Mono's System.Drawing
   (libgdiplus) work in one process. Mono dlopens every DllImport library RTLD_GLOBAL. The Magick
   library has GLib, cairo, pango, fontconfig, libpng, ... linked in and exports them: opened after
   libgdiplus, its own calls bind to the system GLib (abort: "cannot register existing type 'gchar'");
   opened before, libgdiplus binds to its copies (no fonts). This opens that one library RTLD_LOCAL
   with RTLD_DEEPBIND, so it binds to itself and nothing else binds to it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>

void *dlopen( const char *file, int flags )
{
    static void *( *real )( const char *, int );
    if( !real )
        real = ( void *( * )( const char *, int ) )dlsym( RTLD_NEXT, "dlopen" );
    if( file && strstr( file, "Magick.Native" ) )
        flags = ( flags & ~RTLD_GLOBAL ) | RTLD_DEEPBIND;
    return real( file, flags );
}
