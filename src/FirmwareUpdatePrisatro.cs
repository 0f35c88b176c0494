using System;
using System.IO;

namespace VelveBex
{
    /// <summary>
    /// Class to hold and handle firmware data.
    /// </summary>
    public class Firmware
    {
        /// <summary>
        /// Firmware data.
        /// </summary>
        private byte[] firmwareData;

        /// <summary>
        /// Read firmware data from file.
        /// </summary>
        /// <param name="filePath">File path including the file, for example @"C:\PRISATRO\firmware\firmware.bin"</param>
        public void ReadFirmwareFromFile(string filePath)
        {
            // Replaces any earlier data with the whole file contents.
            firmwareData = File.ReadAllBytes(filePath);
        }

        /// <summary>
        /// Write firmware data to file.
        /// </summary>
        /// <param name="filePath">File path including the name you want for the file, for example @"C:\PRISATRO\firmware\newFirmware.bin"</param>
        public void WriteFirmwareToFile(string filePath)
        {
            File.WriteAllBytes(filePath, firmwareData);

        }

        /// <summary>
        /// Get firmware data as byte array.
        /// </summary>
        /// <returns>Firmware data as byte array.</returns>
        public byte[] GetFirmware()
        {
            // Returns the stored array itself, so changes made by the caller alter this object's
            // data.
            return firmwareData;
        }

        /// <summary>
        /// Set firmware data.
        /// </summary>
        /// <param name="newFirmwareData">New firmware data.</param>
        public void SetFirmware(byte[] newFirmwareData)
        {
            firmwareData = newFirmwareData;
        }

        /// <summary>
        /// Get size of firmware data in bytes.
        /// </summary>
        /// <returns>Size of firmware data in bytes.</returns>
        public int GetFirmwareSize()
        {
            // Throws if no data has been read or set.
            return firmwareData.Length;
        }

        /// <summary>
        /// Combines four bytes little-endian, with b0 lowest: bytes 01 02 03 04 give 0x04030201.
        /// </summary>
        private UInt32 BytesToLong(byte b0, byte b1, byte b2, byte b3)
        {
            return (UInt32)(b0 | (b1 << 8) | (b2 << 16) | (b3 << 24));
        }

        /// <summary>
        /// Check if the first 32 bytes in the firmware vector sums exactly to 0.
        /// </summary>
        /// <returns>true if sum is NULL or false if sum isn't NULL.</returns>
        public bool IsFirmwareVectorSumGood()
        {
            UInt32 sum = 0;
            // Reads eight 32-bit words, so the data must hold at least 32 bytes or indexing
            // throws.
            for (int i = 0; i < 8; i++)
            {
                // In an unchecked context the addition wraps modulo 2^32, so the words only need
                // to cancel out modulo 2^32.
                sum += BytesToLong(firmwareData[i * 4], firmwareData[(i * 4) + 1], firmwareData[(i * 4) + 2], firmwareData[(i * 4) + 3]);
            }

            if (sum == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Check if firmware is Modulo 1024.
        /// </summary>
        /// <returns>true if firmware is Modulo 1024 or false if it isn't Modulo 1024.</returns>
        public bool IsFirmwareMod1024()
        {
            // An empty array also passes, since 0 % 1024 is 0.
            if (firmwareData.Length % 1024 == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
