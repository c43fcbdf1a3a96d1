/*
 * Exposes networking to Lua. Awake builds a NetMsgProcess and a TcpProcess, and the methods
 * connect, send, register callbacks and disconnect through them. Connection results and disconnect
 * notices reach Lua through CallByMainThird's queue, so those Lua functions are called from the
 * main thread. Received messages reach Lua through the delegate registered on NetMsgProcess.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using XLua;

//服务管理
namespace Service
{
    /// <summary>
    /// 网络服务管理类
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public class NetWorkManager : BaseMonoInstance<NetWorkManager>
    {
        public TcpProcess mTcpProcess;
        public NetMsgProcess mNetMsgProcess;

        private List<object> ServiesGroup = new List<object>();
        /// <summary>
        /// Read by NetMsgProcess every frame; any value other than Play holds received packets in
        /// the queue.
        /// </summary>
        public NetMsgParseStatus mNetMessageParseStatus = NetMsgParseStatus.Play;

        public override void CleanUpData()
        {
        }

        protected override void Awake()
        {
            base.Awake();
            mNetMsgProcess = new NetMsgProcess(this);
            mTcpProcess = new TcpProcess();
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <param name="ip">IP，可以是域名</param>
        /// <param name="port">端口</param>
        /// <param name="luaFun">回调函数</param>
        public void ConnetToServer(string ip, UInt16 port, LuaFunction luaFun)
        {
            Debug.Log("ConnetToServer");
            string ipType = string.Empty;
            // The old connection is dropped and queued packets are discarded before a new
            // connection starts.
            Disconnet();
            // The connection starts on the next CallByMainThird Update rather than inside this
            // call; ipType stays empty.
            BaseMonoInstance<CallByMainThird>.Instance.AddProcessToMainThread(delegate {
                Debug.Log("开始连接服务器：" + ip + ",Port:" + port.ToString() + ",ipType:" + ipType);

                mTcpProcess.ConnectBySync(ip, port, ipType, delegate (bool sucess)
                {
                    // The result is queued again so luaFun runs in a CallByMainThird Update,
                    // whichever thread ConnectBySync reports on.
                    BaseMonoInstance<CallByMainThird>.Instance.AddProcessToMainThread(delegate {
                        luaFun.Call(sucess);
                    });
                    
                });
            });
        }

        /// <summary>
        /// 断开网络连接并且对数据包进行处理
        /// </summary>
        public void Disconnet()
        {
            mTcpProcess.DisConnect();
            mNetMsgProcess.CleanUpTempMsg();
        }

        /// <summary>
        /// 设置网络数据是否解析
        /// </summary>
        /// <param name="status"></param>
        public void SetNetWorkParseStatus(NetMsgParseStatus status)
        {
            mNetMessageParseStatus = status;
        }

        /// <summary>
        /// (Lua)网络连接状态 tcp连接的状态改变
        /// </summary>
        /// <returns></returns>
        public TcpStatus GetNetworkConnetStatus()
        {
            Debug.Log("GetNetworkConnetStatus:" + mTcpProcess.mTcpStatus);
            return mTcpProcess.mTcpStatus;
        }

        /// <summary>
        /// (Lua)发送网络数据
        /// </summary>
        /// <param name="msgID">MsgID</param>
        /// <param name="buffer">发送的数据部分</param>
        public void SendNetMessage(Int16 msgID, byte[] buffer)
        {   
            // Wraps the payload in a cSocketData frame, with msgID as the command and a zeroed
            // checksum byte, before handing it to TcpProcess.
            mTcpProcess.AddMsgToSend(new cSocketData(msgID,buffer));
        }

        /// <summary>
        /// (Lua)注册回掉，发回Lua处理
        /// </summary>
        /// <param name="callBack"></param>
        public void ReginsterNetMsgCallback(NetMessageDelegate callBack)
        {
            mNetMsgProcess.AddProcessCallBack(callBack);
        }

        /// <summary>
        /// (Lua)断开连接时传回给Lua
        /// </summary>
        /// <param name="callBack"></param>
        public void ReginsterDisConnetCallBcak(LuaFunction callBack)
        {
            // Same main-thread handoff as the connect result: the Lua function runs during
            // CallByMainThird's Update, not wherever TcpProcess invokes this delegate.
            mTcpProcess.SetDisconnetCallBack(delegate
            {
                BaseMonoInstance<CallByMainThird>.Instance.AddProcessToMainThread(delegate
                {
                    callBack.Call();
                });
            });


        }

        /// <summary>
        /// 销毁释放资源
        /// </summary>
        public void OnDestroy()
        {
            // Closes the connection and discards queued packets when the manager object is
            // destroyed.
            Disconnet();
        }
    }
}
