/*
 * Tests that drive NetWorkManager and NetPackageProcess through Lua against a local EchoServer or
 * a raw TcpListener. They check connect results, the bytes of sent frames, paced delivery of
 * answers to Lua handlers, and disconnect callbacks. Socket work happens off the test thread:
 * Thread.Sleep gives it time, and TestGame.Frames lets the main-thread update hand results to Lua.
 * The manager is a shared singleton, so finally blocks restore its parse status, message pace and
 * connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using Service;
using ValviRia.Game;
using Xunit;

public class NetworkTests
{
    /// <summary>
    /// Starts a connect from Lua whose callback stores the result in the Connected global. It then
    /// runs one frame so that callback can run, and returns the port so callers can pass it on.
    /// </summary>
    private static int ConnectFromLua(int port)
    {
        TestGame.Run("Connected = nil CS.Service.NetWorkManager.Instance:ConnetToServer('127.0.0.1', " + port + ", function(ok) Connected = ok end)");
        TestGame.Frames(1);
        return port;
    }

    /// <summary>
    /// Binding port 0 lets the system choose a free port; stopping the listener leaves nothing
    /// listening there, so a connect to it fails.
    /// </summary>
    private static int UnusedPort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void LuaConnectsToTheServer()
    {
        var server = new EchoServer(0);
        server.Start();
        try
        {
            ConnectFromLua(server.Port);
            Assert.Equal(true, TestGame.Run("return Connected"));
            Assert.Equal(TcpStatus.Connected, TestGame.Run("return CS.Service.NetWorkManager.Instance:GetNetworkConnetStatus()"));
            // Connecting to a port with nothing listening gives false to the callback and leaves
            // the status at Disconnet.
            ConnectFromLua(UnusedPort());
            Assert.Equal(false, TestGame.Run("return Connected"));
            Assert.Equal(TcpStatus.Disconnet, BaseMonoInstance<NetWorkManager>.Instance.GetNetworkConnetStatus());
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void SentFramesCarryTheMessageCountKey()
    {
        // A raw listener instead of EchoServer lets the test read the exact bytes the manager
        // writes.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            ConnectFromLua(((IPEndPoint)listener.LocalEndpoint).Port);
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                TestGame.Run("for i = 1, 3 do CS.Service.NetWorkManager.Instance:SendNetMessage(0x0102, 'ab') end");
                NetworkStream stream = peer.GetStream();
                for (byte count = 1; count <= 3; count++)
                {
                    byte[] frame = new byte[7];
                    // A single Read may return fewer bytes than requested, so the loop reads until
                    // all 7 bytes of the frame are in.
                    for (int read = 0; read < frame.Length;)
                    {
                        read += stream.Read(frame, read, frame.Length - read);
                    }
                    // The first two bytes hold the big-endian length 5 (2 id bytes, 2 body bytes,
                    // 1 check byte), followed by id 0x0102 and the body "ab".
                    Assert.Equal(new byte[] { 0, 5, 1, 2, (byte)'a', (byte)'b' }, new ArraySegment<byte>(frame, 0, 6));
                    // The check byte is the message count XORed with every following byte. For the
                    // first frame: 1^1^2^0x61^0x62 = 1.
                    Assert.Equal(count ^ 1 ^ 2 ^ 'a' ^ 'b', frame[6]);
                }
            }
        }
        finally
        {
            // Disconnecting leaves the shared manager unconnected for later tests.
            BaseMonoInstance<NetWorkManager>.Instance.Disconnet();
            listener.Stop();
        }
    }

    [Fact]
    public void AnswersReachTheLuaHandlerAtTheSetPace()
    {
        var server = new EchoServer(0);
        server.Start();
        NetWorkManager network = BaseMonoInstance<NetWorkManager>.Instance;
        try
        {
            ConnectFromLua(server.Port);
            TestGame.Run("Got = {} GameServerLogic.SetMsgQueueProcess(1) GameServerLogic.RegisterHandler(7, function(body, cmd) table.insert(Got, body .. cmd) end)");
            // Status 0 holds the answers back: after 500 ms and a frame, no handler has run.
            TestGame.Run("CS.Service.NetWorkManager.Instance:SetNetWorkParseStatus(0)");
            TestGame.Run("for i = 1, 12 do CS.Service.NetWorkManager.Instance:SendNetMessage(7, 'm' .. i) end");
            Thread.Sleep(500);
            TestGame.Frames(1);
            Assert.Equal(0L, TestGame.Run("return #Got"));
            TestGame.Run("CS.Service.NetWorkManager.Instance:SetNetWorkParseStatus(CS.Service.NetMsgParseStatus.Play)");
            TestGame.Frames(1);
            // With a pace of 1, one frame delivers only the first answer: body "m1" followed by
            // cmd 7 gives "m17".
            Assert.Equal("m17", TestGame.Run("return table.concat(Got, ',')"));
            TestGame.Run("GameServerLogic.SetMsgQueueProcess(10)");
            TestGame.Frames(1);
            // With a pace of 10, the next frame delivers ten more, for 11 in total.
            Assert.Equal(11L, TestGame.Run("return #Got"));
            TestGame.Frames(1);
            // The twelfth and last answer arrives on the frame after that: "m12" followed by 7
            // gives "m127".
            Assert.Equal("m127", TestGame.Run("return Got[12]"));
        }
        finally
        {
            // Restores the default pace and play status for the tests that follow.
            TestGame.Run("GameServerLogic.SetMsgQueueProcess(1)");
            network.SetNetWorkParseStatus(NetMsgParseStatus.Play);
            server.Stop();
        }
    }

    [Fact]
    public void ServerCloseReachesLuaOnTheMainThread()
    {
        var server = new EchoServer(0);
        server.Start();
        NetWorkManager network = BaseMonoInstance<NetWorkManager>.Instance;
        try
        {
            ConnectFromLua(server.Port);
            TestGame.Run("Got = {} GameServerLogic.RegisterHandler(8, function(body) table.insert(Got, body) end)");
            network.SetNetWorkParseStatus(NetMsgParseStatus.Pause);
            TestGame.Run("CS.Service.NetWorkManager.Instance:SendNetMessage(8, 'queued')");
            // The pause lets the echo come back and wait in the queue. The test expects that
            // disconnecting drops it, so resuming delivers nothing.
            Thread.Sleep(300);
            network.Disconnet();
            network.SetNetWorkParseStatus(NetMsgParseStatus.Play);
            TestGame.Frames(1);
            Assert.Equal(0L, TestGame.Run("return #Got"));

            ConnectFromLua(server.Port);
            TestGame.Run("DisconnectThread = nil CS.Service.NetWorkManager.Instance:ReginsterDisConnetCallBcak(function() DisconnectThread = CS.System.Threading.Thread.CurrentThread.ManagedThreadId end)");
            server.Stop();
            Thread.Sleep(300);
            // The socket side has noticed the close by now, but the Lua callback has not run yet.
            Assert.Null(TestGame.Run("return DisconnectThread"));
            TestGame.Frames(1);
            // The callback runs during the frame on the test thread; Lua returns the thread id as
            // a long.
            Assert.Equal((long)Thread.CurrentThread.ManagedThreadId, TestGame.Run("return DisconnectThread"));
            Assert.Equal(TcpStatus.Disconnet, network.GetNetworkConnetStatus());
        }
        finally
        {
            network.SetNetWorkParseStatus(NetMsgParseStatus.Play);
            server.Stop();
        }
    }

    [Fact]
    public void PackagesRoundTripAndFailTheirChecks()
    {
        NetPackageProcess process = NetPackageProcess.Instance;
        // xLua returns ref and out parameters as extra results after the return value. Got
        // therefore holds the make result, the receive result, the body and the head.
        TestGame.Run(@"local process = CS.NetPackageProcess.Instance
            local ok, packet, length = process:MakePackage(CS.ProtocolHandler.Head(0x01020304), '\16\32\48\255', nil, 0)
            Sent = packet:sub(1, length)
            Got = { ok, process:OnRecvPackage(Sent, nil, CS.ProtocolHandler.Head()) }");
        XLua.LuaTable globals = LuaCommon.GetLuaValue<XLua.LuaTable>("_G");
        XLua.LuaTable got = globals.Get<XLua.LuaTable>("Got");
        byte[] sent = globals.Get<byte[]>("Sent");
        // The package starts with the big-endian length 12.
        Assert.Equal(new byte[] { 0, 0, 0, 12 }, new ArraySegment<byte>(sent, 0, 4));
        Assert.True(got.Get<bool>(1) && got.Get<bool>(2));
        Assert.Equal(new byte[] { 0x10, 0x20, 0x30, 0xff }, got.Get<byte[]>(3));
        Assert.Equal(0x01020304, got.Get<ProtocolHandler.Head>(4).msgId);

        var head = new ProtocolHandler.Head();
        byte[] received = null;
        // Flipping one bit of a received byte must make OnRecvPackage fail its check.
        sent[13] ^= 0x01;
        Assert.False(process.OnRecvPackage(sent, ref received, ref head));
        // An 11-byte buffer of zeros is rejected as well.
        Assert.False(process.OnRecvPackage(new byte[11], ref received, ref head));
    }
}
