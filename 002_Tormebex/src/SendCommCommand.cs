/*
 * Builds framed command packets, sends them over one serial port shared by every instance, and
 * collects the reply bytes. The port, its settings and the reply buffers are all static, and the
 * static setters throw while the port is open, so configure before Open. Send makes the calling
 * instance the static current, writes the frame (start bytes, address, command bytes, data,
 * checksum, end bytes) up to RetryTimes times, and spins until the DataReceived handler, routed
 * through current, marks the reply finished or WriteTimeout milliseconds pass. CheckReturn then
 * checks the reply's framing, checksum and command byte.
 */
namespace Tormebex
{
    using System;
    using System.Diagnostics;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading;

    //通信串口数据读取
    public class SendCommCommand
    {
        public delegate void ReceiveBytesEventHandler(ReceiveBytesArgs e);

        private const short SendCommandLength = 1;
        /// <summary>
        /// Milliseconds the receive handler sleeps between reads; stays 0 until BaudRate is set,
        /// which makes it four times the rounded-up time of one 10-bit byte, e.g. 9600 baud gives
        /// ceil(10000/9600 = 1.04) = 2, so 8 ms.
        /// </summary>
        public static int delayTime = 0;
        private byte[] addressbytes;
        /// <summary>
        /// Mirrors the port rate only after the BaudRate setter changes it; the static constructor
        /// writes 9600 to the port directly.
        /// </summary>
        private static int baudrate = 9600;
        //校验
        private int checkvalue;
        private static string commname = "";
        private byte[] endbytes;
         
        public string ForecastReturn;
        public static bool IsOpened = false;
        /// <summary>
        /// Cleared by Send and set by the receive handler; Send polls it to stop waiting.
        /// </summary>
        public static bool IsReceiveFinished = false;
        //监听返回是否成功
        private static bool issuccess = false;
        private static Parity parity = Parity.None;
        public event ReceiveBytesEventHandler ReceiveBytes;
        private string portname;
        //重复发送间隔
        public static int RetryInterval = 300;
        //重复发送次数
        public static int RetryTimes = 2;
        /// <summary>
        /// Collects the chunks read during one DataReceived call; cleared by Send and again before
        /// the ReceiveBytes event is raised.
        /// </summary>
        private static byte[] returnbytes = null;
        //返回数据
        public static DataType ReturnData = new DataType();
        private Command sendcommand;
        public DataType SendData;
        public static SerialPort spSendMachine;
        //前数据
        private byte[] startbytes;
        private static byte[] CurrentReturnBytes;//最新的返回值
        private static SendCommCommand current;//正在发送的命令，由它处理返回
        private static StopBits stopbits = StopBits.One;
        /// <summary>
        /// Also the number of milliseconds Send waits for a reply on each attempt.
        /// </summary>
        private static int writetimeout = 1000;
        public static bool IsOpen
        {
            get
            {
                return IsOpened;
            }
        }
        //构造方法
        static SendCommCommand()
        {
            // Configures the shared port once: 8 data bits, 9600 baud, no parity, COM1, and the
            // current writetimeout value read through the getter.
            SendCommCommand.spSendMachine = new System.IO.Ports.SerialPort();

            SendCommCommand.spSendMachine.DataBits = 8;
            SendCommCommand.spSendMachine.BaudRate = 9600;
            SendCommCommand.spSendMachine.Parity = Parity.None;
            SendCommCommand.spSendMachine.PortName = "COM1";
            SendCommCommand.spSendMachine.WriteTimeout = SendCommCommand.WriteTimeout;
            RetryInterval = 1000;
            SendCommCommand.spSendMachine.StopBits = stopbits;
            // The lambda forwards replies only to the instance that last called Send, so only that
            // instance's ReceiveBytes subscribers are notified.
            SendCommCommand.spSendMachine.DataReceived += (sender, e) => { if (current != null) current.spSendMachine_DataReceived(sender, e); };
        }

