using System;
using System.Net.NetworkInformation;

namespace NorteTia.API.NetworkInformation
{
    public static class LocalComputer
    {
        public static string ComputerName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// The local machine's DNS domain; empty when it has none.
        /// </summary>
        public static string DomainName
        {
            get { return IPGlobalProperties.GetIPGlobalProperties().DomainName; }
        }
    }
}
