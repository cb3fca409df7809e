using System;

namespace LS.CF
{
    public static class Credentialsactions
    {
        /// <summary>The name of a credential type (tsysCredentials.Credtype): its icon is images/&lt;name&gt;16.png and its CSS class.</summary>
        public static string GetType(object credtype)
        {
            switch (Convert.ToString(credtype))
            {
                case "1": return "Windows";
                case "2": return "SNMP";
                case "3": return "SSH";
                case "4": return "VMware";
                case "5": return "SNMPv3";
                case "6": return "SSHKey";
                default: return "unknown";
            }
        }
    }
}
