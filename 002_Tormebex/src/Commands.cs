/*
 * Defines the fixed set of commands as shared read-only Command instances, each built once when
 * the type is initialized. Each has a name, a 32-bit code whose top three bytes are all 0xFF, and
 * a description label. None passes a size, so every Size is 1.
 */
namespace Tormebex
{
    public class Commands
    {
        public static readonly Command LoadTime = new Command("LoadTime", 0xFFFFFF74U, "写时间");
        public static readonly Command ReadASCIICode = new Command("ReadASCIICode", 0xFFFFFF42U, "读ASCII码");
        public static readonly Command ReadNormalData = new Command("ReadNormalData", 0xFFFFFF43U, "读取常规数据");
        public static readonly Command ReadOrder = new Command("ReadOrder", 0xFFFFFF4DU, "读订单号");
        public static readonly Command ReadParameters = new Command("ReadParameters", 0xFFFFFF50U, "读参数");
        public static readonly Command ReadPlanTime = new Command("ReadPlanTime", 0xFFFFFF57U, "读计划时间");
        public static readonly Command ReadPolarity = new Command("ReadPolarity", 0xFFFFFF53U, "读极性");
        /// <summary>
        /// Shares code 0x50 with ReadParameters, so only Name and description tell the two apart.
        /// </summary>
        public static readonly Command ReadPolarity5928 = new Command("ReadPolarity5928", 0xFFFFFF50U, "读极性");
        public static readonly Command ReadTime = new Command("ReadTime", 0xFFFFFF54U, "读时间");
        public static readonly Command TestCommunication = new Command("TestCommunication", 0xFFFFFF3FU, "通讯测试");
        public static readonly Command WriteASCIICode = new Command("WriteASCIICode", 0xFFFFFF46U, "写ASCII码");
        /// <summary>
        /// Shares code 0x46 with WriteASCIICode.
        /// </summary>
        public static readonly Command WriteLineType = new Command("WriteLineType", 0xFFFFFF46U, "写线别");
        /// <summary>
        /// This entry and the next three all carry code 0x63, so a match on Value or ByteValue
        /// alone cannot tell them apart.
        /// </summary>
        public static readonly Command WriteNormalBadData = new Command("WriteNormalBadData", 0xFFFFFF63U, "写不良常规数据");
        public static readonly Command WriteNormalData = new Command("WriteNormalData", 0xFFFFFF63U, "写常规数据");
        public static readonly Command WriteNormalFactData = new Command("WriteNormalFactData", 0xFFFFFF63U, "写实际常规数据");
        public static readonly Command WriteNormalPlanData = new Command("WriteNormalPlanData", 0xFFFFFF63U, "写计划常规数据");
        public static readonly Command WriteOrder = new Command("WriteOrder", 0xFFFFFF6DU, "写订单号");
        public static readonly Command WriteParameters = new Command("WriteParameters", 0xFFFFFF70U, "写参数");
        public static readonly Command WritePolarity = new Command("WritePolarity", 0xFFFFFF73U, "写极性");
        /// <summary>
        /// Shares code 0x70 with WriteParameters.
        /// </summary>
        public static readonly Command WritePolarity5928 = new Command("WritePolarity5928", 0xFFFFFF70U, "写极性");
        public static readonly Command WriteWordsRepertory = new Command("WriteWordsRepertory", 0xFFFFFF61U, "写字库");

        public Commands() {}
    }
}
