/*
 * Wraps a native WinUSB helper library to open a device handle, send 512-byte packets built from
 * floats, and read 512-byte replies either with a timeout or blocking. OpenFile must succeed
 * before writing or reading. The handle is static and shared by all instances, while the open flag
 * belongs to each instance.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Runtime.InteropServices;

namespace SECMGUI
{
	public class IOControl
	{
		[DllImport("winusb_dll.dll")]
		public static extern IntPtr open();

		[DllImport("winusb_dll.dll")]
		public static extern bool read(IntPtr hWinUSBHandle, int size, byte[] read_from_pipe);

		[DllImport("winusb_dll.dll")]
		public static extern int read_async(IntPtr hWinUSBHandle, int size, byte[] read_from_pipe, int timeout);

		[DllImport("winusb_dll.dll")]
		public static extern bool write(IntPtr hWinUSBHandle, int size, byte[] bValue);

		[DllImport("winusb_dll.dll")]
		public static extern bool close(IntPtr hWinUSBHandle);

		/// <summary>
		/// A value of -1 from open marks failure.
		/// </summary>
		private static IntPtr hWinUSBHandle;
		bool is_open;


		public int OpenFile()
		{
			if (is_open)
			{
				return 0;
			}
			hWinUSBHandle = open();
			Console.WriteLine("aaa" + hWinUSBHandle.ToInt32());
			if (hWinUSBHandle.ToInt32() != -1)
			{
				is_open = true;
				return 0;
			}
			else
			{
				return 1;
			}

		}

		public void CloseFile()
		{
			close(hWinUSBHandle);
			is_open = false;
		}

		public int WriteFile(List<float> inData)
		{
			if (hWinUSBHandle.ToInt32() == -1)
			{
				return -1;
			}

			// Each float becomes 4 bytes in machine byte order, packed from offset 0, so 3 floats
			// fill bytes 0–11 and the rest stay zero.
			byte[] sendData = new byte[512];
			int j = 0;

			for (int i = 0; i < inData.Count; i++)
			{
				byte[] floatBytes = BitConverter.GetBytes(inData[i]);

				for (int k = 0; k < floatBytes.Length; k++)
				{
					sendData[j] = floatBytes[k];
					j++;
				}
			}

			if (!write(hWinUSBHandle, 512, sendData))
			{
				return 1;
			}

			return 0;
		}

		public int ReadFile(ref byte[] viewData)
		{
			int i;
			// Prefills 512 bytes with 5, so the caller's array must hold at least 512 bytes.
			for (i = 0; i < 512; i++)
			{
				viewData[i] = 5;
			}

			// The timeout is multiplied by 1000 before the call, and the native result is returned
			// unchanged.
			int ret = read_async(hWinUSBHandle, 512, viewData, (int)(GlobalParameter.timeout * 1000));

			Console.WriteLine(viewData[0]);
			Console.WriteLine(viewData[1]);
			Console.WriteLine(viewData[2]);
			Console.WriteLine(viewData[3]);

			return ret;

		}


		public int ReadFileSync(ref byte[] viewData)
		{
			int i;
			for (i = 0; i<512; i++)
			{
				viewData[i] = 5;
			}

			bool ret = read(hWinUSBHandle, 512, viewData);
			if(ret == true)
			{
				return 0;
			}
			else
			{
				return 1;
			}
			
		}
	}
}
