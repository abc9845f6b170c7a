/*
 * Wraps one PICComm serial link to a device under test, offering open and calibration, register
 * reads and writes, firmware version and test calls, plus helpers that fill WinForms combo boxes
 * with registry serial ports and a fixed baud-rate list. The port must be opened first: register,
 * version, test and break calls check that it is open and otherwise fail with "Serial port is not
 * open". Register calls accept a hex address or a register name, and names are resolved through
 * the static SFRList table, so that table must be loaded first. Failures return false and leave
 * one shared message that callers read through ErrorMsg.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using ZennoNex;
using PicStuff;

namespace PicCommDll
{
    public class GlobalDUT
    {
        /// <summary>
        /// One process-wide DUT, created when the type loads, so separate parts of the program can
        /// share a single port and its error message.
        /// </summary>
        public static DUT Global_SP = new DUT();
    }


    public class DUT
    {
        #region Public methods
        /// <summary>
        /// The calibration byte stays in CalChar after this call, so later RefreshAutoBaud calls
        /// and opens through the two-argument overload keep using it.
        /// </summary>
        public bool OpenCommPort(string BaudRate, string CommPort, byte Calibration_character)
        {
            CalChar = Calibration_character;
            return OpenCommPort(BaudRate, CommPort);
        }

        /// <summary>
        /// OpenCommPort opens the specified port and then calibrates it with the
        /// calibration character.
        /// </summary>
        /// <param name="BaudRate"></param>
        /// <param name="CommPort"></param>
        /// <returns></returns>
        public bool OpenCommPort(string BaudRate, string CommPort)
        {
            // A second open is refused and the existing connection is left untouched.
            if (SP1.IsOpen)
            {
                _error = "Serial Port is already open.";
                return false;
            }
            //open the port here
            if (!SP1.OpenComm(BaudRate, CommPort))
            {
                _error = SP1.ErrorMsg;
                return false;
            }

            //Try to calibrate the port here
            if (!SP1.Calibrate(CalChar))
            {
                _error = "Serial port did not accept first calibration character.";
                // Closing undoes the OpenComm above, so a failed calibration does not leave the
                // port held.
                SP1.CloseComm();
                return false;
            }
            // A port that fails the calibration or the test string is closed again, so a retry
            // can open it.
            if (!RefreshAutoBaud())
            {
                SP1.CloseComm();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on a port that is already open: calibrate, pulse a break through PICComm, calibrate
        /// again, then send the test string, stopping at the first failing step with its own
        /// message. The port stays open on failure, so callers decide whether to close it. Because
        /// OpenCommPort calibrates just before calling this, an open sends the calibration byte
        /// three times.
        /// </summary>
        public bool RefreshAutoBaud()
        {
            if (!SP1.IsOpen)
            {
                _error = "Serial port is not open";
                return false;
            }
            //Try to calibrate the port here
            if (!SP1.Calibrate(CalChar))
            {
                _error = "Serial port did not accept first calibration character.";
                return false;
            }
            if (!SP1.SendBreak())
            {
                _error = "Failure to generate break pulse";
                return false;
            }
            //Try to calibrate the port here
            if (!SP1.Calibrate(CalChar))
            {
                _error = "Serial port did not accept second calibration character.";
                return false;
            }

            if (!SP1.Test())
            {
                _error = "Serial port failed initial test string.";
                return false;
            }
            return true;
        }


        public bool CloseCommPort()
        {
            // Closing a port that is already closed is not an error, and true is returned in every
            // case.
            if (SP1.IsOpen == true)
            {
                SP1.CloseComm();
            }
            return (true);
        }

        public string ReadCommPorts()
        {
            // Joins the port names with ", ": two ports COM1 and COM3 give "COM1, COM3", and no
            // ports give an empty string.
            string PortList = "";
            string[] Ports;
            ReadCommPorts(out Ports);
            foreach (string Port in Ports)
            {
                if (PortList != "") PortList += ", ";
                PortList += Port;
            }
            return PortList;
        }
        public void ReadCommPorts(out string[] PortNames)
        {
            // The key is opened read-only. The value data, not the value names, are collected as
            // port names.
            RegistryKey rk = Registry.LocalMachine;
            // open the sub key
            rk = rk.OpenSubKey(@"Hardware\DeviceMap\SerialComm", false);
            if (rk == null)
            {
                // A missing key gives an empty array rather than null, so callers can loop over
                // the result without a check.
                PortNames = new string[0];
                return;
            }

            // Get all the values
            List<string> lPorts = new List<string>();
            foreach (string s in rk.GetValueNames())
                if (s.Contains("Device"))  //Only contains values as '\DEVICE\VCP#'. s returns as '\Device\VCP#'
                    lPorts.Add((string)rk.GetValue(s));
            rk.Close();
            PortNames = new string[lPorts.Count];
            lPorts.CopyTo(PortNames);
        }

        public bool BuildCommPorts(ComboBox CBox)
        {
            return BuildCommPorts(CBox, 0);
        }

        public bool BuildCommPorts(ComboBox CBox, int DefaultPort)
        {
            // Clearing first means repeated calls replace the list rather than add to it.
            CBox.Items.Clear();
            string[] PortList;
            ReadCommPorts(out PortList);
            if( PortList.Length > 0 )
            {
                foreach (string port in PortList)
                {
                    CBox.Items.Add(port);
                }
                // DefaultPort must be a valid index into the port list, or the ComboBox throws
                // ArgumentOutOfRangeException. With no ports nothing is selected and false is
                // returned.
                CBox.SelectedIndex = DefaultPort;
                return true;
            }
            else
            {
                return false;
            }
        }

        public void ReadBaudRates(out string[] BaudRates)
        {
            string[] Rates = { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
            BaudRates = Rates;
        }
        //Build the default baud rate list (start at 9600)
        public void BuildBaudRates(ComboBox cbBaudRates)
        {
            BuildBaudRates(cbBaudRates, 5);
        }
        //Build the baud rate list with the specified starting baud
        public void BuildBaudRates(ComboBox cbBaudRates, int DefaultRate)
        {
            string[] Rates;
            ReadBaudRates(out Rates);
            BuildBaudRates(cbBaudRates, Rates, DefaultRate);
        }
        public void BuildBaudRates(ComboBox cbBaudRates, string[] RateList, int DefaultPort)
        {
            cbBaudRates.Items.AddRange(RateList);
            // DefaultPort indexes the box's items after the range is added. An index past them
            // makes the ComboBox throw ArgumentOutOfRangeException.
            cbBaudRates.SelectedIndex = DefaultPort;
        }

        /// <summary>
        /// Holds only the most recent failure. Successful calls do not clear it, so it is
        /// meaningful right after a false return, and the setter lets callers reset it.
        /// </summary>
        public string ErrorMsg
        {
            get { return _error; }
            set { _error = value; }
        }

        /// <summary>
        /// Every int overload turns its value into hex text and calls the matching string overload.
        /// Each of those ends in _WriteDUT, so validation and name lookup happen in one place.
        /// </summary>
        public bool XorDUT(string sAddress, int iValue)
        {
            string sValue;
            sValue = MyStrings.IntToHex(iValue, 2);
            return XorDUT( sAddress, sValue);
        }
        public bool XorDUT(string sAddress, string sValue)
        {
            return _WriteDUT(sAddress, sValue, WriteOperator.XOR);
        }

        public bool OrDUT(string sAddress, int iValue)
        {
            string sValue;
            sValue = MyStrings.IntToHex(iValue, 2);
            return OrDUT(sAddress, sValue);
        }
        public bool OrDUT(string sAddress, string sValue)
        {
            return _WriteDUT(sAddress, sValue, WriteOperator.OR);
        }


        public bool AndDUT(string sAddress, int iValue)
        {
            string sValue;
            sValue = MyStrings.IntToHex(iValue, 2);
            return AndDUT(sAddress, sValue);
        }

        public bool AndDUT(string sAddress, string sValue)
        {
            return _WriteDUT(sAddress, sValue, WriteOperator.AND);
        }

        public bool AddDUT(string sAddress, int iValue)
        {
            string sValue;
            sValue = MyStrings.IntToHex(iValue, 2);
            return AddDUT(sAddress, sValue);
        }
        public bool AddDUT(string sAddress, string sValue)
        {
            return _WriteDUT(sAddress, sValue, WriteOperator.ADD);
        }

        //Signed Int version
        public bool WriteDUT(string sAddress, int iValue)
        {
            string sValue;
            sValue = MyStrings.IntToHex(iValue, 2);
            return WriteDUT(sAddress, sValue);
        }
        public bool WriteDUT(string sAddress, string sValue)
        {
            return _WriteDUT(sAddress, sValue, WriteOperator.EQU);
        }

        /// <summary>
        /// Shared path for all writes: it checks the port, normalises the value to two hex digits,
        /// resolves a register name, then sends the one PICComm command matching Operation. Because
        /// of this order, a closed port is reported before a bad value or an unknown name.
        /// </summary>
        private bool _WriteDUT(string sAddress, string sValue, WriteOperator Operation)
        {
            string sHexAddress = "";
            bool Status = true;
            if (!SerialConnectionOK()) return false;

            if (!IsValidValue(ref sValue)) return false;  //Update the entry value in the process

            // Any text IsHex accepts is sent as an address without lookup, so a register name made
            // only of hex digits never reaches SFRList.
            if( !MyStrings.IsHex(sAddress) ) //This value is the SFR Name, not the address
            {
                // The lookup fails when the include file is not loaded or the name is absent. Its
                // static ErrorMsg is copied so callers only need this object's ErrorMsg.
                if (!SFRList.SFRNameToAddr(sAddress, out sHexAddress))
                {
                    _error = SFRList.ErrorMsg;
                    return false;
                }
                else
                {
                    sAddress = sHexAddress;
                }
            }

            switch (Operation)
            {
                case WriteOperator.EQU:
                    Status = SP1.WritePIC(sAddress, sValue);
                    break;
                case WriteOperator.AND:
                    Status = SP1.AndPIC(sAddress, sValue);
                    break;
                case WriteOperator.OR:
                    Status = SP1.OrPIC(sAddress, sValue);
                    break;
                case WriteOperator.XOR:
                    Status = SP1.XorPIC(sAddress, sValue);
                    break;
                case WriteOperator.ADD:
                    Status = SP1.AddPIC(sAddress, sValue);
                    break;
                default:    //should never execute
                    Status = SP1.WritePIC(sAddress, sValue);
                    break;
            }
            if (!Status)
            {
                _error = SP1.ErrorMsg;
                return false;
            }
            return true;
        }


        //Signed Int version
        public bool ReadDUT(string sAddress, out int iSFRValue)
        {
            string sSFRValue;

            // On failure the out value is 0, which is also a legitimate register value, so callers
            // must check the bool result.
            if( !ReadDUT( sAddress, out sSFRValue))
            {
                iSFRValue = 0;
                return false;
            }
            iSFRValue = MyStrings.HexToInt(sSFRValue);
            return true;
        }


        public bool ReadDUT(string sAddress, out string sValue)
        {
            string sHexAddress = "";
            // Set before any check so the out parameter holds an empty string on every early
            // return.
            sValue = "";
            if (!SerialConnectionOK()) return false;

            //Convert to a hex address if necessary
            if( !MyStrings.IsHex(sAddress) ) //This value is the SFR Name, not the address
            {
                if (!SFRList.SFRNameToAddr(sAddress, out sHexAddress))
                {
                    _error = SFRList.ErrorMsg;
                    return false;
                }
                else sAddress = sHexAddress;
            }
                    
            // Do the actual read
            if (!SP1.ReadPIC(sAddress, out sValue))
            {
                _error = SP1.ErrorMsg;
                return (false);
            }
            return true;
        }

        public bool ReadDUTVersion(out string sValue )
        {
            if (!SerialConnectionOK())
            {
                sValue = "";
                return false;
            }

            if (!SP1.GetFirmwareRev(out sValue))
            {
                _error = SP1.ErrorMsg;
                return false;
            }
           return true;
        }


        //Used to ensure write string is a valid 8-bit value. 
        //If the string is too long, only its last two characters are kept. 
        //If too short, it is padded with a leading 0.
        //If good, it stays the same.
        private bool IsValidValue(ref string sValue)
        {
            if (!MyStrings.IsHex(sValue))
            {
                _error = "Value is not a valid hex number";
                return false;
            }

            // The limit applies to the numeric value, so leading zeros pass: "0FF" is accepted and
            // trimmed to "FF" below, while "100" is rejected.
            if (MyStrings.HexToInt(sValue) > 255)
            {
                _error = "Value is greater than FF";
                return false;
            }

            // For example, "7" becomes "07" here and is left unchanged by the next line.
            if (sValue.Length < 2) sValue = "0" + sValue;
            if (sValue.Length > 2) sValue = sValue.Substring(sValue.Length - 2, 2);
           return true;
         }

        public bool TestDUT(string TestNumber)
        {
            // The open check comes before parsing, so with a closed port a malformed number
            // returns false instead of throwing.
            if (!SerialConnectionOK()) return false;
            int iTestNum;
            string sTestNum;

            // TestNumber is decimal text, and int.Parse throws FormatException or
            // OverflowException for anything else. The number is then re-encoded as hex text, so
            // "10" is sent as the hex form of ten.
            iTestNum = int.Parse(TestNumber);
            sTestNum = MyStrings.IntToHex(iTestNum, 2);

            if (!SP1.InvokeTest(sTestNum))
            {
                _error = SP1.ErrorMsg;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same checks and parsing as TestDUT and differs only in calling PICComm's
        /// handshake variant.
        /// </summary>
        public bool TestWithHandshakeDUT(string TestNumber)
        {
            if (!SerialConnectionOK()) return false;
            int iTestNum;
            string sTestNum;

            iTestNum = int.Parse(TestNumber);
            sTestNum = MyStrings.IntToHex(iTestNum, 2);

            if (!SP1.InvokeTestWithHandshake(sTestNum))
            {
                _error = SP1.ErrorMsg;
                return false;
            }
            return true;
        }
        public void Delay(long Milliseconds)
        {
            SP1.Wait(Milliseconds);
        }
        /// <summary>
        /// A hand-timed break: TX is held low for BreakTime milliseconds through Delay and then
        /// released. This is separate from the PICComm SendBreak that RefreshAutoBaud uses.
        /// </summary>
        public bool SendBreak(long BreakTime)
        {
            if (!SerialConnectionOK()) return false;

            if (!SP1.Break(true))
            {
                _error = "Failure to set TX line low";
                return false;
            }
            Delay(BreakTime);
            if (!SP1.Break(false))
            {
                _error = "Failure to set TX line high";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns this same object, so every holder of the handle shares its port and error state.
        /// </summary>
        public DUT PortHandle
        {
            get
            {
                return this;
            }
        }
        #endregion
        #region Private and non-exposed methods and variables
        string _error ="";
        /// <summary>
        /// The only PICComm this object owns. Every port action and device error message in the
        /// class passes through it.
        /// </summary>
        PICComm SP1 = new PICComm();
        /// <summary>
        /// The byte sent by every Calibrate call. Only the three-argument OpenCommPort replaces it.
        /// </summary>
        byte CalChar = 63;

        /// <summary>
        /// Guard for device calls. It sets the shared error so callers can see why the call
        /// returned false.
        /// </summary>
        bool SerialConnectionOK()
        {
            if (!SP1.IsOpen)
            {
                _error = "Serial port is not open";
                return false;
            }
            return true;
        }
        #endregion

        public bool IsOpen
        {
            get
            {
                return SP1.IsOpen;
            }
        }
        /// <summary>
        /// Being private, the enum can reach _WriteDUT's switch only through the public wrappers,
        /// each passing one of these five values.
        /// </summary>
        private enum WriteOperator { EQU, AND, OR, XOR, ADD };
    }
}
