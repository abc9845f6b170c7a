/*
 * Holds one parsed script step: its kind, register address and value text.
 */
namespace PicCommDll
{
  public class PicTest
  {
    public enum Modes { Break, Delay, FileRead, FileWrite, Test, Repeat, EndRepeat, FileOR, FileAND, FileXOR};
    public Modes Mode   = Modes.Break;
    public string SFRAddr = "";
    public string SFRValue = "";

  }
}
