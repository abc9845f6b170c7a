using System;
using System.IO.Ports;

namespace MySerial
{
    /// <summary>
    /// Handles serial port.
    /// </summary>
    public class MyComm
    {   //MyComm class accesses the serial port for reading and writing

        //user fields
        public string ErrorMsg = "";

        //private fields
        private string _BaudRate = "9600";
        /// <summary>
        /// These defaults apply when OpenComm() is called without arguments.
        /// </summary>
        private string _CommPort = "COM2";
        public static char CR = '\r';
        /// <summary>
        /// The port and the wiring mode are static, so every MyComm and PICComm instance shares one
        /// physical port and one SingleWire setting.
        /// </summary>
        private static SerialPort SPort = new SerialPort();
        /// <summary>
        /// This flag is set only by Test(). Until Test() succeeds, SendChar expects one echo per
        /// byte.
        /// </summary>
        private static bool SingleWire = false;



        /// <summary>
        /// Takes Baudrate and CommPort as input then opens the PORT.
        /// </summary>
        public bool OpenComm(string BaudRate, string CommPort)
        {   //This is one way to open the PORT.
            _BaudRate = BaudRate;
            _CommPort = CommPort;
            return OpenComm();
        }

        //opens the port
        public bool OpenComm()
        {
            // The settings are inside the try: on a port that is already open the first one
            // throws, and the call returns false with the port left as it was.
            try
            {
                SPort.ReadBufferSize = 100;
                SPort.WriteBufferSize = 100;
                SPort.BaudRate = int.Parse(_BaudRate);
                SPort.PortName = _CommPort;
                // The 600 ms timeouts bound each ReadByte. That is how the ReceiveChar loops end
                // when the device stays silent.
                SPort.WriteTimeout = 600;
                SPort.ReadTimeout = 600;
                SPort.Parity = Parity.None;
                SPort.RtsEnable = false;
                SPort.DtrEnable = false;
                SPort.StopBits = StopBits.One;
                SPort.DataBits = 8;

                SPort.Open();
            }
            catch (Exception E) 
            {
                ErrorMsg = E.Message;
                return false;
            }
            
            return true;
        }

        //closes the port
        public void CloseComm()
        {   
            if (SPort.IsOpen)
            {
                try { SPort.Close(); }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("No PORT handle\nYou may need to reboot PC to restore PORT");
                }
            }
        }

        public bool IsOpen
        {
            get { return SPort.IsOpen; }
        }

        public void FlushComm()
        {
            SPort.DiscardInBuffer();
        }

        void ResetComm()
        {
            SPort.DiscardInBuffer();
            SPort.DiscardOutBuffer();
        }

        //receive one char
        public bool ReceiveChar(out char RxChar)
        {
            try { RxChar = (char)SPort.ReadByte(); }
            catch
            {
                RxChar = '\0';
                ErrorMsg = "Read failure";
                return false;
            }
            return true;
        }

        //transmit the character parameter and checks if echo correct
        public bool SendChar(byte C)
        {
            //send a char
            char rxc;
            byte[] tempByteArray = { C };

            try { SPort.Write(tempByteArray, 0, 1); }
            catch
            {
                ErrorMsg = "Write failed";
                return false;
            }

            /* This part checks to see if the correct char echo exists */
            int EchoCount=1;
            // On a single-wire link both the local echo and the device echo come back, so two
            // matching bytes are read for each byte sent.
            if (SingleWire) EchoCount++;
            while (EchoCount-- > 0)
            {
                if (!ReceiveChar(out rxc))
                {
                    ErrorMsg = "Echo not received";
                    return false;
                }
                if (C != rxc)
                {
                    ErrorMsg = "Echo not valid";
                    return false;
                }
            }
            return true;
        }//End of SendChar

        /// <summary>
        /// Busy-waits for the given time.
        /// </summary>
        /// <param name="MillisecondsDelay">Delay time in milliseconds</param>
        public void Wait(long MillisecondsDelay)
        {
            long start;
            long stop;
            start = DateTime.Now.Ticks;
            stop = start + TimeSpan.FromMilliseconds(MillisecondsDelay).Ticks;
            // This busy-waits on the wall clock and blocks the calling thread for the whole delay.
            // A clock change during the wait moves its end time.
            do { start = DateTime.Now.Ticks; } while (start < stop);
        }

        //sends a break signal
        public bool SendBreak()
        {   //algorithm depends on baudrate - 300 baud must be slower than other speeds
            long Lowtime;
            long Hightime;
            // The value is compared as text, so only the exact string "300" selects the longer
            // timing.
            if (_BaudRate == "300")
            {
                Lowtime = 600;  //600ms
                Hightime = 300; //300ms
            }
            else
            {
                Lowtime = 125;  //125ms;
                Hightime = 50;  //50ms
            }

            try { SPort.BreakState = true; }
            catch {return false;}
            
            Wait(Lowtime);

            try { SPort.BreakState = false; }
            catch { return false; }

            Wait(Hightime);
            
            return true;
        }

        public bool Break(bool State)
        {   //sets or clears the BREAK state
            bool Pass = true;
            try { SPort.BreakState = State; }
            catch { Pass = false; }
            return Pass;
        }

        //this member function sends a string of chars
        public bool SendString(string sData)
        {
            // Stale input is discarded first, so the echo checks and the '>' prompt are matched
            // against this command only.
            FlushComm();
            char temp;
            byte newtemp;

            foreach (char tempc in sData)
            {
                newtemp = (byte)tempc;
                if (!(SendChar(newtemp)))
                {
                    // The send error text is kept in ErrorMsg.
                    return false;  //Can't send so quit
                }
            }
            if (ReceiveChar(out temp))
                if (temp == '>') return true;
            ErrorMsg = "File write failed";
            return false;
        }

        //invokes test
        public bool Test()
        {
            // Each of these bytes must come back as an echo. One mismatch fails the test after the
            // wiring mode has already been set.
            byte[] TestArray = { 0xAA, 0x55, 0x81, 0x18, 0x7E };
            char[] NewLine = {CR};

            // Both buffers are cleared so the first bytes read are the replies to this CR.
            ResetComm();
           
            byte c1, c2, c3;

            try {SPort.Write(NewLine, 0, 1);}
            catch { return false; }

            try { c1 = (byte)SPort.ReadByte(); }
            catch { return false; }

            try { c2 = (byte)SPort.ReadByte(); }
            catch { return false; }
      
            //Test for Single Wire
            //Single Wire will echo a second CR, Three Wire will echo the '>' prompt instead
            //Once we see two bytes the same then we know it's SingleWire mode
            //otherwise we expect the second byte to be the prompt
            if (c1 == c2)
            {
                try { c3 = (byte)SPort.ReadByte(); }
                catch { return false; }

                if (c3 != '>')
                    return false;

                //if we got here it must be SingleWire
                SingleWire = true;
            }
            else
            {
                if (c2 != '>')
                    return false;

                //if we got this far it must be a three wire mode
                SingleWire = false;
            }
            

            foreach (byte temp in TestArray)
            {
                if (!SendChar(temp))
                    return false;
            }
            return true;
        }

        public bool Calibrate(byte CalChar)
        {
            byte[] bo = { CalChar };

            ResetComm();
            try {SPort.Write(bo, 0, 1);}
            catch { return false; };

            // This fixed wait stands in for an echo read, so the result only reports whether the
            // byte could be written.
            Wait(250);//Wait comes in place of ReceiveChar
            //to account for the stupid PIC16F628 giving Error since the SS pin isn't hooked up

            return true;
        }
    }//end of class
}
