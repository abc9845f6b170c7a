/*
 * Keeps one global table of SFR names and their hex addresses, used to turn register names in DUT
 * calls and scripts into addresses. All members are static, so every caller sees the same table.
 * LoadMapFile adds data-symbol addresses from a map file, but only after IsLoaded has been set
 * true, and SFRNameToAddr refuses lookups until then.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PicCommDll
{
  public class SFRList
  {
    public static string ErrorMsg = "";
    private static bool LoadState = false;
    /// <summary>
    /// Maps a register name to its address text; BitNames is keyed by that address text, not by the
    /// name.
    /// </summary>
    public static Dictionary<string, string> SFRs = new Dictionary<string, string>();
    public static Dictionary<string, string[]> BitNames = new Dictionary<string, string[]>();
    public static FileInfo SFRListFile;
    public static FileInfo MapListFile;

    public static bool IsLoaded { get { return LoadState; } set { LoadState = value; } }

    public static string AddrToSFRName(string Addr)
    {
      string sSFR = "";

      // Linear search by value, returning "" when nothing matches. When several names share an
      // address, Dictionary enumeration order decides which one is returned.
      if (SFRs.ContainsValue(Addr))
      {
        foreach (KeyValuePair<string, string> kv in SFRs)
        {
          if (kv.Value == Addr)
          {
            sSFR = kv.Key;
            break;
          }
        }
      }

      return sSFR;
    }

    public static string BitNumToSFRBitNames(string sSFR, int iBitNum)
    {
        // Both indexers throw when the name or its address is absent, and the array access throws
        // when the bit number is out of range.
        string sSFRAddr = SFRs[sSFR];
        return BitNames[sSFRAddr][iBitNum];
    }

    public static bool SFRNameToAddr(string SFRName, out string SFRAddr)
    {
      SFRAddr = "";
      if (!IsLoaded)
      {
        ErrorMsg = "Include file not loaded";
        return false;
      }
      if (!SFRs.TryGetValue(SFRName, out SFRAddr))
      {
        ErrorMsg = "SFR name not found";
        return false;
      }
      return true;
    }


    public static bool LoadMapFile(string MapFile)
    {
        if (!LoadState)
        {
            ErrorMsg = "SFR list must be loaded first"; 
            return false;
        }


        StreamReader sr;
        try
        {
            sr = new StreamReader(MapFile, true);
        }
        catch
        {
            ErrorMsg = "Could not open " + MapFile;
            return false;
        }
        MapListFile = new FileInfo(MapFile);

        string S = "";
        // Skips every line up to and including the first one that contains "Symbols"; symbols are
        // read only after it.
        do
        {
            S = sr.ReadLine();
        } while ((S != null) && ((S == "") || (S.Contains("Symbols") == false)));


        string[] A;
        string SSFR;
        string SSFRAddr;
        ushort uSFRAddr;
        while(true)
        {
            S = sr.ReadLine();
            // The symbol block ends at the first empty line or at the end of the file.
            if (string.IsNullOrEmpty(S))
                break;

            if (S.Contains(" data    "))
            {
                S = S.Trim();
                A = S.Split(" ".ToCharArray(), count: 2);
                SSFR = A[0].Trim();
                S = A[1].Trim();
                A = S.Split(" ".ToCharArray(), count: 2);
                SSFRAddr = A[0].Trim();
                // TrimStart removes any run of leading '0' and 'x' characters, so "0x0020" becomes
                // "20".
                SSFRAddr = SSFRAddr.TrimStart("0x".ToCharArray());
                uSFRAddr = ZennoNex.MyStrings.HexToInt(SSFRAddr);
                // A label that already exists takes the map's address.
                SFRs[SSFR] = ZennoNex.MyStrings.IntToHex(uSFRAddr, 3);
            }
        }
        sr.Close();
        return true;
    }
  }
}
