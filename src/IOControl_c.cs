/*
 * Wraps a native USB library so the program can exchange fixed 512-byte packets with the device.
 * OpenFile stores the native handle in a static field and must succeed before reads or writes.
 * WriteFile sends either packed floats or a prepared Data_stream buffer, and ReadFile waits for a
 * reply up to a timeout taken from GlobalParameter. Most methods return 0 on success and nonzero
 * otherwise; ReadFile passes on the native result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace SECMGUI
{
    public class IOControl_c
    {
        [DllImport(@"winusb_dll.dll")]
        public static extern IntPtr open();
        [DllImport(@"winusb_dll.dll")]
        public static extern bool read(IntPtr hWinUSBHandle, int size, byte[] read_from_pipe);
        [DllImport(@"winusb_dll.dll")]
        public static extern int read_async(IntPtr hWinUSBHandle, int size, byte[] read_from_pipe, int timeout);
        [DllImport(@"winusb_dll.dll")]
        public static extern bool write(IntPtr hWinUSBHandle, int size, byte[] bValue);
        [DllImport(@"winusb_dll.dll")]
        public static extern bool close(IntPtr hWinUSBHandle);


        static IntPtr hWinUSBHandle;
        /// <summary>
        /// Lets OpenFile return 0 without reopening; CloseFile clears it so the next OpenFile calls
        /// open() again.
        /// </summary>
        bool is_open = false;//when open ,it should be true,and can't open twice!.
        public int OpenFile()
        {
            if (this.is_open)
            {
                return 0;
            }
            hWinUSBHandle = open();
            Console.WriteLine("aaa" + hWinUSBHandle.ToInt32());
            // A handle of -1 means no device; the flag stays false so a later call retries.
            if (hWinUSBHandle.ToInt32() != -1)
            {
                this.is_open = true;
                return 0;
            }
            return 1;
        }
        public void CloseFile()
        {
            close(hWinUSBHandle);
            this.is_open = false;
        }
        public int WriteFile(List<float> inData)
        {
            if (hWinUSBHandle.ToInt32() == -1)
            {
                return -1;
            }
            // Each float takes 4 bytes in platform byte order, so at most 128 floats fit; more
            // would index past the buffer and throw. Unused trailing bytes stay zero, e.g. 10
            // floats fill bytes 0 to 39.
            byte[] sendData = new byte[512];
            int j = 0;         
            for (int i = 0; i < inData.Count; ++i)
            {
                byte[] temp = BitConverter.GetBytes(inData[i]);
                for (int k = 0; k < temp.Length; ++k)
                {
                    sendData[j] = temp[k];
                    ++j;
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
            // Pre-fills the buffer so bytes the read does not overwrite hold 5 instead of data
            // from an earlier packet.
            for (int i = 0; i < 512; ++i)
            {
                viewData[i] = 5;
            }
            // The wait is GlobalParameter.timeout times 1000, truncated; e.g. 2.5 gives 2500.
            int data_size = read_async(hWinUSBHandle, 512, viewData, (int)(GlobalParameter.timeout*1000));
            return data_size;
        }
        public int ReadFileSync(ref byte[] viewData)
        {
            for (int i = 0; i < 512; ++i)
            {
                viewData[i] = 5;
            }
            bool flag = read(hWinUSBHandle, 512, viewData);
            if (flag)
            {
                return 0;
            }
            return 1;
        }

        public int WriteFile(Data_stream down_data)
        {
            if (hWinUSBHandle.ToInt32() == -1)
            {
                return -1;
            }
            if (!write(hWinUSBHandle, 512, down_data.buffer))
            {
                return 1;
            }
            return 0;
        }
        public int ReadFile(ref Data_stream viewData)
        {
            
            int data_size = read_async(hWinUSBHandle, 512, viewData.buffer, (int)(GlobalParameter.timeout * 1000));
            // size is set to 512 whatever read_async returned.
            viewData.size = 512;
            return data_size;
        }
    }
}
