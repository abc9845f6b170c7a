using System;
using System.IO;
using PicCommDll;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PicCommDll.Tests
{
    /// <summary>
    /// The simulated PIC that stubs/pic-link attaches: its port, as DUT.ReadCommPorts lists it,
    /// and the log of the commands it acted on. Each test class closes the link when done.
    /// </summary>
    public abstract class Link : IDisposable
    {
        protected static DUT Pic { get { return GlobalDUT.Global_SP; } }

        protected static string Port
        {
            get
            {
                string[] ports;
                Pic.ReadCommPorts(out ports);
                Assert.NotEmpty(ports);
                return ports[0];
            }
        }

        protected static void Open()
        {
            Pic.CloseCommPort();
            Assert.True(Pic.OpenCommPort("9600", Port), Pic.ErrorMsg);
        }

        protected static string Log
        {
            get { return File.ReadAllText(Environment.GetEnvironmentVariable("PIC_LOG")); }
        }

        protected static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData", name);
        }

        public virtual void Dispose()
        {
            Pic.CloseCommPort();
        }
    }
}
