/*
 * Loads a text script of named [sections] and runs a chosen section against a DUT. LoadList turns
 * each line into a PicTest step: register writes and bitwise updates written with =, &, | or ^;
 * the TEST, DELAY, BREAK, REPEAT and END REPEAT commands; comment lines; and any other line as a
 * register read. Register names are swapped for addresses from SFRList while loading, so SFRList
 * must be loaded first. ExecuteScript walks the steps through DUT calls, unrolls REPEAT blocks
 * recursively and collects read values in ReadResults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PicCommDll
{
  public class TestList
  {
    public string ErrorMsg = "";
    /// <summary>
    /// Holds the values read by the last ExecuteScript, joined with ", " in step order; it is
    /// cleared at the start of each run.
    /// </summary>
    public string ReadResults = "";
    private bool LoadState = false;
    /// <summary>
    /// Maps each section name to its Script. A repeated section name makes Dictionary.Add throw
    /// during LoadList.
    /// </summary>
    public Dictionary<string, Script> TESTs = new Dictionary<string, Script>();
    public FileInfo ScriptFile;
    /// <summary>
    /// Reader used only inside LoadList.
    /// </summary>
    private StreamReader sr;

    private Script TestQueue;

    public bool IsLoaded { get { return LoadState; } set { LoadState = value; } }

    public bool LoadList(string FileName)
    {
      if (!SFRList.IsLoaded)
      {
        ErrorMsg = "Device *.inc file must be loaded first";
        return false;
      }
      try
      {
        sr = new StreamReader(FileName, true);
      }
      catch
      {
        ErrorMsg = "Could not open " + FileName;
        LoadState = false;
        return false;
      }
      // The old list is dropped only after the new file has opened. A file that fails to open
      // leaves TESTs as it was but marks the list unloaded.
      ScriptFile = new FileInfo(FileName);
      TESTs.Clear();
      IsLoaded = false;
      // Steps before the first [section] go into this queue, which is never stored.
      TestQueue = new Script();

      // The reader is closed however the load ends, an exception included.
      try
      {
        string S;
        string sTestName = "";
        while (true)
        {
          if (sr.EndOfStream)
            break;

          // Indented lines and spaces around an operator are allowed.
          S = sr.ReadLine().Trim();
          if (S == "")
            continue;

          // Any line containing "//" is treated as a whole comment, even when code comes before
          // the slashes. Example: "//a" and "//b" in one section are stored as "a ...\nb", which
          // GetComments splits into two lines.
          if (S.Contains("//"))
          {
            // Comment lines before the first [section] are ignored, because no section is open
            // yet.
            if (sTestName != "")
            {
              if (TestQueue.Comments != "")
              {
                TestQueue.Comments += " ...\n";
              }
              TestQueue.Comments += S.TrimStart(new char[] { '/' });
            }
          }
          else if (S.Contains("["))
          {
            // A new header stores the section just built under its name and starts a new Script;
            // "[Init]" gives the name "Init".
            if (sTestName != "")
            {
              TESTs.Add(sTestName, TestQueue);
            }
            TestQueue = new Script();
            sTestName = S.TrimStart(new char[] { '[' });
            sTestName = sTestName.TrimEnd(new char[] { ']' });
          }
          else if (S.Contains("="))
          {
            // Lines are classified by the first rule that matches, so "=" wins over &, | and ^,
            // and an operator line never reaches the keyword checks. Example: "PORTB = 0F" gives
            // address "PORTB", replaced by its address when SFRList knows the name, and value
            // "0F".
            PicTest PT          = new PicTest();
              PT.Mode             = PicTest.Modes.FileWrite;
            string[] TempA;
              TempA               = S.Split(new char[] { '=' });
              PT.SFRAddr          = TempA[0].Trim();
              PT.SFRValue         = TempA[1].Trim();
            if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
            {
              SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);
            }
            TestQueue.Tests.Add(PT);
          }

        
            else if (S.Contains("&"))
            {
                PicTest PT = new PicTest();
                PT.Mode = PicTest.Modes.FileAND;
                string[] TempA;
                TempA = S.Split(new char[] { '&' });
                PT.SFRAddr = TempA[0].Trim();
                PT.SFRValue = TempA[1].Trim();
                if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
                {
                    SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);
                }
                TestQueue.Tests.Add(PT);
            }
          
      
            else if (S.Contains("|"))
            {
                PicTest PT = new PicTest();
                PT.Mode = PicTest.Modes.FileOR;
                string[] TempA;
                TempA = S.Split(new char[] { '|' });
                PT.SFRAddr = TempA[0].Trim();
                PT.SFRValue = TempA[1].Trim();
                if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
                {
                    SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);
                }
                TestQueue.Tests.Add(PT);
            }
      
            else if (S.Contains("^"))
            {
                PicTest PT = new PicTest();
                PT.Mode = PicTest.Modes.FileXOR;
                string[] TempA;
                TempA = S.Split(new char[] { '^' });
                PT.SFRAddr = TempA[0].Trim();
                PT.SFRValue = TempA[1].Trim();
                if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
                {
                    SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);
                }
                TestQueue.Tests.Add(PT);
            }
          
          
          else if (S.Contains("TEST"))
          {
            PicTest PT = new PicTest();
              PT.Mode = PicTest.Modes.Test;
            // Text after the keyword's fixed position becomes the argument, so "TEST 5" yields " 5"
            // and the keyword must start the line, after any indentation.
            string TempS = S.Substring(4);
              PT.SFRValue = TempS;
            TestQueue.Tests.Add(PT);
          }
          else if (S.Contains("DELAY"))
          {
            PicTest PT = new PicTest();
              PT.Mode = PicTest.Modes.Delay;
              // Substring(6) drops "DELAY ", so "DELAY 100" stores "100"; the value is parsed only
              // when the step runs.
              PT.SFRValue = S.Substring(6);
            TestQueue.Tests.Add(PT);
          }
          else if (S.Contains("BREAK"))
          {
            PicTest PT = new PicTest();
              PT.Mode = PicTest.Modes.Break;
              // Uses the same offset as DELAY: "BREAK 50" stores "50", used as the break length in
              // ms.
              PT.SFRValue = S.Substring(6);
            TestQueue.Tests.Add(PT);
          }
          else if (S.Contains("END REPEAT"))
          {
            // END REPEAT has to be tested before REPEAT, because it also contains "REPEAT".
            PicTest PT = new PicTest();
              PT.Mode = PicTest.Modes.EndRepeat;
            TestQueue.Tests.Add(PT);
          }
          else if (S.Contains("REPEAT"))
          {
            PicTest PT      = new PicTest();
              PT.Mode         = PicTest.Modes.Repeat;
              // "REPEAT 3" stores "3", the total number of passes through the block.
              PT.SFRValue     = S.Substring(7);
            TestQueue.Tests.Add(PT);
          }
          else //direct SFR read
          {
            PicTest PT      = new PicTest();
              PT.Mode         = PicTest.Modes.FileRead;
              // Any unmatched line reads a register. Such a line must not contain TEST, DELAY,
              // BREAK, REPEAT or an operator, since those are matched first.
              PT.SFRAddr      = S;
            if (SFRList.SFRs.ContainsKey(S))
            {
              SFRList.SFRs.TryGetValue(S, out PT.SFRAddr);
            }
            TestQueue.Tests.Add(PT);
          }
        }
        // The last section has no following header, so it is stored here. A file with no header at
        // all yields an empty, unloaded list.
        if (sTestName != "")
        {
          TESTs.Add(sTestName, TestQueue);
          LoadState = true;
        }
        else
        {
            LoadState = false;
            ErrorMsg = "Empty list";
        }
        return LoadState;
      }
      finally
      {
        sr.Close();
      }
    }

    #region Functions to get list of available TestScripts
    public bool GetTestNames(out string TestNames)
    {
      TestNames = "";
      string[] sTestNames;

      if (!GetTestNames(out sTestNames))
      {
        return false;
      }
      foreach (string sScript in sTestNames)
      {
        if (TestNames != "")
        {
          TestNames += ", ";
        }
        TestNames += sScript;
      }
      return true;
    }
    public bool GetTestNames(out string[] TestNames)
    {
        // The array is sized to TESTs.Count even on failure, so callers always get a non-null
        // array.
        TestNames = new string[TESTs.Count];
        bool RtnState = true;
        if (IsLoaded)
        {
          int c = 0;
          foreach (string sTestName in TESTs.Keys)
          {
            TestNames[c++] = sTestName;
          }
        }
        else
        {
          ErrorMsg = "List is empty";
          RtnState = false;
        }
        return RtnState;
    }
    public bool GetTestNames(ComboBox TestNames)
    {
        if (!IsLoaded)
        {
            ErrorMsg = "List is empty";
            return false;
        }
        // The box is cleared only once a list is loaded; otherwise its items stay as they were.
        TestNames.Items.Clear();
        foreach (string S in TESTs.Keys)
        {
            TestNames.Items.Add(S);
        }
        return true;
    }
    #endregion

    public void ClearList()
    {
      // Only a loaded list is cleared. After a failed LoadList, TESTs can still hold the sections
      // of an earlier load.
      if (IsLoaded)
      {
        TESTs.Clear();
        IsLoaded = false;
      }
    }

    public string[] GetComments(string TestName)
    {
      if (TESTs.ContainsKey(TestName))
      {
        Script S;
        if (TESTs.TryGetValue(TestName, out S))
        {
          // Splitting on "\n" undoes the joining done in LoadList, so every line but the last ends
          // with " ...".
          return S.Comments.Split("\n".ToCharArray());
        }
        ErrorMsg = "Could not retrieve " + TestName;
      }
      else
      {
        ErrorMsg = TestName + " not found";
      }
      // A missing section returns one empty string rather than an empty array.
      return (new string[] { "" });
    }

    public bool ExecuteScript(DUT SerialPortHandle, string TestName)
    {
        bool Rtn = false;
        if (!SerialPortHandle.IsOpen)
        {
            ErrorMsg = "Port is not open";
            return Rtn;
        }

        if (TESTs.ContainsKey(TestName))
        {
            Script PTL;
            if (TESTs.TryGetValue(TestName, out PTL))
            {
                ReadResults = "";
                // Top-level run: one repetition of the whole section.
                Rtn = ExecuteScript(SerialPortHandle, PTL, 1);
            }
            else
            {
                ErrorMsg = "Could not retrieve " + TestName;
            }
        }
        else
        {
            ErrorMsg = TestName + " not found";
        }
        return Rtn;
    }

    private bool ExecuteScript(DUT SP, Script PTL, int Repetitions)
    {
        bool Response = true;
        Script SubPTL;
        int LoopCount;

        for (int r = Repetitions; r > 0; r--)
        {
            int i = 0;
            foreach (PicTest PT in PTL.Tests)
            {
                // After the increment, i is the index of the step after PT, which is where a
                // REPEAT's body starts.
                i++;
                if (PT.Mode != PicTest.Modes.EndRepeat)
                {
                    if (PT.Mode == PicTest.Modes.Repeat)
                    {
                        SubPTL = new Script();
                        // The recursive call runs the body Count-1 times; the outer loop then
                        // walks the same body steps once more as it continues, skipping END
                        // REPEAT, for Count passes in all. Example: REPEAT 3, A, END REPEAT runs A
                        // twice in the recursive call and once in the outer loop. REPEAT 1 or 0
                        // runs the body once, and a non-numeric count makes Int32.Parse throw.
                        LoopCount = Int32.Parse(PT.SFRValue)-1;
                        CopySubList(PTL.Tests.GetRange(i, PTL.Tests.Count - i), SubPTL.Tests);
                        // A failure inside a repeat block is reported through Response; it does
                        // not stop the outer script.
                        if (!ExecuteScript(SP, SubPTL, LoopCount)) Response = false;
                        SubPTL.Tests.Clear();
                    }
                    else
                    {
                        if (!ExecuteTest(SP, PT))
                        {
                            Response = false;
                            // The break leaves only the current pass; inside a repeat, the
                            // remaining passes still run.
                            break;
                        }
                    }
                }
                
            }
        }
        return Response;
    }

    private void CopySubList(List<PicTest> PTL, List<PicTest> SubPTL)
    {
        // Copies steps up to the END REPEAT that matches the REPEAT just before the list. Nested
        // REPEAT and END REPEAT pairs are copied whole, the matching END REPEAT is left out, and
        // without a match the copy runs to the end of the list.
        int ReqEndRep = 1;
        foreach(PicTest PT in PTL)
        {
            if(PT.Mode == PicTest.Modes.EndRepeat)
            {
                ReqEndRep--;
                if(ReqEndRep==0)
                    break;
            }
            SubPTL.Add(PT);
            if(PT.Mode == PicTest.Modes.Repeat)
            {
                ReqEndRep++;
            }
        }
    }

    private bool ExecuteTest(DUT SP, PicTest PT)
    {
      bool Response = true;
      switch (PT.Mode)
      {
        case PicTest.Modes.Break:
          // BREAK and DELAY values are parsed with Int64.Parse when the step runs, so a bad number
          // throws here rather than at load time.
          if (!SP.SendBreak(Int64.Parse(PT.SFRValue)))
          {
            ErrorMsg = SP.ErrorMsg;
            Response = false;
          }
          break;

        case PicTest.Modes.Delay:
          SP.Delay(Int64.Parse(PT.SFRValue));
          break;

        case PicTest.Modes.FileRead:
          // The value read is stored in the step itself and appended to ReadResults even on
          // failure, when it is "", so each read step adds exactly one entry.
          if (!SP.ReadDUT(PT.SFRAddr, out PT.SFRValue))
            {
            ErrorMsg = SP.ErrorMsg;
            Response = false;
          }
          if (ReadResults != "")
          {
            ReadResults += ", ";
          }
          ReadResults += PT.SFRValue;
          break;

        case PicTest.Modes.FileWrite:
          if (!SP.WriteDUT(PT.SFRAddr, PT.SFRValue))
          {
            ErrorMsg = SP.ErrorMsg;
            Response = false;
          }
          break;
          
      case PicTest.Modes.FileAND:
          if (!SP.AndDUT(PT.SFRAddr, PT.SFRValue))
          {
              ErrorMsg = SP.ErrorMsg;
              Response = false;
          }
          break;
      case PicTest.Modes.FileOR:
          if (!SP.OrDUT(PT.SFRAddr, PT.SFRValue))
          {
              ErrorMsg = SP.ErrorMsg;
              Response = false;
          }
          break;
      case PicTest.Modes.FileXOR:
          if (!SP.XorDUT(PT.SFRAddr, PT.SFRValue))
          {
              ErrorMsg = SP.ErrorMsg;
              Response = false;
          }
          break;

        case PicTest.Modes.Test:
          if (!SP.TestDUT(PT.SFRValue))
          {
            ErrorMsg = SP.ErrorMsg;
            Response = false;
          }
          break;
        
        // ExecuteScript handles REPEAT and END REPEAT itself and never passes them here.
        default:
          Response = false;
          ErrorMsg = "Unrecognized test mode";
          break;
      }
      return Response;
    }
  }
}
