using System;
using PicCommDll;

namespace PicCommExample
{
    /// <summary>
    /// Lists the serial ports, opens one, prints the PIC's firmware revision, then writes a
    /// register and reads it back. Usage: PicCommExample [port]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            DUT pic = GlobalDUT.Global_SP;
            string[] ports;
            pic.ReadCommPorts(out ports);
            Console.WriteLine("Ports: " + pic.ReadCommPorts());
            string port = args.Length > 0 ? args[0] : (ports.Length > 0 ? ports[0] : "");

            string revision, value;
            if (!pic.OpenCommPort("9600", port)) return Fail(pic);
            if (!pic.ReadDUTVersion(out revision)) return Fail(pic);
            Console.WriteLine("Revision: " + revision);
            if (!pic.WriteDUT("020", "5A")) return Fail(pic);
            if (!pic.ReadDUT("020", out value)) return Fail(pic);
            Console.WriteLine("Register 020 = " + value);
            pic.CloseCommPort();
            return 0;
        }

        static int Fail(DUT pic)
        {
            Console.WriteLine("Error: " + pic.ErrorMsg);
            pic.CloseCommPort();
            return 1;
        }
    }
}
