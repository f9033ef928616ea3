/*
 * Finds a drive serial number through WMI. It maps a logical drive such as C: to its first disk
 * partition, maps that partition to its physical disk, and reads the disk's SerialNumber. When
 * that is missing or empty, it falls back to the logical volume's VolumeSerialNumber. The OS drive
 * comes from the SYSTEMDRIVE environment variable, or a drive letter can be passed instead, and
 * both paths throw AiException when no serial is found.
 */
using System;
using System.Management;

namespace Meldemex.Core.Licensing.Contracts
{
    public class SystemDriveSerialNumberProvider : ISystemDriveSerialNumberProvider
    {
        public string GetOSHardDriveSerialNumber()
        {
            var systemDrive = GetOSDrive();

            return GetHdSerialNumber(systemDrive);
        }
       
        public string GetCryptoOSHardDriveSerialNumber()
        {
            // Returns exactly the value of GetOSHardDriveSerialNumber, with no transformation
            // applied.
            return GetOSHardDriveSerialNumber();
        }

        public string GetHardDriveSerialNumber(string driveLetter)
        {
            // Null or empty input throws ArgumentNullException; a value such as D becomes D:,
            // while one already ending in a colon is used as given.
            if (string.IsNullOrEmpty(driveLetter))
            {
                throw new ArgumentNullException("driveLetter");
            }
            if (driveLetter.EndsWith(":") == false)
            {
                driveLetter += ":";
            }

            return GetHdSerialNumber(driveLetter);
        }

        private string GetOSDrive()
        {
            var systemDrive = Environment.GetEnvironmentVariable("SYSTEMDRIVE");

            // A missing or empty variable ends the lookup here with AiException, before any WMI
            // query runs.
            if (string.IsNullOrEmpty(systemDrive))
            {
                throw new AiException(
                    "Unable to locate the system drive using the %SYSTEMDRIVE% environment variable.");
            }

            return systemDrive;
        }


        private string GetHdSerialNumber(string systemDrive)
        {
            string result = null;
            // Backslashes and double quotes are escaped because the drive is placed inside a
            // quoted WQL string; a plain value like C: passes through unchanged.
            var escapedDrive = systemDrive.Replace("\\", "\\\\").Replace("\"", "\\\"");

            using (var wmi = new ManagementObjectSearcher(
                string.Format(
                "associators of {{Win32_LogicalDisk.DeviceID=\"{0}\"}} where ResultClass=Win32_DiskPartition",
                escapedDrive))
                ) {
                // Only the first partition is read: the outer break ends the loop after one
                // partition, even if no disk was associated with it.
                foreach (var diskPartion in wmi.Get())
                {
                    using (var innerWmi = new ManagementObjectSearcher(
                        string.Format(
                            "associators of {{Win32_DiskPartition.DeviceID='{0}'}} where ResultClass=Win32_DiskDrive",
                            diskPartion["DeviceID"])))
                    {
                        foreach (var hd in innerWmi.Get())
                        {
                            // A null SerialNumber becomes an empty string, which then triggers the
                            // volume fallback below.
                            result = (hd["SerialNumber"] ?? string.Empty).ToString();
                            break;
                        }
                    }
                    break;
                }
            }


            // The fallback also runs when no partition or disk was found at all, because result is
            // then still null.
            if (string.IsNullOrEmpty(result) == true)
            {
                using (var searcher = new ManagementObjectSearcher(
                    "select VolumeSerialNumber from Win32_LogicalDisk where DeviceID=\"" + escapedDrive + "\""))
                {
                    foreach (var dt in searcher.Get())
                    {
                        object tempResult = dt["VolumeSerialNumber"];
                        result = tempResult != null ? tempResult.ToString() : null;
                        break;
                    }
                }
            }

            // If both queries yield nothing or an empty value, the method throws AiException
            // naming the drive rather than returning an empty serial.
            if (string.IsNullOrEmpty(result))
            {
                throw new AiException(string.Format("Unable to detect the hard drive serial number for the system drive {0}.", systemDrive));
            }

            return result;
        }

    }
}
