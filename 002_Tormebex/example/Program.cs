// 示例：用 Tormebex 库通过 UDP 和 TCP 向汇率板发送命令并打印应答。
// 用法：mono BoardCommandExample.exe [板子IP] [端口] [本地应答端口]
using System;
using System.Linq;
using System.Threading;
using Tormebex;

namespace BoardCommandExample
{
    class Program
    {
        static void Main(string[] args)
        {
            string ip = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 4001;
            int localPort = args.Length > 2 ? int.Parse(args[2]) : 4002;

            // UDP：写第 1 行的两个值（6.85 和 6.9），应答发到本地端口 LocalPort
            var udp = new SendNetCommand(ip, port, 1, Commands.WriteNormalData) { LocalPort = localPort };
            // Byte 1 is the row. The two 6-byte values after it use one byte per position: 0x0A is
            // a blank, a plain byte is a digit, and 0x16 is 6 followed by a decimal point.
            udp.Data = new byte[] { 13, 1, 0x0A, 0x0A, 0x0A, 0x16, 8, 5, 0x0A, 0x0A, 0x0A, 0x0A, 0x16, 9 };
            // C# evaluates arguments left to right, so SendBytes is read before Send(1000) runs.
            Print("UDP " + Commands.WriteNormalData.Name, udp.SendBytes, udp.Send(1000), udp);

            // TCP：写时间，再读回第 1 行
            var tcp = new SendTCPCommand(ip, port, 1, Commands.LoadTime);
            tcp.Connect();
            // Waits at most 50 × 100 ms = 5 s for the connection, then sends whether or not it
            // came up.
            for (int i = 0; i < 50 && !tcp.IsConnected; i++) Thread.Sleep(100);
            // The board simulator reads the eight bytes after the leading 8 as century, year,
            // month, day, day of week, hour, minute and second.
            tcp.Data = new byte[] { 8 }.Concat(Date.DateTimeToBytes(DateTime.Now)).ToArray();
            Print("TCP " + Commands.LoadTime.Name, tcp.SendBytes, tcp.Send(1000), tcp);
            // The connection stays open between the two sends; only the command and its data
            // change.
            tcp.CommandToSend = Commands.ReadNormalData;
            tcp.Data = new byte[] { 1 };
            Print("TCP " + Commands.ReadNormalData.Name, tcp.SendBytes, tcp.Send(1000), tcp);
        }

        static void Print(string what, byte[] sent, byte[] answer, SendCommand command)
        {
            Console.WriteLine("{0}\n  sent:   {1}\n  answer: {2} ({3})", what, Hex(sent), answer == null ? "none" : Hex(answer),
                command.CheckReturnBytes(answer) ? "accepted" : "refused");
        }

        static string Hex(byte[] bytes)
        {
            // For example, { 0x3A, 0x01 } prints as "3A 01".
            return BitConverter.ToString(bytes).Replace("-", " ");
        }
    }
}
