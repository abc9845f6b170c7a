/*
 * Checks that a script list loads only after a device dictionary, reports its test names and
 * comments, and runs a named script through the port that Open sets up. It also checks that bad
 * loads and runs fail with exact error messages. The dictionary flag `SFRList.IsLoaded` is static,
 * so call order matters in both tests.
 */
using PicCommDll;
using PicMcuCommIV;
using Xunit;

namespace PicCommDll.Tests
{
    public class ScriptTests : Link
    {
        [Fact]
        public void LoadsListsAndRunsAScriptFile()
        {
            // The dictionary has to be loaded before `LoadList`, or the load fails with "must be
            // loaded first".
            frmPicMcuComm.LoadDictionary(Data("device.inc"));
            Open();
            TestList scripts = new TestList();
            Assert.True(scripts.LoadList(Data("scripts.txt")), scripts.ErrorMsg);
            string[] names;
            string text;
            Assert.True(scripts.GetTestNames(out names));
            Assert.Equal(new[] { "Full", "Short" }, names);
            // This overload gives the same names joined by ", ".
            Assert.True(scripts.GetTestNames(out text));
            Assert.Equal("Full, Short", text);
            Assert.Equal(new[] { " Writes by name and by address, ...", " then reads, repeated." }, scripts.GetComments("Full"));

            Assert.True(scripts.ExecuteScript(Pic, "Full"), scripts.ErrorMsg);
            // `ReadResults` lists each value read, in order, joined by ", ".
            Assert.Equal("31, F1, F1, 31, F1, F1, 31, F1, F1, 81", scripts.ReadResults);
            Assert.Contains("A003=81\nT0A\ntFF\nA00C\nA10C\nA10C\n", Log);
            Assert.Equal("31", Read("00C"));
            Assert.Equal("F1", Read("10C"));
            Assert.Equal("81", Read("003"));
        }

        [Fact]
        public void RefusesBadLoadsAndRuns()
        {
            TestList scripts = new TestList();
            // Clearing the static flag triggers the precondition error; the `LoadDictionary` call
            // below lets the later loads get past it.
            SFRList.IsLoaded = false;
            Assert.False(scripts.LoadList(Data("scripts.txt")));
            Assert.Equal("Device *.inc file must be loaded first", scripts.ErrorMsg);

            frmPicMcuComm.LoadDictionary(Data("device.inc"));
            Assert.False(scripts.LoadList(Data("missing.txt")));
            Assert.StartsWith("Could not open", scripts.ErrorMsg);
            Assert.False(scripts.LoadList(Data("nosection.txt")));
            Assert.Equal("Empty list", scripts.ErrorMsg);
            Assert.False(scripts.LoadList(Data("duplicate.txt")));
            Assert.Equal("Load Aborted. Duplicate test name:Twice", scripts.ErrorMsg);
            // An aborted load keeps no partial list.
            Assert.Empty(scripts.TESTs);

            Assert.True(scripts.LoadList(Data("scripts.txt")));
            Pic.CloseCommPort();
            Assert.False(scripts.ExecuteScript(Pic, "Short"));
            Assert.Equal("Port is not open", scripts.ErrorMsg);
            // Reopening the port makes the next failure come only from the unknown name.
            Open();
            Assert.False(scripts.ExecuteScript(Pic, "Long"));
            Assert.Equal("Long not found", scripts.ErrorMsg);
        }
    }
}
