/*
 * Builds PIC command frames and sends them over the serial link inherited from MyComm, where each
 * sent byte must come back as an echo. Commands that change a register or start a test go through
 * SendString, which flushes input, checks every echo and then needs a single '>' prompt. Register
 * reads and the firmware request instead collect the reply characters that come before '>'.
 */
using System;
using MySerial; //for serial port access

namespace PicStuff
{
    public class PICComm : MyComm // access to RS232 comm chars
    {
        public bool GetFirmwareRev(out String sRev)
        {
            sRev = "";
            // SendChar checks the echo of the request byte and of CR before any reply is read.
            if (!SendChar(0x56))
            {
                return false;
            }
            if (!(SendChar((byte)CR)))
            {
                return false;
            }
            char temp;
            // Characters are gathered until '>' or a failed read; CR is dropped, so a reply
            // "1.2\r>" gives "1.2". On a failed read temp is '\0', so the result is false.
            while (ReceiveChar(out temp))
            {
                if (temp == '>')
                {
                    break;
                }
                if (temp != CR)
                    sRev += temp;
            }
            if (temp == '>')
                return true;
            else
                return false;
        }

        public bool InvokeTest( string Data )
        {
            // With Data "5" the frame is "T5\r"; success needs every echo and then '>'.
            string sToSend = "T" + Data + CR;
            return SendString(sToSend);
        }

        public bool InvokeTestWithHandshake( string Data )
        {   //waits to respond until a command is reveived from the other side
            string sToSend = "t" + Data + CR;
            return SendString(sToSend);
        }

        public bool WritePIC(string Addr, String Data)
        {
            // With Addr "05" and Data "FF" the frame is "A05=FF\r"; the next four methods differ
            // only in the operator.
            string sToSend = "A" + Addr + "=" + Data + CR;//ADDED 07/07/2007
            return SendString(sToSend);
        }

        public bool OrPIC(string Addr, String Data)
        {
            string sToSend = "A" + Addr + "|" + Data + CR;//ADDED 07/07/2007
            return SendString(sToSend);
        }
        public bool AndPIC(string Addr, String Data)
        {
            string sToSend = "A" + Addr + "&" + Data + CR;//ADDED 07/07/2007
            return SendString(sToSend);
        }
        public bool XorPIC(string Addr, String Data)
        {
            string sToSend = "A" + Addr + "^" + Data + CR;//ADDED 07/07/2007
            return SendString(sToSend);
        }
        public bool AddPIC(string Addr, String Data)
        {
            string sToSend = "A" + Addr + "+" + Data + CR;//ADDED 07/07/2007
            return SendString(sToSend);
        }

        public bool ReadPIC(string Addr, out string Data)
        {
            // SendString is not used here because it reads one character after the echoes and
            // needs '>', while a read reply carries the value before '>'.
            string sToSend = "A" + Addr + CR;
            FlushComm();
            char temp;
            byte newtemp;
            foreach (char tempc in sToSend)
            {
                newtemp = (byte)tempc;
                if (!SendChar(newtemp))
                {
                    Data = "";
                    return false;  //Can't send so quit
                }
            }
            Data = "";
            while (ReceiveChar(out temp))
            {
                if (temp == '>')
                {
                    break;
                }
                if(temp != '\r') Data += temp;
            }
            if (temp == '>')
                return true;
            ErrorMsg = "File read failed";
            return false;
        }//!Read
    }
}