        /// <summary>
        /// Default frame: address 0, test-communication command, empty data holder; the checksum is
        /// computed when SendBytes is read.
        /// </summary>
        public SendCommCommand()
        {
            this.portname = "";

            this.startbytes = DataType.SendStartBytes;
            this.addressbytes = new byte[1];
            this.sendcommand = Commands.TestCommunication;
            this.SendData = new DataType();
            this.checkvalue = 0;
            this.endbytes = DataType.SendEndBytes;
            this.ForecastReturn = "";
        }
        public SendCommCommand(Command Cmd)
        {
            this.portname = "";
            this.startbytes = DataType.SendStartBytes;
            this.addressbytes = new byte[1];
            this.sendcommand = Commands.TestCommunication;
            // SendData must be set before SetCommandType, because the SendCommand setter computes
            // the checksum from SendData.DataBytes before replacing it.
            this.SendData = new DataType();
            this.checkvalue = 0;
            this.endbytes = DataType.SendEndBytes;
            this.ForecastReturn = "";
            SetCommandType(Cmd);
        }

        public SendCommCommand(Command Cmd, byte Address)
        {
            this.portname = "";
            this.startbytes = DataType.SendStartBytes;
            // Address is set before SetCommandType so the checksum computed inside that call
            // already includes it.
            this.addressbytes = new byte[] { Address };
            this.sendcommand = Commands.TestCommunication;
            this.SendData = new DataType();
            this.checkvalue = 0;
            this.endbytes = DataType.SendEndBytes;
            this.ForecastReturn = "";
            this.SetCommandType(Cmd);
        }
        /// <summary>
        /// Here the Port byte becomes the frame's address byte.
        /// </summary>
        public SendCommCommand(byte Port, Command Cmd)
        {
            InitCommand(Port, Cmd);
        }

