/*
 * Builds the payload for writing a text line. The string is GB2312-encoded, sized by EncodingSMS
 * and placed after a header. The header holds a zero byte, a length byte and the order byte, plus
 * an index byte in the three-argument form.
 */
using System;
using System.Linq;
using System.Text;

namespace Tormebex
{
    public class LineType : DataType
    {
        public LineType() { }

        public LineType(string strWord, byte bOrder)
        {
            byte[] lstWord = EncodingSMS(strWord);
            byte[] _order = new byte[3];
            // The length counts the text plus the order byte. For example, "AB" pads to 8 bytes,
            // giving the header [0, 9, bOrder] and 11 bytes in all.
            _order[1] =(byte)(lstWord.Length + 1);
            _order[2] = bOrder;

            base.DataBytes = _order.Concat(lstWord).ToArray();
        }
        public LineType(string strWord, byte bOrder,int index)
        {
            byte[] lstWord = EncodingSMS(strWord);
            byte[] _order = new byte[4];
            // Here the length also counts the index byte, which the cast cuts to its low 8 bits,
            // so an index of 256 sends 0.
            _order[1] =(byte)(lstWord.Length + 2);
            _order[2] = bOrder;
            _order[3] = (byte)(index);
            base.DataBytes = _order.Concat(lstWord).ToArray();
        }
        /// <summary>
        /// 解码字符串
        /// </summary>
        private string DecodingSMS(string strHex)
        {
            var byteList = new byte[strHex.Length / 2];
            int j = 0;
            for (int i = 0; i < strHex.Length; i += 2)
            {
                byteList[j++] = Convert.ToByte(strHex.Substring(i, 2), 16);
            }
            return Encoding.Default.GetString(byteList);
        }

        /// <summary>
        /// 解码字符串
        /// </summary>
        private string DecodingSMS(byte[] btsHex)
        {
            string strHex = string.Concat(btsHex.Select(k => k.ToString("X2")).ToArray());
            return DecodingSMS(strHex);
        }

        /// <summary>
        /// 字符串编码，不足8个字节补空格，最多200个字节
        /// </summary>
        private byte[] EncodingSMS(string strWord)
        {
            // On .NET Core and later, GetEncoding("GB2312") throws unless a code-page encoding
            // provider has been registered.
            byte[] data = Encoding.GetEncoding("GB2312").GetBytes(strWord);
            if (data.Length < 8)
            {
                return data.Concat(Enumerable.Repeat<byte>(0x20, 8 - data.Length).ToArray()).ToArray();
            }
            else if (data.Length > 200)
            {
                return data.Take(200).ToArray();
            }
            else
            {
                return data;
            }
        }
    }
}
