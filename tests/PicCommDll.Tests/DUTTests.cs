/*
 * Exercises the global DUT object against the simulated PIC: writing, reading and combining
 * register values, refusing calls on a closed port, a second open and bad values, and the
 * revision, test and break commands. It also pins down the MyStrings hex and binary conversion
 * rules. The link tests open the port through Link.Open and check both the returned values and the
 * PIC_LOG lines, one for each command the device acted on.
 */
using PicCommDll;
using ZennoNex;
using Xunit;

namespace PicCommDll.Tests
{
    public class DUTTests : Link
    {
        /// <summary>
        /// Uses the int overload of ReadDUT, and passes ErrorMsg as the assert message so a failure
        /// shows the link's own reason.
        /// </summary>
        static int ReadValue(string address)
        {
            int value;
            Assert.True(Pic.ReadDUT(address, out value), Pic.ErrorMsg);
            return value;
        }

        [Fact]
        public void OpenedLinkWritesReadsAndCombinesValues()
        {
            Open();
            Assert.True(Pic.WriteDUT("021", "F0"));
            Assert.Equal(0xF0, ReadValue("021"));
            // Worked values: F0 | 0C = FC, FC & 3C = 3C, 3C ^ 0F = 33, and 33 + CE = 0x101, which
            // the device keeps as the one byte 01.
            Assert.True(Pic.OrDUT("021", 0x0C));
            Assert.Equal(0xFC, ReadValue("021"));
            Assert.True(Pic.AndDUT("021", "3C"));
            Assert.Equal(0x3C, ReadValue("021"));
            Assert.True(Pic.XorDUT("021", "F"));
            Assert.Equal(0x33, ReadValue("021"));
            Assert.True(Pic.AddDUT("021", 0xCE));
            Assert.Equal(0x01, ReadValue("021"));
            // Int and string values both go out as two hex digits, so "F" is sent as 0F; each read
            // is logged as the bare address command.
            Assert.EndsWith("A021|0C\nA021\nA021&3C\nA021\nA021^0F\nA021\nA021+CE\nA021\n", Log);
        }

        [Fact]
        public void RefusesBadValuesAClosedPortAndASecondOpen()
        {
            string text;
            Pic.CloseCommPort();
            Assert.False(Pic.WriteDUT("020", "5A"));
            Assert.Equal("Serial port is not open", Pic.ErrorMsg);
            // Cleared between calls, so each assert proves that the call itself set the message.
            Pic.ErrorMsg = "";
            Assert.False(Pic.ReadDUT("020", out text));
            Assert.Equal("Serial port is not open", Pic.ErrorMsg);
            Pic.ErrorMsg = "";
            Assert.False(Pic.ReadDUTVersion(out text));
            Assert.Equal("Serial port is not open", Pic.ErrorMsg);
            Assert.False(Pic.TestDUT("1"));
            Assert.False(Pic.SendBreak(10));
            Assert.False(Pic.RefreshAutoBaud());

            Open();
            Assert.False(Pic.OpenCommPort("9600", Port));
            Assert.Equal("Serial Port is already open.", Pic.ErrorMsg);
            // A second PICComm cannot open the port the global object holds, and its refusal
            // leaves the global open.
            Assert.False(new PicStuff.PICComm().OpenComm("9600", Port));
            Assert.True(Pic.IsOpen);
            // Hex 100 is 256, one more than a byte holds.
            Assert.False(Pic.WriteDUT("020", "100"));
            Assert.Equal("Value is greater than FF", Pic.ErrorMsg);
            Assert.False(Pic.OrDUT("020", "G1"));
            Assert.Equal("Value is not a valid hex number", Pic.ErrorMsg);
        }

        [Fact]
        public void ReadsTheRevisionInvokesTestsAndSendsABreak()
        {
            Open();
            string revision;
            Assert.True(Pic.ReadDUTVersion(out revision));
            Assert.Equal("PicSim monitor 1.0", revision);
            // The test number is decimal: 10 goes out as T0A, and 255 as tFF in the handshake
            // form.
            Assert.True(Pic.TestDUT("10"));
            Assert.True(Pic.TestWithHandshakeDUT("255"));
            Assert.True(Pic.SendBreak(20));
            Assert.True(Pic.RefreshAutoBaud());
            Assert.True(Pic.WriteDUT("022", "01"));
            // The break and the auto-baud refresh add no logged command between tFF and the write.
            Assert.EndsWith("V\nT0A\ntFF\nA022=01\n", Log);
        }

        [Fact]
        public void MapFileIsRefusedWithoutAnIncludeFile()
        {
            // Forced to false so that LoadMapFile must refuse for lack of a loaded include file.
            SFRList.IsLoaded = false;
            Assert.False(SFRList.LoadMapFile(Data("device.map")));
            Assert.Equal("SFR list must be loaded first", SFRList.ErrorMsg);
        }

        [Fact]
        public void MyStringsConversionRules()
        {
            Assert.True(MyStrings.IsHex("09afAF"));
            Assert.False(MyStrings.IsHex("0x1"));
            Assert.False(MyStrings.IsHex(null));
            Assert.True(MyStrings.IsBinary("0110"));
            Assert.False(MyStrings.IsBinary("012"));
            Assert.Equal(0x1AF, MyStrings.HexToInt("1af"));
            // Only the low 16 bits survive, so 0x12345 becomes 0x2345. IntToHex likewise keeps the
            // low digits (0x1A5 in two digits is A5) and pads with zeros (10 in three digits is
            // 00A).
            Assert.Equal(0x2345, MyStrings.HexToInt("12345"));
            Assert.Equal(5, MyStrings.BinaryToInt("101"));
            Assert.Equal("A5", MyStrings.IntToHex(0x1A5, 2));
            Assert.Equal("00A", MyStrings.IntToHex(10, 3));
            Assert.Equal("00000101", MyStrings.IntToBinary(5, 8));
        }
    }
}
