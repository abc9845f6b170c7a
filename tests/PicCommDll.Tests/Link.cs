using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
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

        protected static string Read(string address)
        {
            string value;
            Assert.True(Pic.ReadDUT(address, out value), Pic.ErrorMsg);
            return value;
        }

        protected static string Log
        {
            get { return File.ReadAllText(Environment.GetEnvironmentVariable("PIC_LOG")); }
        }

        protected static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData", name);
        }

        /// <summary>
        /// Raises a control's event through its protected On... method, as a key press, a
        /// click or a scroll would, so that the handlers the program joined to it run.
        /// </summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { e });
        }

        protected static T Find<T>(Control window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        public virtual void Dispose()
        {
            Pic.CloseCommPort();
        }
    }
}
