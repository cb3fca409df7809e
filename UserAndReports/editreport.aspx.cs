/*
 * Declares the controls and public display values for a page that edits reports through an
 * embedded query builder control; it holds no logic of its own.
 */
using System.Web.UI.HtmlControls;
using LS;
using LS.Enums;
using LS.UserControls;

/// <summary>
/// Seite zum Bearbeiten von Reports.
/// </summary>
public class editreport : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected ASP.querybuilderreport_ascx QueryBuilder1;
    protected HtmlForm serverform;
    protected HtmlGenericControl Body1;

    /// <summary>
    /// Empty-string defaults mean these values are never null before the page assigns them.
    /// </summary>
    public string lastsaved = "", lastsavedby = "", prevlink = "", reporttitle = "";
    public bool showTitle = true;
}
