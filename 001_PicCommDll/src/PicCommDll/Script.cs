/*
 * Groups a script section's comment text with its ordered steps.
 */
using System.Collections.Generic;

namespace PicCommDll
{
  public class Script
  {
    public string Comments = "";
    public List<PicTest> Tests = new List<PicTest>();

  }
}
