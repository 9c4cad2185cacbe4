// 替身：代替 LED 汇率板（设备）。在命令行给出的每个地址上监听 UDP 和 TCP 端口（默认 4001），
// 解码程序发来的帧，保存写入的行，打印行值和设置的时间，并按板子的格式应答。
// 用法：mono BoardSimulator.exe [--port N] [--reply-port N] 127.0.0.1 127.0.0.2 ...
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BoardSimulator
{
    public class Program
    {
        const byte FrameStart = 0x3A, AnswerStart = 0x2A, FrameEnd = 0x0A, ErrorCommand = 0x58;
        const byte WriteNormalData = 0x63, LoadTime = 0x74, ReadNormalData = 0x43;

        static int replyPort = -1;
        // 每块板（IP 地址）每行保存的 6 字节数值
        static readonly Dictionary<string, Dictionary<byte, List<byte[]>>> rows = new Dictionary<string, Dictionary<byte, List<byte[]>>>();

        public static void Main(string[] args)
        {
            int port = 4001;
            var addresses = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--reply-port") replyPort = int.Parse(args[++i]);
                else addresses.Add(args[i]);
            }
            if (addresses.Count == 0) addresses.Add("127.0.0.1");

            foreach (string address in addresses)
            {
                var endPoint = new IPEndPoint(IPAddress.Parse(address), port);
                var udp = new UdpClient(endPoint);
                new Thread(() => ServeUdp(udp, address)) { IsBackground = true }.Start();
                var tcp = new TcpListener(endPoint);
                tcp.Start();
                new Thread(() => ServeTcp(tcp, address)) { IsBackground = true }.Start();
                Print("board {0} listening on UDP and TCP port {1}", address, port);
            }
            Thread.Sleep(Timeout.Infinite);
        }

        static void Print(string format, params object[] args)
        {
            Console.WriteLine(format, args);
            Console.Out.Flush();
        }

        static void ServeUdp(UdpClient udp, string address)
        {
            while (true)
            {
                var sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] frame = udp.Receive(ref sender);
                byte[] answer = Answer(address, frame);
                if (answer == null) continue;
                var target = replyPort > 0 ? new IPEndPoint(sender.Address, replyPort) : sender;
                udp.Send(answer, answer.Length, target);
            }
        }

        static void ServeTcp(TcpListener listener, string address)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    using (client)
                    using (NetworkStream stream = client.GetStream())
                    {
                        var buffer = new byte[8192];
                        int read;
                        try
                        {
                            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                byte[] answer = Answer(address, buffer.Take(read).ToArray());
                                if (answer != null) stream.Write(answer, 0, answer.Length);
                            }
                        }
                        catch (Exception) { }
                    }
                }) { IsBackground = true }.Start();
            }
        }

        static byte Sum(IEnumerable<byte> bytes)
        {
            return (byte)(bytes.Sum(b => b) % 256);
        }

        static byte[] Reply(byte first, byte command, byte[] data)
        {
            var body = new List<byte> { first, command };
            body.AddRange(data);
            var reply = new List<byte> { AnswerStart };
            reply.AddRange(body);
            reply.Add(Sum(body));
            reply.Add(FrameEnd);
            return reply.ToArray();
        }

        /// <summary>解码一帧并给出应答；不是帧的数据不应答</summary>
        public static byte[] Answer(string board, byte[] frame)
        {
            if (frame.Length < 5 || frame[0] != FrameStart || frame[frame.Length - 1] != FrameEnd) return null;
            byte address = frame[1], command = frame[2];
            byte[] data = frame.Skip(3).Take(frame.Length - 5).ToArray();
            if (Sum(frame.Skip(1).Take(frame.Length - 3)) != frame[frame.Length - 2])
            {
                Print("{0} bad checksum", board);
                return Reply(address, ErrorCommand, new byte[0]);
            }
            lock (rows)
            {
                if (!rows.ContainsKey(board)) rows[board] = new Dictionary<byte, List<byte[]>>();
                switch (command)
                {
                    case WriteNormalData:
                        if (data.Length < 2) break;
                        var values = new List<byte[]>();
                        for (int i = 2; i + 6 <= data.Length; i += 6)
                            values.Add(data.Skip(i).Take(6).ToArray());
                        rows[board][data[1]] = values;
                        Print("{0} row {1}: {2}", board, data[1], string.Join(" ", values.Select(DecodeWritten)));
                        break;
                    case LoadTime:
                        if (data.Length < 9) break;
                        Print("{0} time set: {1:00}{2:00}-{3:00}-{4:00} {6:00}:{7:00}:{8:00} (day of week {5})",
                            board, data[1], data[2], data[3], data[4], data[5], data[6], data[7], data[8]);
                        break;
                    case ReadNormalData:
                        if (data.Length < 1) break;
                        byte row = data[0];
                        List<byte[]> kept;
                        if (!rows[board].TryGetValue(row, out kept)) kept = new List<byte[]>();
                        var answer = new List<byte> { (byte)(6 * kept.Count + 2), row };
                        foreach (byte[] value in kept) answer.AddRange(value);
                        Print("{0} read row {1}", board, row);
                        return Reply(row, command, answer.ToArray());
                }
            }
            return Reply(address, command, new byte[0]);
        }

        /// <summary>写入和读出的格式：0-9 为数字，0x0A 为空白，数字 + 0x10 表示其后有小数点</summary>
        static string DecodeWritten(byte[] value)
        {
            string text = "";
            foreach (byte b in value)
            {
                if (b < 0x0A) text += b;
                else if (b >= 0x10 && b < 0x1A) text += (b - 0x10) + ".";
            }
            return text;
        }
    }
}
