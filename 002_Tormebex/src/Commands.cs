namespace Tormebex
{
    public class Commands
    {
        public static readonly Command LoadTime = new Command("LoadTime", 4294967156U, "写时间");
        public static readonly Command ReadASCIICode = new Command("ReadASCIICode", 4294967106U, "读ASCII码");
        public static readonly Command ReadNormalData = new Command("ReadNormalData", 4294967107U, "读取常规数据");
        public static readonly Command ReadOrder = new Command("ReadOrder", 4294967117U, "读订单号");
        public static readonly Command ReadParameters = new Command("ReadParameters", 4294967120U, "读参数");
        public static readonly Command ReadPlanTime = new Command("ReadPlanTime", 4294967127U, "读计划时间");
        public static readonly Command ReadPolarity = new Command("ReadPolarity", 4294967123U, "读极性");
        public static readonly Command ReadPolarity5928 = new Command("ReadPolarity5928", 4294967120U, "读极性");
        public static readonly Command ReadTime = new Command("ReadTime", 4294967124U, "读时间");
        public static readonly Command TestCommunication = new Command("TestCommunication", 4294967103U, "通讯测试");
        public static readonly Command WriteASCIICode = new Command("WriteASCIICode", 4294967110U, "写ASCII码");
        public static readonly Command WriteLineType = new Command("WriteLineType", 4294967110U, "写线别");
        public static readonly Command WriteNormalBadData = new Command("WriteNormalBadData", 4294967139U, "写不良常规数据");
        public static readonly Command WriteNormalData = new Command("WriteNormalData", 4294967139U, "写常规数据");
        public static readonly Command WriteNormalFactData = new Command("WriteNormalFactData", 4294967139U, "写实际常规数据");
        public static readonly Command WriteNormalPlanData = new Command("WriteNormalPlanData", 4294967139U, "写计划常规数据");
        public static readonly Command WriteOrder = new Command("WriteOrder", 4294967149U, "写订单号");
        public static readonly Command WriteParameters = new Command("WriteParameters", 4294967152U, "写参数");
        public static readonly Command WritePolarity = new Command("WritePolarity", 4294967155U, "写极性");
        public static readonly Command WritePolarity5928 = new Command("WritePolarity5928", 4294967152U, "写极性");
        public static readonly Command WriteWordsRepertory = new Command("WriteWordsRepertory", 4294967137U, "写字库");

        public Commands() {}
    }
}
