/*
 * Converts between DateTime and byte layouts: one constructor parses a 15-byte received frame, and
 * GetDatas builds a 10-byte payload from CurrentDate. Neither touches the inherited segment
 * arrays.
 */
namespace Tormebex {
    public class NewDate : DataType {
        public System.DateTime CurrentDate;

        public NewDate() {
            CurrentDate = new System.DateTime();
        }

        public NewDate(System.DateTime dtNow) {
            CurrentDate = dtNow;
        }

        public NewDate(byte[] bDatas) {
            CurrentDate = new System.DateTime();
            // Any length other than 15 keeps DateTime's default value. The year is big-endian in
            // bytes 5 and 6, so 7 and 232 give 2024, and byte 9 is skipped. Out-of-range fields
            // make the DateTime constructor throw ArgumentOutOfRangeException.
            if (bDatas.Length == 15) {
                int year = (bDatas[5] * 256) + bDatas[6];
                int month = bDatas[7];
                int day = bDatas[8];
                int hour = bDatas[10];
                int minute = bDatas[11];
                int second = bDatas[12];
                CurrentDate = new System.DateTime(year, month, day, hour, minute, second);
            }
            else {
                CurrentDate = new System.DateTime();
            }
        }

        public byte[] GetDatas() {
            byte y = (byte)(CurrentDate.Year / 100);
            byte n = (byte)(CurrentDate.Year % 100);
            byte M = (byte)CurrentDate.Month;
            byte d = (byte)CurrentDate.Day;
            // The weekday byte is fixed at 1, and byte 0 stays zero ahead of the count byte 8.
            byte w = 1;
            byte h = (byte)CurrentDate.Hour;
            byte m = (byte)CurrentDate.Minute;
            byte s = (byte)CurrentDate.Second;
            var byteList = new byte[10];
            byteList[1] = 8;
            byteList[2] = y;
            byteList[3] = n;
            byteList[4] = M;
            byteList[5] = d;
            byteList[6] = w;
            byteList[7] = h;
            byteList[8] = m;
            byteList[9] = s;
            return byteList;
        }

        public override string ToString() => CurrentDate.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
