/*
 * Uses the same framed protocol as SendCommCommand, except that each instance owns its own
 * SerialPort, settings and reply buffers. The constructor runs InitCommand to set the frame
 * defaults and subscribe the receive handler, then applies the port settings; all setters throw
 * once the port is open. Send writes SendBytes or the given bytes up to RetryTimes times, spinning
 * up to sleepTime milliseconds per attempt until the handler marks the reply finished, and returns
 * the collected bytes or null. CheckReturnBytes checks framing, checksum and command byte, and
 * SendBytes fills its checksum through CalcCheckByte.
 */
namespace Tormebex
{
    using System;
    using System.Diagnostics;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading;

    //目标数据发送接收类
    public class SendCommand : ICommand
    {
        //收到信息的委托
        public delegate void ReceiveBytesEventHandler(ReceiveBytesArgs e);

        public event ReceiveBytesEventHandler ReceiveBytes;

        /// <summary>
        /// The latest complete reply, set by the receive handler and cleared at the start of each
        /// Send.
        /// </summary>
        private byte[] CurrentReturnBytes;
        /// <summary>
        /// 延迟偏差
        /// </summary>
        public static int Deviation
        {
            get { return SendCommand.deviation; }
            set { SendCommand.deviation = value; }
        }
        //构造函数
        public SendCommand(string portName = "COM1", int baudRate = 19200, int dataBits = 8, StopBits stopBits = StopBits.One, Parity parity = Parity.None)
        {
            InitCommand();//初始化

            BaudRate = baudRate;
           

            PortName = portName;
           

            StopBits = stopBits;
            
            Parity = parity;
            //为serialport 分配空间
            spSendMachine.PortName = portName;
            spSendMachine.BaudRate = baudRate;
            spSendMachine.DataBits = dataBits;
            spSendMachine.StopBits = stopBits;
            spSendMachine.Parity = parity;
            
        }
        /// <summary>
        /// Each call adds another DataReceived subscription, so calling it again on the same
        /// instance runs the handler that many times per reception.
        /// </summary>
        public virtual void InitCommand()
        {
            this.StartBytes = DataType.SendStartBytes;
            this.AddressBytes = new byte[1];
            this.CommandToSend = Commands.TestCommunication;
            this.CheckValue = 0;
            this.EndBytes = DataType.SendEndBytes;
            this.Data = new byte[] { };

            this.spSendMachine.DataReceived += spSendMachine_DataReceived;//增加response监听方法
            // Replaces the field default of 200 with 1000; this only works because the port has
            // not been opened yet.
            WriteTimeout = 1000;
        }
        /// <summary>
        /// Sets only the port's write timeout; Send waits by its own sleepTime, not by this value.
        /// </summary>
        public int WriteTimeout { get { return writetimeout; } 
            set {
                if (spSendMachine.IsOpen) throw new InvalidOperationException();
                spSendMachine.WriteTimeout= value;
                writetimeout = value; }
        }
        public byte[] AddressBytes { get; set; }

        public Command CommandToSend { get; set; }

        public byte[] Data { get; set; }
        /// <summary>
        /// 响应等待时间
        /// </summary>
        public int DelayTime { get { return this.delaytime; } }
        /// <summary>
        /// 端口编号
        /// </summary>
        public string PortName {
            get
            {
                return this.spSendMachine.PortName;
            }
            set
            {
                // An empty or unchanged name is ignored, so the open check does not run for it.
                if (this.spSendMachine.PortName != value && value != "")
                {
                    if (spSendMachine.IsOpen) throw new InvalidOperationException();
                    this.spSendMachine.PortName =value ;
                }
               
            }
        }
        
        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate
        {
            get
            {
                return this.spSendMachine.BaudRate;
            }
            set
            {
                // Throws only if the rate differs while the port is open; delaytime is recomputed
                // on every set.
                if (spSendMachine.BaudRate != value)
                {
                    if (spSendMachine.IsOpen) throw new InvalidOperationException();
                    this.spSendMachine.BaudRate = value;
                }
                double byteTime = 10.0 * 1000.0 / value;
                byteTime = Math.Ceiling(byteTime);
                this.delaytime = (int)byteTime * Deviation;
               
            }
        }
        /// <summary>
        /// 停止位
        /// </summary>
        public StopBits StopBits { get {
                return spSendMachine.StopBits;
            } set {
                if (spSendMachine.IsOpen) throw new InvalidOperationException();
                this.spSendMachine.StopBits = value;
            } }

        /// <summary>
        /// Default replaced by the 1000 set in InitCommand.
        /// </summary>
        private  int writetimeout=200;

        private int delaytime=0;
        /// <summary>
        /// 检测值
        /// </summary>
        public byte CheckValue { get; set; }

        private byte[] EndBytes { get; set; }
        /// <summary>
        /// 端口是否已经打开
        /// </summary>
        public bool IsOpen { get { return this.spSendMachine.IsOpen; } }
        /// <summary>
        /// 接收完成
        /// </summary>
        public bool IsReceiveFinished = false;

