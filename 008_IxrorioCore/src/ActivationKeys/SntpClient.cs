using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Ixrorio.Core.ActivationKeys {
	/// <summary>
	/// Asks a network time server for the current UTC time over SNTP (UDP port 123).
	/// </summary>
	public class SntpClient {
		private const string TimeServer = "pool.ntp.org";
		private const int Port = 123;
		private const int TimeoutMilliseconds = 5000;

		/// <summary>
		/// Starts the query and returns at once. onTime gets the server's UTC time; onError is
		/// called instead when the server cannot be reached, does not answer in time or answers
		/// with no time.
		/// </summary>
		public void BeginGetDate(Action<DateTime> onTime, Action onError) {
			Task.Run(() => {
				DateTime time;
				try {
					time = GetDate();
				} catch (Exception) {
					onError();
					return;
				}
				onTime(time);
			});
		}

		private static DateTime GetDate() {
			var request = new byte[48];
			// Leap indicator 0, version 3, mode 3 (client).
			request[0] = 0x1B;

			using (var udp = new UdpClient()) {
				udp.Client.ReceiveTimeout = TimeoutMilliseconds;
				udp.Connect(TimeServer, Port);
				udp.Send(request, request.Length);
				System.Net.IPEndPoint remote = null;
				var reply = udp.Receive(ref remote);
				return ParseTransmitTime(reply);
			}
		}

		/// <summary>
		/// Reads the transmit timestamp (bytes 40 to 47: big-endian seconds and fraction since
		/// 1900-01-01 UTC) of an SNTP reply.
		/// </summary>
		private static DateTime ParseTransmitTime(byte[] reply) {
			if (reply == null || reply.Length < 48) {
				throw new InvalidOperationException("The time server's reply is too short.");
			}

			ulong seconds = 0, fraction = 0;
			for (var i = 0; i < 4; i++) {
				seconds = (seconds << 8) | reply[40 + i];
				fraction = (fraction << 8) | reply[44 + i];
			}
			if (seconds == 0) {
				throw new InvalidOperationException("The time server sent no time.");
			}

			var milliseconds = seconds * 1000 + fraction * 1000 / 0x100000000UL;
			return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);
		}
	}
}
