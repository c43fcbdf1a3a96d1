using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace Service
{
    /// <summary>
    /// One TCP connection to the game server. Frames both ways are: 2-byte big-endian length of
    /// what follows, 2-byte big-endian cmd, body, 1 check byte. Received frames are read on a
    /// thread of their own and handed to NetWorkManager's NetMsgProcess.
    /// </summary>
    public class TcpProcess
    {
        public TcpStatus mTcpStatus = TcpStatus.None;

        private TcpClientData clientData;
        private Action mDisconnetCallBack;
        private readonly object mSendLock = new object();

        /// <summary>
        /// Connects before it returns; callBack gets whether it succeeded. ipType "IPv6" asks for
        /// an IPv6 socket.
        /// </summary>
        public void ConnectBySync(string ip, int port, string ipType, Action<bool> callBack)
        {
            mTcpStatus = TcpStatus.Connecting;
            TcpClient client = new TcpClient(ipType == "IPv6" ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork);
            try
            {
                client.Connect(ip, port);
            }
            catch (Exception e)
            {
                Debug.LogError("连接服务器失败：" + e.Message);
                client.Close();
                mTcpStatus = TcpStatus.Disconnet;
                callBack(false);
                return;
            }
            TcpClientData data = new TcpClientData(client);
            clientData = data;
            mTcpStatus = TcpStatus.Connected;
            Thread receiveThread = new Thread(() => ReceiveLoop(data));
            receiveThread.IsBackground = true;
            receiveThread.Start();
            callBack(true);
        }

        /// <summary>
        /// Closes the connection on purpose: the disconnect callback is not called for it.
        /// </summary>
        public void DisConnect()
        {
            TcpClientData data = clientData;
            clientData = null;
            if (data != null)
            {
                data.mTcpClient.Close();
                mTcpStatus = TcpStatus.Disconnet;
            }
        }

        public void SetDisconnetCallBack(Action callBack)
        {
            mDisconnetCallBack = callBack;
        }

        /// <summary>
        /// Sends the message at once, keyed with the connection's next message count.
        /// </summary>
        public void AddMsgToSend(cSocketData data)
        {
            TcpClientData current = clientData;
            if (current == null)
            {
                Debug.LogError("网络未连接，消息未发送：" + data._cmd);
                return;
            }
            try
            {
                lock (mSendLock)
                {
                    byte[] bytes = data.EncriptDataByMsgCount(current.GetSendMsgQueue());
                    current.mStream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("发送失败：" + e.Message);
                LostConnection(current);
            }
        }

        private void ReceiveLoop(TcpClientData data)
        {
            try
            {
                byte[] head = new byte[2];
                while (true)
                {
                    ReadFully(data.mStream, head);
                    byte[] frame = new byte[(head[0] << 8) | head[1]];
                    ReadFully(data.mStream, frame);
                    sSocketData msg = new sSocketData();
                    msg._cmd = (short)((frame[0] << 8) | frame[1]);
                    msg._data = new byte[Math.Max(0, frame.Length - 3)];
                    Array.Copy(frame, 2, msg._data, 0, msg._data.Length);
                    BaseMonoInstance<NetWorkManager>.Instance.mNetMsgProcess.OnReceiveSocketMsg(msg);
                }
            }
            catch (Exception)
            {
                LostConnection(data);
            }
        }

        private static void ReadFully(NetworkStream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int count = stream.Read(buffer, read, buffer.Length - read);
                if (count <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += count;
            }
        }

        /// <summary>
        /// Reports the loss of the current connection once; a connection closed on purpose is not reported.
        /// </summary>
        private void LostConnection(TcpClientData data)
        {
            if (Interlocked.CompareExchange(ref clientData, null, data) != data)
            {
                return;
            }
            data.mTcpClient.Close();
            mTcpStatus = TcpStatus.Disconnet;
            if (mDisconnetCallBack != null)
            {
                mDisconnetCallBack();
            }
        }
    }
}
