/*
 * Runs two checks of the game's message layer, resetting the static MessageMap, NetBuffer and
 * MessageDispatcher before each. The first opens a loopback listener that plays the server, starts
 * the game's network and logic threads and sends a heartbeat request. It then takes the bytes
 * apart on the server side: the leading byte, the length, the CSHead and the protobuf body. Its
 * reply is written in two pieces, and the test pumps the dispatcher until a callback sees the
 * reply. The second reads the MsgRegist source files with a regex and checks every registered
 * request id and reply id against the runtime MessageMap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using RALSAVO;
using Xunit;

// NetBuffer, MessageMap and MessageDispatcher keep static state, so these run one at a time.

// The network is static (one connection, one dispatcher), shared with the started game's session.
[Collection("player loop")]
public class ProtocolTests
{
    /// <summary>
    /// Stream.Read may return fewer bytes than asked, so this loops until n bytes are in; a return
    /// of 0 or less means the peer closed, and the test fails with EndOfStreamException.
    /// </summary>
    static byte[] ReadExact(Stream s, int n)
    {
        var buf = new byte[n];
        for (int got = 0; got < n; )
        {
            int r = s.Read(buf, got, n - got);
            if (r <= 0) throw new EndOfStreamException();
            got += r;
        }
        return buf;
    }

    // A server packet: nPackageLen counts the whole packet, its own 4 bytes included.
    static byte[] ServerPacket(ushort msgId, int seq, ProtoBuf.IExtensible body)
    {
        var ms = new MemoryStream();
        ProtoBuf.Serializer.NonGeneric.Serialize(ms, body);
        byte[] b = ms.ToArray();
        var head = new CSHead { nMsgID = msgId, nSequence = seq, nVersion = 1234 };
        // The 64 spare bytes must hold the encoded head; the body is copied right after it.
        byte[] buf = new byte[64 + b.Length];
        int off = 0;
        head.Encode(ref buf, ref off);
        Array.Copy(b, 0, buf, off, b.Length);
        // The length is only known after the head is encoded, so it is written again over offset
        // 0. With a 20-byte head and a 10-byte body, 30 goes into the first four bytes.
        head.nPackageLen = off + b.Length;
        int zero = 0;
        CodeEngine.Encode(ref buf, ref zero, head.nPackageLen);
        // The buffer is trimmed to the packet length. Unlike the client's framing, no leading zero
        // byte is added.
        return buf.Take(head.nPackageLen).ToArray();
    }

    [Fact]
    public void RequestLeavesInTheGameFramingAndTheReplyReachesTheDispatcherWithItsSequence()
    {
        MessageMap.Clear();
        MsgRegist.init();
        NetBuffer.Clear(false);
        MessageDispatcher.Clear(false);
        var got = new List<MessageInfo>();
        // The dispatcher's callback is static and the game uses it, so it is saved here and put
        // back in finally.
        MessageDispatcher.OnMessage gameCallBack = MessageDispatcher.callBack;
        // Only heartbeat replies are collected; any other dispatched message is ignored.
        MessageDispatcher.callBack = m => { if (m.data is COSHeartBeatResp) got.Add(m); };

        // Port 0 lets the OS choose a free port, which is read back on the next lines.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var net = new NetThread();
        var logic = new LogicThread();
        int seq;
        try
        {
            net.Start();
            logic.Start();
            net.Connect(1001, "127.0.0.1", port);
            using (TcpClient server = listener.AcceptTcpClient())
            {
                // Waits up to 250 × 20 ms, about 5 s, for the connect to finish on the network
                // thread.
                for (int i = 0; i < 250 && !net.Connected; i++) Thread.Sleep(20);
                Assert.True(net.Connected);

                net.SendRequest(new COSHeartBeatReq { szAccountID = "guest", nZoneID = 1001 }, out seq);
                Assert.True(seq > 0);

                NetworkStream s = server.GetStream();
                s.ReadTimeout = 5000;
                // One leading byte, asserted to be 0, followed by the four length bytes.
                byte[] start = ReadExact(s, 5);
                Assert.Equal(0, start[0]);
                int off = 1, len = 0;
                CodeEngine.Decode(start, ref off, ref len);
                // The length counts its own four bytes, so len - 4 more bytes complete the packet.
                // pack starts at the length, which is the layout head.Decode reads.
                byte[] pack = start.Skip(1).Concat(ReadExact(s, len - 4)).ToArray();
                var head = new CSHead();
                off = 0;
                head.Decode(pack, ref off);
                Assert.Equal(len, head.nPackageLen);
                Assert.Equal((ushort)MSGID_CONTROLSERVER.MSGID_CCOS_REQ_HEARTBEAT, head.nMsgID);
                Assert.Equal(seq, head.nSequence);
                // The optional bytes carry the zone id first.
                int zone = 0, zoff = 0;
                CodeEngine.Decode(head.arrOptional, ref zoff, ref zone);
                Assert.Equal(1001, zone);
                // After head.Decode, off points just past the head, where the protobuf body
                // starts.
                var req = ProtoBuf.Serializer.Deserialize<COSHeartBeatReq>(new MemoryStream(pack, off, pack.Length - off));
                Assert.Equal("guest", req.szAccountID);

                // The reply reuses the request's sequence, which is later checked on the
                // dispatched message.
                byte[] reply = ServerPacket((ushort)MSGID_CONTROLSERVER.MSGID_COSC_RESP_HEARTBEAT, head.nSequence,
                    new COSHeartBeatResp { nErrorCode = 0, nServerTime = 42 });
                // Written in two pieces: the buffer waits for the whole packet.
                s.Write(reply, 0, 7);
                // Flushing and then sleeping makes the first 7 bytes arrive alone. The client must
                // hold them until the rest of the packet comes.
                s.Flush();
                Thread.Sleep(150);
                s.Write(reply, 7, reply.Length - 7);

                // The test pumps the dispatcher itself, for up to about 5 s, until the callback
                // has collected the reply.
                for (int i = 0; i < 250 && got.Count == 0; i++)
                {
                    MessageDispatcher.DispatchMessage();
                    Thread.Sleep(20);
                }
            }
            // Exactly one reply is expected, even though it arrived in two writes.
            Assert.Single(got);
            Assert.Null(got[0].error);
            Assert.Equal(seq, got[0].head.nSequence);
            var resp = Assert.IsType<COSHeartBeatResp>(got[0].data);
            Assert.Equal(42, resp.nServerTime);
        }
        finally
        {
            // The cleanup runs even when an assert fails, so the threads stop, the port is freed
            // and the game's callback is restored for later tests.
            net.closeThread();
            logic.Stop();
            listener.Stop();
            MessageDispatcher.callBack = gameCallBack;
        }
    }

    /// <summary>
    /// Walks up from the test binary's folder until it finds 002_RALSAVO/src. It throws if no
    /// ancestor has one.
    /// </summary>
    static string SourceDir()
    {
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
        {
            string p = Path.Combine(d.FullName, "002_RALSAVO", "src");
            if (Directory.Exists(p)) return p;
        }
        throw new DirectoryNotFoundException("002_RALSAVO/src");
    }

    [Fact]
    public void RegistrationMapsEveryRequestToItsIdAndDecodesEveryReplyIdWithNoIdTwice()
    {
        MessageMap.Clear();
        MsgRegist.init();
        var asm = typeof(MessageMap).Assembly;
        string dir = SourceDir();
        // The registration files MsgRegist.init calls, read for what each registers.
        var called = Regex.Matches(File.ReadAllText(Path.Combine(dir, "MsgRegist.cs")), @"(MsgRegist_\w+)\.init\(\)")
            .Select(m => m.Groups[1].Value).ToList();
        // The groups capture Req or CallBack, the id enum, its member, and the message class.
        // Optional System. and RALSAVO. prefixes and a Message< wrapper are allowed.
        var line = new Regex(@"Register(Req|CallBack)Message\(\s*(?:System\.)?Convert\.ToUInt16\(\s*(?:RALSAVO\.)?(MSGID_\w+)\.(\w+)\s*\)\s*,\s*new\s+(?:Message<)?\s*(?:RALSAVO\.)?(\w+)");
        var ids = new Dictionary<ushort, string>();
        int reqs = 0, callbacks = 0;
        foreach (string file in Directory.GetFiles(dir, "MsgRegist*.cs"))
        {
            string text = File.ReadAllText(file);
            // Only files that declare a class called from MsgRegist.init are checked.
            if (!called.Any(c => Regex.IsMatch(text, @"class\s+" + c + @"\b"))) continue;
            foreach (Match m in line.Matches(text))
            {
                // throwOnError is true, so a name the assembly lacks fails the test.
                Type idEnum = asm.GetType("RALSAVO." + m.Groups[2].Value, true);
                ushort id = Convert.ToUInt16(Enum.Parse(idEnum, m.Groups[3].Value));
                Type cls = asm.GetType("RALSAVO." + m.Groups[4].Value, true);
                // Requests and replies share one id table, so an id used by any two registrations
                // fails.
                Assert.False(ids.ContainsKey(id), "id 0x" + id.ToString("X4") + " of " + cls.Name + " is also " + (ids.ContainsKey(id) ? ids[id] : ""));
                ids[id] = cls.Name;
                var msg = (ProtoBuf.IExtensible)Activator.CreateInstance(cls);
                if (m.Groups[1].Value == "Req")
                {
                    reqs++;
                    Assert.Equal((int)id, MessageMap.GetMsgIDByReq(msg));
                }
                else
                {
                    callbacks++;
                    var ms = new MemoryStream();
                    // A default message is serialized and decoded back by its id, which must give
                    // the registered class.
                    ProtoBuf.Serializer.NonGeneric.Serialize(ms, msg);
                    Assert.IsType(cls, MessageMap.DecodeBuf(id, ms.ToArray()));
                }
            }
        }
        // The lower bounds make the test fail if the regex stops matching the registration lines.
        Assert.True(reqs > 250 && callbacks > 350, reqs + " requests, " + callbacks + " replies");
    }
}
