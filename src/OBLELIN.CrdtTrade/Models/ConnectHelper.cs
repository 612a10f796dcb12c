/*
 * Opens one shared, static TCP connection to the trade server with keep-alive probing; later calls
 * reuse it, and a failed setup closes and clears it before rethrowing.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using HSUF.TCP.Core;

namespace OBLELIN.CrdtTrade.Models
{
	/// <summary>
	/// 网络连接辅助类
	/// </summary>
	public class ConnectHelper
	{
		public static Socket TcpClient;

		/// <summary>
		/// 设置存货探测机制参数
		/// </summary>
		/// <returns></returns>
		public static byte[] SetKeepLiveParameter()
		{
			var uints = (uint) 0;
			var keepLive = new byte[Marshal.SizeOf(uints)*3];
			// Three consecutive uints in order: keep-alive on (1), 5000 ms idle before the first
			// probe, and 5000 ms between probes.
			BitConverter.GetBytes((uint) (1)).CopyTo(keepLive, 0);
			BitConverter.GetBytes((uint) (5000)).CopyTo(keepLive, Marshal.SizeOf(uints));
			BitConverter.GetBytes((uint) (5000)).CopyTo(keepLive, Marshal.SizeOf(uints)*2);
			return keepLive;
		}

		public static void TradeConnect()
		{
			IPAddress ipAddress = IPAddress.Parse(TcpUtils.TcpServerIp);
			try
			{
				var keepAlive = SetKeepLiveParameter();

				// An existing socket is kept as is, even if the connection has since dropped;
				// nothing reconnects it here.
				if (TcpClient == null)
				{
					TcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					TcpClient.IOControl(IOControlCode.KeepAliveValues, keepAlive, null);
					TcpClient.Connect(new IPEndPoint(ipAddress, TcpUtils.TcpServerPort));
				}
			}
			catch (Exception)
			{
				if (TcpClient != null)
				{
					TcpClient.Close();
					TcpClient = null;
				}
				throw;
			}
		}
	}
}
