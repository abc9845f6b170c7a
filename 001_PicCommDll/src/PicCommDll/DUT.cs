/*
 * Provides the device-level API that a host program or a TestList script uses. It opens and
 * calibrates the serial link, then reads, writes, ANDs, ORs or XORs registers by hex address or by
 * SFR name, asks for the firmware version, or runs a numbered device test. Each operation checks
 * that the port is open, turns a register name into an address through SFRList, hands the request
 * to a PICComm and copies its ErrorMsg on failure. Because the port inside MyComm is static, every
 * DUT, GlobalDUT.Global_SP included, talks over the same physical port. Other members fill
 * WinForms combo boxes with serial port names read from the registry and with baud rates from a
 * fixed table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PicCommDll
{
    public class GlobalDUT
    {
        public GlobalDUT() { }
        /// <summary>
        /// Shared instance built by the static initializer, so callers can reach the device without
        /// passing a DUT around.
        /// </summary>
        public static DUT Global_SP = new DUT();
    }

  public class DUT
  {
    #region Dut Variables

      private string _error = "";

      /// <summary>
      /// Each DUT has its own PICComm and so its own ErrorMsg, but the port that PICComm drives is
      /// shared.
      /// </summary>
      private PicStuff.PICComm SP1 = new PicStuff.PICComm();

      /// <summary>
      /// Calibration byte sent by Calibrate. The three-argument OpenCommPort replaces it, and
      /// RefreshAutoBaud reuses it.
      /// </summary>
      private byte CalChar = 63;

      private enum WriteOperator { EQU, AND, OR, XOR };

    #endregion

    #region Open and Close Methods
    public bool OpenCommPort(string BaudRate, string CommPort, byte Calibration_character)
    {
      CalChar = Calibration_character;
      return OpenCommPort(BaudRate, CommPort);
    }
    public bool OpenCommPort(string BaudRate, string CommPort)
    {
      // The check covers the shared port, so a port opened through another DUT also counts as open
      // here.
      if (SP1.IsOpen)
      {
        ErrorMsg = "Serial Port is already open.";
        return false;
      }
      if (!SP1.OpenComm(BaudRate, CommPort))
      {
        ErrorMsg = SP1.ErrorMsg;
        return false;
      }
      // A fresh open sends the calibration byte three times in all: once here, then twice in
      // RefreshAutoBaud, before and after the break pulse.
      if (!SP1.Calibrate(CalChar))
      {
        ErrorMsg = "Serial port did not accept first calibration character.";
        SP1.CloseComm();
        return false;
      }
      // A port that fails the calibration or the test string is closed again, so a retry can
      // open it.
      if (!RefreshAutoBaud())
      {
        SP1.CloseComm();
        return false;
      }
      return true;
    }
    public bool RefreshAutoBaud()
    {
        // Sequence: calibration byte, timed break pulse, calibration byte again, then Test, which
        // also sets the single-wire or two-wire echo mode for later sends. A failure here leaves
        // the port open; only OpenCommPort closes it.
        if (!SP1.IsOpen)
        {
            ErrorMsg = "Serial port is not open";
            return false;
        }

        if (!SP1.Calibrate(CalChar))
        {
            ErrorMsg = "Serial port did not accept first calibration character.";
            return false;
        }
        if (!SP1.SendBreak())
        {
            ErrorMsg = "Failure to generate break pulse";
            return false;
        }
        if (!SP1.Calibrate(CalChar))
        {
            ErrorMsg = "Serial port did not accept second calibration character."; 
            return false;
        }
        if (!SP1.Test())
        {
            ErrorMsg = "Serial port failed initial test string.";
            return false;
        }
        return true;
    }
    public bool CloseCommPort()
    {
      if (SP1.IsOpen)
      {
        SP1.CloseComm();
      }
      // Returns true whether or not a port was open.
      return true;
    }
    #endregion

    #region Communication Parameter Methods
    public string ReadCommPorts()
    {
      string RtnValue = "";
      string[] P;

      // Joins the names with ", " in the registry's value order; an empty string means no port was
      // found.
      ReadCommPorts(out P);

      foreach (string inP in P)
      {
        if (RtnValue != "")
        {
          RtnValue += ", ";
        }
        RtnValue += inP;
      }
      return RtnValue;
    }
    public void ReadCommPorts(out string[] PortNames)
    {
      // Opens HKEY_LOCAL_MACHINE\Hardware\DeviceMap\SerialComm read-only. The data of each value
      // whose name contains "Device" is taken as a port name, and a missing key gives an empty
      // array.
      Microsoft.Win32.RegistryKey RK = Microsoft.Win32.Registry.LocalMachine;
      RK = RK.OpenSubKey(@"Hardware\DeviceMap\SerialComm", false);

      List<string> list = new List<string>();
      if (RK != null)
      {
        foreach (string SK in RK.GetValueNames())
        {
          if (SK.Contains("Device"))
          {
            list.Add((string)RK.GetValue(SK));
          }
        }
        RK.Close();
      }
      PortNames = new string[list.Count];
      list.CopyTo(PortNames);
    }

    public bool BuildCommPorts(System.Windows.Forms.ComboBox CBox)
    {
      return BuildCommPorts(CBox, 0);
    }
    public bool BuildCommPorts(System.Windows.Forms.ComboBox CBox, int DefaultPort)
    {
      // The box is cleared first. DefaultPort must be a valid index into the ports found, or
      // setting SelectedIndex throws. When no port exists the method returns false and leaves the
      // box empty.
      CBox.Items.Clear();

      string[] P;
      ReadCommPorts(out P);

      if (P.Length > 0)
      {
        foreach (string pp in P)
        {
          CBox.Items.Add(pp);
        }
        CBox.SelectedIndex = DefaultPort;
        return true;
      }
      return false;
    }
    public void ReadBaudRates(out string[] BaudRates)
    {
      BaudRates = new string[] { "300",
                                "600", 
                                "1200", 
                                "2400", 
                                "4800", 
                                "9600", 
                                "19200", 
                                "38400", 
                                "57600", 
                                "115200"};
    }
    public void BuildBaudRates(System.Windows.Forms.ComboBox cbBaudRates)
    {
      // Index 5 in the ReadBaudRates list is "9600".
      BuildBaudRates(cbBaudRates, 5);
    }
    public void BuildBaudRates(System.Windows.Forms.ComboBox cbBaudRates, int DefaultRate)
    {
      string[] BaudRates;
      ReadBaudRates(out BaudRates);
      BuildBaudRates(cbBaudRates, BaudRates, DefaultRate);
    }
    public void BuildBaudRates(System.Windows.Forms.ComboBox cbBaudRates, string[] RateList, int DefaultPort)
    {
      // Items are appended to whatever the box already holds, and DefaultPort indexes that
      // combined list.
      cbBaudRates.Items.AddRange(RateList);
      cbBaudRates.SelectedIndex = DefaultPort;
    }
    #endregion

    #region Communications Functions and error message function
    public string ErrorMsg
    {
      get { return _error; }
      set { _error = value; }
    }

    public bool XorDUT(string sAddress, int iValue)
    {
        // The integer overloads format the value with ZennoNex.MyStrings.IntToHex at width 2 and
        // take the string path, so the result must still pass IsValidValue.
        string sValue = ZennoNex.MyStrings.IntToHex(iValue,2);
        return XorDUT(sAddress, sValue);
    }

    public bool XorDUT(string sAddress, string sValue)
    {
      return _WriteDUT(sAddress, sValue, WriteOperator.XOR);
    }


    public bool OrDUT(string sAddress, int iValue)
    {
        string sValue = ZennoNex.MyStrings.IntToHex(iValue,2);
        return OrDUT(sAddress, sValue);
    }
    public bool OrDUT(string sAddress, string sValue)
    {
      return _WriteDUT(sAddress, sValue, WriteOperator.OR);
    }
    public bool AndDUT(string sAddress, int iValue)
    {
        string sValue = ZennoNex.MyStrings.IntToHex(iValue,2);
        return AndDUT(sAddress, sValue);
    }
    public bool AndDUT(string sAddress, string sValue)
    {
      return _WriteDUT(sAddress, sValue, WriteOperator.AND);
    }

    public bool WriteDUT(string sAddress, int iValue)
    {
        string sValue = ZennoNex.MyStrings.IntToHex(iValue,2);
        return WriteDUT(sAddress, sValue);
    }
    public bool WriteDUT(string sAddress, string sValue)
    {
      return _WriteDUT(sAddress, sValue, WriteOperator.EQU);
    }

    private bool _WriteDUT(string sAddress, string sValue, WriteOperator Operation)
    {
      string sSFRAddr;
      bool Response = true;
      // Checks run in order: open port, then value, then address resolution. Any failure returns
      // false with ErrorMsg set before anything is sent.
      if (!SerialConnectionOK())
        return false;
      if (!IsValidValue(ref sValue))
        return false;

      // Text that MyStrings.IsHex rejects is taken as an SFR name and replaced with the address
      // stored for it in SFRList. An unknown name, or a list not yet loaded, fails with SFRList's
      // message.
      if (!ZennoNex.MyStrings.IsHex(sAddress))
      {
        if (SFRList.SFRNameToAddr(sAddress, out sSFRAddr))
        {
          sAddress = sSFRAddr;
        }
        else
        {
          ErrorMsg = SFRList.ErrorMsg;
          return false;
        }
      }
      // Each operator maps to one PICComm command; a value outside the enum also writes with "=".
      switch (Operation)
      {
        case WriteOperator.AND:
          Response = SP1.AndPIC(sAddress, sValue);
          break;
        case WriteOperator.OR:
          Response = SP1.OrPIC(sAddress, sValue);
          break;
        case WriteOperator.XOR:
          Response = SP1.XorPIC(sAddress, sValue);
          break;
        case WriteOperator.EQU:
        default:
          Response = SP1.WritePIC(sAddress, sValue);
          break;
      }
      if (!Response)
      {
        ErrorMsg = SP1.ErrorMsg;
        return false;
      }
      return true;
    }
    public bool ReadDUT(string sAddress, out int iSFRValue)
    {
      string Value = "";
      // The hex text from ReadPIC is converted with MyStrings.HexToInt; on failure the out value
      // is 0.
      if (!ReadDUT(sAddress, out Value))
      {
        iSFRValue = 0;
        return false;
      }

      iSFRValue       = ZennoNex.MyStrings.HexToInt(Value);
      return true;
    }


    public bool ReadDUT(string sAddress, out string sValue)
    {
        string sSFRAddr;
      // The address is resolved the same way as in _WriteDUT, and sValue is "" whenever false is
      // returned.
      sValue = "";
      if (!SerialConnectionOK())
      {
        return false;
      }
      if (!ZennoNex.MyStrings.IsHex(sAddress))
      {
        if (SFRList.SFRNameToAddr(sAddress, out sSFRAddr))
        {
          sAddress = sSFRAddr;
        }
        else
        {
          ErrorMsg = SFRList.ErrorMsg;
          return false;
        }
      }
      if (!SP1.ReadPIC(sAddress, out sValue))
      {
        ErrorMsg = SP1.ErrorMsg;
        return false;
      }

      return true;
    }

    public bool ReadDUTVersion(out string sValue)
    {
        if (!SerialConnectionOK())
        {
            sValue = "";
            return false;
        }

        // On failure sValue holds whatever characters arrived before the read stopped.
        if (!SP1.GetFirmwareRev(out sValue ))
        {
            ErrorMsg = SP1.ErrorMsg;
            return false;
        }
       
        return true;
    }

    /// <summary>
    /// Accepts hex text up to FF and normalises it to exactly two characters. Examples: "5" becomes
    /// "05"; "0FF" passes the range check and becomes "FF"; "100" is rejected as greater than FF.
    /// </summary>
    private bool IsValidValue(ref string sValue)
    {
      if (!ZennoNex.MyStrings.IsHex(sValue))
      {
        ErrorMsg = "Value is not a valid hex number";
        return false;
      }
      if (ZennoNex.MyStrings.HexToInt(sValue) > 0xFF)
      {
        ErrorMsg = "Value is greater than FF";
        return false;
      }
      if (sValue.Length < 2)
        sValue = "0" + sValue;
      if (sValue.Length > 2)
        sValue = sValue.Substring(sValue.Length - 2, 2);

      return true;
    }


    public bool TestDUT(string TestNumber)
    {
        if (!SerialConnectionOK())
        {
            return false;
        }
        // TestNumber is parsed as a decimal integer, and Int32.Parse throws on other text; leading
        // spaces, as in the " 5" a TEST script line yields, are accepted. The number is then
        // formatted with IntToHex at width 2.
        int iTestNumber     = Int32.Parse(TestNumber);
        string sTestNumber  = ZennoNex.MyStrings.IntToHex(iTestNumber, 2);

        if (!SP1.InvokeTest(sTestNumber))
        {
            ErrorMsg = SP1.ErrorMsg;
            return false;
        }
        return true;
    }
    #endregion

    #region Communication Utility Functions

    public void Delay(long Milliseconds)
    {
        // Blocks the calling thread for the whole delay through MyComm.Wait.
        SP1.Wait(Milliseconds);
    }

    public bool SendBreak(long BreakTime)
    {
        if (!SerialConnectionOK())
        {
            return false;
        }

        // Unlike MyComm.SendBreak, the caller sets the break length, and no idle time follows the
        // release.
        if (!SP1.Break(true))
        {
            ErrorMsg = "Failure to set TX line low";
            return false;
        }
        Delay(BreakTime);
        if (!SP1.Break(false))
        {
            ErrorMsg = "Failure to set TX line high";
            return false;
        }
        
        return true;
    }
    #endregion
    /// <summary>
    /// Returns this same object.
    /// </summary>
    public DUT PortHandle { get { return this; } }

    /// <summary>
    /// Sets ErrorMsg only on failure; success leaves an earlier message in place.
    /// </summary>
    private bool SerialConnectionOK()
    {
        if (SP1.IsOpen)
        {
            return true;
        }
        ErrorMsg = "Serial port is not open";
        return false;
    }

    public bool IsOpen { get { return SP1.IsOpen; } }
    }
}
