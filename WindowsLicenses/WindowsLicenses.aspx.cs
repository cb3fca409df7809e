/*
 * On each page load, checks the user's software permission, then loads Windows license data into
 * the public table.
 */
using System;
using System.Data;

public partial class Software_licenses_WindowsLicenses : LS.NoViewStatePage {
    public DataTable Tbloslicenses;

    protected void Page_Load(object sender, EventArgs e) {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Software);

        LS.CF.LicenseTracking.LoadWindowsLicences(ref Tbloslicenses);
    }
}
