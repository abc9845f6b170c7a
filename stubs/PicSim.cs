// Stand-in for the PIC device (stubs/pic-link): a simulated PIC running the monitor firmware
// that MyComm and PICComm speak to over a serial line. It is not the device, only enough of it
// for the project's code to run: every byte is echoed; at CR the command that ends the line is
// acted on and the prompt '>' follows. Registers: 4096, all 0 at start.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

class PicSim
{
    const string Revision = "PicSim monitor 1.0";
    static readonly Regex Command = new Regex(
        "(A([0-9A-Fa-f]{1,3})(?:([=|&^+])([0-9A-Fa-f]{1,2}))?|([Tt])([0-9A-Fa-f]{2})|V)$");
    static readonly byte[] Registers = new byte[4096];

    static int Main(string[] args)
    {
        string log = Environment.GetEnvironmentVariable("PIC_LOG");
        FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        if (log != null) File.AppendAllText(log, "");   // the log's presence tells pic-link the device is up
        StringBuilder line = new StringBuilder();
        try
        {
            for (int b = port.ReadByte(); b >= 0; b = port.ReadByte())
            {
                Send(port, ((char)b).ToString());
                if (b != '\r')
                {
                    line.Append((char)b);
                    continue;
                }
                string reply = "";
                Match m = Command.Match(line.ToString());
                line.Clear();
                if (m.Success)
                {
                    reply = Act(m);
                    if (log != null) File.AppendAllText(log, m.Value + "\n");
                }
                Send(port, reply + ">");
            }
        }
        catch (IOException) { }
        return 0;
    }

    static string Act(Match m)
    {
        if (m.Value == "V") return Revision + "\r";
        if (m.Groups[5].Success) return "";     // target test n (T) or with handshake (t): nothing to answer
        int addr = Convert.ToInt32(m.Groups[2].Value, 16);
        if (!m.Groups[3].Success) return Registers[addr].ToString("X2");
        int value = Convert.ToInt32(m.Groups[4].Value, 16);
        switch (m.Groups[3].Value)
        {
            case "=": Registers[addr] = (byte)value; break;
            case "|": Registers[addr] |= (byte)value; break;
            case "&": Registers[addr] &= (byte)value; break;
            case "^": Registers[addr] ^= (byte)value; break;
            case "+": Registers[addr] = (byte)(Registers[addr] + value); break;
        }
        return "";
    }

    static void Send(FileStream port, string text)
    {
        foreach (char c in text) port.WriteByte((byte)c);
        port.Flush();
    }
}
