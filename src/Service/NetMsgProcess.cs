/*
 * Moves received packets from the socket thread to the main thread. OnReceiveSocketMsg enqueues
 * under a lock, and the constructor hooks ProcessMsgByMainThread into CallByMainThird's per-frame
 * callback. That callback hands the whole queue to the registered delegate while NetWorkManager's
 * parse status is Play.
 */
using UnityEngine;
using XLua;

namespace Service
{
    /// <summary>
    /// 数据包解析处理和Lua端数据解析
    /// </summary>
    public class NetMsgProcess
    {
        public NetMsgProcess(NetWorkManager parent)
        {
            mParent = parent;
            // 在主线程解析数据
            BaseMonoInstance<CallByMainThird>.Instance.UpdateCallback += ProcessMsgByMainThread;
        }

        public void CleanUpTempMsg()
        {
            lock (mNetCallBackMessage)
            {
                mNetCallBackMessage.CleanUpSqueueMsgGroup();
            }
        }

        /// <summary>
        /// 接收数据，在TCP线程将数据封装存储到队列 
        /// </summary>
        /// <param name="msg"></param>
        public void OnReceiveSocketMsg(sSocketData msg)
        {
            lock (mNetCallBackMessage)
            {
                mNetCallBackMessage.EnqueueMsg(msg);
            }
        }

        /// <summary>
        /// 将数据解析放到主循环处理，因此必须判断是否有数据进行数据处理
        /// </summary>
        private void ProcessMsgByMainThread()
        {
            // The unlocked check avoids taking the lock while parsing is paused, and it is
            // repeated inside the lock. While paused, packets keep accumulating until the status
            // returns to Play or CleanUpTempMsg clears them.
            if (BaseMonoInstance<NetWorkManager>.Instance.mNetMessageParseStatus == NetMsgParseStatus.Play)
            {
                lock (mNetCallBackMessage)
                {
                    if (BaseMonoInstance<NetWorkManager>.Instance.mNetMessageParseStatus == NetMsgParseStatus.Play &&
                        mNetCallBackMessage.IsMsgEnable())
                    {
                        // 从C#读取数据传回给Lua解析
                        ProcessNetMessageToLua();
                    }
                }
            }
        }

        /// <summary>
        /// 已经解析完成的数据，从C#传数组到Lua，大部分网络传输是将数据转到请求时的Lua
        /// </summary>
        public void ProcessNetMessageToLua()
        {
            if (NetMessageParseCallback != null)
            {
                // The delegate receives the queue itself and runs while the lock is held, so the
                // receiving thread blocks in OnReceiveSocketMsg until it returns.
                NetMessageParseCallback(mNetCallBackMessage);
            }
        }

        /// <summary>
        /// 将解析好的数据传回给Lua
        /// </summary>
        /// <param name="callBack"></param>
        public void AddProcessCallBack(NetMessageDelegate callBack)
        {
            // Assignment replaces any earlier callback, so only the last registered delegate
            // receives messages.
            NetMessageParseCallback = callBack;
        }

        public void RemoveProcessCallBack(int key)
        {
        }

        NetWorkManager mParent;
        private NetMessageDelegate NetMessageParseCallback;
        private NetCallBackMessage mNetCallBackMessage = new NetCallBackMessage();
    }
}
