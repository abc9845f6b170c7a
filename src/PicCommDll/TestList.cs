using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;
using System.Windows.Forms;

namespace PicCommDll
{
    /// <summary>
    /// Contains list of scripts.
    /// Scripts are indexed by Test Name. (i.e., they are defined in the script file as:
    ///         [Test Name] (BEGIN)
    ///         Script
    ///         Script
    ///         Script
    ///         [ ]         (END)
    /// </summary>
    public class TestList
    {
        public FileInfo ScriptFile;
        public string ErrorMsg = "";    //used to help with error reporting
        public string ReadResults = ""; //reporting of read scripts
        private bool LoadState = false; //has a script file been loaded?
        public Dictionary<string, Script> TESTs = new Dictionary<string, Script>(); //repository for the list of script
        private StreamReader sr;
        private Script TestQueue;

        /// <summary>
        /// To assure proper operation, the device *.inc file must be loaded before the script file.
        /// This allows validation of SFR names during script loading.
        /// </summary>
        public bool IsLoaded
        {
            get { return LoadState; }
            set { LoadState = value; }
        }

        /// <summary>
        /// Opens the script file.
        /// Loads name and script into internal data structures.
        /// </summary>
        /// <param name="FileName">Script file name (path included)</param>
        public bool LoadList(String FileName)
        {   //Script File Contents Sample
            //*LINES STARTING WITH // ARE KEPT AS THE TEST'S COMMENTS
            // 
            //[Sample Test Name]  //TESTNAME MUST BE ON A LINE BY ITSELF
            //  TEST 30000        //TEST COMMANDS ARE SENT TO TARGET
            //Status              //READ COMMAND
            //  tEST 30000        //tEST COMMANDS ARE SENT TO TARGET WITH HANDSHAKE
            //  Status = 00       //WRITE COMMAND
            //  Status | 36       //OR COMMAND
            //  Status ^ 18       //XOR COMMAND
            //  Status & F0       //AND COMMAND
            //  Status + 01       //ADD COMMAND
            //  DELAY 1000         //DELAY IN ms
            //BREAK 100            //SENDS 100ms BREAK
            //REPEAT 2
            //  SomeStatus=A5        
            //END REPEAT
            //[]              //TESTNAME MUST BE ON A LINE BY ITSELF

            if (!SFRList.IsLoaded)
            {
                ErrorMsg = "Device *.inc file must be loaded first";
                return false;
            }

            try { sr = new StreamReader(FileName, true); }
            catch
            {
                ErrorMsg = "Could not open " + FileName;
                LoadState = false;
                return false;
            }

            //save file information
            ScriptFile = new FileInfo(FileName);

            TESTs.Clear();
            LoadState = false;
            // Script lines before the first [name] header go into this queue, which is never added.
            TestQueue = new Script();

            // The reader is closed however the load ends, an exception included.
            try
            {
                string InputLine;
                string ScriptName = "";
                while (!sr.EndOfStream)
                {
                    // Lines may be indented and operators may stand between spaces, as in the
                    // sample above.
                    InputLine = sr.ReadLine().Trim();
                    if (InputLine == "") continue; //ignore blank lines

                    // The comment check runs before the command checks, so a comment's text can never
                    // be taken as an operator or keyword.
                    if (InputLine.Contains("//")) //handle comments
                    {
                        if (InputLine.StartsWith("//")) //entire line is a comment - record it
                        {
                            // Comment lines before the first [name] header are dropped, because no
                            // script exists yet to hold them.
                            if (ScriptName != "") //only records quarantee for defined segments
                            {
                                // Each comment after the first is joined with " ...\n", and
                                // GetComments splits on '\n', so every line comes back with a trailing
                                // " ...".
                                if (TestQueue.Comments != "") TestQueue.Comments += " ...\n";
                                TestQueue.Comments += InputLine.TrimStart("//".ToCharArray());
                            }
                            continue;
                        }
                        // Only the text before the first "//" is kept, and trailing slashes, spaces
                        // and tabs are trimmed from it.
                        int p = InputLine.IndexOf("//");
                        string ValidLine = InputLine.Substring(0,p);
                        InputLine = ValidLine.TrimEnd("/ \t".ToCharArray());
                    }

                    // Any line holding '[' starts a new script, so '[' cannot appear inside a command.
                    // A line "[]" gives an empty name, which closes the current script without opening
                    // one.
                    if (InputLine.Contains("[")) //find the start of another script
                    {
                        // The previous script is stored only when its name was not empty. Commands
                        // after a "[]" still go into the last queue, but that queue is never added.
                        if (ScriptName != "") //keep the previous script
                        {
                            TESTs.Add(ScriptName, TestQueue);
                        }

                        //get the new script's name
                        ScriptName = InputLine.TrimStart("[".ToCharArray()); //drop the '['
                        // Only the outer brackets are trimmed. Spaces inside stay in the key, so "[ A
                        // ]" and "[A]" are two different names.
                        ScriptName = ScriptName.TrimEnd("]".ToCharArray()); //drop the ']'

                        //test for duplicate
                        if (TESTs.ContainsKey(ScriptName)) //a duplicate aborts the load
                        {
                            ErrorMsg = "Load Aborted. Duplicate test name:" + ScriptName;
                            TESTs.Clear();
                            LoadState = false;
                            return false;
                        }

                        //prepare for a new script
                        TestQueue = new Script(); 
                        continue;
                    }

                    //BELOW HERE WE ARE INTO SCRIPT LINES
                    String[] LineArray;
                    PicTest PT;

                    //test for write
                    if (InputLine.Contains("=")) //Normal Write
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.FileWrite; //set its mode

                        //parse the line
                        LineArray = InputLine.Split("=".ToCharArray());
                        PT.SFRAddr = LineArray[0].Trim();
                        PT.SFRValue = LineArray[1].Trim();

                        //translate SFR name
                        if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
                            SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);

                        TestQueue.Tests.Add(PT); //add to Script queue
                        continue;
                    }

                    //test for write-and
                    if (InputLine.Contains("&")) //Write-And
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.FileAND; //set its mode

                        //parse the line
                        LineArray = InputLine.Split("&".ToCharArray());
                        PT.SFRAddr = LineArray[0].Trim();
                        PT.SFRValue = LineArray[1].Trim();

                        //translate SFR name
                        if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
                            SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    //test for write-or
                    if (InputLine.Contains("|")) //Write-OR
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.FileOR; //set its mode

                        //parse the line
                        LineArray = InputLine.Split("|".ToCharArray());
                        PT.SFRAddr = LineArray[0].Trim();
                        PT.SFRValue = LineArray[1].Trim();

                        //translate SFR name
                        if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
                            SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    //test for write-xor
                    if (InputLine.Contains("^")) //Write-XOR
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.FileXOR; //set its mode

                        //parse the line
                        LineArray = InputLine.Split("^".ToCharArray());
                        PT.SFRAddr = LineArray[0].Trim();
                        PT.SFRValue = LineArray[1].Trim();

                        //translate SFR name
                        if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
                            SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    //test for write-add
                    if (InputLine.Contains("+")) //Write-ADD
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.FileADD; //set its mode

                        //parse the line
                        LineArray = InputLine.Split("+".ToCharArray());
                        PT.SFRAddr = LineArray[0].Trim();
                        PT.SFRValue = LineArray[1].Trim();

                        //translate SFR name
                        if (SFRList.SFRs.ContainsKey(PT.SFRAddr))
                            SFRList.SFRs.TryGetValue(PT.SFRAddr, out PT.SFRAddr);

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    //test for test-no-handshake
                    if (InputLine.Contains("TEST"))
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.Test; //set its mode

                        //parse the line
                        string T = InputLine.Substring(4); //delete the "test"
                        PT.SFRValue = T;

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    if (InputLine.Contains("tEST"))
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.test; //set its mode

                        //parse the line
                        string T = InputLine.Substring(4); //delete the "tEST"
                        PT.SFRValue = T;

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                
                    //test for DELAY
                    if (InputLine.Contains("DELAY"))
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.Delay; //set its mode

                        //parse the line
                        PT.SFRValue = InputLine.Substring(6); //drop the "DELAY";

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    //test for BREAK
                    if (InputLine.Contains("BREAK"))
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.Break; //set its mode

                        //parse the line
                        PT.SFRValue = InputLine.Substring(6); //drop "BREAK"

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    //test for END OF REPEAT SECTION
                    if (InputLine.Contains("END REPEAT"))
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.EndRepeat; //set its mode

                        //keep instruction
                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    //test for REPEAT
                    if (InputLine.Contains("REPEAT"))
                    {
                        PT = new PicTest(); //make a PICTest rec
                        PT.Mode = PicTest.Modes.Repeat; //set its mode

                        //parse the line
                        PT.SFRValue = InputLine.Substring(7); //drop the "REPEAT"

                        TestQueue.Tests.Add(PT);
                        continue;
                    }

                    //LAST OF ALL, TEST FOR A READ DUT
                    PT = new PicTest(); //make a PICTest rec
                    PT.Mode = PicTest.Modes.FileRead; //set its mode
                    PT.SFRAddr = InputLine;

                    //translate SFR
                    if (SFRList.SFRs.ContainsKey(InputLine))
                        SFRList.SFRs.TryGetValue(InputLine, out PT.SFRAddr);

                    TestQueue.Tests.Add(PT);
                }

