/*
 * Checks the asset comments page for asset 901 as three users, one allowed to write, one only to
 * read and one with only Assets_View, and also as an anonymous request.
 */
using System.Text.RegularExpressions;

namespace SiteTests;

public class AssetCommentsTests
{
    public AssetCommentsTests()
    {
        // Resets the comments of asset 901 to two rows from different authors, the second one
        // newer.
        Site.Sql("DELETE FROM tblAssetComments WHERE AssetID = 901;" +
                 "INSERT INTO tblAssetComments (AssetID, Comment, AddedBy, Added) VALUES (901, 'older & done', 'ann', '2026-01-02 03:04:00'), (901, 'newer', 'bob', '2026-02-03 04:05:00');");
        Site.User("commentwriter", null, "ReadOnlyEnabled", "ReadWriteEnabled");
        Site.User("commentreader", null, "ReadOnlyEnabled");
        Site.User("commentnobody", null, "Assets_View");
    }

    [Fact]
    public void WriterSeesCommentsNewestFirstWithLinks()
    {
        var page = Site.Get("commentwriter", "AssetComments.aspx?AssetID=901");
        Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
        // Comments are listed newest first with the ampersand HTML-encoded, and there is one add
        // link plus one edit and one delete link per comment.
        Assert.Matches(new Regex("2026-02-03 04:05.*newer.*bob.*2026-01-02 03:04.*older &amp; done.*ann", RegexOptions.Singleline), page.Body);
        Assert.Contains("action=addcomment&assetId=901", page.Body);
        Assert.Equal(2, Regex.Matches(page.Body, "action=editcomment").Count);
        Assert.Equal(2, Regex.Matches(page.Body, "action=delcomment").Count);
    }

    [Fact]
    public void ReaderSeesTheSameRowsWithoutLinks()
    {
        var page = Site.Get("commentreader", "AssetComments.aspx?AssetID=901");
        Assert.Contains("older &amp; done", page.Body);
        Assert.Contains("newer", page.Body);
        Assert.DoesNotContain("addcomment", page.Body);
        Assert.DoesNotContain("editcomment", page.Body);
        Assert.DoesNotContain("delcomment", page.Body);
    }

    [Fact]
    public void UserWithoutReadRightsIsRedirected()
    {
        // The user with only Assets_View is denied, and a request with no user gets 401.
        Assert.True(Site.Get("commentnobody", "AssetComments.aspx?AssetID=901").Denied);
        Assert.Equal(System.Net.HttpStatusCode.Unauthorized, Site.Get(null, "AssetComments.aspx?AssetID=901").Status);
    }
}
