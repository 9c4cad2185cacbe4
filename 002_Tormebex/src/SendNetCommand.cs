/*
 * Sends a command's bytes to a target over UDP and waits a limited time for a reply that arrives
 * on a separately bound local port. Setting LocalPort opens a receiving socket. Its asynchronous
 * callback keeps re-arming itself, stores each datagram in ReturnBytes and sets isReceiveFinished.
 * SendNetData resets that shared state under a lock, sends through its own UdpClient and polls the
 * flag. A reply is seen only after LocalPort has been set.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;

namespace Tormebex {
    public class SendNetCommand : SendCommand {
        /// <summary>
        /// 阻塞等待的时间
        /// </summary>
        public static int DefaultSleepTime = -1;

        public bool isExitProcess = false;
        private Socket sockReceive = null;

        private EndPoint epBind = null;   //用于保存客户端请求的端口等信息
        private byte[] RecvBuffer = null;       //用来保存客户端发过来的数据

        private byte[] ReturnBytes = null;

        public int LocalPort {
            get { return localport; }
            set {
                // A negative value only records the port. Zero or more closes any earlier receive
                // socket and binds a new one on all IPv4 interfaces.
                if (value > -1) {
                    try {
                        //开启来接受消息
                        RecvBuffer = new byte[8192];
                        if (sockReceive != null) sockReceive.Close();
                        sockReceive = new System.Net.Sockets.Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
                        IPEndPoint tmpIpe = new IPEndPoint(IPAddress.Any, value);
                        sockReceive.Bind(tmpIpe);
                        epBind = tmpIpe;
                        sockReceive.BeginReceiveFrom(RecvBuffer, 0, RecvBuffer.Length, SocketFlags.None, ref epBind, new AsyncCallback(CallReceive), sockReceive);
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                }

                localport = value;
            }
        }

        /// <summary>
        /// Runs when each receive completes. It copies only the bytes actually read (for example 12
        /// of the 8192-byte buffer) into ReturnBytes and signals the waiting sender. It then starts
        /// the next receive on the same buffer so later replies keep arriving. An exception stops
        /// the re-arming.
        /// </summary>
        private void CallReceive(IAsyncResult ar) {
            Socket tempSockReceive = (Socket)ar.AsyncState;
            try {
                tempSockReceive.Blocking = true;
                ar.AsyncWaitHandle.WaitOne();
                if (ar.IsCompleted) {
                    int bytesRead = tempSockReceive.EndReceiveFrom(ar, ref epBind);
                    ReturnBytes = RecvBuffer.Take(bytesRead).ToArray();
                    isReceiveFinished = true;
                }
                tempSockReceive.Blocking = false;
                tempSockReceive.BeginReceiveFrom(RecvBuffer, 0, RecvBuffer.Length, SocketFlags.None, ref epBind, new AsyncCallback(CallReceive), tempSockReceive);
            }
            catch (Exception) {
            }
        }


        private bool isReceiveFinished = false;

        int localport = -1;
        
        public IPEndPoint ipEndPoint = null;     //目标主机地址


        UdpClient client = new UdpClient();

        public SendNetCommand() :
            base("COM1", 19200, 8, StopBits.One, Parity.None) {
        }

        public SendNetCommand(string strIPAddress,int udpPort, byte boardAddress, Command cmd) :
            base("COM1", 19200, 8, StopBits.One, Parity.None) {
            Initialize(strIPAddress, udpPort);
            AddressBytes = new byte[] { boardAddress };
            CommandToSend = cmd;
        }

        /// <summary>
        /// 指定集中器的情况下创建对象
        /// </summary>
        /// <param name="strIPAddress"></param>
        /// <param name="udpPort"></param>
        public SendNetCommand(string strIPAddress, int udpPort) :
            base("COM1", 19200, 8, StopBits.One, Parity.None) {
            Initialize(strIPAddress, udpPort);
        }

        public void Initialize(string strIPAddress, int udpPort) {
            string[] strs = strIPAddress.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            byte[] ips = strs.Select(k => Convert.ToByte(k)).ToArray();
            ipEndPoint = new IPEndPoint(new System.Net.IPAddress(ips), udpPort);
        }

        public override byte[] Send(int sleepTime = 1000) {
            return SendNetData(SendBytes, sleepTime);
        }

        private byte[] SendNetData(byte[] bts,int sleepTime=1000) {
            // The lock stops two sends on one instance from clearing each other's reply state. The
            // flag and ReturnBytes are reset before the datagram goes out.
            lock (this) {
                if (DefaultSleepTime > 0) sleepTime = DefaultSleepTime;

                ReturnBytes = null;
                isReceiveFinished = false;

                Stopwatch sw = new Stopwatch();
                client.Send(bts, bts.Length, ipEndPoint);
                sw.Start();

                // Polls every 10 ms. With sleepTime 1000 it stops after about a second and returns
                // null if no datagram arrived.
                while (!isReceiveFinished) {
                    Thread.Sleep(10);
                    if (sw.ElapsedMilliseconds >= sleepTime) {
                        break;
                    }
                }

                return ReturnBytes;
            }
        }
    }
}