        public virtual void InitCommand(byte Port, Command Cmd)
        {
            this.portname = "";
            this.startbytes = DataType.SendStartBytes;
            this.addressbytes = new byte[] { 0xFF };
            this.sendcommand = Commands.TestCommunication;
            this.SendData = new DataType();
            this.checkvalue = 0;
            this.endbytes = DataType.SendEndBytes;
            this.ForecastReturn = "";
            // Overwrites the 0xFF set above, so the address ends up as Port.
            this.addressbytes = new byte[] { Port };
            this.SetCommandType(Cmd);
        }
        public static void Close()
        {
            if (spSendMachine.IsOpen)
            {
                spSendMachine.Close();
            }
            // Re-reads the port state so IsOpened and IsOpen stay in step.
            IsOpened = spSendMachine.IsOpen;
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
        /// Any exception from Open is swallowed and reported as false, leaving IsOpened unchanged;
        /// an already open port returns true without touching IsOpened.
        /// </summary>
        public static bool Open()
        {
            //如果没有打开，则打开数据采集串口
            if (spSendMachine.IsOpen == false)
            {
                try
                {
                    spSendMachine.Open();
                    IsOpened = spSendMachine.IsOpen;
                    return IsOpened;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            else return true;

        }

        /// <summary>
        /// Checks the latest reply collected by the receive handler.
        /// </summary>
        public static bool CheckReturn()
        {
            return CheckReturn(CurrentReturnBytes);
        }

        /// <summary>
        /// The minimum length is start plus end bytes plus three, so a null or shorter reply fails
        /// before any indexing. The start bytes must match the prefix and the end bytes the suffix.
        /// The checksum sums from index 1, whatever the start length, up to the byte before the end
        /// bytes, modulo 256. Example with one start and one end byte: [S, a, b, c, K, E] passes
        /// only if (a + b + c) % 256 == K.
        /// </summary>
        public static bool CheckReturn(byte[] bChecks)
        {
            //先校验返回数值是否正确

            int bChecksLength = DataType.ReceiveStartBytes.Length + DataType.ReceiveEndBytes.Length;
            bChecksLength++;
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

        public static bool CheckReturn(byte command)
        {
            bool succeed = CheckReturn();

            if (!succeed) return false;
            else if (command != CurrentReturnBytes[2]) return false;
            return true;
        }

        public virtual byte[] Send(int sleepTime = 200)
        {
            // Calls the parameterless Send, which already waits for the reply; the extra sleep
            // lets later chunks update CurrentReturnBytes before it is returned.
            Send();

            Thread.Sleep(sleepTime);

            return CurrentReturnBytes;
        }

        public virtual byte[] Send(byte[] bSend, int sleepTime = 200)
        {
            Send(bSend);

            Thread.Sleep(sleepTime);

            return CurrentReturnBytes;
        }

        public static string[] GetPortNames()
        {
            return SerialPort.GetPortNames();
        }


        /// <summary>
        /// Clears both reply buffers and the finished flag, and makes this instance current so the
        /// shared handler reports to it. With the defaults of 2 attempts and 1000 ms it waits up to
        /// about 2 s and returns null if nothing arrives. With RetryTimes at 0 nothing is written.
        /// On a closed port SendOnce writes nothing, yet every attempt still waits out its timeout.
        /// </summary>
        public virtual byte[] Send(byte[] bSend)
        {
            ReturnBytes = null;
            CurrentReturnBytes = null;
            IsReceiveFinished = false;
            current = this;
            for (int re = 0; re < RetryTimes; re++)
            {
                SendOnce(bSend);


                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Polls without sleeping until the handler sets the flag or WriteTimeout
                // milliseconds pass; each attempt resends the whole frame.
                while (!IsReceiveFinished && sw.ElapsedMilliseconds < WriteTimeout)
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
        /// Same flow as Send(byte[]), but the frame comes from SendBytes, which recomputes the
        /// checksum on every write.
        /// </summary>
        public virtual byte[] Send()
        {
            ReturnBytes = null;
            CurrentReturnBytes = null;
            IsReceiveFinished = false;
            current = this;
            for (int re = 0; re < RetryTimes; re++)
            {
                SendOnce();


                Stopwatch sw = new Stopwatch();
                sw.Start();

                while (!IsReceiveFinished && sw.ElapsedMilliseconds < WriteTimeout)
                { }
                if (IsReceiveFinished)
                {
                    break;

                }
                sw.Stop();
            }
            return CurrentReturnBytes;
        }

        private void SendOnce()
        {
            // A closed port is skipped silently, with no error.
            if (spSendMachine.IsOpen)
                spSendMachine.Write(SendBytes, 0, SendBytes.Length);
        }

        private void SendOnce(byte[] bSend)
        {
            if (spSendMachine.IsOpen)
                spSendMachine.Write(bSend, 0, bSend.Length);
        }


        //计算效验值
        public virtual void SetCheckValue()
        {
            checkvalue = 0;
            int i;

            byte[] bCommand = ConvertIntToByteArray(this.sendcommand.Value);
            i = 0;
            for (; i < bCommand.Length; i++)
            {
                checkvalue = checkvalue + bCommand[i];
            }
            i = 0;
            for (; i < this.SendData.DataBytes.Length; i++)
            {
                checkvalue = checkvalue + this.SendData.DataBytes[i];
            }
            i = 0;
            for (; i < this.addressbytes.Length; i++)
            {
                checkvalue = checkvalue + this.addressbytes[i];
            }
            checkvalue = checkvalue % 256;
        }

        public void SetCommandType(Command Cmd)
        {
            this.SendCommand = Cmd;
        }

        /// <summary>
        /// Runs on the port's event thread. It keeps reading while bytes are waiting, sleeping
        /// delayTime between reads so that bytes still arriving join the same reply. Then it
        /// publishes the reply to CurrentReturnBytes, sets the finished flag and fills ReturnData.
        /// An InvalidOperationException during the read, such as the port closing, is swallowed,
        /// and the finally block still releases a waiting Send.
        /// </summary>
        private void spSendMachine_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            if (e.EventType == SerialData.Chars)
            {

                issuccess = false;
                try
                {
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
                        Thread.Sleep(delayTime);
                    }

                    CurrentReturnBytes = SendCommCommand.ReturnBytes;


                    IsReceiveFinished = true;

                    // ReturnBytes is cleared only when someone subscribes to the event; with no
                    // subscriber, a later DataReceived call appends to it, so CurrentReturnBytes
                    // grows until Send clears it.
                    if (ReceiveBytes != null && ReturnBytes != null && ReturnBytes.Length > 0)
                    {
                        ReturnBytes = null;
                        ReceiveBytes(new ReceiveBytesArgs(CurrentReturnBytes));
                    }
                    ReturnData.Init(CurrentReturnBytes);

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

        public override string ToString()
        {

            // Each byte becomes two uppercase hex digits plus a space, e.g. [0x0A, 0xFF] gives "0A
            // FF ".
            return String.Concat(SendBytes.Select(k => Convert.ToString(k, 16).ToUpper().PadLeft(2, '0') + " ").ToArray());

        }

        /// <summary>
        /// Setting the address recomputes the checksum.
        /// </summary>
        public byte[] AddressBytes
        {
            get { return this.addressbytes; }
            set
            {
                this.addressbytes = value;
                this.SetCheckValue();
            }
        }

        /// <summary>
        /// Throws only if the value differs from the port's rate while the port is open. delayTime
        /// is recomputed on every set, e.g. 115200 baud gives ceil(0.087) = 1, so 4 ms.
        /// </summary>
        public static int BaudRate
        {
            get
            {
                return baudrate;
            }
            set
            {

                if (spSendMachine.BaudRate != value)
                {
                    if (spSendMachine.IsOpen) throw new InvalidOperationException();
                    spSendMachine.BaudRate = baudrate = value;
                }
                double byteTime = 10.0 * 1000.0 / value;
                byteTime = Math.Ceiling(byteTime);
                delayTime = (int)byteTime * 4;
            }
        }

        public byte CheckValue
        {
            get
            {
                // Recomputes the checksum on each read, so it reflects the current address,
                // command and data.
                this.SetCheckValue();
                return (byte)(this.checkvalue % 256);
            }
        }

        /// <summary>
        /// An empty value or the port's current name leaves the port untouched, yet commname still
        /// takes the value, including "".
        /// </summary>
        public static string CommName
        {
            get
            {
                return commname;
            }
            set
            {
                if (spSendMachine.PortName != value && value != "")
                {
                    if (spSendMachine.IsOpen) throw new InvalidOperationException();
                    spSendMachine.PortName = commname = value;
                }
                commname = value;
            }
        }

        /// <summary>
        /// Reads and writes the data array of SendData; setting it recomputes the checksum.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return this.SendData.DataBytes;
            }
            set
            {
                this.SendData.DataBytes = value;
                this.SetCheckValue();
            }
        }

        public byte[] EndBytes
        {
            get
            {
                return endbytes;
            }
            set
            {
                endbytes = value;
            }
        }

        public static bool IsSuccess
        {
            get
            {
                return issuccess;
            }
        }

        /// <summary>
        /// Throws whenever the port is open, even when the value is unchanged.
        /// </summary>
        public static Parity Parity
        {
            get { return parity; }
            set
            {
                if (spSendMachine.IsOpen) throw new InvalidOperationException();
                spSendMachine.Parity = parity = value;
            }
        }

        public string PortName
        {
            set
            {
                // portname is stored before the open check, so it changes even when the setter
                // then throws.
                portname = value;
                if (spSendMachine.IsOpen) throw new InvalidOperationException();
                spSendMachine.PortName = value;
            }
        }
        //接收返回数据
        public static byte[] ReturnBytes { get { return returnbytes; } set { returnbytes = value; } }

        /// <summary>
        /// Example with start [S], address 01, command bytes [A1, 03], data [10] and end [E]: S 01
        /// A1 03 10 B5 E.
        /// </summary>
        public byte[] SendBytes
        {
            get
            {
                this.SetCheckValue();
                byte[] bCommand = ConvertIntToByteArray(this.sendcommand.Value);

                return this.startbytes.Concat(this.addressbytes).Concat(bCommand).Concat(this.SendData.DataBytes).Concat(new byte[] { (byte)(checkvalue % 256) }).Concat(this.endbytes).ToArray();
            }

        }

        public Command SendCommand
        {
            get
            {
                return this.sendcommand;
            }
            set
            {
                // SetCheckValue runs before SendData is replaced, so the checksum computed here
                // uses the previous data. The static ReturnData is swapped for every instance.
                this.sendcommand = value;
                this.SetCheckValue();
                ReturnData = DataType.ReturnDataFactory(this.sendcommand.Name);
                SendData = DataType.SendDataFactory(this.sendcommand.Name);
            }
        }

        public byte[] StartBytes
        {
            get
            {
                return startbytes;
            }
            set
            {
                startbytes = value;
            }
        }
        public static StopBits StopBits
        {
            get { return stopbits; }
            set
            {
                if (spSendMachine.IsOpen) throw new InvalidOperationException();
                spSendMachine.StopBits = stopbits = value;
            }
        }

        /// <summary>
        /// Changes both the port's write timeout and the wait per attempt in Send; throws while the
        /// port is open.
        /// </summary>
        public static int WriteTimeout
        {
            get { return writetimeout; }
            set
            {
                if (spSendMachine.IsOpen) throw new InvalidOperationException();
                spSendMachine.WriteTimeout = writetimeout = value;
            }
        }

        /// <summary>
        /// Holds the reply array passed in; the array is not copied.
        /// </summary>
        public class ReceiveBytesArgs : EventArgs
        {
            public readonly byte[] DataBytes;


            public ReceiveBytesArgs(byte[] bts)
            {
                DataBytes = bts;
            }

        }
    }
}
