/*
 * Builds the device's text commands on top of MyComm: 'V' for the firmware version, 'T' plus a
 * test number, and 'A' plus an address with =, |, & or ^ and a value for writes. 'A' plus an
 * address alone is a read, and every command ends with CR. SendChar echo-checks each command
 * character, and each reply ends at a '>' prompt.
 */
using MySerial;

namespace PicStuff
{
  public class PICComm : MyComm
  {
      public bool GetFirmwareRev(out string sRev)
      {
          sRev = "";
          char C;
          if (!SendChar((byte)'V'))
          {
              return false;
          }
          if (!SendChar((byte)CR))
          {
              return false;
          }
          // Characters up to '>' form the version, with CR dropped. A read timeout ends the loop,
          // and the method then returns false with the text received so far.
          while (ReceiveChar(out C) == true)
          {
                  if (C == '>')
                      break;
                  if (C != CR)
                  {
                      sRev += C;
                  }
              
          }
          if (C != '>')
              return false;
          
          return true;
      }

    public bool InvokeTest(string Data)
    {
      string S = "T" + Data + CR;
      return SendString(S);
    }

    public bool WritePIC(string Addr, string Data)
    {
      string S = "A" + Addr + "=" + Data + CR;
      return SendString(S);
    }
    public bool OrPIC(string Addr, string Data)
    {
      string S = "A" + Addr + "|" + Data + CR;
      return SendString(S);
    }
    public bool AndPIC(string Addr, string Data)
    {
      string S = "A" + Addr + "&" + Data + CR;
      return SendString(S);
    }
    public bool XorPIC(string Addr, string Data)
    {
      string S = "A" + Addr + "^" + Data + CR;
      return SendString(S);
    }

    public bool ReadPIC(string Addr, out string Data)
    {
      string S = "A" + Addr + CR;
      char C;
      byte B;

      FlushComm();
      foreach (char c in S)
      {
        B = (byte)c;
        if (!SendChar(B))
        {
          // A failed echo ends the read, with the send error text kept in ErrorMsg.
          Data = "";
          return false;
        }
      }
      Data = "";
      // Reply text up to the '>' prompt, minus CR, becomes Data. A timeout before '>' gives false
      // and replaces ErrorMsg with the read failure text.
      while (ReceiveChar(out C) == true)
      {
        if (C == '>')
          break;
        if (C != '\r')
        {
          Data += C;
        }
      }
      if (C == '>')
      {
        return true;
      }
      ErrorMsg = "File read failed";
      return false;
    }

  }
}
