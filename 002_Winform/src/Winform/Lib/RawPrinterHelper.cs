using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Winform.lib
{

	public class RawPrinterHelper
	{
		// Structure and API declarions:
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
			public class DOCINFOA
		{
			[MarshalAs(UnmanagedType.LPStr)] public string pDocName;
			[MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
			[MarshalAs(UnmanagedType.LPStr)] public string pDataType;
		}
		#region Wrapper functions

		[DllImport("winspool.Drv", EntryPoint="OpenPrinterA", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

		[DllImport("winspool.Drv", EntryPoint="ClosePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern bool ClosePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="StartDocPrinterA", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

		[DllImport("winspool.Drv", EntryPoint="EndDocPrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern bool EndDocPrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="StartPagePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern bool StartPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="EndPagePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern bool EndPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="WritePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);



		#endregion

		// SendBytesToPrinter()
		// When the function is given a printer name and an unmanaged array of
		// bytes, the function sends those bytes to the print queue.
		// Returns true on success, false on failure.
		public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount,string docPrintName) 
		{
			Int32		dwError = 0, dwWritten = 0;
			IntPtr		hPrinter = new IntPtr(0);
			DOCINFOA	di = new DOCINFOA();
			bool		bSuccess = false;

			di.pDocName = docPrintName;
			di.pDataType = "RAW";

			// Open the printer.
			if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
			{
				// Start a document.
				if (StartDocPrinter(hPrinter, 1, di))
				{
					// Start a page.
					if (StartPagePrinter(hPrinter))
					{
						// Write your bytes.
						bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
						EndPagePrinter(hPrinter);
					}
					EndDocPrinter(hPrinter);
				}
				ClosePrinter(hPrinter);
			}
			// If you did not succeed, GetLastError may give you a clue as to why.
			if (bSuccess == false)
			{
				dwError = Marshal.GetLastWin32Error();
				string str="";
				if (dwError== 1801) str="Hatalı yazıcı ismi.";
				if (dwError==1796) str="The specified port is unknown.";
				MessageBox.Show("Printer yazma hatası :"+dwError.ToString()+", "+str);
			}
			return bSuccess;
		}
	
		// SendFileToPrinter()
		// When the function is given a file name, it opens the file, reads
		// the bytes, then calls SendBytesToPrinter.
		public static bool SendFileToPrinter(string szPrinterName, string szFileName,string docPrintName)
		{
			// Open the file.
			System.IO.FileStream fs = new System.IO.FileStream(szFileName, System.IO.FileMode.Open);
			// Create a BinaryReader on the file.
			System.IO.BinaryReader br= new System.IO.BinaryReader(fs);
			Byte[] bytes = new Byte[fs.Length];
			bool success = false;
			// Unmanaged pointer.
			IntPtr ptrUnmanagedBytes = new IntPtr(0);
			int nLength = Convert.ToInt32(fs.Length);
			// Read contents of the file.
			bytes = br.ReadBytes(nLength);
			// Allocate some unmanaged memory for those bytes.
			ptrUnmanagedBytes = Marshal.AllocCoTaskMem(nLength);
			// Copy the managed byte array into the unmanaged array.
			Marshal.Copy(bytes, 0, ptrUnmanagedBytes, nLength);
			// Send the unmanaged bytes to the printer.
			success = SendBytesToPrinter(szPrinterName, ptrUnmanagedBytes, nLength,docPrintName);
			// Free the unmanaged memory that you allocated earlier.
			Marshal.FreeCoTaskMem(ptrUnmanagedBytes);
			return success;
		}
		// When the function is given a string and a printer name,
		// the function sends the string to the printer as raw bytes.
		public static bool SendStringToPrinter(string szPrinterName, string szString,string docPrintName)
		{
			IntPtr pBytes;
			Int32 dwCount;
			// How many characters are in the string?
			dwCount = szString.Length;
			// Assume that the printer is expecting ANSI text, and then convert
			// the string to ANSI text.
			pBytes = Marshal.StringToCoTaskMemAnsi(szString);
			// Send the converted ANSI string to the printer.
			bool bl=SendBytesToPrinter(szPrinterName, pBytes, dwCount,docPrintName);
			Marshal.FreeCoTaskMem(pBytes);
			return bl;
		}
	}
}
