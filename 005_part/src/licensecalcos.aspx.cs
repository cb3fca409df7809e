using System;
using System.Data;

public partial class licensecalcos : LS.NoViewStatePage {
    public DataTable dscomputers;

    protected void Page_Load(object sender, EventArgs e) {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Software);

        // The permission check runs first, so the licence query only runs for users who hold the
        // Software permission.
        dscomputers = (LS.DB.ExecuteObject("web50OSlicenses", true));

        Header.Title = "Operating system license compliance | Software";
    }
}
