/*
 * Declares static bindings to functions exported by USB7266.dll. They open and close a device
 * identified by a short handle, read and write per-channel quadrate values and an IO value, and
 * fetch a serial number; each returns a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace Sys
{
	public class USB7266
	{
		[DllImport("USB7266.dll")]
		public static extern  bool USB7266_OpenDevice(short hDevice);
		
		[DllImport("USB7266.dll")]
		public static extern  bool USB7266_CloseDevice(short hDevice);
	
		/// <summary>
		/// With no EntryPoint given, the method name is the symbol looked up in the DLL, so its
		/// spelling must stay as written.
		/// </summary>
		[DllImport("USB7266.dll")]
		public static extern  bool USB7266_ReadQuadrateVaule(short hDevice,short nChannel,ref int pValue);
	
		[DllImport("USB7266.dll")]
		public static extern  bool USB7266_WriteQuadrateValue(short hDevice,short nChannel,int dwValue,short nScale);
	
		[DllImport("USB7266.dll")]
		public static extern  bool USB7266_ReadIOValue(short hDevice,ref int pValue);

		[DllImport("USB7266.dll")]
		public static extern  bool USB7266_WriteIOValue(short hDevice,ref int nValue);

		[DllImport("USB7266.dll")]
		public static extern  bool USB7266_GetSerialNumber(IntPtr hDevice,ref string strSerialNumber);
	}
}
