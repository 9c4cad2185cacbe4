/*
 * Builds the display parameter payload. It holds a length byte, the row and column counts, the
 * auto on/off flag and times, the exchange state and time, and a first-only flag, then one byte
 * per row from DisplayNineDivTen. Flags encode true as 0xAA and false as 0x55. RowCount drives
 * both the length byte and the number of row bytes.
 */
using System.Linq;

namespace Tormebex
{
    public class DimmingParameter
    {
        public bool AutoOnOff = false;
        public byte[] AutoTurnOffTime = new byte[2];
        public byte[] AutoTurnOnTime = new byte[2];
        private byte byteLength = 10;
        private byte rowCount = 4;
        private byte[] displayNineDivTen = { 0x55, 0x55, 0x55, 0x55 };
        public ChangeState ExchangeState = ChangeState.None;
        public byte[] ExchangeTime = new byte[1];
        public bool IsFirstOnlyOne = false;

        public byte[] GetBytes()
        {
            // With the default 4 rows ByteLength is 14, so this array has 15 bytes. Only the first
            // 11 are filled, and Take(11) below drops the rest before the row bytes are appended.
            var v_Result = new byte[ByteLength + 1];

            v_Result[0] = ByteLength;
            v_Result[1] = RowCount;
            v_Result[2] = ColumnCount;
            v_Result[3] = (byte)(this.AutoOnOff ? 0xAA : 0x55);
            // AutoTurnOnTime and AutoTurnOffTime are public and must each hold at least two bytes,
            // or these reads throw IndexOutOfRangeException.
            v_Result[4] = this.AutoTurnOnTime[0];
            v_Result[5] = this.AutoTurnOnTime[1];
            v_Result[6] = this.AutoTurnOffTime[0];
            v_Result[7] = this.AutoTurnOffTime[1];

            // The bytes match the ChangeState enum values, so None and any unnamed value give
            // 0x99.
            switch (ExchangeState)
            {
                case ChangeState.Card:
                    v_Result[8] = 0x55;
                    break;
                case ChangeState.Cash:
                    v_Result[8] = 0xAA;
                    break;
                default:
                    v_Result[8] = 0x99;
                    break;
            }

            v_Result[9] = ExchangeTime[0];
            v_Result[10] = IsFirstOnlyOne ? (byte)0xAA : (byte)0x55;

            // If DisplayNineDivTen holds fewer than RowCount bytes, fewer row bytes are appended
            // than byte 0 counts.
            v_Result = v_Result.Take(11).Concat(displayNineDivTen.Take(RowCount)).ToArray();

            return v_Result;
        }

        private byte ByteLength
        {
            get { return (byte)(byteLength + RowCount); }
            set { byteLength = value; }
        }

        public byte RowCount
        {
            get { return rowCount; }
            set
            {
                // Setting RowCount replaces DisplayNineDivTen with RowCount bytes of 0x55, so
                // custom duty values have to be assigned after RowCount.
                rowCount = value;
                this.displayNineDivTen = new byte[value];
                for (int k = 0; k < displayNineDivTen.Length; k++)
                {
                    displayNineDivTen[k] = 0x55;
                }
            }
        }

        public byte ColumnCount { get; set; }

        /// <summary>
        /// 占空比
        /// </summary>
        public byte[] DisplayNineDivTen
        {
            get { return displayNineDivTen; }
            set { displayNineDivTen = value; }
        }

        public enum ChangeState : int
        {
            Cash = 0XAA,
            Card = 0X55,
            None = 0X99,
        }
    }
}
