/*
 * Asks the configured SNTP server for the time in one UDP request and turns its reply into local
 * time. GetNow returns a DateTime with zero Ticks when the reply is shorter than a packet, carries
 * a zero timestamp, or any step throws.
 */
using System;
using System.Net.Sockets;

namespace TalmeRia
{
	/// <summary>
	/// SNTPクライアント（Settings.NTP_SERVER に問い合わせる）
	/// </summary>
	public static class SuNtpClient
	{
		private const int NTP_PORT = 123;
		private const int TIMEOUT_MS = 3000;

		/// <summary>
		/// 現在時刻（ローカル）を取得する。応答がない場合は Ticks が 0 の DateTime を返す
		/// </summary>
		public static DateTime GetNow()
		{
			try
			{
				// LI = 0, VN = 3, Mode = 3 (client)
				byte[] data = new byte[48];
				data[0] = 0x1B;
				using( UdpClient client = new UdpClient() )
				{
					// Without these timeouts Receive could block forever on a silent server; a
					// timeout throws and lands in the catch.
					client.Client.ReceiveTimeout = TIMEOUT_MS;
					client.Client.SendTimeout = TIMEOUT_MS;
					client.Connect( PeltaTec.Properties.Settings.Default.NTP_SERVER, NTP_PORT );
					client.Send( data, data.Length );
					System.Net.IPEndPoint remote = null;
					data = client.Receive( ref remote );
				}
				if( data.Length < 48 ) return new DateTime( 0 );

				// Transmit Timestamp: seconds and fraction since 1900-01-01 (UTC), big endian
				ulong sec = ( ( ulong )data[40] << 24 ) | ( ( ulong )data[41] << 16 ) | ( ( ulong )data[42] << 8 ) | data[43];
				ulong frac = ( ( ulong )data[44] << 24 ) | ( ( ulong )data[45] << 16 ) | ( ( ulong )data[46] << 8 ) | data[47];
				if( sec == 0 ) return new DateTime( 0 );
				// frac counts 1/2^32 of a second, so 0x80000000 gives 2147483648 * 1000 /
				// 4294967296 = 500 ms.
				DateTime utc = new DateTime( 1900, 1, 1, 0, 0, 0, DateTimeKind.Utc ).AddSeconds( sec ).AddMilliseconds( frac * 1000.0 / 0x100000000L );
				return utc.ToLocalTime();
			}
			catch
			{
				return new DateTime( 0 );
			}
		}
	}
}
