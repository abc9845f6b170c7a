/*
 * Drives the CLC designer window through its named controls and checks the CLC register model
 * behind it. The areas covered are the devices and CLCs read from CLCDesigner.ini, edits kept
 * across CLC and device switches, include files in C and assembly form, the field classes that
 * pack bits into register values, and writing and reading every CLC over the serial link. Start
 * must run before any control lookup, because it builds and shows the window. Dispose closes that
 * window and removes the ini only if Start copied it, then lets Link close the shared port.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CLCDesignerII;
using PicMcuCommIV;
using Xunit;

namespace PicCommDll.Tests
{
    public class CLCDesignerTests : Link
    {
        CLCDesigner Designer;
        /// <summary>
        /// Set only when Start made the copy, so Dispose deletes a file this test created and never
        /// an ini that was already beside the host.
        /// </summary>
        string PlacedIni;

        /// <summary>
        /// LoadINI reads CLCDesigner.ini beside the running program, here the test host; the
        /// build puts the ini beside the tests, so a copy stands beside the host for the test.
        /// </summary>
        void Start()
        {
            string ini = Path.Combine(Application.StartupPath, "CLCDesigner.ini");
            if (!File.Exists(ini))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CLCDesigner.ini"), ini);
                PlacedIni = ini;
            }
            Designer = new CLCDesigner();
            Designer.Show();
        }

        T Get<T>(string name) where T : Control
        {
            // Controls.Find searches nested controls and Find takes the first match, so a misspelt
            // name throws instead of returning null.
            return Find<T>(Designer, name);
        }

        CLConfiguration CLC(string part, int index)
        {
            // Devices is keyed by device name and CLCList is zero-based, so CLC("PIC16F1509", 1)
            // is CLC2.
            return Designer.Devices[part].CLCList[index];
        }

        public override void Dispose()
        {
            // The window is closed before base.Dispose closes the global port, which the link test
            // opens from the designer's link window.
            if (Designer != null) Designer.Close();
            if (PlacedIni != null) File.Delete(PlacedIni);
            base.Dispose();
        }

        [Fact]
        public void StartsWithTheIniDevicesAndCLCs()
        {
            Start();
            // Assert.Equal compares the sequences item by item, so devices and CLCs must come out
            // in the ini's order; the first device is then the one selected.
            Assert.Equal(new[] { "PIC16F1509", "PIC10F320" }, Designer.Devices.Keys);
            Assert.Equal(new[] { "CLC1", "CLC2", "CLC3", "CLC4" }, Designer.Devices["PIC16F1509"].CLCList.Select(c => c.Name));
            Assert.Single(Designer.Devices["PIC10F320"].CLCList);
            Assert.Equal("PIC16F1509", Get<ComboBox>("cbDevices").Text);
            Assert.Equal(4, Get<ComboBox>("cbCLCx").Items.Count);
            Assert.Equal(8, Get<ComboBox>("cbMux4").Items.Count);
            ToolStripMenuItem file = (ToolStripMenuItem)Designer.MainMenuStrip.Items[0];
            Assert.True(file.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Save script").Available);
        }

        [Fact]
        public void EditsSurviveSwitchingAndCopyPasteAndClearWork()
        {
            Start();
            // A CheckBox's OnClick toggles Checked and runs the click handlers, enabling CLC1;
            // this is the only change to CON, so the test expects 0x80.
            Raise(Get<CheckBox>("chkCLCEnable"), "OnClick", EventArgs.Empty);
            Get<ComboBox>("cbMux1").SelectedIndex = 5;
            // Mux1 index 5 shows up unchanged as SEL0 H'05'; each register line is its name
            // followed by the value in H'xx' form.
            Get<Button>("btnShowRegisters").PerformClick();
            Assert.Equal("CLC1CON  H'80'", Get<TextBox>("tbControl").Text);
            Assert.Equal("CLC1SEL0  H'05'", Get<TextBox>("tbSelect0").Text);

            // CLC2 has had no edits, so it shows disabled.
            Get<ComboBox>("cbCLCx").SelectedIndex = 1;
            Assert.False(Get<CheckBox>("chkCLCEnable").Checked);
            // After btnRestore, CLC2 shows CLC1's enable and mux1 choice, and the assert at 155
            // expects them stored in CLC2's SEL0 as well.
            Get<Button>("btnRestore").PerformClick();
            Assert.True(Get<CheckBox>("chkCLCEnable").Checked);
            Assert.Equal(5, Get<ComboBox>("cbMux1").SelectedIndex);

            // Switching to the other device and back rebuilds the view from the stored model, and
            // the asserts check that no edit was lost.
            Get<ComboBox>("cbDevices").SelectedIndex = 1;
            Get<ComboBox>("cbDevices").SelectedIndex = 0;
            Assert.Equal(0x80, CLC("PIC16F1509", 0).CON);
            Assert.Equal(0x05, CLC("PIC16F1509", 1).SEL0);
            Assert.True(Get<CheckBox>("chkCLCEnable").Checked);

            Get<Button>("btnClear").PerformClick();
            Assert.False(Get<CheckBox>("chkCLCEnable").Checked);
            Assert.Equal(0, Get<ComboBox>("cbMux1").SelectedIndex);
        }

        [Fact]
        public void LoadsCodeInTheCAndTheAssemblyFormats()
        {
            Start();
            // The C include sets CLC2's eight registers, and its two comment lines come back
            // joined with CRLF.
            Designer.LoadIncFile(Data("clc_c.inc"));
            CLConfiguration clc2 = CLC("PIC16F1509", 1);
            Assert.Equal(new[] { 0x0A, 0x01, 0x00, 0x80, 0x25, 0x70, 0x81, 0xC2 },
                new[] { clc2.GLS0, clc2.GLS1, clc2.GLS2, clc2.GLS3, clc2.SEL0, clc2.SEL1, clc2.POL, clc2.CON });
            Assert.Equal("CLC2 drives the LED\r\nfrom two inputs: LED = A & B", clc2.txtComments.Text);

            // The assembly include is for the PIC10F320, so loading it switches the device combo
            // and shows that device's single CLC.
            Designer.LoadIncFile(Data("clc_asm.inc"));
            CLConfiguration clc1 = CLC("PIC10F320", 0);
            Assert.Equal(new[] { 0x02, 0x13, 0x95 }, new[] { clc1.GLS0, clc1.SEL0, clc1.CON });
            Assert.Equal("The only CLC", clc1.txtComments.Text);
            Assert.Equal("PIC10F320", Get<ComboBox>("cbDevices").Text);
            Assert.Equal(3, Get<ComboBox>("cbMux1").SelectedIndex);
            Assert.Equal(1, Get<ComboBox>("cbMux2").SelectedIndex);
            Assert.True(Get<CheckBox>("chkRisingIntr").Checked);
            // CON 0x95 is 0x80 + 0x10 + 0x05, and its low three bits, 5, pick logic tab 5.
            Assert.Equal(5, Get<TabControl>("tabLogicSelect").SelectedIndex);
            Assert.Equal("The only CLC", Get<TextBox>("txtComments").Text);
        }

        [Fact]
        public void ControlsAndRegistersPackTheirFields()
        {
            // Going by the expected values, the field is two bits at bit 4. 0xB4 is 1011 0100;
            // shifted right by 4 it is 1011, and masked with 3 it gives BitValue 3. ControlValue
            // puts that back in place as 3 << 4 = 0x30.
            PICControl field = new PICControl(4, 2);
            field.SetFromRegister(0xB4);
            Assert.Equal(3, field.BitValue);
            Assert.Equal(0x30, field.ControlValue);

            PictureBox bubble = new PictureBox(), line = new PictureBox(), high = new PictureBox();
            GateInputControl input = new GateInputControl(bubble, line, high, 2);
            // For gate input 2, 0x04 (bit 2 only) gives 1 and shows only the bubble picture, while
            // 0x0C (bits 2 and 3) gives 2 and shows the line instead.
            input.SetFromRegister(0x04);
            Assert.Equal(1, input.BitValue);
            Assert.True(bubble.Visible && !line.Visible && !high.Visible);
            input.SetFromRegister(0x0C);
            Assert.Equal(2, input.BitValue);
            Assert.True(line.Visible && !bubble.Visible);
            PolarityOutputControl polarity = new PolarityOutputControl(new PictureBox(), new PictureBox(), 7);
            // Polarity looks only at bit 7: 0x80 keeps it, and 0x7F has it clear, so it gives 0
            // whatever the other bits are.
            polarity.SetFromRegister(0x80);
            Assert.Equal(0x80, polarity.ControlValue);
            polarity.SetFromRegister(0x7F);
            Assert.Equal(0, polarity.ControlValue);

            // Value adds the current states of the added controls: 0x05 from the three-bit field
            // at bit 0, the 0x08 the test implies for the input last set from 0x0C, and 0 from the
            // polarity last set from 0x7F, giving 0x0D.
            PicRegister register = new PicRegister("CON");
            register.Add(new PICControl(0, 3) { BitValue = 5 });
            register.Add(input);
            register.Add(polarity);
            Assert.Equal(0x0D, register.Value);
            Assert.Equal("H'0D'", register.Text);
        }

        [Fact]
        public void PicLinkWritesAndReadsEveryCLCOfTheDevice()
        {
            Start();
            Designer.LoadIncFile(Data("clc_c.inc"));
            Raise(Get<CheckBox>("chkCLCEnable"), "OnClick", EventArgs.Empty);
            Get<Button>("btnOpenLink").PerformClick();
            // Of the open forms, the newest frmPicMcuComm is the one btnOpenLink just opened.
            frmPicMcuComm link = Application.OpenForms.OfType<frmPicMcuComm>().Last();
            Find<Button>(link, "btnOpen").PerformClick();
            // With the dictionary loaded and the window set up, register names such as CLC1CON
            // resolve to addresses for the writes and reads below.
            frmPicMcuComm.LoadDictionary(Data("device.inc"));
            link.NewIncFileSetup();

            Get<Button>("btnWritePIC").PerformClick();
            // 4 CLCs × 8 registers (GLS0–3, SEL0, SEL1, POL, CON) gives 32 writes. Each is logged
            // as A, the address and =value, and these addresses begin with F (CLC4GLS3 is F2F).
            Assert.Equal(32, Log.Split('\n').Count(l => l.StartsWith("AF") && l.Contains("=")));
            int value;
            // The int overload returns the reply as a number; CLC1CON holds 0x80 from the enable
            // click at 220.
            Assert.True(Pic.ReadDUT("CLC1CON", out value));
            Assert.Equal(0x80, value);
            Assert.True(Pic.ReadDUT("CLC2SEL0", out value));
            Assert.Equal(0x25, value);

            // These values are written past the designer, so btnReadPIC must pull them into both
            // the model and the view, which still shows CLC1.
            Assert.True(Pic.WriteDUT("CLC1SEL0", "31"));
            Assert.True(Pic.WriteDUT("CLC4POL", "83"));
            Get<Button>("btnReadPIC").PerformClick();
            Assert.Equal(0x83, CLC("PIC16F1509", 3).POL);
            Assert.Equal(1, Get<ComboBox>("cbMux1").SelectedIndex);
            Assert.Equal(3, Get<ComboBox>("cbMux2").SelectedIndex);

            // A second press closes the link, and the button label goes back to OPEN.
            Get<Button>("btnOpenLink").PerformClick();
            Assert.False(Pic.IsOpen);
            Assert.Equal("OPEN", Get<Button>("btnOpenLink").Text);
        }
    }
}
