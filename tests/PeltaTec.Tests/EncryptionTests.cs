/*
 * Checks that DES-encrypted text decrypts back once its MD5 tail is appended, and which code
 * DecryptText returns for each failure. SetKey is a static call shared by both tests, so each test
 * sets the key before using it.
 */
using System.Linq;
using EncryptionLib;
using Xunit;

namespace PeltaTec.Tests
{
    public class EncryptionTests
    {
        // The program's files carry the DES ciphertext followed by its MD5 as a 16-byte tail.
        private static byte[] WithCheckSum( byte[] crypt )
        {
            return crypt.Concat( Encryption.MD5CheckSum( crypt ) ).ToArray();
        }

        [Fact]
        public void EncryptedTextWithItsCheckSumDecryptsBack()
        {
            Encryption.SetKey( "abcdefgh" );
            string text = "Mac = 000A35001AA9\r\nSoft = 2";
            string result = "";
            // 0 means success, and the text arrives through the ref argument.
            Assert.Equal( 0, Encryption.DecryptText( WithCheckSum( Encryption.EncryptText( text ) ), ref result ) );
            Assert.Equal( text, result );
        }

        [Fact]
        public void ErrorPaths()
        {
            string result = "";
            Encryption.SetKey( "abcdefgh" );
            byte[] data = WithCheckSum( Encryption.EncryptText( "text" ) );

            // 15 bytes cannot even hold the 16-byte checksum tail, which gives 2.
            Assert.Equal( 2, Encryption.DecryptText( new byte[15], ref result ) );
            // Flipping every bit of the first ciphertext byte breaks the MD5 match, which gives 1.
            data[0] ^= 0xFF;
            Assert.Equal( 1, Encryption.DecryptText( data, ref result ) );

            // The data still has its flipped byte, yet a blank key and a five-character key both
            // give 4, so the key is checked before the checksum.
            Encryption.SetKey( "" );
            Assert.Equal( 4, Encryption.DecryptText( data, ref result ) );
            Encryption.SetKey( "short" );
            Assert.Equal( 4, Encryption.DecryptText( data, ref result ) );
        }
    }
}
