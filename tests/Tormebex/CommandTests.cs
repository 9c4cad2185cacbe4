/*
 * Checks the Tormebex command classes at the byte level and against a local board simulator. A
 * sent frame is 0x3A, the address, the command bytes, the data, a sum of address, command and data
 * modulo 256, then 0x0A. An answer is 0x2A, the address, the command, the same kind of sum, then
 * 0x0A, as Answer builds it. The UDP and TCP tests share one simulator that starts lazily in this
 * process. The serial test relies on COM1 not opening and on static state in SendCommCommand.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using Tormebex;
using Xunit;

public class CommandTests
{
    const string BoardIp = "127.0.0.31";
    const int ReplyPort = 4031;

    /// <summary>板子替身在本进程里只启动一次：127.0.0.31 端口 4001，UDP 应答发到 4031</summary>
    static readonly Lazy<bool> Board = new Lazy<bool>(() =>
    {
        // The simulator runs on a background thread, so it never keeps the test process alive. The
        // fixed 500 ms sleep gives it time to bind before the first send.
        new Thread(() => BoardSimulator.Program.Main(new[] { "--reply-port", ReplyPort.ToString(), BoardIp })) { IsBackground = true }.Start();
        Thread.Sleep(500);
        return true;
    });

    static byte[] Answer(byte first, byte command)
    {
        // Example: Answer(5, 0x74) gives 2A 05 74 79 0A, because 5 + 0x74 = 0x79.
        return new byte[] { 0x2A, first, command, (byte)((first + command) % 256), 0x0A };
    }

    [Fact]
    public void SendBytesFramesTheCommandAndCheckReturnBytesJudgesAnswers()
    {
        var cmd = new SendCommand { AddressBytes = new byte[] { 5 }, CommandToSend = Commands.LoadTime, Data = new byte[] { 1, 2 } };
        // Checksum: 5 + 0x74 + 1 + 2 = 0x7C.
        Assert.Equal(new byte[] { 0x3A, 5, 0x74, 1, 2, 0x7C, 0x0A }, cmd.SendBytes);
        cmd.CommandToSend = new Command("two bytes", 0x0000ABCDu, "");
        // A command value above 0xFF is sent as two bytes, and both count in the sum: 5 + 0xAB +
        // 0xCD + 3 = 384, which wraps to 0x80.
        Assert.Equal(new byte[] { 0x3A, 5, 0xAB, 0xCD, 1, 2, (5 + 0xAB + 0xCD + 3) % 256, 0x0A }, cmd.SendBytes);
        Assert.Equal("3A 05 AB CD 01 02 80 0A ", cmd.ToString());

        Assert.True(cmd.CheckReturnBytes(Answer(5, 0x74)));
        Assert.True(cmd.CheckReturnBytes(Answer(5, 0x74), 0x74));
        // When an expected command is given, the answer's command byte must match it.
        Assert.False(cmd.CheckReturnBytes(Answer(5, 0x74), 0x43));
        // The rejected frames below are: one too short, null, a wrong start byte, a wrong end
        // byte, a check byte that is not 0x79, and a well-formed answer carrying 0x58.
        Assert.False(cmd.CheckReturnBytes(new byte[] { 0x2A, 5, 5, 0x0A }));
        Assert.False(cmd.CheckReturnBytes(null));
        Assert.False(cmd.CheckReturnBytes(new byte[] { 0x3A, 5, 0x74, 0x79, 0x0A }));
        Assert.False(cmd.CheckReturnBytes(new byte[] { 0x2A, 5, 0x74, 0x79, 0x0B }));
        Assert.False(cmd.CheckReturnBytes(new byte[] { 0x2A, 5, 0x74, 0x78, 0x0A }));
        Assert.False(cmd.CheckReturnBytes(Answer(5, 0x58)));
    }

    [Fact]
    public void SendCommCommandFramesAndChecksTheSameWay()
    {
        var comm = new SendCommCommand(Commands.ReadTime, 7) { Data = new byte[] { 9 } };
        Assert.Equal(new byte[] { 0x3A, 7, 0x54, 9, 0x64, 0x0A }, comm.SendBytes);
        Assert.Equal(0x64, comm.CheckValue);
        Assert.True(SendCommCommand.CheckReturn(Answer(7, 0x54)));
        Assert.False(SendCommCommand.CheckReturn(Answer(7, 0x58)));
        // 7 + 0x54 is 0x5B, so 0x5C fails the check. The next frame is too short to hold a check
        // byte at all.
        Assert.False(SendCommCommand.CheckReturn(new byte[] { 0x2A, 7, 0x54, 0x5C, 0x0A }));
        Assert.False(SendCommCommand.CheckReturn(new byte[] { 0x2A, 7, 0x0A }));
    }

    [Fact]
    public void UdpCommandReturnsTheBoardsAnswerOnItsLocalPort()
    {
        Assert.True(Board.Value);
        // The answer arrives on LocalPort, which is the reply port the simulator was started with.
        var udp = new SendNetCommand(BoardIp, 4001, 3, Commands.TestCommunication) { LocalPort = ReplyPort };
        byte[] answer = udp.Send(2000);
        Assert.Equal(Answer(3, 0x3F), answer);
        Assert.True(udp.CheckReturnBytes(answer, Commands.TestCommunication.ByteValue));
    }

    [Fact]
    public void TcpCommandConnectsSendsAndReturnsTheBoardsAnswer()
    {
        Assert.True(Board.Value);
        var tcp = new SendTCPCommand(BoardIp, 4001, 4, Commands.WriteNormalData) { Data = new byte[] { 7, 2, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 1 } };
        tcp.Connect();
        for (int i = 0; i < 50 && !tcp.IsConnected; i++) Thread.Sleep(100);
        Assert.True(tcp.IsConnected);
        var watch = System.Diagnostics.Stopwatch.StartNew();
        Assert.Equal(Answer(4, 0x63), tcp.Send(5000));
        // Send must return as soon as the answer arrives, well before its 5000 ms limit.
        Assert.True(watch.ElapsedMilliseconds < 2500);
        tcp.CommandToSend = Commands.ReadNormalData;
        tcp.Data = new byte[] { 2 };
        // Only the first 11 bytes of the read answer are compared, so anything after them is
        // ignored.
        Assert.Equal(new byte[] { 0x2A, 2, 0x43, 8, 2, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 1 }, tcp.Send(1000).Take(11));

        // 另一个对象的板子不应答：它不能拿到这个对象的应答
        var silentBoard = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Parse("127.0.0.32"), 4001);
        // This listener accepts the connection but never writes, so the silent command can only
        // time out.
        silentBoard.Start();
        var silent = new SendTCPCommand("127.0.0.32", 4001, 1, Commands.TestCommunication);
        silent.Connect();
        for (int i = 0; i < 50 && !silent.IsConnected; i++) Thread.Sleep(100);
        byte[] silentAnswer = new byte[0];
        var waiting = new Thread(() => silentAnswer = silent.Send(1500));
        waiting.Start();
        Thread.Sleep(300);
        // This send happens 300 ms into the silent command's 1500 ms wait on the other thread.
        Assert.NotNull(tcp.Send(1000));
        waiting.Join();
        // A timed-out Send returns null, not an empty array.
        Assert.Null(silentAnswer);
        silentBoard.Stop();
    }

    [Fact]
    public void SerialCommandsRunUpToAPortThatCannotBeOpened()
    {
        // The test assumes COM1 cannot be opened on the machine, so every send below returns null.
        var serial = new SendCommand("COM1");
        Assert.False(serial.Open());
        Assert.Null(serial.Send(100));
        Assert.Null(serial.Send(new byte[] { 1 }, 100));
        serial.Close();
        Assert.NotNull(SendCommand.GetPortNames());
        Assert.Equal("19200", SendCommand.GetCommBaudRates()[6]);
        // 波特率越低，等下一段数据的时间越长
        Assert.True(new SendCommand("COM1", 300).DelayTime > new SendCommand("COM1", 115200).DelayTime);
        // BaudRate is static, and setting it recomputes the static delayTime, which is read right
        // after each assignment.
        SendCommCommand.BaudRate = 1200;
        int slowDelay = SendCommCommand.delayTime;
        SendCommCommand.BaudRate = 9600;
        Assert.True(slowDelay > SendCommCommand.delayTime);

        Assert.False(SendCommCommand.Open());
        Assert.False(SendCommCommand.IsOpen);
        SendCommCommand.WriteTimeout = 50;
        Assert.Null(new SendCommCommand(Commands.ReadTime, 1).Send(10));
        SendCommCommand.Close();
    }

    [Fact]
    public void DateAndNewDateBuildAndReadTimePayloads()
    {
        // 2026-12-20 is a Sunday. Date encodes its weekday as 7 and Friday the 18th as 5, while
        // NewDate encodes the same Sunday as 1.
        var sunday = new DateTime(2026, 12, 20, 10, 11, 12);
        var date = new Date(sunday);
        date.SetDatas(sunday);
        // The leading 8 counts the bytes that follow: century, two-digit year, month, day,
        // weekday, hour, minute, second.
        Assert.Equal(new byte[] { 8, 20, 26, 12, 20, 7, 10, 11, 12 }, date.DataBytes);
        Assert.Equal(new byte[] { 20, 26, 12, 20, 7, 10, 11, 12 }, Date.DateTimeToBytes(sunday));
        Assert.Equal(5, Date.DateTimeToBytes(new DateTime(2026, 12, 18))[4]);
        Assert.Equal(sunday.ToString(), date.ToString());

        // Init splits the frame into the command byte after the address, the data up to the byte
        // before 0x0A, and that byte as the check value. The check value is kept as is, without
        // verification.
        date.Init(new byte[] { 0x2A, 1, 0x54, 20, 26, 12, 0xAB, 0x0A });
        Assert.Equal(new byte[] { 20, 26, 12 }, date.DataBytes);
        Assert.Equal(new byte[] { 0x54 }, date.CommandBytes);
        Assert.Equal(new byte[] { 0xAB }, date.CheckValueBytes);

        Assert.Equal(new byte[] { 0, 8, 20, 26, 12, 20, 1, 10, 11, 12 }, new NewDate(sunday).GetDatas());
        // The read frame holds the year as two big-endian bytes instead of century and year:
        // 0x07EA = 2026.
        var read = new NewDate(new byte[] { 0x2A, 1, 0x54, 8, 0, 0x07, 0xEA, 12, 20, 7, 10, 11, 12, 0, 0x0A });
        Assert.Equal("2026-12-20 10:11:12", read.ToString());
        Assert.Equal(new DateTime(), new NewDate(new byte[5]).CurrentDate);
    }

    [Fact]
    public void LineTypeParametersAndDimmingBuildTheirPayloads()
    {
        var line = new LineType("AB", 3);
        // 0, then 9 = the type byte plus the text padded with spaces to 8 bytes.
        Assert.Equal(new byte[] { 0, 9, 3, 0x41, 0x42, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }, line.DataBytes);
        Assert.Equal(new byte[] { 0, 10, 3, 2 }.Concat(Encoding.GetEncoding("GB2312").GetBytes("汇率")).Concat(new byte[] { 0x20, 0x20, 0x20, 0x20 }), new LineType("汇率", 3, 2).DataBytes);
        // 300 characters give only 203 bytes, so the text is cut short.
        Assert.Equal(203, new LineType(new string('x', 300), 1).DataBytes.Length);

        // The byte count comes first, then each value as a big-endian 16-bit number, with the last
        // two scaled by 100: 300 → 01 2C, 1.5 → 150, 3 → 01 2C.
        Assert.Equal(new byte[] { 6, 1, 44, 0, 150, 1, 44 }, new ParameterSetings(300, 1.5, 3).DataBytes);
        Assert.Equal(new byte[] { 6, 0, 10, 0, 0x71, 0, 0x1D }, new ParameterSetings(10, 1.13, 0.29).DataBytes);
        // The four-value form scales by 10, 1, 100 and 100: 2 → 20, 5 → 5, 2 → 200, 4 → 400 = 01
        // 90.
        Assert.Equal(new byte[] { 8, 0, 20, 0, 5, 0, 200, 1, 144 }, new ParameterSetings(2, 5, 2, 4).DataBytes);

        Assert.Equal(new byte[] { 14, 4, 0, 0x55, 0, 0, 0, 0, 0x99, 0, 0x55, 0x55, 0x55, 0x55, 0x55 }, new DimmingParameter().GetBytes());
        var dimming = new DimmingParameter { RowCount = 2, ColumnCount = 3, AutoOnOff = true, ExchangeState = DimmingParameter.ChangeState.Card, IsFirstOnlyOne = false };
        dimming.AutoTurnOnTime = new byte[] { 7, 30 };
        dimming.ExchangeTime = new byte[] { 5 };
        dimming.DisplayNineDivTen[1] = 0x99;
        // AutoOnOff true gives 0xAA at byte 3, Card gives 0x55 at byte 8, and IsFirstOnlyOne false
        // gives 0x55 at byte 10. DisplayNineDivTen[1] ends up in the last byte.
        Assert.Equal(new byte[] { 12, 2, 3, 0xAA, 7, 30, 0, 0, 0x55, 5, 0x55, 0x55, 0x99 }, dimming.GetBytes());
        dimming.AutoOnOff = false;
        dimming.ExchangeState = DimmingParameter.ChangeState.Cash;
        dimming.IsFirstOnlyOne = true;
        byte[] bytes = dimming.GetBytes();
        // Flipping each setting flips its byte: AutoOnOff false gives 0x55, Cash gives 0xAA and
        // IsFirstOnlyOne true gives 0xAA. None, below, gives 0x99.
        Assert.Equal(new byte[] { 0x55, 0xAA, 0xAA }, new[] { bytes[3], bytes[8], bytes[10] });
        dimming.ExchangeState = DimmingParameter.ChangeState.None;
        Assert.Equal(0x99, dimming.GetBytes()[8]);
    }

    [Fact]
    public void DataTypeSplitsAnswersAndCommandsCarryTheirBytes()
    {
        var data = new DataType();
        data.Init(new byte[] { 0x2A, 1, 0x43, 5, 0x49, 0x0A });
        // GetAllBytes rebuilds the frame from its parts, with check byte 1 + 0x43 + 5 = 0x49.
        data.DataBytes = new byte[] { 5 };
        Assert.Equal(new byte[] { 0x2A, 1, 0x43, 5, 0x49, 0x0A }, data.GetAllBytes());
        Assert.Equal("2A 01 43 05 49 0A ", data.ToString());
        var ignored = new DataType();
        // Init ignores a three-byte frame, which leaves GetAllBytes empty.
        ignored.Init(new byte[] { 0x2A, 1, 0x0A });
        Assert.Empty(ignored.GetAllBytes());

        Assert.IsType<Date>(DataType.SendDataFactory("LoadTime"));
        Assert.Equal(new byte[] { 40 }, DataType.SendDataFactory("ReadChunk").DataBytes);
        Assert.Empty(DataType.SendDataFactory("Other").DataBytes);
        // ToHex reads the hex digits of its argument as decimal: 0x15 → 15.
        Assert.Equal(15, data.ToHex(0x15));

        Assert.Equal(new byte[] { 0x74, 0x42, 0x43, 0x4D, 0x50, 0x57, 0x53, 0x54, 0x3F, 0x46, 0x63, 0x6D, 0x70, 0x73, 0x61 },
            new[] { Commands.LoadTime, Commands.ReadASCIICode, Commands.ReadNormalData, Commands.ReadOrder, Commands.ReadParameters, Commands.ReadPlanTime,
                Commands.ReadPolarity, Commands.ReadTime, Commands.TestCommunication, Commands.WriteLineType, Commands.WriteNormalData, Commands.WriteOrder,
                Commands.WriteParameters, Commands.WritePolarity, Commands.WriteWordsRepertory }.Select(c => c.ByteValue));
    }
}
