/*
 * Sends a command's bytes over a TCP session and waits a limited time for the next data the
 * session receives. Initialize parses the address and creates the session with its receive
 * handler. The handler stores each incoming chunk in ReturnBytes and sets isReceiveFinished.
 * SendNetData resets that state under a lock, connects if needed, sends, and then waits for the
 * flag or the timeout.
 */
using System;
using System.Net;
using System.Diagnostics;
using SuperSocket.ClientEngine;
using System.IO.Ports;
using System.Linq;

namespace Tormebex {
    public class SendTCPCommand : SendCommand {
        /// <summary>
        /// 阻塞等待的时间
        /// </summary>
        public static int DefaultSleepTime = -1;

        static byte[] RecvBuffer = null;
        byte[] ReturnBytes = null;

        private IPEndPoint ipDstEndPoint = null;     //目标主机地址

        AsyncTcpSession TcpClient = null;

        bool isReceiveFinished = false;

        public bool isExitProcess = false;

        public SendTCPCommand() :
            base("COM1", 19200, 8, StopBits.One, Parity.None) {
        }

        public SendTCPCommand(string strIPAddress, int tcpPort, byte boardAddress, Command cmd) :
            base("COM1", 19200, 8, StopBits.One, Parity.None) {
            Initialize(strIPAddress, tcpPort);
            AddressBytes = new byte[] { boardAddress };
            CommandToSend = cmd;
        }

        public SendTCPCommand(string strIPAddress, int tcpPort) :
            base("COM1", 19200, 8, StopBits.One, Parity.None) {
            Initialize(strIPAddress, tcpPort);
        }

        public void Initialize(string strIPAddress, int tcpPort) {
            // IPAddress.Parse needs a valid address literal. Initialize must run before Connect,
            // IsConnected or Send, because it creates TcpClient.
            ipDstEndPoint = new IPEndPoint(IPAddress.Parse(strIPAddress), tcpPort);
            TcpClient = new AsyncTcpSession();
            TcpClient.DataReceived += TcpClient_DataReceived;
        }

        private void TcpClient_DataReceived(object sender, DataEventArgs e) {
            // Copies only the segment from Offset for Length bytes, since Data can be a larger
            // buffer. A later chunk overwrites an earlier one.
            ReturnBytes = e.Data.Skip(e.Offset).Take(e.Length).ToArray();
            isReceiveFinished = true;
        }

        public override byte[] Send(int sleepTime = 1000) {
            return SendNetData(SendBytes, sleepTime);
        }

        public bool IsConnected { get { return TcpClient.IsConnected; } }
        public bool Connect() {
            TcpClient.Connect(ipDstEndPoint);
            return TcpClient.IsConnected;
        }

        private byte[] SendNetData(byte[] bts, int sleepTime = 1000) {
            lock (this) {
                if (DefaultSleepTime > 0) sleepTime = DefaultSleepTime;

                ReturnBytes = null;
                isReceiveFinished = false;

                // A failed connect is swallowed here and shows up as a null result instead of an
                // exception.
                if (TcpClient.IsConnected == false) {
                    try {
                        TcpClient.Connect(ipDstEndPoint);
                    }
                    catch {

                    }
                }

                if (TcpClient.IsConnected == false) return null;

                TcpClient.Send(bts, 0, bts.Length);

                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Spins without sleeping until the handler sets the flag or sleepTime milliseconds
                // pass. Null means no data arrived.
                while (!isReceiveFinished) {
                    if (sw.ElapsedMilliseconds >= sleepTime) {
                        break;
                    }
                }

                return ReturnBytes;
            }
        }

        public override string ToString() {
            string str = ipDstEndPoint.Address.ToString() + ":" + ipDstEndPoint.Port.ToString();
            string strSend = string.Concat(SendBytes.Select(k => Convert.ToString(k, 16).PadLeft(2, '0') + " ").ToArray());
            return str + " " + strSend;
        }
    }
}
