/*
 * Holds received packets until the main thread reads them, and builds outgoing packets as one
 * array of length, command, payload and checksum byte. The queue has no locking of its own;
 * NetMsgProcess locks on this object around each access.
 */
using System;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class NetCallBackMessage
{
    private Queue<sSocketData> MessageGroup ;

    public NetCallBackMessage()
    {
        if (MessageGroup == null)
        {
            MessageGroup = new Queue<sSocketData>();
        }
    }

	public void EnqueueMsg(sSocketData msg)
	{
		MessageGroup.Enqueue (msg);
	}

    public bool IsMsgEnable()
    {
        return MessageGroup.Count > 0;
    }

    public void CleanUpSqueueMsgGroup()
    {
        MessageGroup.Clear();
    }

    public int GetProcessMsgCount()
    {
        return MessageGroup.Count;
    }

    public sSocketData DequeueMsgStr()
	{
		if (MessageGroup.Count > 0)
		{
			return MessageGroup.Dequeue();
		}

        // An empty queue yields a default struct whose _data is null, so GetByteCount on it would
        // throw.
        return new sSocketData();
	}
}


// 规则 1、2字节：长度  3、4字节：CMD  5到N-1字节：buffer数据  N:检验和
[LuaCallCSharp(GenFlag.No)]
public struct sSocketData
{
    public byte[] _data;     // 网络流buffer
    public short _cmd;       // 网络流

    public int GetByteCount()
    {
        return _data.Length;
    }
}

public struct cSocketData
{
    private byte[] _data;
    public short _cmd;
    public int msgLen;

    public cSocketData(short cmd, byte[] buffer)
    {
        if (buffer == null)
        {
            buffer = new byte[0];
        }
        _cmd = cmd;
        // Example: a 3-byte payload gives msgLen 8 and a length field of 6, counting command,
        // payload and checksum but not the length field; the (ushort) cast keeps only the low 16
        // bits.
        msgLen = 2 + 2 + buffer.Length + 1;
        _data = new byte[msgLen];
        ushort len = (ushort)(msgLen-2);
        byte[] bytesLenth = BitConverter.GetBytes(len);
        bytesLenth = utils.se.orange.com.ByteConverter.ReverseBytes(bytesLenth);
        System.Array.Copy(bytesLenth, 0, _data, 0, 2);
        byte[] bytesCMD = BitConverter.GetBytes(cmd);
        bytesCMD = utils.se.orange.com.ByteConverter.ReverseBytes(bytesCMD);
        System.Array.Copy(bytesCMD, 0, _data, 2, 2);
        System.Array.Copy(buffer, 0, _data, 4, buffer.Length);
    }

    public byte[] EncriptDataByMsgCount(byte msgCount)
    {
        // Stores the checksum in the last byte and returns the internal array itself; calling
        // again overwrites that byte.
        _data[_data.Length - 1] = CalcKey(msgCount);
        return _data;
    }

    private byte CalcKey(byte count)
    {
        int key = count;
        // XORs the count with every byte from the command through the payload, skipping the length
        // field and the checksum slot; count 5 over bytes 0x00, 0x01, 0x03 gives 7.
        for (int i=2; i< _data.Length-1;i++)
        {
            key = key ^ _data[i];
        }
        return (byte)key;
    }
}
