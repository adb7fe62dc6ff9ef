/*
 * Extends SerialPort so that received data and serial errors each show a message box. Init applies
 * port settings with fallbacks. Write sends text in chunks that end at carriage returns and then
 * pauses briefly.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace Framework.lib.Port
{
    public class SeriPort : SerialPort
    {
        public SeriPort():base()
        {
            
            this.DataReceived+=new SerialDataReceivedEventHandler(port_DataReceived);
            this.ErrorReceived+=new SerialErrorReceivedEventHandler(port_ErrorReceived);
        }

        private void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(e.ToString());
        }

        private void port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(e.ToString());
        }

        /// <summary>
        /// An empty port name becomes COM1. The baud rate is applied only when positive and the
        /// data bits only from 5 to 8; otherwise the port keeps its current values. Parity and stop
        /// bits are always set.
        /// </summary>
        public void Init(string _PortName, int _BaudRate, Parity _Parity, int _DataBits, StopBits _StopBits)
        {
            if (string.IsNullOrEmpty(_PortName)) _PortName = "COM1"; //default portname

            this.PortName = _PortName;
            if (_BaudRate > 0) this.BaudRate = _BaudRate;
            this.Parity = _Parity;
            if (_DataBits >= 5 && _DataBits <= 8) this.DataBits = _DataBits;
            this.StopBits = _StopBits; 
            
        }

        /// <summary>
        /// Expects an even number of hex digits once spaces are removed; e.g. "0A FF" gives two
        /// bytes, 0x0A and 0xFF.
        /// </summary>
        private byte[] HexToByte(string msg) 
        {
            // remove any spaces from the string
            msg = msg.Replace(" ", "");
                        // create a byte array the length of the 
            // number of characters
            byte[] comBuffer = new byte[msg.Length / 2];
            
            // loop through the length of the provided string
            for (int i = 0; i < msg.Length; i += 2) 
                // convert each set of 2 characters to a byte
                // and add to the array
                comBuffer[i / 2] = (byte)Convert.ToByte(msg.Substring(i, 2), 16);
            // return the array
            return comBuffer;
        }
		public void Write(string Metin)
		{
            byte[] messageBytes;
			ASCIIEncoding aE =new ASCIIEncoding();
			aE.GetBytes(Metin);
			string tmp = "";
			// Characters are collected until a carriage return (char 13). That chunk, including
			// the carriage return, is then sent with "\r\n" added, so "AB\r" goes out as
			// "AB\r\r\n"; text after the last carriage return is sent the same way.
			for (int i=0; i<Metin.Length; i++)
			{
				tmp += Metin[i];
				if (Metin[i]==13 || i == Metin.Length - 1)
				{	
					messageBytes = aE.GetBytes(tmp + "\r\n");
					Write(messageBytes, 0, messageBytes.Length);
					tmp = "";
				}
			}
			
			Util.Pause(50);  // wait 50 miliseconds after transmitting for transmitter to be ready to send again
		}
	
		/// <summary>
		/// Hides SerialPort.WriteLine and simply calls the base method.
		/// </summary>
		public new void WriteLine(string Metin)
		{
			base.WriteLine(Metin);
		}
		
        
    }
}
