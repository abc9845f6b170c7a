/*
 * Drives one serial link to a device that echoes every byte it receives and answers a command with
 * a '>' prompt. The SerialPort and the SingleWire flag are static, so every MyComm instance,
 * subclasses included, shares one port and one echo mode. The expected order is OpenComm, then
 * Calibrate and Test (Test detects the echo mode), then SendChar or SendString, with ReceiveChar
 * reading the replies. Methods report failure by returning false, some after placing text in the
 * instance's ErrorMsg.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MySerial
{
  public class MyComm
  {
    /// <summary>
    /// Holds the text of the last failure; only some failing methods set it, and no success path
    /// clears it.
    /// </summary>
    public string ErrorMsg = "";
    /// <summary>
    /// Used by the parameterless OpenComm and by SendBreak, which picks its timing from this exact
    /// text.
    /// </summary>
    private string _BaudRate = "9600";
    private string _CommPort = "COM2";

    public static char CR = '\r';
    private static SerialPort SPort = new SerialPort();
    /// <summary>
    /// True when Test saw the sent byte come back twice; SendChar then reads two echoes per byte.
    /// Only Test changes it.
    /// </summary>
    private static bool SingleWire = false;

    public bool OpenComm(string BaudRate, string CommPort)
    {
      _BaudRate = BaudRate;
      _CommPort = CommPort;
      return OpenComm();
    }
    public bool OpenComm()
    {
      // The settings are inside the try: on a port that is already open the first one throws,
      // and the call returns false with the port left as it was.
      try
      {
        SPort.ReadBufferSize = 100;
        SPort.WriteBufferSize = 100;
        // A baud text that Int32.Parse rejects also lands in the catch, with the parse message in
        // ErrorMsg.
        SPort.BaudRate = Int32.Parse(_BaudRate);
        SPort.PortName = _CommPort;
        // With 600 ms timeouts, ReadByte and Write throw after that long, and ReceiveChar,
        // SendChar and Test turn that into a false return.
        SPort.WriteTimeout = 600;
        SPort.ReadTimeout = 600;
        SPort.Parity = Parity.None;
        SPort.RtsEnable = false;
        SPort.DtrEnable = false;

        SPort.StopBits = StopBits.One;
        SPort.DataBits = 8;
        SPort.Open();
      }
      catch (Exception e)
      {
        ErrorMsg = e.Message;
        return false;
      }
      return true;                          
    }
    public void CloseComm()
    {
      // Closing is skipped when the port is not open; a failing Close shows a message box and the
      // method still returns normally.
      if (SPort.IsOpen)
      {
        try
        {
            SPort.Close();
        }
        catch//hack to bypass exception error
        {
          MessageBox.Show("No PORT handle\nYou may need to reboot PC to restore PORT");
        }


      }
    }

    public bool IsOpen { get { return SPort.IsOpen; } }

    public void FlushComm()
    {
        // Only the input buffer is discarded; ResetComm also discards pending output.
        SPort.DiscardInBuffer();
    }

    private void ResetComm()
    {
      SPort.DiscardInBuffer();
      SPort.DiscardOutBuffer();
    }

    public bool ReceiveChar(out char RxChar)
    {
      try
      {
        // ReadByte waits up to ReadTimeout; a timeout or other failure gives RxChar zero and a
        // false return.
        RxChar = (char)SPort.ReadByte();
      }
      catch
      {
        RxChar = (char)0;
        ErrorMsg = "Read failure";
        return false;
      }
      return true;
    }

    public bool SendChar(byte C)
    {

      char rxc;
      byte[] BC = new Byte[1];
      BC[0] = C;

      try
      {
        SPort.Write(BC, 0, 1);
      }
      catch
      {
        ErrorMsg = "Write failed";
        return false;
      }
      // Two-wire mode expects one echo of C and single-wire mode expects two, each of which must
      // equal C. Example: sending 0x41 in single-wire mode needs two reads that both return 0x41.
      int reads=1;
      if (SingleWire)
      {
          reads++;
      }
      while (reads>0)
      {
          if (!ReceiveChar(out rxc))
          {
              ErrorMsg = "Echo not received";
              return false;

          }
          if (C != rxc)
          {
              ErrorMsg = "Echo not valid";
              return false;
          }
          reads--;
      } 
      return true;
    }

    /// <summary>
    /// Delay execution a number of milliseconds
    /// </summary>
    /// <param name="MillisecondsDelay">Number of milliseconds to delay</param>
    public void Wait(long MillisecondsDelay)
    {
      long Time1;
      long Time2;
      TimeSpan T;
      DateTime d;

      // Busy-waits: the target is the current time plus the delay in ticks, and the loop rereads
      // the clock until the target has passed, keeping the calling thread occupied throughout.
      // Example: 250 ms is 2,500,000 ticks of 100 ns.
      d = DateTime.Now;
      Time1 = d.Ticks;
      T = TimeSpan.FromMilliseconds(MillisecondsDelay);
      Time1 = Time1 + T.Ticks;
      do
      {
        Time2 = Time1;
        d = DateTime.Now;
      } while (Time2 > d.Ticks);
    }

    public bool SendBreak()
    {
        long Lowtime;
        long Hightime;
        
        // Break timing depends only on the baud text given to OpenComm. Exactly "300" holds the
        // line in break for 600 ms and then idle for 300 ms; any other rate uses 125 ms and 50 ms.
        if (_BaudRate == "300")
        {
            Lowtime = 600;
            Hightime = 300;
        }
        else
        {
            Lowtime = 125;
            Hightime = 50;
        }
        try
            {
                SPort.BreakState = true;
            }
            catch
            {
                return false;
            }
            Wait(Lowtime);
            try
            {
                SPort.BreakState = false;
            }
            catch
            {
                return false;
            }
            Wait(Hightime);
            return true;

    }

    public bool Break(bool State)
    {
        bool Response = true;
        // Sets or clears the break state with no timing; the caller does the delay.
        try
        {
            SPort.BreakState = State;
        }
        catch
        {
            Response = false;
        }

        return Response;

    }

    /// <summary>
    /// Send a string to the PIC, application specific embedded code at the end of the string
    /// </summary>
    /// <param name="sData">Command string requiring CR added at end</param>
    public bool SendString(string sData)
    {
      char cR;
      byte B;

      // Stale input is dropped first so the echo checks in SendChar see only replies to this
      // string.
      FlushComm();
      foreach (char C in sData)
      {
        // Each char is cut to its low 8 bits before it is sent.
        B = (byte)C;
        if (!SendChar(B))
        {
          // The send error text is kept in ErrorMsg.
          return false;
        }
      }
      // After the last echo the device must answer with '>' as the very next byte. Any other byte,
      // or a timeout, overwrites ErrorMsg with the write failure text.
      if ((ReceiveChar(out cR)) && (cR == '>'))
      {
        return true;
      }
      ErrorMsg = "File write failed";
      return false;
    }

    /// <summary>
    /// Communication test sequence, configures serial port for proper baud rate, and single wire
    /// </summary>
    public bool Test()
    {
      byte B;
      char[] C = new char[1];
      C[0] = CR;

      // Both buffers are emptied so the bytes read below are replies to this CR only.
      ResetComm();

      try
      {
          SPort.Write(C, 0, 1);
      }
      catch
      {
        return false;
      }

      try
      {
        B = (byte)SPort.ReadByte();
      }
      catch
      {
        return false;
      }
      byte B1;
      try
      {
        B1 = (byte)SPort.ReadByte();
      }
      catch
      {    
          return false;
      }
      // Two equal bytes mean single-wire, and a third byte must then be '>'. Otherwise the second
      // byte itself must be '>' and the link is two-wire. Example: CR, CR, '>' sets SingleWire
      // true; CR, '>' sets it false.
      if (B == B1)
      {
        try
        {
          B = (byte)SPort.ReadByte();
        }
        catch
        {
          return false;
        }
        if (B != (byte)'>')
        {
          return false;
        }
        SingleWire = true;
      }
      else // check two wire mode
      {
          if (B1 != (byte)'>')
          {
              return false;
          }
          SingleWire = false;
      }

      // The five bytes go through SendChar, so each must echo correctly in the mode just detected.
      byte[] TestData = {0xAA,0x55,0x81,0x18,0x7E};
      foreach(byte TD in TestData)
      {
          if (!SendChar(TD))
          {
              return false;
          }
      }
      return true;

    }
    //calibration character is CPU specific
    public bool Calibrate(byte CalChar)
    {
       
        byte[] B=new byte[1];
        B[0] = CalChar;

        // Buffers are cleared and the byte is written with no echo check. A fixed 250 ms wait
        // follows before the method returns.
        ResetComm();
        try
        {
            SPort.Write(B, 0, 1);
        }
        catch
        {
            return false;
        }
        Wait(250);
        return true;
    }
  }
}
