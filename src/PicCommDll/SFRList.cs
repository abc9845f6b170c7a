using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZennoNex;

namespace PicCommDll {
    public class SFRList {
        public static FileInfo SFRListFile;
        public static FileInfo MapListFile;
        private static bool LoadState = false;
        public static string ErrorMsg = "";

        public static bool IsLoaded {
            get { return LoadState; }
            set { LoadState = value; }
        }

        public static void GetSFRNames(ComboBox cbSFRNames) {
            if (!IsLoaded) return;
            cbSFRNames.Items.Clear();
            foreach (var keypair in SFRs)
                cbSFRNames.Items.Add(keypair.Key);
        }

        public static void GetSFRNames(out string[] SFRNames) {
            // The array is sized before the load check, so when nothing is loaded it is returned
            // full of nulls.
            SFRNames = new string[SFRs.Count];
            if (!IsLoaded) return;
            int i = 0;
            foreach (var keypair in SFRs)
                SFRNames[i++] = keypair.Key;
        }

        public static string AddrToSFRName(string Addr) {
            string SFR = "";
            // if the key is found, return the value
            if (SFRs.ContainsValue(Addr)) {
                // Linear search, but only on the rare occasion that somebody hand-writes a value into the PC.
                foreach (var keypair in SFRs)
                    if (keypair.Value == Addr) {
                        SFR = keypair.Key;
                        break;
                    }
            }
            return SFR;
        }
        /// <summary>
        /// BitNames is keyed by register name. Throws KeyNotFoundException when the name has no
        /// bit names, or an index error when the bit number is out of range.
        /// </summary>
        public static string BitNumToSFRBitNames(string sSFR, int iBitNum) {
            return BitNames[sSFR][iBitNum];
        }

        public static bool SFRNameToAddr(string SFRName, out string SFRAddr) {
            SFRAddr = "";
            if (!IsLoaded) {
                ErrorMsg = "Include file not loaded";
                return false;
            }
            if (!SFRs.TryGetValue(SFRName, out SFRAddr)) {
                ErrorMsg = "SFR name not found: " + SFRName;
                return false;
            }
            return true;
        }

        public static bool LoadMapFile(string MapFile) {
            string ValLine;

            // The load flag must already be set. Nothing in this method sets it.
            if (!LoadState) {
                ErrorMsg = "SFR list must be loaded first";
                return (false);
            }

            StreamReader Map;
            try {
                Map = new StreamReader(MapFile, true);
            } catch {
                ErrorMsg = "Could not open " + MapFile;
                return false;
            }
            MapListFile = new FileInfo(MapFile);

            // Read from empty lines to the line containing "Symbols"
            while (true) {
                ValLine = Map.ReadLine();
                if (ValLine == null) {
                    break;
                }
                if (ValLine == "") {
                    continue;
                }
                if (ValLine.Contains("Symbols")) {
                    break;
                }
            }

            // Read the values looking for "data", until empty line
            while (true) {
                ValLine = Map.ReadLine();
                if (ValLine == null || ValLine == "") {
                    break;
                }
                if (ValLine.Contains(" data    ")) {
                    ValLine = ValLine.Trim();
                    string[] DataLine = ValLine.Split(" ".ToCharArray(), 2); // The first space should delimit
                    // Read label
                    string label = DataLine[0].Trim();
                    ValLine = DataLine[1].Trim();
                    DataLine = ValLine.Split(" ".ToCharArray(), 2); // The first space should delimit
                    // Read addr
                    string sAddr = DataLine[0].Trim();
                    // TrimStart removes every leading '0' and 'x' character, not just the "0x"
                    // prefix. For example, "0x0020" becomes "20".
                    sAddr = sAddr.TrimStart("0x".ToCharArray());
                    ushort Addr = MyStrings.HexToInt(sAddr);
                    // Addresses are stored as three hex digits, for example 0x20 becomes
                    // IntToHex(32, 3). A label that already exists takes the map's address.
                    SFRs[label] = MyStrings.IntToHex(Addr, 3);
                }
            }
            Map.Close();

            return true;
        }

        static public Dictionary<string, string> SFRs = new Dictionary<string, string>();

        static public Dictionary<string, string[]> BitNames = new Dictionary<string, string[]>();
    }
}
