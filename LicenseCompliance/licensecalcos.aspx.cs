/*
 * Checks the current user's Software permission, then loads operating system license rows into a
 * public table and sets the page title.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using LS;
using Enums = LS.Enums;

public partial class licensecalcos : LS.NoViewStatePage {
	/// <summary>
	/// Null until Page_Load fills it from the web50OSlicenses query on each request.
	/// </summary>
	public DataTable dscomputers;

	protected void Page_Load(object sender, EventArgs e) {
		LS.User.Current().CheckRoleRedirect(Enums.Permission.Software);
		dscomputers = DB.ExecuteObject("web50OSlicenses", true);
        Page.Header.Title = "Operating system license compliance | Software";
	}
}
