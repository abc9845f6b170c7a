/*
 * Drives the register window frmPicMcuComm through its named controls against the simulated PIC,
 * and checks the static SFRList dictionary that the window fills. Start closes any open port,
 * shows a new window, loads device.inc, calls NewIncFileSetup and can press Open. Enter and Choose
 * act like typing followed by Enter and like picking a name, so the window's own handlers do the
 * writes and reads. Results are checked by reading registers back over the link or through the
 * PIC_LOG lines, and Dispose closes the window before Link closes the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PicCommDll;
using PicMcuCommIV;
using Xunit;

namespace PicCommDll.Tests
{
    public class PicMcuCommIVTests : Link
    {
        frmPicMcuComm Window;

        /// <summary>
        /// Shows the window with the test include file loaded, the link opened from its Open
        /// button where asked.
        /// </summary>
        void Start(bool open)
        {
            // Closed first so that pressing Open starts from a closed port and opens it.
            Pic.CloseCommPort();
            Window = new frmPicMcuComm();
            Window.Show();
            // The dictionary is static and loaded first, and NewIncFileSetup then sets the window
            // up from it.
            frmPicMcuComm.LoadDictionary(Data("device.inc"));
            Window.NewIncFileSetup();
            if (open) Find<Button>(Window, "btnOpen").PerformClick();
        }

        T Get<T>(string name) where T : Control
        {
            return Find<T>(Window, name);
        }

        void Enter(string box, string text)
        {
            TextBox tb = Get<TextBox>(box);
            tb.Text = text;
            // The handlers act on a carriage-return key press, as pressing Enter in the box would.
            Raise(tb, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        void Choose(string box, string name)
        {
            ComboBox cb = Get<ComboBox>(box);
            // IndexOf returns -1 for a name that is not listed, which leaves nothing selected.
            cb.SelectedIndex = cb.Items.IndexOf(name);
        }

        public override void Dispose()
        {
            if (Window != null) Window.Close();
            base.Dispose();
        }

        [Fact]
        public void LoadDictionaryReadsRegistersAndBitNames()
        {
            frmPicMcuComm.LoadDictionary(Data("device.inc"));
            Assert.True(SFRList.IsLoaded);
            Assert.Equal("device.inc", SFRList.SFRListFile.Name);
            // Addresses are kept as three hex digits. Bit names such as Z and configuration
            // symbols such as _FOSC_INTOSC are not taken as registers.
            Assert.Equal("003", SFRList.SFRs["STATUS"]);
            Assert.Equal("10C", SFRList.SFRs["LATA"]);
            Assert.Equal("F2F", SFRList.SFRs["CLC4GLS3"]);
            Assert.False(SFRList.SFRs.ContainsKey("Z"));
            Assert.False(SFRList.SFRs.ContainsKey("_FOSC_INTOSC"));
            // The array has eight entries indexed by bit number, with null where the file names no
            // bit; BitNumToSFRBitNames looks up the same table.
            Assert.Equal(new string[] { "C", "DC", "Z", "NOT_PD", "NOT_TO", null, null, null }, SFRList.BitNames["STATUS"]);
            Assert.Equal("RA5", SFRList.BitNames["PORTA"][5]);
            Assert.Equal("Z", SFRList.BitNumToSFRBitNames("STATUS", 2));

            // A missing file fails but keeps the earlier dictionary, and IsLoaded stays true.
            Assert.False(frmPicMcuComm.LoadDictionary(Data("missing.inc")));
            Assert.True(SFRList.IsLoaded);
            Assert.Equal("003", SFRList.SFRs["STATUS"]);
            Assert.StartsWith("Could not open", SFRList.ErrorMsg);
            // A map file read as an include file yields no registers, and that is what clears
            // IsLoaded.
            frmPicMcuComm.LoadDictionary(Data("device.map"));
            Assert.False(SFRList.IsLoaded);
            Assert.StartsWith("No register found", SFRList.ErrorMsg);
        }

        [Fact]
        public void OpenButtonShowsTheRevisionAndClosingTheWindowClosesThePort()
        {
            Start(true);
            Assert.True(Pic.IsOpen);
            // Opening the port asks for the revision and shows the reply in this label.
            Assert.Equal("PicSim monitor 1.0", Get<Label>("lblRevision").Text);
            Assert.Equal("Close", Get<Button>("btnOpen").Text);
            Assert.EndsWith(" - device.inc", Window.Text);
            // Closing the window also closes the port.
            Window.Close();
            Window = null;
            Assert.False(Pic.IsOpen);
        }

        [Fact]
        public void ChoosingANameReadsTheRegister()
        {
            Start(true);
            Assert.True(Pic.WriteDUT("00C", "3C"));
            // Choosing PORTA fills in its address 00C and reads the register there, giving 3C.
            Choose("cbxName2", "PORTA");
            Assert.Equal("00C", Get<TextBox>("tbAddr2").Text);
            Assert.Equal("3C", Get<TextBox>("tbData2").Text);
        }

        [Fact]
        public void ArrowKeysMoveTheFocusAcrossTextAndComboBoxes()
        {
            Start(false);
            TextBox box = Get<TextBox>("tbAddr1");
            ComboBox names = Get<ComboBox>("cbxName1");
            // The instance is not kept, so the constructor alone must join the key handlers; Down
            // on the box then moves the focus to the next object in the list.
            new ObjectFocusMovement(new List<object> { box, names });
            box.Focus();
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.True(names.Focused);
        }

        [Fact]
        public void EnteringDataWritesItInHexAndBinary()
        {
            Start(true);
            // Entering an address shows the register name found for it: 01A is TMR2.
            Enter("tbAddr1", "01A");
            Assert.Equal("TMR2", Get<ComboBox>("cbxName1").Text);
            Enter("tbData1", "A5");
            Assert.Equal("A5", Read("01A"));
            Get<CheckBox>("chkHex1").Checked = false;
            // With hex off, A5 shows as eight binary digits, and the binary entry 00001111 is
            // written as 0F.
            Assert.Equal("10100101", Get<TextBox>("tbData1").Text);
            Enter("tbData1", "00001111");
            Assert.Equal("0F", Read("01A"));
        }

        [Fact]
        public void RefreshReadsWritesOrSkipsEachRowByMode()
        {
            Start(true);
            Enter("tbAddr1", "030");
            Enter("tbAddr2", "031");
            Enter("tbData2", "77");
            Enter("tbAddr3", "032");
            Enter("tbBitAddr", "033");
            Enter("tbSliderAddr", "034");
            // Each click steps a row's mode: one click gives W and two give -. Row 1 keeps the
            // mode it started with.
            Raise(Get<Label>("lblMode2"), "OnClick", EventArgs.Empty);
            Raise(Get<Label>("lblMode3"), "OnClick", EventArgs.Empty);
            Raise(Get<Label>("lblMode3"), "OnClick", EventArgs.Empty);
            Assert.Equal("W", Get<Label>("lblMode2").Text);
            Assert.Equal("-", Get<Label>("lblMode3").Text);
            // Values are placed directly on the device so that Refresh's effect on each row shows.
            Pic.WriteDUT("030", "11");
            Pic.WriteDUT("031", "00");
            Pic.WriteDUT("032", "33");
            Pic.WriteDUT("033", "05");
            Pic.WriteDUT("034", "80");

            // Row 1 reads 11. Row 2, in W, writes its 77 over 00. Row 3, in -, is skipped and
            // still shows 00 rather than 33. The bit row shows 05 as bits 0 and 2 set, and the
            // slider shows 0x80 as 128 with the label 80.
            Get<Button>("btnRefresh").PerformClick();
            Assert.Equal("11", Get<TextBox>("tbData1").Text);
            Assert.Equal("77", Read("031"));
            Assert.Equal("00", Get<TextBox>("tbData3").Text);
            Assert.Equal("1", Get<Label>("lblBit0").Text);
            Assert.Equal("0", Get<Label>("lblBit1").Text);
            Assert.Equal("1", Get<Label>("lblBit2").Text);
            Assert.Equal(0x80, Get<HScrollBar>("hsSlider").Value);
            Assert.Equal("80", Get<Label>("lblSlider").Text);
        }

        [Fact]
        public void BitClicksWriteTheByteAndBitNamesReachBothWindows()
        {
            Start(true);
            Assert.True(Pic.WriteDUT("003", "00"));
            Choose("cbxBitName", "STATUS");
            // The tooltips carry the STATUS bit names: C on bit 0 and Z on bit 2.
            Assert.Equal("C", frmPicMcuComm.toolTip1.GetToolTip(Get<Label>("lblBit0")));
            Assert.Equal("Z", frmPicMcuComm.toolTip1.GetToolTip(Get<Label>("lblBit2")));
            // Setting bits 0 and 2 of the cleared register writes 0x05.
            Raise(Get<Label>("lblBit0"), "OnClick", EventArgs.Empty);
            Raise(Get<Label>("lblBit2"), "OnClick", EventArgs.Empty);
            Assert.Equal("05", Read("003"));

            Window.MainMenuStrip.Items["mnuBitRegisters"].PerformClick();
            // FrmList holds the extra windows, and the newest one is last.
            frmPicBitReg BitReg = (frmPicBitReg)frmPicMcuComm.FrmList[frmPicMcuComm.FrmList.Count - 1];
            Assert.True((int)BitReg.Tag >= 100);
            ComboBox cb = Find<ComboBox>(BitReg, "cbxBitName2");
            cb.SelectedIndex = cb.Items.IndexOf("PORTA");
            Assert.Equal("RA5", BitReg.toolTip1.GetToolTip(Find<Label>(BitReg, "lblBit25")));
            // The second window's choice changes only its own tooltips, so the main window's bit 0
            // still reads C.
            Assert.Equal("C", frmPicMcuComm.toolTip1.GetToolTip(Get<Label>("lblBit0")));
            BitReg.Close();
            Assert.DoesNotContain(BitReg, frmPicMcuComm.FrmList);
        }

        [Fact]
        public void SliderWritesItsValue()
        {
            Start(true);
            Choose("cbxSliderName", "PR2");
            HScrollBar slider = Get<HScrollBar>("hsSlider");
            // Setting Value raises ValueChanged but not Scroll, so Scroll is raised by hand. The
            // value 200 is C8, which is written to PR2 at 01B.
            slider.Value = 200;
            Raise(slider, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 200));
            Assert.Equal("C8", Get<Label>("lblSlider").Text);
            Assert.Equal("C8", Read("01B"));
        }

        [Fact]
        public void TestBoxSendsItsNumber()
        {
            Start(true);
            // Decimal 10 goes out as T0A; a '+' key press then bumps the number to 11 and sends
            // T0B.
            Enter("tbTest", "10");
            Assert.EndsWith("T0A\n", Log);
            Raise(Get<TextBox>("tbTest"), "OnKeyPress", new KeyPressEventArgs('+'));
            Assert.EndsWith("T0A\nT0B\n", Log);
            Assert.Equal("11", Get<TextBox>("tbTest").Text);
        }

        [Fact]
        public void MapFileAddsItsDataSymbols()
        {
            Start(false);
            Window.LoadMapFile(Data("device.map"));
            Assert.Equal("020", SFRList.SFRs["counter"]);
            Assert.Equal("0A1", SFRList.SFRs["tickflag"]);
            // The map's data symbols counter and tickflag are added, but its entry start is not.
            Assert.False(SFRList.SFRs.ContainsKey("start"));
            Assert.Contains("tickflag", Get<ComboBox>("cbxName1").Items.Cast<string>());
            ToolStripMenuItem file = (ToolStripMenuItem)Window.MainMenuStrip.Items["mnuFile"];
            // The recent-map entry reloads the same file, and the symbols and name list stay as
            // they were.
            file.DropDownItems["mnuRecentMap"].PerformClick();
            Assert.Equal("020", SFRList.SFRs["counter"]);
            Assert.Contains("tickflag", Get<ComboBox>("cbxName1").Items.Cast<string>());
        }

        [Fact]
        public void ScriptsAreListedAndRun()
        {
            Start(true);
            Window.LoadScript(Data("scripts.txt"));
            ComboBox scripts = Get<ComboBox>("cbScripts");
            // Scripts are listed in file order. Picking Short shows its comment with the leading
            // space kept, and Run leaves 5A in the results box.
            Assert.Equal(new[] { "Full", "Short" }, scripts.Items.Cast<string>());
            scripts.SelectedIndex = 1;
            Assert.Equal(" Sets and reads TMR2", Get<TextBox>("txtComments").Text);
            Get<Button>("btnRun").PerformClick();
            Assert.Equal("5A", Get<TextBox>("txtResults").Text);
        }

        [Fact]
        public void PicFileSetsTheRowsAndItsRecentEntryLoadsItAgain()
        {
            Start(false);
            // Rows 1 to 3 each take an address, data, mode and name from the file, while the port
            // stays closed.
            Window.LoadPicFile(Data("rows.pic"));
            Assert.Equal(new[] { "00C", "A5", "R", "PORTA" }, Row(1));
            Assert.Equal(new[] { "003", "18", "W", "STATUS" }, Row(2));
            Assert.Equal(new[] { "01A", "0F", "-", "TMR2" }, Row(3));

            // The row is changed first so that the recent-pic entry can be seen to reload A5 from
            // the file.
            Enter("tbData1", "00");
            ToolStripMenuItem file = (ToolStripMenuItem)Window.MainMenuStrip.Items["mnuFile"];
            file.DropDownItems["mnuRecentPic"].PerformClick();
            Assert.Equal("A5", Get<TextBox>("tbData1").Text);
        }

        string[] Row(int n)
        {
            // Returns a row's four values in the same order the asserts list them: address, data,
            // mode and name.
            return new[] { Get<TextBox>("tbAddr" + n).Text, Get<TextBox>("tbData" + n).Text,
                Get<Label>("lblMode" + n).Text, Get<ComboBox>("cbxName" + n).Text };
        }
    }
}
