/*
 * Carries a date and time as a frame payload. SetDatas packs a DateTime into a length-prefixed
 * 9-byte DataBytes, Init reads the payload out of a received frame, and DateTimeToBytes gives the
 * same field order without the prefix. CurrentDate only feeds ToString.
 */
using System;
using System.Linq;

namespace Tormebex
{
    public class Date : DataType
    {
        private DateTime CurrentDate;

        public Date() => this.CurrentDate = DateTime.Now;

        public Date(DateTime dt) => this.CurrentDate = dt;

        public override void Init(byte[] bts)
        {
            // Unlike the base Init, null input throws NullReferenceException here; frames under 7
            // bytes are ignored.
            if (bts.Length < 7)
                return;
            int startLength = DataType.ReceiveStartBytes.Length;
            int nonDataLength = startLength + DataType.AdressBytesLen + DataType.CommandBytesLen + DataType.CheckValueBytesLen + DataType.ReceiveEndBytes.Length;
            base.Init(bts);
            // With one-byte segments nonDataLength is 5, so a 15-byte frame yields the 10 bytes at
            // offsets 3 to 12 as data.
            this.DataBytes = bts.Skip(startLength + DataType.AdressBytesLen + DataType.CommandBytesLen).Take(bts.Length - nonDataLength).ToArray();
        }

        public void SetDatas(DateTime dtSet)
        {
            byte century = (byte) (dtSet.Year / 100);
            // Uses Year % 1000 where DateTimeToBytes uses % 100; the two agree for years 2000 to
            // 2099, so 2024 gives 24 in both.
            byte yearOfCentury = (byte) (dtSet.Year % 1000);
            // Sunday becomes 7, and Monday to Saturday keep their DayOfWeek values 1 to 6.
            byte dayOfWeek = (byte) (dtSet.DayOfWeek == DayOfWeek.Sunday ? 7 : (int) dtSet.DayOfWeek);
            byte month = (byte) dtSet.Month;
            byte day = (byte) dtSet.Day;
            byte hour = (byte) dtSet.Hour;
            byte minute = (byte) dtSet.Minute;
            byte second = (byte) dtSet.Second;
            // A Sunday at 14:05:09 in 2024 gives [8, 20, 24, month, day, 7, 14, 5, 9], where the
            // leading 8 counts the bytes after it.
            this.DataBytes = new byte[9] {
        (byte) 8,
        century,
        yearOfCentury,
        month,
        day,
        dayOfWeek,
        hour,
        minute,
        second
      };
        }

        public override string ToString() => this.CurrentDate.ToString();

        public override byte[] DataBytes
        {
            get => base.DataBytes;
            set => base.DataBytes = value;
        }

        public static byte[] DateTimeToBytes(DateTime dtNow)
        {
            byte[] numArray = new byte[8];
            numArray[0] = (byte) (dtNow.Year / 100);
            numArray[1] = (byte) (dtNow.Year % 100);
            numArray[2] = (byte) dtNow.Month;
            numArray[3] = (byte) dtNow.Day;
            switch (dtNow.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    numArray[4] = (byte) 7;
                    break;
                default:
                    numArray[4] = (byte) dtNow.DayOfWeek;
                    break;
            }
            numArray[5] = (byte) dtNow.Hour;
            numArray[6] = (byte) dtNow.Minute;
            numArray[7] = (byte) dtNow.Second;
            return numArray;
        }
    }
}
