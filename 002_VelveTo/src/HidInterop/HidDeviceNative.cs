/*
 * Talks to one kind of USB HID device through SetupAPI, HID.dll and kernel32: it enumerates HID
 * interfaces, picks the Nth one whose vendor and product IDs equal fixed values, opens it, and
 * exchanges fixed-format feature reports. The three public methods, FindDevicePath,
 * ReadMemoryBlock and ProcessBufferToHex, each wrap their device work in the same named global
 * semaphore. ReadMemoryBlock splits a read into ReadBlock calls of up to 16 bytes, each sending an
 * 8-byte key built from two hex strings. ProcessBufferToHex sends 8-byte chunks through
 * TransformBlock and returns the result as hex. Each block call opens and closes its own handle
 * through OpenDevice, and device failures come back as negative integer codes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text;

namespace HidInterop {
	/// <summary>
	/// The only instance state is the pointer-size flag; handles, preparsed data and semaphores are
	/// acquired and released inside each call.
	/// </summary>
	internal class HidDeviceNative {

       /// <summary>
       /// True when the process has 4-byte pointers; it decides which interface-data layout
       /// FindDevice uses.
       /// </summary>
       private bool is32Bit;

       /// <summary>
       /// Handles and pointers from these imports are carried as Int32, and a return of -1 from
       /// SetupDiGetClassDevs is checked as failure.
       /// </summary>
       [DllImport("SetupApi.dll", EntryPoint = "SetupDiGetClassDevsA")]
       static extern Int32 SetupDiGetClassDevs(ref HidGuid classGuid, 	int enumerator, 	int parent, 	int flags);

       /// <summary>
       /// The two overloads differ only in the interface-data struct, whose marshaled size is 28 or
       /// 32 bytes.
       /// </summary>
       [DllImport("SetupApi.dll", EntryPoint = "SetupDiEnumDeviceInterfaces")]
       static extern bool SetupDiEnumDeviceInterfaces(Int32 deviceInfoSet, 	Int32 deviceInfoData, 	ref HidGuid interfaceClassGuid, 				int memberIndex, 	ref DeviceInterfaceData32 deviceInterfaceData);

       [DllImport("SetupApi.dll", EntryPoint = "SetupDiEnumDeviceInterfaces")]
       static extern bool SetupDiEnumDeviceInterfaces(Int32 deviceInfoSet, 	Int32 deviceInfoData, 	ref HidGuid interfaceClassGuid, 	 			int memberIndex, 	ref DeviceInterfaceData64 deviceInterfaceData);

       [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
       static extern int GetLastError();

       /// <summary>
       /// The detail call fills DeviceInterfaceDetail.DevicePath with the ANSI path, and callers
       /// always pass a detailSize of 300.
       /// </summary>
       [DllImport("SetupApi.dll", EntryPoint = "SetupDiGetDeviceInterfaceDetailA")]
       static extern bool SetupDiGetDeviceInterfaceDetail(Int32 deviceInfoSet, 	ref DeviceInterfaceData32 deviceInterfaceData, 				ref DeviceInterfaceDetail deviceInterfaceDetail, 	int detailSize,	 	ref Int32 requiredSize, 	int deviceInfoData);

       [DllImport("SetupApi.dll", EntryPoint = "SetupDiGetDeviceInterfaceDetailA")]
       static extern bool SetupDiGetDeviceInterfaceDetail(Int32 deviceInfoSet, 	ref DeviceInterfaceData64 deviceInterfaceData, 	 			ref DeviceInterfaceDetail deviceInterfaceDetail,	 	int detailSize, 	ref Int32 requiredSize, 	int deviceInfoData);

       [DllImport("SetupApi.dll", EntryPoint = "SetupDiDestroyDeviceInfoList")]
       static extern bool 				SetupDiDestroyDeviceInfoList(Int32 deviceInfoSet);

       /// <summary>
       /// Every caller treats a returned handle of -1 as a failed open.
       /// </summary>
       [DllImport("kernel32.dll", EntryPoint = "CreateFileA")]
       static extern int 				CreateFile(string fileName, 		uint desiredAccess, 	uint shareMode,	uint securityAttributes, 	uint creationDisposition, uint flagsAndAttributes,	uint templateFile);

       [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
       static extern int 				CloseHandle(Int32 handle);

       [DllImport("HID.dll", EntryPoint = "HidD_GetAttributes")]
       static extern bool 				HidD_GetAttributes(Int32 handle, 	ref HidAttributes attributes);

       [DllImport("HID.dll", EntryPoint = "HidD_GetPreparsedData")]
       static extern bool 				HidD_GetPreparsedData(Int32 handle, 	ref Int32 preparsedData);

       [DllImport("HID.dll", EntryPoint = "HidP_GetCaps")]
       static extern int 				HidP_GetCaps(Int32 preparsedData, 	ref HidCapabilities capabilities);

       [DllImport("HID.dll", EntryPoint = "HidD_FreePreparsedData")]
       static extern bool 				HidD_FreePreparsedData(Int32 preparsedData);

       /// <summary>
       /// Both feature calls use a managed byte array whose first byte is set to the report ID, and
       /// the length passed is the device's FeatureReportByteLength.
       /// </summary>
       [DllImport("HID.dll", EntryPoint = "HidD_SetFeature")]
       static extern bool 				HidD_SetFeature(Int32 handle, 		byte[] report, 		Int32 reportLength);

       [DllImport("HID.dll", EntryPoint = "HidD_GetFeature")]
       static extern bool 				HidD_GetFeature(Int32 handle, 		byte[] report, 		Int32 reportLength);

       /// <summary>
       /// CreateSemaphore, WaitForSingleObject and ReleaseSemaphore bracket each public operation
       /// with a named one-count semaphore.
       /// </summary>
       [DllImport("kernel32.dll", EntryPoint = "CreateSemaphoreA")]
       static extern int 				CreateSemaphore(int semaphoreAttributes,   Int32 initialCount, 	int maximumCount,  string name);

       [DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject")]
       static extern int 				WaitForSingleObject(   int handle,   uint milliseconds);

       [DllImport("HID.dll", EntryPoint = "HidD_GetHidGuid")]
       static extern int 				HidD_GetHidGuid(ref HidGuid hidGuid);

       [DllImport("kernel32.dll", EntryPoint = "ReleaseSemaphore")]
       static extern int 				ReleaseSemaphore(	int handle, 	int releaseCount,  	int previousCount);

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	   public HidDeviceNative()
	   {
	         // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one.
	         is32Bit = IntPtr.Size == 4;
	   }

       /// <summary>
       /// Prepends '0' until the string has eight characters, so "1A2" becomes "000001A2"; strings
       /// of eight or more characters come back unchanged.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	   private string PadLeftToEight(string value)
	   {
	      int length = value.Length;

	      // Runs once per missing character: length 3 gives indices 3 through 7, which adds five
	      // zeros.
	      for (int index = length; index<=7; index++)
	      {
	         value = "0" + value;
	      }

	      return value;
	   }

       /// <summary>
       /// Parses hex from the last character backwards, with a weight that grows by 16 per
       /// position: "1F" gives 15*1 + 1*16 = 31. Characters outside 0-9 and A-F count as 0 rather
       /// than raising an error.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	   private UInt32 HexToUInt32(string hex)
	   {
	      string[] digits = new string[]{"0","1","2","3","4","5","6","7","8","9","A", "B", "C", "D","E","F"};

	      // Upper-casing lets lowercase digits match the table.
	      hex = hex.ToUpper();

	      int position;
	      int digitIndex;
	      int result;
	      int digitValue;
	      int weight = 1;
	      result = 0;

	      for (position = hex.Length; position > 0; position--)
	      {
	         string digit = hex.Substring( position - 1,1);
	         digitValue = 0;
	         // The index where the digit matches the table is that digit's value.
	         for (digitIndex = 0; digitIndex < 16; digitIndex++)
	         {
	            if (digit == digits[digitIndex])
	            {
	               digitValue = digitIndex;
	            }
	         }
	         result = (result + (digitValue * weight));

	         weight *= 16;
	      }
	      // The only caller passes two-character strings, so the value fits the byte it is cast
	      // to.
	      return (UInt32)result;
	   }

       /// <summary>
       /// Builds the 8-byte key: each string is padded to eight characters and split into four
       /// two-digit bytes, the first string filling key[0..3] and the second key[4..7]. For example
       /// "1A2" gives 00 00 01 A2. Only the first eight characters of a longer string are used.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       private void BuildKeyBytes(string first, string second, byte[] key)
	   {
	      first = PadLeftToEight(first);
	      second = PadLeftToEight(second);

	      int index = 0;

	      for (; index<=3; index++)
	      {
	         key[index] = (byte)HexToUInt32(first.Substring(index * 2, 2));
	      }
	      index = 0;
	      for (; index<=3; index++)
	      {
	          key[index + 4] = (byte)HexToUInt32(second.Substring(index * 2, 2));
 	      }
	   }

       /// <summary>
       /// Opens each HID interface only to read its attributes and counts devices with the fixed
       /// IDs, returning true at the match numbered deviceIndex (zero-based). With deviceIndex 1,
       /// the first match raises matchCount to 1 and the second returns. devicePath is overwritten
       /// for every interface enumerated, so after a false return it holds the last path seen or
       /// its input value.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	   private bool FindDevice32(int deviceIndex, ref int matchCount, ref string devicePath)
	   {
	      int deviceInfoSet;
	      DeviceInterfaceData32 interfaceData = new DeviceInterfaceData32();
	      int memberIndex;
	      HidGuid 			hidGuid = new HidGuid();
	      DeviceInterfaceDetail 			detail = new DeviceInterfaceDetail();
	      int 							requiredSize;
	      int 							handle;
	      HidAttributes 			attributes = new HidAttributes();

	      memberIndex = 0;
	      // The HID class GUID both selects the device set and filters the enumeration.
	      HidD_GetHidGuid( ref hidGuid);

	      deviceInfoSet = SetupDiGetClassDevs(ref hidGuid, 0, 0, 18);
	      // No list was created, so there is nothing to destroy on this path.
	      if (deviceInfoSet == -1)
	      {
	         return false;
	      }

	      // Marshal.SizeOf gives 28 here, from a 4-byte CbSize, a 16-byte GUID and two 4-byte
	      // ints.
	      interfaceData.CbSize = Marshal.SizeOf(interfaceData);
	      for (; SetupDiEnumDeviceInterfaces(deviceInfoSet, 0, ref hidGuid, memberIndex, ref interfaceData); memberIndex++)
	      {
	         if (GetLastError() == 259)
	         {
	            break;
	         }

	         // Marshal.SizeOf(detail) is 260, the 4-byte Size plus 255 path bytes rounded up to a
	         // multiple of 4, so Size becomes 5.
	         detail.Size = Marshal.SizeOf(detail) - 255;

	         //returns length
	         requiredSize = 0;
	         // A failure here ends the whole search, not just this entry, after the list is
	         // destroyed.
	         if (!SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, ref detail, 300, ref requiredSize, 0))
	         {
	            SetupDiDestroyDeviceInfoList(deviceInfoSet);
	            return false;
	         }

	         devicePath = BytesToString(detail.DevicePath);

	         // Opened with zero access just to read attributes; OpenDevice reopens the chosen path
	         // with 0xC0000000 access.
	         handle = CreateFile(devicePath, 0, 3, 0, 3, 0, 0);
	         if (-1 != handle)
	         {
	            if (HidD_GetAttributes(handle, ref attributes))
	            {
	               if ((attributes.VendorId == 34658) && (attributes.ProductId == 13961))
	               {
	                  // matchCount counts the earlier matches, so equality marks the requested
	                  // device; this handle is closed because callers reopen the device by path.
	                  if (deviceIndex == matchCount)
	                  {
	                     SetupDiDestroyDeviceInfoList(deviceInfoSet);
	                     CloseHandle(handle);
	                     return true;
	                  }

	                  matchCount = matchCount + 1;
	               }
	            }

	            CloseHandle(handle);
	         }

	      }

	      // Reached when enumeration ends before the requested match.
	      SetupDiDestroyDeviceInfoList(deviceInfoSet);
	      return false;
	   }

       /// <summary>
       /// Same search and contract as FindDevice32, but with the 64-bit interface-data layout and a
       /// fixed detail Size of 8.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	   private bool FindDevice64(int deviceIndex, ref int matchCount, ref string devicePath)
	   {
	      int deviceInfoSet;
	      DeviceInterfaceData64 			interfaceData = new DeviceInterfaceData64();
	      int memberIndex;
	      HidGuid 			hidGuid = new HidGuid();
	      DeviceInterfaceDetail 			detail = new DeviceInterfaceDetail();
	      int 							requiredSize;
	      int 							handle;
	      HidAttributes 			attributes = new HidAttributes();

	      memberIndex = 0;
	      HidD_GetHidGuid( ref hidGuid);

	      deviceInfoSet = SetupDiGetClassDevs(ref hidGuid, 0, 0, 18);
	      if (deviceInfoSet == -1)
	      {
	         return false;
	      }

	      // Marshal.SizeOf gives 32 here, because CbSize is 8 bytes wide.
	      interfaceData.CbSize = Marshal.SizeOf(interfaceData);

	      for (; SetupDiEnumDeviceInterfaces(deviceInfoSet, 0, ref hidGuid, memberIndex, ref interfaceData); memberIndex++)
	      {
	         if (GetLastError() == 259)
	         {
	            break;
	         }

	         detail.Size = 8;

	         //returns length
	         requiredSize = 0;
	         // As in the 32-bit path, a detail failure abandons the whole search.
	         if (!SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, ref detail, 300, ref requiredSize, 0))
	         {
	            SetupDiDestroyDeviceInfoList(deviceInfoSet);
	            return false;
	         }

	         devicePath = BytesToString(detail.DevicePath);

	         handle = CreateFile(devicePath, 0, 3, 0, 3, 0, 0);
	         if (-1 != handle)
	         {
	            if (HidD_GetAttributes(handle, ref attributes))
	            {
	               if ((attributes.VendorId == 34658) && (attributes.ProductId == 13961))
	               {
	                  if (deviceIndex == matchCount)
	                  {
	                     SetupDiDestroyDeviceInfoList(deviceInfoSet);
	                     CloseHandle(handle);
	                     return true;
	                  }

	                  matchCount = matchCount + 1;
	               }
	            }

	            CloseHandle(handle);
	         }

	      }

	      SetupDiDestroyDeviceInfoList(deviceInfoSet);
	      return false;
	   }

       /// <summary>
       /// Decodes the path buffer with the system default encoding and strips trailing NUL
       /// characters, which are the two default-valued chars in trimChars.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	   private static string BytesToString(byte[] bytes)
	   {
	      char[] trimChars = new char[2];
	      Encoding encoding = Encoding.Default;

	      return encoding.GetString(bytes).TrimEnd(trimChars);
	   }

       /// <summary>
       /// Chooses between the two layouts by pointer size; both branches update matchCount and
       /// devicePath the same way.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       private bool FindDevice(int deviceIndex, ref int matchCount, ref string devicePath)
	   {
	      if (is32Bit)
	      {
	         return FindDevice32(deviceIndex, ref matchCount, ref devicePath);
	      }
	      else
	      {
	         return FindDevice64(deviceIndex, ref matchCount, ref devicePath);
	      }
       }

        /// <summary>
        /// Returns 0 with the handle in the ref argument, or -92 when no device is found or the
        /// open fails. An empty devicePath searches for the first matching device (index 0), while
        /// a non-empty path is opened as given without checking IDs. The caller owns the handle and
        /// must close it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int OpenDevice(ref int handle, string devicePath)
        {
            string path;
            bool found;
            int devicenumber = 0;

            // A null devicePath throws here.
            if (devicePath.Length < 1)
            {
                path = "";
                found = FindDevice(0, ref devicenumber, ref path);
                if (!found)
                {
                    return -92;
                }

                // 3221225472 = 0xC0000000
                handle = CreateFile(path, 3221225472, 3, 0, 3, 128, 0);
                if (handle == -1)
                {
                    return -92;
                }
            }
            else
            {
                handle = CreateFile(devicePath, 3221225472, 3, 0, 3, 128, 0);
                if (handle == -1)
                {
                    return -92;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends feature report ID 2: data[1..length] is copied to report[1..length], so data[0] is
        /// ignored. The report is sent at FeatureReportByteLength with the unused bytes left zero.
        /// Preparsed data is freed on every path after it is obtained.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SetFeatureReport(int handle, byte[] data, int length)
        {
            bool result;
            bool success;
            int i;
            byte[] report = new byte[512];
            int preparsedData = 0;
            HidCapabilities capabilities = new HidCapabilities();

            if (!HidD_GetPreparsedData(handle, ref preparsedData))
            {
                return false;
            }

            // The capabilities supply the report length, and a status of zero or less counts as
            // failure.
            if (HidP_GetCaps(preparsedData, ref capabilities) <= 0)
            {
                HidD_FreePreparsedData(preparsedData);
                return false;
            }

            success = true;
            // The copy below starts at index 1, so this report ID byte is kept.
            report[0] = 2;
            for (i = 0; i < length; i++)
            {
                report[i + 1] = data[i + 1];
            }

            result = HidD_SetFeature(handle, report, capabilities.FeatureReportByteLength);
            // success starts as true, so it equals result here.
            success &= result;

            HidD_FreePreparsedData(preparsedData);

            return success;
        }

        /// <summary>
        /// Requests feature report ID 1 and, only on success, copies the first length bytes of the
        /// returned buffer into data, index 0 included. data is left untouched on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool GetFeatureReport(int handle, byte[] data, int length)
        {
            bool result;
            bool success;
            int i;
            byte[] report = new byte[512];
            int preparsedData = 0;
            HidCapabilities capabilities = new HidCapabilities();

            if (!HidD_GetPreparsedData(handle, ref preparsedData))
            {
                return false;
            }

            if (HidP_GetCaps(preparsedData, ref capabilities) <= 0)
            {
                HidD_FreePreparsedData(preparsedData);
                return false;
            }

            success = true;
            // HidD_GetFeature fills the same buffer that carries the report ID.
            report[0] = 1;
            result = HidD_GetFeature(handle, report, capabilities.FeatureReportByteLength);

            if (result)
            {
                for (i = 0; i < length; i++)
                {
                    data[i] = report[i];
                }
            }

            success &= result;

            HidD_FreePreparsedData(preparsedData);

            return success;
        }

        /// <summary>
        /// Reads up to 16 bytes from a device address in one set/get exchange and writes them to
        /// buffer starting at offset. The checks run in order: address outside 0..495 gives -81,
        /// length over 16 gives -87, and address+length over 495 gives -88. After that come -92 for
        /// open, -93 for send, -94 for receive, and -83 for a non-zero status byte.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int ReadBlock(byte[] buffer, int address, int length, byte[] key, string devicePath, int offset)
        {
            int lowByte;
            int highByte;
            int i;
            byte[] request = new byte[25];
            byte[] response = new byte[25];

            if (address > 495 || address < 0)
            {
                return -81;
            }

            if (length > 16)
            {
                return -87;
            }

            if ((length + address) > 495)
            {
                return -88;
            }

            // Splits the address: 300 gives highByte (300>>8)*2 = 2 and lowByte 300&255 = 44.
            // Because address is at most 495, highByte is always 0 or 2.
            highByte = (address >> 8) * 2;
            lowByte = (address & 255);
            int handle = 0;

            if (OpenDevice(ref handle, devicePath) != 0)
            {
                return -92;
            }

            // From index 1 the request holds the command, high, low and length bytes, then the 8
            // key bytes at 5..12; index 0 stays 0 because SetFeatureReport skips it.
            request[1] = 0x12;
            request[2] = (byte)highByte;
            request[3] = (byte)lowByte;
            request[4] = (byte)length;

            for (i = 0; i <= 7; i++)
            {
                request[5 + i] = key[i];
            }

            // A length of 13 copies request[1..13], which covers the command and all key bytes.
            if (!SetFeatureReport(handle, request, 13))
            {
                CloseHandle(handle);
                return -93;
            }

            // length+1 bytes come back: a status byte at index 0 followed by the data.
            if (!GetFeatureReport(handle, response, length + 1))
            {
                CloseHandle(handle);
                return -94;
            }

            // The handle is closed before the status check, so both later exits have already
            // released it.
            CloseHandle(handle);

            if (response[0] != 0)
            {
                return -83;
            }

            for (i = 0; i < length; i++)
            {
                buffer[i + offset] = response[i + 1];
            }

            return 0;
        }

        /// <summary>
        /// Reads length bytes starting at address in ReadBlock chunks and returns them through
        /// data, together with 0 or the first non-zero code. The key is built before any range
        /// check. A negative address gives -81, and address+length over 495 gives -47.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ReadMemoryBlock(ref string data, int address, int length, string key1, string key2, string devicePath)
        {
            int result = 0;
            byte[] key = new byte[8];
            int semaphore;
            int block;
            int end;
            // A negative length throws here, before any range check.
            byte[] buffer = new byte[length];

            BuildKeyBytes(key1, key2, key);

            if (address < 0)
            {
                return -81;
            }

            end = address + length;
            if (end > 495)
            {
                return -47;
            }

            // A named global semaphore with one slot serializes callers that use this name. The
            // wait is capped at 0xFFFF ms (65535) and its return value is ignored, so the reads
            // run even after a timeout.
            semaphore = CreateSemaphore(0, 1, 1, "Global\\{EED9E419-A5F1-4bdf-AA53-DF5BA7FDBC7A}");
            WaitForSingleObject(semaphore, 0x0000FFFF);

            block = 0;
            // Whole 16-byte blocks are read first: address 100 with length 40 reads addresses 100
            // and 116 into offsets 0 and 16.
            for (; block < (length / 16); block++)
            {
                result = ReadBlock(buffer, address + block * 16, 16, key, devicePath, block * 16);
                if (result != 0)
                {
                    // Every exit after the wait releases and closes the semaphore.
                    ReleaseSemaphore(semaphore, 1, 0);
                    CloseHandle(semaphore);
                    return result;
                }
            }

            // Reads the remainder, which in the example is 40 - 32 = 8 bytes at address 132 into
            // offset 32.
            if ((length - 16 * block) > 0)
            {
                result = ReadBlock(buffer, address + block * 16, length - 16 * block, key, devicePath, 16 * block);
                if (result != 0)
                {
                    ReleaseSemaphore(semaphore, 1, 0);
                    CloseHandle(semaphore);
                    return result;
                }
            }

            ReleaseSemaphore(semaphore, 1, 0);
            CloseHandle(semaphore);

            // Append(0) adds the digit '0', so the builder holds length characters before
            // RtlMoveMemory copies the raw bytes into it.
            StringBuilder text = new StringBuilder("", length);
            for (block = 0; block < length; block++)
            {
                text.Append(0);
            }

            RtlMoveMemory(text, buffer, length);
            // TrimEnd with an empty array strips trailing white space.
            data = text.ToString().TrimEnd(new char[0]);

            // result is 0 here, because every failing read has already returned.
            return result;
        }

        /// <summary>
        /// Returns 0 with the path of the deviceIndex-th (zero-based) matching device, or -92 when
        /// there are fewer matches. The search runs under the shared semaphore.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int FindDevicePath(int deviceIndex, ref string devicePath)
        {
            int result;

            int semaphore = CreateSemaphore(0, 1, 1, "Global\\{EED9E419-A5F1-4bdf-AA53-DF5BA7FDBC7A}");
            WaitForSingleObject(semaphore, 0x0000FFFF);

            result = FindDevicePathCore(deviceIndex, ref devicePath);

            ReleaseSemaphore(semaphore, 1, 0);
            CloseHandle(semaphore);

            return result;
        }

        /// <summary>
        /// Starting matchCount at 0 counts deviceIndex from the first match; devicePath may still
        /// change when -92 is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int FindDevicePathCore(int deviceIndex, ref string devicePath)
        {
            int matchCount = 0;

            if (!FindDevice(deviceIndex, ref matchCount, ref devicePath))
            {
                return -92;
            }

            return 0;
        }

        /// <summary>
        /// Sends the 8 input bytes at offset with command 0x0C and writes the 8 returned bytes to
        /// output at the same offset. Output is written before the check byte is tested, so a -20
        /// result still changes output. An open failure gives -92, and either feature failure gives
        /// -93.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int TransformBlock(byte[] input, byte[] output, string devicePath, int offset)
        {
            int i;
            byte[] request = new byte[25];
            byte[] response = new byte[25];
            int handle = 0;

            if (OpenDevice(ref handle, devicePath) != 0)
            {
                return -92;
            }

            request[1] = 0x0C;
            // request[2..9] take input[offset..offset+7], and a length of 9 sends request[1..9].
            for (i = 2; i <= 9; i++)
            {
                request[i] = input[i - 2 + offset];
            }

            if (!SetFeatureReport(handle, request, 9))
            {
                CloseHandle(handle);
                return -93;
            }

            // Nine bytes come back: eight data bytes at 0..7 and a check byte at index 8 that must
            // equal 0x55.
            if (!GetFeatureReport(handle, response, 9))
            {
                CloseHandle(handle);
                return -93;
            }

            CloseHandle(handle);

            for (i = 0; i < 8; i++)
            {
                output[i + offset] = response[i];
            }

            if (response[8] != 0x55)
            {
                return -20;
            }

            return 0;
        }

        /// <summary>
        /// Transforms the ANSI bytes of input, plus its terminating zero, in 8-byte device blocks,
        /// and returns every buffer byte as two uppercase hex digits. Only whole blocks are sent,
        /// and outputBytes starts as a copy of the input, so a tail under 8 bytes passes through
        /// unchanged. After a block error the loop stops, the later bytes stay as input, hex is
        /// still produced, and the code is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ProcessBufferToHex(string input, ref string output, string devicePath)
        {
            int semaphore;
            byte[] inputBytes;
            byte[] outputBytes;
            int offset;
            int bufferLength;
            int copyLength;
            int result = 0;

            // The +1 counts the terminating zero: "hello" gives 6, which is then raised to 8.
            bufferLength = lstrlenA(input) + 1;
            copyLength = bufferLength;

            if (bufferLength < 8)
            {
                bufferLength = 8;
            }

            inputBytes = new byte[bufferLength];
            outputBytes = new byte[bufferLength];
            // Only copyLength bytes are copied, so the padding up to 8 stays zero.
            RtlMoveMemory(inputBytes, input, copyLength);
            inputBytes.CopyTo(outputBytes, 0);

            semaphore = CreateSemaphore(0, 1, 1, "Global\\{EED9E419-A5F1-4bdf-AA53-DF5BA7FDBC7A}");
            WaitForSingleObject(semaphore, 0x0000FFFF);

            offset = 0;
            // A block is sent only while a full one fits: with bufferLength 20 the offsets are 0
            // and 8, leaving bytes 16..19 as copied.
            for (; offset <= (bufferLength - 8); offset += 8)
            {
                result = TransformBlock(inputBytes, outputBytes, devicePath, offset);
                if (result != 0)
                {
                    break;
                }
            }

            ReleaseSemaphore(semaphore, 1, 0);
            CloseHandle(semaphore);

            output = "";
            offset = 0;
            for (; offset < bufferLength; offset++)
            {
                // The output has 2 * bufferLength characters, so an 8-byte buffer gives 16.
                output = output + outputBytes[offset].ToString("X2");
            }

            return result;
        }

       #region VariablesInitialization

       /// <summary>
       /// Marshals as a 4-byte size followed by a 255-byte inline path buffer, which BytesToString
       /// decodes.
       /// </summary>
       public struct DeviceInterfaceDetail
        {
           public int Size;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
           public byte[] DevicePath;
	   }

	   /// <summary>
	   /// Four inline arrays of 4, 2, 2 and 8 bytes form the 16-byte GUID that HidD_GetHidGuid
	   /// fills for the SetupAPI calls.
	   /// </summary>
	   public struct HidGuid
        {
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] Data1;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
           public byte[] Data2;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
           public byte[] Data3;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
           public byte[] Data4;
        }

	   /// <summary>
	   /// The 8-byte CbSize makes the marshaled size 32; FindDevice64 stores that size in CbSize.
	   /// </summary>
	   public struct DeviceInterfaceData64
        {
           public Int64 CbSize;
           public HidGuid InterfaceClassGuid;
           public Int32 Flags;
           public Int32 Reserved;
        }

	   /// <summary>
	   /// Same fields with a 4-byte CbSize, giving the 28 bytes that FindDevice32 uses.
	   /// </summary>
	   public struct DeviceInterfaceData32
        {
		   public Int32 CbSize;
		   public HidGuid InterfaceClassGuid;
		   public Int32 Flags;
		   public Int32 Reserved;
        }

	   /// <summary>
	   /// HidP_GetCaps fills this struct; only FeatureReportByteLength is read, as the length of
	   /// every feature report.
	   /// </summary>
	   public struct HidCapabilities
        {
           public Int16 Usage;
           public Int16 UsagePage;
           public Int16 InputReportByteLength;
           public Int16 OutputReportByteLength;
           public Int16 FeatureReportByteLength;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
           public Int16[] Reserved;
           public Int16 NumberLinkCollectionNodes;
           public Int16 NumberInputButtonCaps;
           public Int16 NumberInputValueCaps;
           public Int16 NumberInputDataIndices;
           public Int16 NumberOutputButtonCaps;
           public Int16 NumberOutputValueCaps;
           public Int16 NumberOutputDataIndices;
           public Int16 NumberFeatureButtonCaps;
           public Int16 NumberFeatureValueCaps;
           public Int16 NumberFeatureDataIndices;
        }

	   /// <summary>
	   /// HidD_GetAttributes fills this struct; VendorId and ProductId are compared with fixed
	   /// values during the device search.
	   /// </summary>
	   public struct HidAttributes
        {
    	   public Int32 Size;
		   public UInt16 ProductId;
    	   public UInt16 VendorId;
		   public UInt16 VersionNumber;
		}

	   public struct DeviceInterfaceDataAlt
        {
           public int CbSize;
           public HidGuid InterfaceClassGuid;
           public int Flags;
           public int Reserved;
        }

	   /// <summary>
	   /// Copies Length raw bytes into the StringBuilder's marshaled buffer for ReadMemoryBlock.
	   /// </summary>
	   [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
	   public static extern void RtlMoveMemory(StringBuilder Destination, byte[] Source, int Length);

	   /// <summary>
	   /// Receives the string marshaled as ANSI and returns its byte count without the terminator.
	   /// </summary>
	   [DllImport("kernel32.dll", EntryPoint = "lstrlenA")]
	   public static extern int lstrlenA(string Destination);

	   /// <summary>
	   /// Copies Length bytes of the ANSI-marshaled Source into Destination, giving
	   /// ProcessBufferToHex the bytes of input.
	   /// </summary>
	   [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
	   public static extern void RtlMoveMemory(byte[] Destination, string Source, int Length);
       #endregion
   }
}
