/*
 * Holds one client connection's TcpClient and its stream, an identifier built from the current
 * time, and a rolling send counter.
 */
using System;
using UnityEngine;
using System.Net.Sockets;


/// RecvSocketData TCP客户端数据容器
public class TcpClientData
{
    public TcpClientData(TcpClient client)
    {
        // 建立当前客戶端ID
        this.CurrentTcpClientID = DateTime.Now.Ticks.ToString() + DateTime.Now.Millisecond.ToString();
        this.mTcpClient = client;
        this.mStream = mTcpClient.GetStream();
    }

    public byte GetSendMsgQueue()
    {
        // Cycles from 1 through 127: the first call returns 1, a call after 127 returns 1 again,
        // and 0 never comes back.
        SendMsgQueue++;
        SendMsgQueue = SendMsgQueue > 127 ? 1 : SendMsgQueue;
        return (byte)SendMsgQueue;
    }


    public string CurrentTcpClientID = ""; // 服务器分别标记不同客户端
    public TcpClient mTcpClient;          // mTcpClient
    public NetworkStream mStream;       // socket通讯数据流
    public bool IsSendMsg;
    private int SendMsgQueue;

}
