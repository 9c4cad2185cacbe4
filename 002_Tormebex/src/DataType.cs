/*
 * Models one serial frame as six byte segments (start, address, command, data, check value and
 * end), which GetAllBytes joins in that order. Init splits a received frame into every segment
 * except data, which subclasses such as Date extract themselves. SendDataFactory picks a payload
 * by command name.
 */
using System;
using System.Linq;

namespace Tormebex
{
    public class DataType
    {
        private byte[] addressbytes;
        public static readonly int AdressBytesLen = 1;
        private byte[] checkvaluebytes;
        public static readonly int CheckValueBytesLen = 1;
        private byte[] commandbytes;
        public static readonly int CommandBytesLen = 1;
        private byte[] databytes;
        private byte[] endbytes;
        /// <summary>
        /// These arrays are static and writable, so reassigning one changes framing for every
        /// instance; Init takes the start and end widths from the Receive pair.
        /// </summary>
        public static byte[] ReceiveEndBytes = { 10 };
        public static byte[] ReceiveStartBytes = { 42 };
        public static byte[] SendEndBytes = { 10 };
        public static byte[] SendStartBytes = { 58 };
        private byte[] startbytes;

        public DataType()
        {
            // Every segment starts empty rather than null, so GetAllBytes can join a partly filled
            // frame.
            this.startbytes = new byte[0];
            this.addressbytes = new byte[0];
            this.commandbytes = new byte[0];
            this.databytes = new byte[0];
            this.checkvaluebytes = new byte[0];
            this.endbytes = new byte[0];
        }

        public DataType(byte[] btDatas)
        {
            startbytes = new byte[0];
            addressbytes = new byte[0];
            commandbytes = new byte[0];
            databytes = new byte[0];
            checkvaluebytes = new byte[0];
            endbytes = new byte[0];
            this.InitDataBytes(btDatas);
        }

        public byte[] GetAllBytes() => this.StartBytes.Concat(this.AddressBytes)
          .Concat(this.CommandBytes)
          .Concat(this.DataBytes)
          .Concat(this.CheckValueBytes)
          .Concat(this.EndBytes)
          .ToArray();

        public virtual void Init(byte[] bts)
        {
            // Null input, or a frame shorter than the five one-byte segments, leaves every segment
            // as it was.
            if (bts == null || bts.Length < 5)
                return;
            int startLength = ReceiveStartBytes.Length;
            int endLength = ReceiveEndBytes.Length;
            this.StartBytes = bts.Take(startLength).ToArray();
            this.AddressBytes = bts.Skip(startLength).Take(AdressBytesLen).ToArray();
            this.CommandBytes = bts.Skip(startLength + AdressBytesLen).Take(CommandBytesLen).ToArray();
            // End and check value are taken from the tail, which leaves any bytes between command
            // and check value for DataBytes. For example, [42, 1, 0x54, 0x33, 10] gives address
            // [1], command [0x54], check [0x33] and end [10], with no data.
            this.EndBytes = bts.Reverse().Take(endLength).Reverse().ToArray();
            this.CheckValueBytes = bts.Reverse().Skip(endLength).Take(CheckValueBytesLen).Reverse().ToArray();
        }

        public virtual void InitDataBytes(byte[] bts) => this.DataBytes = bts;

        /// <summary>
        /// Ignores its argument and always returns an empty frame.
        /// </summary>
        public static DataType ReturnDataFactory(string strDataType) => new DataType();

        public static DataType SendDataFactory(string strDataType)
        {
            switch (strDataType)
            {
                case "LoadTime":
                    // The returned Date has empty DataBytes until Date.SetDatas is called, because
                    // its constructor only records the time.
                    return new Date(DateTime.Now);
                case "ReadChunk":
                    return new DataType(new byte[] { 40 });
                default:
                    return new DataType();
            }
        }

        public void SetDatas()
        {
        }

        /// <summary>
        /// Reads the hex digits back as decimal: 0x25 (37) becomes "25" and then 25. A value whose
        /// hex form contains a letter, such as 0x1A, makes Convert.ToByte throw FormatException.
        /// </summary>
        public byte ToHex(byte bValue) => Convert.ToByte(Convert.ToString(bValue, 16), 10);

        /// <summary>
        /// Each byte becomes two uppercase hex digits and a trailing space, so [58, 1] yields "3A
        /// 01 ".
        /// </summary>
        public virtual string ToString() => string.Concat(this.GetAllBytes().Select(k => Convert.ToString(k, 16).ToUpper().PadLeft(2, '0') + " ").ToArray());

        public byte[] AddressBytes
        {
            get => this.addressbytes;
            set => this.addressbytes = value;
        }

        public byte[] CheckValueBytes
        {
            get => this.checkvaluebytes;
            set => this.checkvaluebytes = value;
        }

        public byte[] CommandBytes
        {
            get => this.commandbytes;
            set => this.commandbytes = value;
        }

        public virtual byte[] DataBytes
        {
            get => this.databytes;
            set => this.databytes = value;
        }

        public byte[] EndBytes
        {
            get => this.endbytes;
            set => this.endbytes = value;
        }

        public byte[] StartBytes
        {
            get => this.startbytes;
            set => this.startbytes = value;
        }
    }
}
