/*
 * Collects hardware and system identifiers for the local machine once, in the static constructor
 * of Computer, and keeps them in static string fields. Most values come from WMI classes through
 * System.Management. The MAC address comes from NetworkInterface together with per-adapter
 * registry values. Every getter except the MAC one catches any exception and returns "unknow".
 * GetLocalMacNumber turns the stored MAC into a 24-character hex string, and GetLocalSerialNumber
 * takes a string of that shape and adds fixed constants to each 8-digit group.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using System.Collections.Generic;
using Microsoft.Win32;


namespace DotMatrixTool
{
    /// <summary>
    /// Pairs a category label assigned in GetMacAddress with that adapter's physical address, which
    /// is hex digits without separators.
    /// </summary>
    class NetworkCard
    {
        //网卡类型
        public string MacType = null;

        //MAC地址
        public string MacAddress = null;
    }

    /// <summary>
    /// 检查机器信息
    /// </summary>
    class Computer
    {
        public static string CpuID; //cpu序列号
        public static string MacAddress;//mac地址
        public static string DiskID;//硬盘型号
        public static string IpAddress;//本机IP地址
        public static string LoginUserName;//当前登录用户名
        public static string ComputerName;//计算机名
        public static string SystemType;//操作系统类型
        public static string TotalPhysicalMemory;//总计物理内存

        /// <summary>
        /// Runs once, before the first use of any static member, and fills the fields in this
        /// order. GetLocalMacNumber relies on MacAddress being set here. GetMacAddress has no
        /// try/catch, so an exception inside it leaves this constructor as a
        /// TypeInitializationException and makes the class unusable for the rest of the process.
        /// </summary>
        static Computer()
        {
            //初始化cpu信息
            CpuID = GetCpuID();

            //初始化MAC地址
            MacAddress = GetMacAddress();

            //初始化硬盘ID
            DiskID = GetDiskID();

            //初始化IP地址
            IpAddress = GetIPAddress();

            //初始化当前登录用户名
            LoginUserName = GetUserName();

            //初始化操作系统
            SystemType = GetSystemType();

            //初始化总计物理内存
            TotalPhysicalMemory = GetTotalPhysicalMemory();

            //初始化计算机名
            ComputerName = GetComputerName();

        }

        /// <summary>
        /// 获得CPU的序列号
        /// </summary>
        private static string GetCpuID()
        {
            // Each processor instance overwrites cpuInfo, so on a machine with several processors
            // the last one's ProcessorId is returned. With no instances the result is an empty
            // string. A null ProcessorId makes ToString throw, and the catch handles it.
            try
            {
                string cpuInfo = "";//cpu序列号
                ManagementClass cimobject = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = cimobject.GetInstances();

                foreach (ManagementObject mo in moc)
                {
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();

                }

                return cpuInfo;
            }
            catch
            {
                return "unknow";
            }
        }



        /// <summary>
        /// 获取MAC地址
        /// </summary>
        private static string GetMacAddress()
        {
            List<NetworkCard> networkCards = new List<NetworkCard>();

            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // The adapter's Connection key is found by its Id and supplies PnpInstanceID,
                // whose three-character prefix selects the category, and MediaSubType. Adapters
                // without this key are skipped.
                string serviceName = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\" + ni.Id + @"\Connection";
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(serviceName, false);
                if (rk != null)
                {
                    string componentID = rk.GetValue("PnpInstanceID", "").ToString();
                    int mediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));

                    // The Length > 3 test guards Substring(0, 3), so IDs of exactly three
                    // characters fall through to the MediaSubType == 1 check. PCI adapters are
                    // kept only for MediaSubType 0 (wired label) or 2 (wireless label). Other PCI
                    // subtypes are dropped.
                    if (componentID.Length > 3 && componentID.Substring(0, 3) == "PCI")
                    {
                        if (mediaSubType == 0)
                        {
                            NetworkCard nwc = new NetworkCard();
                            nwc.MacType = "有线物理网卡";
                            nwc.MacAddress = ni.GetPhysicalAddress().ToString();
                            networkCards.Add(nwc);
                        }
                        else if (mediaSubType == 2)
                        {
                            NetworkCard nwc = new NetworkCard();
                            nwc.MacType = "无线物理网卡";
                            nwc.MacAddress = ni.GetPhysicalAddress().ToString();
                            networkCards.Add(nwc);
                        }

                    }
                    else if (componentID.Length > 3 && componentID.Substring(0, 3) == "BTH")   //Bluetooth 网络连接
                    {
                        NetworkCard nwc = new NetworkCard();
                        nwc.MacType = "Bluetooth 网络连接";
                        nwc.MacAddress = ni.GetPhysicalAddress().ToString();
                        networkCards.Add(nwc);
                    }
                    else if (componentID.Length > 3 && componentID.Substring(0, 3) == "USB")
                    {
                        NetworkCard nwc = new NetworkCard();
                        nwc.MacType = "USB网卡";
                        nwc.MacAddress = ni.GetPhysicalAddress().ToString();
                        networkCards.Add(nwc);
                    }
                    else if (mediaSubType == 1)
                    {
                        NetworkCard nwc = new NetworkCard();
                        nwc.MacType = "虚拟网卡";
                        nwc.MacAddress = ni.GetPhysicalAddress().ToString();
                        networkCards.Add(nwc);
                    }
                }
            }

            // Every collected card carries one of the five labels, so each iteration copies its
            // address. The result is therefore the last card collected, whatever its type.
            string macAddressNumber = "";
            for (int cnt = 0; cnt < networkCards.Count; cnt++)
            {
                if (networkCards[cnt].MacType == "无线物理网卡")
                {
                    macAddressNumber = networkCards[cnt].MacAddress;
                }
                else if (networkCards[cnt].MacType == "有线物理网卡")
                {
                    macAddressNumber = networkCards[cnt].MacAddress;
                }
                else if (networkCards[cnt].MacType == "USB网卡")
                {
                    macAddressNumber = networkCards[cnt].MacAddress;
                }
                else if (networkCards[cnt].MacType == "虚拟网卡")
                {
                    macAddressNumber = networkCards[cnt].MacAddress;
                }
                else if (networkCards[cnt].MacType == "Bluetooth 网络连接")
                {
                    macAddressNumber = networkCards[cnt].MacAddress;
                }
                else
                {
                    macAddressNumber = "888888888888";
                }

            }

            // With no cards, a fixed 12-digit value is used instead. This keeps the length that
            // GetLocalMacNumber slices.
            if (networkCards.Count == 0)
            {
                macAddressNumber = "888888888888";
            }			
			return macAddressNumber;
        }

        /// <summary>
        /// 获得硬盘型号
        /// </summary>
        private static string GetDiskID()
        {
            try
            {
                string hddInf = "";
                ManagementClass cimobject = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection Moc = cimobject.GetInstances();
                foreach (ManagementObject mo in Moc)
                {
                    // The cast gives null when Model is null, so this can return null. As with the
                    // CPU, the last drive enumerated wins, and no drives gives an empty string.
                    hddInf = (string)mo.Properties["Model"].Value;
                }

                return hddInf;
            }
            catch
            {
                return "unknow";
            }

        }

        /// <summary>
        ///  获取本机IP地址
        /// </summary>
        private static string GetIPAddress()
        {
            try
            {
                string ipAddressInf = "";
                ManagementClass cimobject = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = cimobject.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Stops at the first adapter with IP enabled and takes element 0 of its
                    // address array. If no adapter is enabled, the result is an empty string. A
                    // null IPEnabled or address array throws, and the catch handles it.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        ipAddressInf = (mo.Properties["IpAddress"].Value as Array).GetValue(0).ToString();
                        break;
                    }
                }

                return ipAddressInf;
            }
            catch
            {
                return "unknow";
            }

        }

        /// <summary>
        /// 获取当前登录用户名
        /// </summary>
        private static string GetUserName()
        {
            try
            {
                return Environment.UserName;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// 获取计算机名
        /// </summary>
        private static string GetComputerName()
        {
            try
            {
                return Environment.MachineName;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// 获取操作系统类型
        /// </summary>
        private static string GetSystemType()
        {
            try
            {
                string st = "";
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Keeps the value of the last instance. An empty collection returns an empty
                    // string.
                    st = mo["SystemType"].ToString();

                }

                return st;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// 获取总计物理内存
        /// </summary>
        private static string GetTotalPhysicalMemory()
        {
            try
            {
                string st = "";
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // WMI reports TotalPhysicalMemory in bytes, so this is a decimal byte count,
                    // not a formatted size.
                    st = mo["TotalPhysicalMemory"].ToString();
                }


                return st;
            }
            catch
            {
                return "unknow";
            }
        }


        /// <summary>
        /// Requires MacAddress to hold at least 12 hex characters. They are read as three 4-digit
        /// groups.
        /// </summary>
        public static string GetLocalMacNumber()
        {
            string data = MacAddress;
            string d1 = data.Substring(0, 4);
            string d2 = data.Substring(4, 4);
            string d3 = data.Substring(8, 4);

            // Each group is at most 0xFFFF, and each constant is at least 0x10000000. The sums
            // therefore stay within 32 bits and always have 8 hex digits, so the result is 24
            // uppercase hex characters. Example: for 001A2B3C4D5E, 001A parses to 0x1A, and
            // 0xe5d4872c + 0x1a gives E5D48746.
            uint t1 = Convert.ToUInt32(d1, 16) + 0xe5d4872c;
            uint t2 = Convert.ToUInt32(d2, 16) + 0x37de352c;
            uint t3 = Convert.ToUInt32(d3, 16) + 0xcf2cd4de;

            d1 = Convert.ToString(t1, 16).ToUpper().PadLeft(8, 'C');
            d2 = Convert.ToString(t2, 16).ToUpper().PadLeft(8, 'A');
            d3 = Convert.ToString(t3, 16).ToUpper().PadLeft(8, 'D');
            return d1 + d2 + d3;
            
        }

        /// <summary>
        /// Expects at least 24 hex characters, such as the output of GetLocalMacNumber, read as
        /// three 8-digit groups. A non-hex or too-short input throws, because nothing here catches
        /// it.
        /// </summary>
        public static string GetLocalSerialNumber(string MacNumber)
        {
            string data = MacNumber;
            string d1 = data.Substring(0, 8);
            string d2 = data.Substring(8, 8);
            string d3 = data.Substring(16, 8);

            // These uint additions can go past 32 bits. In an unchecked context they wrap modulo
            // 2^32 instead of throwing. Example: DDCAAB53 + 0x223554ad is exactly 0x100000000,
            // which wraps to 0.
            uint t1 = Convert.ToUInt32(d1, 16) + 0x223554ad;
            uint t2 = Convert.ToUInt32(d2, 16) + 0xa5e578ac;
            uint t3 = Convert.ToUInt32(d3, 16) + 0xdcef2417;

            // The uint widens to long for this Convert.ToString overload, so the hex stays
            // unsigned. Results shorter than 8 digits are left-padded with a different letter per
            // group, so the 0 above becomes AAAAAAA0 and the output stays 24 characters.
            d1 = Convert.ToString(t1, 16).ToUpper().PadLeft(8, 'A');
            d2 = Convert.ToString(t2, 16).ToUpper().PadLeft(8, 'B');
            d3 = Convert.ToString(t3, 16).ToUpper().PadLeft(8, 'C');          
           
            return d1 + d2 + d3;
            
        }

    }
}