        /// <summary>
        /// 重复发送间隔时间
        /// </summary>
        public int RetryInterval = 300;
        /// <summary>
        /// 重复发送次数
        /// </summary>
        public int RetryTimes = 2;
        /// <summary>
        /// 串口发送结构
        /// </summary>
        private SerialPort spSendMachine = new SerialPort();
        
        /// <summary>
        /// 校验位
        /// </summary>
        private Parity parity= Parity.None;

        private byte[] returnbytes;
        /// <summary>
        /// 关闭端口
        /// </summary>
        public void Close()
        {
            if (spSendMachine.IsOpen) spSendMachine.Close();
        }
        //将uint型转换为byte数组，去掉值为0和255的字节并按高位在前排列
        private static byte[] ConvertIntToByteArray(uint IntNumber)
        {
            byte[] result = new byte[4];
            result[0] = (byte)(IntNumber & 0xFF);
            result[1] = (byte)((IntNumber & 0xFF00) >> 8);
            result[2] = (byte)((IntNumber & 0xFF0000) >> 16);
            result[3] = (byte)((IntNumber >> 24) & 0xFF);
            return result.Where(k => !k.Equals(255) && !k.Equals(0)).Reverse().ToArray();
        }
        /// <summary>
        /// 打开端口
        /// </summary>
        /// <returns></returns>
        public bool Open()
        {
            //如果没有打开，则打开数据采集串口

            if (spSendMachine.IsOpen == false)
            {
                try
                {
                    this.spSendMachine.Open();
                    return IsOpen;

                }
                catch (Exception ex)
                {
                    return false;
                }


            }
            else return true;


        }
        /// <summary>
        /// 校验返回数据是否符合规则
        /// </summary>
        /// <returns></returns>
        public bool CheckReturnBytes()
        {
            return CheckReturnBytes(this.CurrentReturnBytes);
        }
        /// <summary>
        /// 校验返回数据是否符合规则
        /// </summary>
        /// <param name="bChecks"></param>
        /// <returns></returns>
        public virtual bool CheckReturnBytes(byte[] bChecks)
        {
            //先校验返回数值是否正确

            int bChecksLength = DataType.ReceiveStartBytes.Length + DataType.ReceiveEndBytes.Length;
            bChecksLength += this.CommandToSend.Size;
            bChecksLength += 2;
            if (bChecks == null || bChecks.Length < (bChecksLength))
            {
                return false;
            }



            for (int i = 0; i < DataType.ReceiveStartBytes.Length; i++)
                if (bChecks[i] != DataType.ReceiveStartBytes[i]) return false;
            int iEnd = 0;
            for (int i = bChecks.Length - DataType.ReceiveEndBytes.Length; i < bChecks.Length; i++)
            {

                if (bChecks[i] != DataType.ReceiveEndBytes[iEnd]) return false;
                iEnd++;
            }
           


            byte cByte = 0x0;
            for (int i = 1; i < bChecks.Length - DataType.ReceiveEndBytes.Length - 1; i++)
            {
                cByte = (byte)((cByte + bChecks[i]) % 256);
            }
            bool isCheckSum = cByte == bChecks[bChecks.Length - DataType.ReceiveEndBytes.Length - 1];



            // A reply whose byte at index 2 is 0x58 is rejected even when its checksum is right.
            if (bChecks[2] == 0x58) return false;
            else return isCheckSum;
        }
        /// <summary>
        /// 校验返回数据是否符合规则
        /// </summary>
        /// <param name="bChecks"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public virtual bool CheckReturnBytes(byte[] bChecks, byte command)
        {
            bool succeed = CheckReturnBytes(bChecks);

            if (!succeed) return false;
            else if (command != bChecks[2]) return false;

            return true;
        }
        /// <summary>
        /// 获取所有端口列表
        /// </summary>
        /// <returns></returns>
        public static string[] GetPortNames()
        {
            return SerialPort.GetPortNames();
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="sendBytes">发送字节</param>
        /// <param name="sleepTime">间隔时间</param>
        /// <returns></returns>
        public virtual byte[] Send(byte[] sendBytes, int sleepTime = 200)
        {
            if (!spSendMachine.IsOpen) return null;


            ReturnBytes = null;
            CurrentReturnBytes = null;
            IsReceiveFinished = false;
            for (int re = 0; re < RetryTimes; re++)
            {
                SendOnce(sendBytes);


                Stopwatch sw = new Stopwatch();
                sw.Start();



                // Polls without sleeping; the handler thread sets the flag that ends the loop.
                while (!IsReceiveFinished && sw.ElapsedMilliseconds < sleepTime)
                { }
                if (IsReceiveFinished)
                {
                    break;

                }
                sw.Stop();


            }
            return CurrentReturnBytes;


        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="sleepTime">间隔时间</param>
        /// <returns></returns>
        public virtual byte[] Send(int sleepTime = 200)
        {

            if (!spSendMachine.IsOpen) return null;

            ReturnBytes = null;
            CurrentReturnBytes = null;
            IsReceiveFinished = false;
            for (int re = 0; re < RetryTimes; re++)
            {
                SendOnce();


                Stopwatch sw = new Stopwatch();
                sw.Start();

                while (!IsReceiveFinished && sw.ElapsedMilliseconds < sleepTime)
                { }
                sw.Stop();
                if (IsReceiveFinished)
                {
                    break;

                }



            }
            return CurrentReturnBytes;
        }
        /// <summary>
        /// 发送
        /// </summary>
        private void SendOnce()
        {
            SendOnce(this.SendBytes);
        }
        /// <summary>
        /// 发送
        /// </summary>
        private void SendOnce(byte [] bSend)
        {
            if (spSendMachine.IsOpen)
                spSendMachine.Write(bSend, 0, bSend.Length);
        }
        /// <summary>
        /// 计算效验字节
        /// </summary>
        public byte[] CalcCheckByte(byte[] checkBytes)
        {
            int checkValue = 0;
            for (int i = DataType.ReceiveStartBytes.Length; i < checkBytes.Length - 2; i++)
            {

                checkValue = (checkValue + checkBytes[i]) % 256;
            }

            return new byte[] { (byte)checkValue };
        }
        /// <summary>
        /// 计算效验字节
        /// </summary>
        public byte[] CalcCheckByte()
        {
            // Reading SendBytes here also updates CheckValue.
            return CalcCheckByte(SendBytes);
        }
        /// <summary>
        /// 返回处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spSendMachine_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            if (e.EventType == SerialData.Chars)
            {

                try {
                    while (spSendMachine.BytesToRead > 0)
                    {


                        byte[] curReadData = new byte[spSendMachine.BytesToRead];
                        spSendMachine.Read(curReadData, 0, curReadData.Length);
                        if (ReturnBytes != null)
                        {
                            ReturnBytes = ReturnBytes.Concat(curReadData).ToArray();


                        }
                        else
                        {

                            ReturnBytes = curReadData;

                        }
                        Thread.Sleep(delaytime);
                    }

                    CurrentReturnBytes = this.ReturnBytes;

                    this.IsReceiveFinished = true;




                    if (ReceiveBytes != null && ReturnBytes != null && ReturnBytes.Length > 0)
                    {
                        ReturnBytes = null;
                        ReceiveBytes(new ReceiveBytesArgs(CurrentReturnBytes));
                    }

                }
                catch (InvalidOperationException ex)
                {

                }
                finally
                {
                    IsReceiveFinished = true;
                }
            }

        }
        /// <summary>
        /// 校验位
        /// </summary>
        public Parity Parity { get { return parity; }
            set
            {
                // Throws whenever the port is open, even when the value is unchanged.
                if (spSendMachine.IsOpen) throw new InvalidOperationException();
                this.spSendMachine.Parity = parity = value;
            }
        }
        /// <summary>
        /// 返回值
        /// </summary>
        internal byte[] ReturnBytes { get { return returnbytes; } set { returnbytes = value; } }

        public byte[] SendBytes
        {
            get
            {
                byte[] bCommand = ConvertIntToByteArray(this.CommandToSend.Value);


                byte[] willSend = this.StartBytes.Concat(this.AddressBytes).Concat(bCommand).Concat(this.Data).ToArray();

                // The current CheckValue and the end bytes are appended only as filler, so the
                // last-two-bytes rule in CalcCheckByte excludes them. The new checksum is then
                // stored in CheckValue, so every read of SendBytes, including ToString, changes
                // that property.
                this.CheckValue = this.CalcCheckByte(willSend.Concat(new byte[] { this.CheckValue }).Concat(this.EndBytes).ToArray())[0];
                return this.StartBytes.Concat(this.AddressBytes).Concat(bCommand).Concat(this.Data).Concat(new byte[] { this.CheckValue }).Concat(this.EndBytes).ToArray();
            }
        }

        /// <summary>
        /// 起始字节
        /// </summary>
        private byte[] StartBytes { get; set; }
        /// <summary>
        /// 打印
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each byte becomes two uppercase hex digits plus a space.
            return String.Concat(SendBytes.Select(k => Convert.ToString(k, 16).ToUpper().PadLeft(2, '0') + " ").ToArray());
        }
        /// <summary>
        /// 获取波特率数组
        /// </summary>
        /// <returns></returns>
        public static string[] GetCommBaudRates()
        {
            // Returns only display strings; nothing here applies them to the port.
            return new string[] { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
        }
        /// <summary>
        /// 消息返回接口
        /// </summary>
        public class ReceiveBytesArgs : EventArgs
        {
            public readonly byte[] DataBytes;
            public ReceiveBytesArgs(byte[] receiveBytes)
            {
                DataBytes = receiveBytes;
            }
        }


        /// <summary>
        /// Default multiplier of 4 byte-times used for delaytime.
        /// </summary>
        private static int deviation = 4;
    }
}
