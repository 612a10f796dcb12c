// 替身：代替厂商框架（HSUF.TCP.Core）的 TCP 部分——消息结构体、结构体编组、应答基类、TCP 收发与工作命令。
// 只含本项目调用到的成员，按 src 的调用方式写成，不是厂商的代码。
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using HSUF.Framework;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Utility;

namespace HSUF.TCP.Core
{
    /// <summary>柜台地址，由宿主设置</summary>
    public static class TcpUtils
    {
        public static string TcpServerIp;
        public static int TcpServerPort;
    }
}

namespace HSUF.TCP.Core.Business.Model
{
    /// <summary>消息头：uMsgLen 为整条消息的长度</summary>
    public struct TcpMsgHeader
    {
        public uint uFuncNo;
        public byte uMsgType;
        public long uToken;
        public uint uMsgLen;
    }

    public struct BizReqHeader
    {
        public long szPositionSequenceNumber;
        public ushort uRequestNumber;
    }

    public struct BizRspHeader
    {
        public long szPositionSequenceNumber;
        public int uResponseStructCount;
        public sbyte uFlags;
    }

    /// <summary>错误应答：消息头之后是错误号与错误信息</summary>
    public struct TcpError
    {
        public TcpMsgHeader Head;
        public int ErrorNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ErrorMsg;
    }
}

namespace HSUF.TCP.Core.Utility
{
    public static class StructUtil
    {
        /// <summary>字节转结构体；字节少于结构体时其余按 0 处理</summary>
        public static T BytesToStruct<T>(byte[] bytes) where T : struct
        {
            int size = Marshal.SizeOf<T>();
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(new byte[size], 0, buffer, size);
                Marshal.Copy(bytes, 0, buffer, Math.Min(size, bytes.Length));
                return Marshal.PtrToStructure<T>(buffer);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        public static byte[] StructToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] bytes = new byte[size];
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, buffer, false);
                Marshal.Copy(buffer, bytes, 0, size);
                return bytes;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>整条消息（含消息头）的编组长度；不加密</summary>
        public static uint EncryptionLength<T>(T structure) where T : struct
        {
            return (uint)Marshal.SizeOf(structure);
        }
    }
}

namespace HSUF.TCP.Core.Extension
{
    public static class StructExtension
    {
        public static uint EncryptionLength<T>(this T structure) where T : struct
        {
            return StructUtil.EncryptionLength(structure);
        }

        public static byte[] CommonStructToBytes<T>(this T structure) where T : struct
        {
            return StructUtil.StructToBytes(structure);
        }
    }
}

namespace HSUF.TCP.Core.Sdk
{
    public interface ITcpRequest<TResponse> where TResponse : TcpBaseResponse, new()
    {
    }

    public abstract class TcpBaseResponse
    {
        public bool IsError { get; set; }

        public int ErrorNo { get; set; }

        public string ErrorMessage { get; set; }

        public abstract void Parser(byte[] ar);

        /// <summary>应答类型 128 为成功，其余为错误，消息体按 TcpError 读取</summary>
        protected void SetIsErrorAndErrorMessage(byte[] ar)
        {
            IsError = StructUtil.BytesToStruct<TcpMsgHeader>(ar).uMsgType != 128;
            if (IsError)
            {
                TcpError error = StructUtil.BytesToStruct<TcpError>(ar);
                ErrorNo = error.ErrorNo;
                ErrorMessage = error.ErrorMsg;
            }
        }

        protected byte[] FilterMsgHeader(byte[] ar)
        {
            return ar[Marshal.SizeOf<TcpMsgHeader>()..];
        }

        protected byte[] FilterBizHeader<T>(byte[] bizContent, T bizHeader) where T : struct
        {
            return bizContent[Marshal.SizeOf<T>()..];
        }
    }

    /// <summary>在一条连接上向柜台发送请求并读取应答</summary>
    public class TcpApiHandler
    {
        private readonly object locker = new object();
        private Socket socket;

        public TResponse Execute<TResponse>(ITcpRequest<TResponse> request, uint timeout, int tries)
            where TResponse : TcpBaseResponse, new()
        {
            byte[] bytes = StructUtil.StructToBytes(request);
            uint funcNo = StructUtil.BytesToStruct<TcpMsgHeader>(bytes).uFuncNo;
            lock (locker)
            {
                try
                {
                    if (socket == null)
                    {
                        socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        socket.Connect(TcpUtils.TcpServerIp, TcpUtils.TcpServerPort);
                    }
                    socket.ReceiveTimeout = (int)timeout;
                    socket.SendTimeout = (int)timeout;
                    socket.Send(bytes);
                    for (int i = 0; i < tries; i++)
                    {
                        byte[] message = ReadMessage(socket);
                        if (StructUtil.BytesToStruct<TcpMsgHeader>(message).uFuncNo == funcNo)
                        {
                            TResponse response = new TResponse();
                            response.Parser(message);
                            return response;
                        }
                    }
                    throw new TimeoutException("未收到功能号 " + funcNo + " 的应答");
                }
                catch
                {
                    socket?.Dispose();
                    socket = null;
                    throw;
                }
            }
        }

        /// <summary>读一条完整消息：先读消息头，再读 uMsgLen 减去消息头的其余字节</summary>
        public static byte[] ReadMessage(Socket socket)
        {
            int headSize = Marshal.SizeOf<TcpMsgHeader>();
            byte[] head = ReadExactly(socket, headSize);
            uint length = StructUtil.BytesToStruct<TcpMsgHeader>(head).uMsgLen;
            byte[] message = new byte[Math.Max(length, (uint)headSize)];
            head.CopyTo(message, 0);
            ReadExactly(socket, message.Length - headSize).CopyTo(message, headSize);
            return message;
        }

        private static byte[] ReadExactly(Socket socket, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = socket.Receive(buffer, read, count - read, SocketFlags.None);
                if (n == 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                read += n;
            }
            return buffer;
        }
    }
}

namespace HSUF.TCP.Core.Working
{
    public class TcpWorkResult<TResponse>
    {
        public TResponse Result { get; set; }
    }

    public interface ITcpWorkCommand<TRequest, TResponse>
    {
        void ExecuteSync(TRequest request, Action<TcpWorkResult<TResponse>> callback);
    }

    /// <summary>同步执行：异常（无连接、超时）变成 IsError、ErrorNo 为 0 的结果</summary>
    public class TcpWorkCommand<TRequest, TResponse> : ITcpWorkCommand<TRequest, TResponse>
        where TResponse : HSUF.TCP.Core.Sdk.TcpBaseResponse, new()
    {
        private readonly Func<TRequest, TResponse> work;

        public TcpWorkCommand(Func<TRequest, TResponse> work)
        {
            this.work = work;
        }

        public void ExecuteSync(TRequest request, Action<TcpWorkResult<TResponse>> callback)
        {
            TResponse result;
            try
            {
                result = work(request);
            }
            catch (Exception ex)
            {
                UcfContext.LogError(ex.Message);
                result = new TResponse { IsError = true, ErrorNo = 0, ErrorMessage = ex.Message };
            }
            callback(new TcpWorkResult<TResponse> { Result = result });
        }
    }
}