                //record the last script
                if (ScriptName != "")
                    TESTs.Add(ScriptName, TestQueue);
                // A file with no named script is reported as a failed load.
                if (TESTs.Count > 0)
                {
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
        /// <summary>
        /// Returns a single text string of all the Test Script names loaded.  (Comma delimited)
        /// </summary>
        public bool GetTestNames(out string TestNames)
        {
            TestNames = "";
            String[] TL;
            if (!GetTestNames(out TL)) return false;
            foreach (String TN in TL)
            {
                if (TestNames != "") TestNames += ", ";
                TestNames += TN;
            }
            return true;
        }
        /// <summary>
        /// Returns an array of all the Test Script names loaded.s
        /// </summary>
        public bool GetTestNames(out string[]TestNames)
        {
            // The array is sized before the load check, so a failed call still hands back an
            // array, of length 0 after ClearList.
            TestNames = new String[TESTs.Count];
            bool ok = true;
            if (IsLoaded)
            {
                int i=0;
                foreach (string S in TESTs.Keys)
                {
                    TestNames[i++] = S;
                }
            }
            else
            {
                ErrorMsg = "List is empty";
                ok=false;
            }
            return ok;
        }
        /// <summary>
        /// Populates a ComboBox control with the Test Script Names
        /// </summary>
        public bool GetTestNames(ComboBox TestNames)
        {
            if (!IsLoaded)
            {
                ErrorMsg = "List is empty";
                return false;
            }
            TestNames.Items.Clear();
            foreach(string S in TESTs.Keys)
            {
                TestNames.Items.Add(S);
            }
            return true;
        }
        /// <summary>
        /// Clears the script list.
        /// </summary>
        public void ClearList()
        {
            if (IsLoaded)
            {
                TESTs.Clear();
                IsLoaded = false;
            }
        }
        /// <summary>
        /// Provides the comments associated with the chosen Test Script
        /// </summary>
        public String[] GetComments(string TestName)
        {
            Script S;
            if (TESTs.ContainsKey(TestName))
            {
                if(TESTs.TryGetValue(TestName, out S))
                {
                    return S.Comments.Split("\n".ToCharArray());
                }
                ErrorMsg="Could not retrieve " + TestName;
            }
            else
            {
                ErrorMsg = TestName + " not found";
            }
            // On failure the caller gets a single empty entry, not null, and the reason is left in
            // ErrorMsg.
            string[] EmptyComment= new string[1];
            EmptyComment[0]="";
            return EmptyComment;
        }
        /// <summary>
        /// Executes commands embedded in the script named by TestName.
        /// All commands operate on the DUT that is attached to the port provided.
        /// Returns TRUE if commands were executed without error.
        /// </summary>
        public bool ExecuteScript(DUT SerialPortHandle, string TestName)
        {
            bool Ok = false;
            
            if (!SerialPortHandle.IsOpen)
            {
                ErrorMsg = "Port is not open";
                return false;
            }

            if(TESTs.ContainsKey(TestName))
            {
                Script S;
                if(TESTs.TryGetValue(TestName, out S))
                {
                    // ReadResults is cleared once per top-level run, so reads from every
                    // repetition and nested block add to the same list.
                    ReadResults = "";
                    Ok = ExecuteScript(SerialPortHandle, S, 1);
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
            return Ok;
        }
        private bool ExecuteScript(DUT SP, Script PTL, int Repetitions)
        {   //repetitions use recursive calls to allow definition of a repeat block
            //Here a block is defined as repetitions of all commands between the 
            //<REPEAT n> command and its associated <END REPEAT> command.

            bool Ok = true; //report failures by returning false
            Script SubPTL;

            // The commands of a block are run Repetitions times. For the whole script this is 1.
            for (int rep = Repetitions; rep > 0; rep--)
            {
                int i = 0; //keeps track of where we are
                foreach (PicTest PT in PTL.Tests)
                {
                    // i counts through the current command, so GetRange(i, ...) starts at the
                    // command just after REPEAT.
                    i++;

                    //just mark the end of a repeat block
                    if (PT.Mode == PicTest.Modes.EndRepeat) continue;

                    //this is a repeat command - set things up for the recursive call
                    else if (PT.Mode == PicTest.Modes.Repeat)
                    {
                        SubPTL = new Script();
                        // The count is reduced by one because this loop keeps going after the
                        // REPEAT and runs the block body once more itself. With "REPEAT 3", the
                        // body runs twice here and once inline, three times in all.
                        int numRep = int.Parse(PT.SFRValue) - 1;
                        CopySubList(PTL.Tests.GetRange(i, PTL.Tests.Count - i), SubPTL.Tests);
                        // A failure inside a repeated block stops only that block, and is
                        // reported through Ok.
                        if (!ExecuteScript(SP, SubPTL, numRep)) Ok = false;
                        SubPTL.Tests.Clear();
                    }

                    //execute a single command 
                    else
                        if (!(ExecuteTest(SP, PT))) //execute and record failures
                        {
                            Ok = false;
                            // The break leaves only the current pass. The outer loop still starts
                            // its next repetition.
                            break;
                        }
                }
            }
            return Ok;
        }

        private void CopySubList(List<PicTest> PTL, List<PicTest> SubPTL)
        {   //used by recursive calls to copy a subset of the list
            // The copy stops at the END REPEAT that matches, so nested REPEAT/END REPEAT pairs
            // inside the block are copied whole. With no matching end, the rest of the script is
            // copied.
            int EndNeeded = 1;
            foreach (PicTest PT in PTL)
            {
                if (PT.Mode == PicTest.Modes.EndRepeat)
                    if (--EndNeeded == 0)
                        break;
                SubPTL.Add(PT);
                if (PT.Mode == PicTest.Modes.Repeat)
                    EndNeeded++;
            }
        }

        private bool ExecuteTest(DUT SP, PicTest PT)
        {   //executes a single script command.
            bool Ok = true;
            switch (PT.Mode)
            {
                case PicTest.Modes.Break:
                    if (!SP.SendBreak(long.Parse(PT.SFRValue)))
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    break;
                case PicTest.Modes.Delay:
                    SP.Delay(long.Parse(PT.SFRValue));
                    break;                
                case PicTest.Modes.FileRead:
                    // A read writes its value into the stored command object itself, so the value
                    // stays there until the next run of that script.
                    if (!SP.ReadDUT(PT.SFRAddr, out PT.SFRValue)) //value will be retrured here!
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    if (ReadResults != "") ReadResults += ", ";
                    ReadResults += PT.SFRValue;

                    break;
                case PicTest.Modes.FileWrite:
                    if (!SP.WriteDUT(PT.SFRAddr, PT.SFRValue))
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    break;
                case PicTest.Modes.FileAND:
                    if (!SP.AndDUT(PT.SFRAddr, PT.SFRValue))
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    break;
                case PicTest.Modes.FileOR:
                    if (!SP.OrDUT(PT.SFRAddr, PT.SFRValue))
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    break;
                case PicTest.Modes.FileXOR:
                    if (!SP.XorDUT(PT.SFRAddr, PT.SFRValue))
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    break;
                case PicTest.Modes.FileADD:
                    if (!SP.AddDUT(PT.SFRAddr, PT.SFRValue))
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    break;
                case PicTest.Modes.Test:
                    if (!SP.TestDUT(PT.SFRValue))                  
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    break;
                case PicTest.Modes.test:
                    if (!SP.TestWithHandshakeDUT(PT.SFRValue))
                    {
                        ErrorMsg = SP.ErrorMsg;
                        Ok = false;
                    }
                    break;
                default:
                    Ok = false;
                    ErrorMsg = "Unrecognized test mode";
                    break;
            }
            return Ok;
        }
    }

    /// <summary>
    /// Records individual test commands.
    /// </summary>
    public class PicTest
    {
        public enum Modes
        {
            Break,
            Delay,
            FileRead,
            FileWrite,
            Test,
            test,
            Repeat,
            EndRepeat,
            FileOR,
            FileAND,
            FileXOR,
            FileADD
        }

        public Modes Mode;
        public String SFRAddr = "";
        public String SFRValue = "";
    }

    /// <summary>
    /// Records scripts.
    /// </summary>
    public class Script
    {
        public String Comments = "";
        public List<PicTest> Tests = new List<PicTest>();
    }
}
