using System.Data;

namespace LS.CF
{
    public static class LicenseTracking
    {
        /// <summary>The licences held for Windows operating systems (tblOSLicenses), by operating system.</summary>
        public static void LoadWindowsLicences(ref DataTable table)
        {
            table = DB.ExecuteDataset("SELECT LicenseID, OSname, Licenses FROM tblOSLicenses WHERE OSname LIKE @windows ORDER BY OSname, LicenseID", true,
                DB.NewDBParameter("@windows", "%Windows%"));
        }
    }
}
