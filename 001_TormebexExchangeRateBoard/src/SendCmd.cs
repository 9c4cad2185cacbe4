/*
 * Encodes board rows as fixed-width digit bytes, sends them to a board over the network or a
 * serial port, and decodes rows read back over the network. Each numeric field becomes six bytes:
 * one byte per digit, the digit before a decimal point raised by 0x10, and 0x0A filler on the
 * left. BytesToFloat reverses this encoding. The write transport is static state set by
 * constructing a SendCmd, so the chosen mode applies to every later static call. Reads and clock
 * updates always go over the network.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tormebex.Utils;

namespace Tormebex.ExchangeRateBoard
{
    public class SendCmd
    {
        public static int Port = 4001;
        private static FrmMain.CommunicationMode _mode = FrmMain.CommunicationMode.Tcpip;

        private static SendCommand _commCmd;
        /// <summary>
        /// Constructing an instance only switches the shared static mode. For Comm it also creates
        /// the serial sender on COM1 at 19200 baud, 8N1, without opening it.
        /// </summary>
        public SendCmd(FrmMain.CommunicationMode mode)
        {
             _mode = mode;
            switch (mode)
            {
                case FrmMain.CommunicationMode.Tcpip:
                    break;

                case FrmMain.CommunicationMode.Comm:
                    _commCmd = new SendCommand("COM1", 19200, 8, System.IO.Ports.StopBits.One, System.IO.Ports.Parity.None);
                    break;
            }
        }

        private static byte[] Action(string ip, byte index, float[] datas)
        {
            List<byte> values = new List<byte>();
            foreach (float data in datas)
            {
                values.AddRange(FloatToBytes(data,6));
            }
            // The frame is [length, row index, fields...], and the length counts the index byte.
            // Two fields give 12 bytes, adding the index makes 13, and so the 14-byte frame starts
            // with 13.
            values.Insert(0, index);
            values.Insert(0, (byte)values.Count);
            switch (_mode)
            {
                case FrmMain.CommunicationMode.Tcpip:
                    return UdpSend(ip, values.ToArray());

                case FrmMain.CommunicationMode.Comm:
                    return CommSend(ip, values.ToArray());
            }
            return null;
        }

        /// <summary>
        /// Uses the same framing as the float overload, but the fields arrive as grid text and are
        /// encoded by StringDataToBytes.
        /// </summary>
        public static byte[] Action(string ip, byte index, string[] datas)
        {
            List<byte> values = new List<byte>();
            foreach (string data in datas)
            {
                values.AddRange(StringDataToBytes(data, 6));
            }
            values.Insert(0, index);
            values.Insert(0, (byte)values.Count);
            switch (_mode)
            {
                case FrmMain.CommunicationMode.Tcpip:
                    return UdpSend(ip, values.ToArray());

                case FrmMain.CommunicationMode.Comm:
                    return CommSend(ip, values.ToArray());
            }
            return null;
        }

        private static byte[] UdpSend(string ip, byte[] dataBytes)
        {
            SendNetCommand sc = new SendNetCommand(ip, Port, 1, new Command("write normal", 99u, "", 1));
            sc.Data = dataBytes;
            return sc.Send(500);
        }
        /// <summary>
        /// In serial mode the ip argument is a bus address converted to one byte, so it must be a
        /// number from 0 to 255. The port is opened before every send.
        /// </summary>
        private static byte[] CommSend(string ip, byte[] dataBytes)
        {
            if (_commCmd == null) _commCmd = new SendCommand("COM1", 19200, 8, System.IO.Ports.StopBits.One, System.IO.Ports.Parity.None);
            _commCmd.Data = dataBytes;
            _commCmd.AddressBytes = new byte[] { Convert.ToByte(ip) };
            _commCmd.CommandToSend = Commands.WriteNormalData;
            _commCmd.Open();
            return _commCmd.Send(500);
        }

        private static byte[] FloatToBytes(float f,int len)
        {
            string str = f.ToString();
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < str.Length; i++)
			{
                if (str[i] == '.') bytes[i - 1] += 0x010;
                else bytes.Add(Convert.ToByte(str[i].ToString()));
			}

            List<byte> realBytes = new List<byte>();
            if (bytes.Count < len)
            {
                for (int i = 0; i < len - bytes.Count; i++)
                {
                    realBytes.Add(0x0A);
                }
            }
            else if (bytes.Count > len) bytes.RemoveRange(len, bytes.Count - len);

            realBytes.AddRange(bytes.ToArray());
            return realBytes.ToArray();
        }
        /// <summary>
        /// Each character must be a digit or '.', and a '.' must come after a digit; anything else
        /// makes Convert.ToByte or the list index throw. For example, "12.5" gives 1, then 2 raised
        /// to 0x12, then 5, padded to 0A 0A 0A 01 12 05. More than len digits keeps only the first
        /// len.
        /// </summary>
        private static byte[] StringDataToBytes(string str, int len)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '.') bytes[bytes.Count - 1] += 0x010;
                else bytes.Add(Convert.ToByte(str[i].ToString()));
            }

            List<byte> realBytes = new List<byte>();
            if (bytes.Count < len)
            {
                for (int i = 0; i < len - bytes.Count; i++)
                {
                    realBytes.Add(0x0A);
                }
            }
            else if (bytes.Count > len) bytes.RemoveRange(len, bytes.Count - len);

            realBytes.AddRange(bytes.ToArray());
            return realBytes.ToArray();
        }

        /// <summary>
        /// Bytes below 0x0A are digits, 0x0A to 0x0F are skipped as filler, and 0x10 or above is a
        /// digit followed by '.'. So 0A 0A 0A 01 12 05 reads back as "12.5", and all filler gives
        /// an empty string and therefore 0.
        /// </summary>
        public static float BytesToFloat(byte[] bytes)
        {
            string str = "";
            foreach (byte b in bytes)
            {
                if (b < 0x0A) str += b.ToString();
                else if (b >= 0x10) str += string.Format("{0}.", b - 0x010);
            }

            if (string.IsNullOrEmpty(str)) return 0;
            else return Convert.ToSingle(str);
        }

        /// <summary>
        /// Reads rows 0 to maxCount-1 one request at a time and keeps only the first field of each
        /// reply, bytes 5 to 10. One missing reply discards everything read so far and returns
        /// null.
        /// </summary>
        public static List<float> GetValues(string ip,int maxCount)
        {
            List<float> datas = new List<float>();
            for (int i = 0; i < maxCount; i++)
            {
                SendNetCommand com = new SendNetCommand(ip, Port, 1, Commands.ReadNormalData);
                com.Data = new byte[] { (byte)i };
                byte[] dataBytes = com.Send(500);

                if (dataBytes == null) return null;
                datas.Add(BytesToFloat(dataBytes.Skip(5).Take(6).ToArray()));
            }

            return datas;
        }

        public static BoardRow GetRowValues(string ip,int rowIndex)
        {
            SendNetCommand com = new SendNetCommand(ip, Port, 1, Commands.ReadNormalData);
            com.Data = new byte[] { (byte)rowIndex };
            byte[] dataBytes = com.Send(1000);

            if (dataBytes == null) return null;
            List<float> datas = new List<float>();
            // The field count is byte 3 minus 2, divided by 6. A value of 14 gives two fields,
            // read from offsets 5-10 and 11-16, and byte 1 becomes the row index.
            int dataCount = (dataBytes[3] - 2)/6;
            for (int i = 0; i < dataCount; i++)
            {
                List<byte> bytes = new List<byte>();
                for (int j = 5 + i * 6; j < 5 + i*6 + 6; j++)
                {
                    bytes.Add(dataBytes[j]);
                }
                datas.Add(BytesToFloat(bytes.ToArray()));
            }

            return new BoardRow(dataBytes[1], datas.ToArray());
        }

        #region UpdateBoardTime

        public static void UpdateDateTime(string ip)
        {
            SendNetCommand com = new SendNetCommand(ip, Port, 1, Commands.LoadTime);

            // The payload is the date bytes prefixed with their count, and the reply is not
            // checked.
            List<byte> data = new List<byte>();
            byte[] dateBytes = GetDateNowBytes();

            data.Add((byte)dateBytes.Length);
            data.AddRange(dateBytes);
            com.Data = data.ToArray();

            com.Send(100);
        }

        public static byte[] GetDateNowBytes()
        {
            return Date.DateTimeToBytes(System.DateTime.Now);
        }


        #endregion

        /// <summary>
        /// Holds one row read from a board: the row number reported in the reply and the decoded
        /// field values.
        /// </summary>
        public class BoardRow
        {
            public int RowIndex { get; set; }
            public float[] Values { get; set; }
            public BoardRow(int rowIndex, float[] values)
            {
                this.RowIndex = rowIndex;
                this.Values = values;
            }
        }
    }
}
