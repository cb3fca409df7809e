/*
 * Fetches the two generated script pages as scriptuser. It checks their caching headers, their
 * root-prefixed URLs, and the order and translation of the validation messages, seeding
 * tsysTranslations through parameterised SQL first. It also opens two ticket content pages as a
 * user with no permissions. Finally it checks that DeclaredFields on a small scanner yields only
 * the public instance fields, gives the same result on every loop and hands another thread its own
 * enumerator.
 */
using System.Net;

using SiteTests;

public class ScriptsTests
{
    /// <summary>
    /// The expected messages in the order the validate script must carry them; entries 0 and 1 are
    /// the ones the translation tests rewrite.
    /// </summary>
    static readonly string[] Messages =
    {
        "This field is required", "Please fix this field", "Please enter a valid email address", "Please enter a valid URL",
        "Please enter a valid date", "Please enter a valid date (ISO)", "Please enter a valid number", "Please enter only digits",
        "Please enter a valid credit card number", "Please enter the same value again", "Please enter no more than {0} characters",
        "Please enter at least {0} characters", "Please enter a value between {0} and {1} characters long",
        "Please enter a value between {0} and {1}", "Please enter a value less than or equal to {0}",
        "Please enter a value greater than or equal to {0}",
    };

    /// <summary>
    /// Searches the response headers and the content headers together, because Expires sits on the
    /// content; it returns the first raw value with that exact name, or null.
    /// </summary>
    static string Header(Site.Page page, string name) =>
        page.Response.Headers.NonValidated.Concat(page.Response.Content.Headers.NonValidated)
            .Where(h => h.Key == name).Select(h => h.Value.ToString()).FirstOrDefault();

    static Site.Page GetScript(string path, string language)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, path);
        // A null language sends no Accept-Language header, so the page falls back to its default
        // text.
        if (language != null)
            request.Headers.Add("Accept-Language", language);
        return Site.Send("scriptuser", request);
    }

    [Fact]
    public void FirstRunScriptIsUncachedWithPrefixedUrls()
    {
        var page = GetScript("js/FirstRun.js.aspx", null);
        Assert.Equal(HttpStatusCode.OK, page.Status);
        Assert.Equal("text/javascript", page.Response.Content.Headers.ContentType.MediaType);
        Assert.Equal("no-cache", Header(page, "Cache-Control"));
        Assert.Contains("no-cache", Header(page, "Pragma"));
        Assert.Equal("-1", Header(page, "Expires"));
        Assert.Contains("src='/", page.Body);
        Assert.Contains("/wizard.aspx\", $(\"#frmwizard\")", page.Body);
        Assert.Contains(".load(\"/", page.Body);
        // The tail is matched exactly, newlines and four-space indent included.
        Assert.EndsWith("/helpdesk/SessionHeartbeat.ashx');\n    }\n});", page.Body);
    }

    [Fact]
    public void ValidateScriptCarriesTheMessagesInOrderForAWeek()
    {
        // Removing the translations for the first two messages makes the script use their
        // untranslated text.
        Site.Sql("DELETE FROM tsysTranslations WHERE Original IN (@p0, @p1)", Messages[0], Messages[1]);
        var page = GetScript("js/jquery.validate_1-11-1.js.aspx", null);
        Assert.Equal(HttpStatusCode.OK, page.Status);
        Assert.Equal("text/javascript", page.Response.Content.Headers.ContentType.MediaType);
        var expires = page.Response.Content.Headers.Expires - DateTimeOffset.UtcNow;
        // Allows about a quarter of an hour either side of seven days.
        Assert.InRange(expires.Value.TotalDays, 6.99, 7.01);
        int at = 0;
        foreach (string message in Messages)
        {
            // The last message's period and the rest of the library come from the (blank) string resource.
            int next = page.Body.IndexOf(message == Messages[^1] ? message : message + ".\"", at, StringComparison.Ordinal);
            Assert.True(next >= at, message);
            at = next + message.Length;
        }
    }

    [Fact]
    public void ValidateScriptMessagesAreInTheRequestsLanguage()
    {
        // Message 1 has both a de and a de-AT translation, while message 0 has only de, so the two
        // show how the weighted Accept-Language list is resolved.
        Site.Sql("DELETE FROM tsysTranslations WHERE Original IN (@p0, @p1);" +
                 "INSERT INTO tsysTranslations (Language, Original, Translation) VALUES ('de', @p0, 'Feld \"Pflicht\"'), ('de', @p1, 'Bitte korrigieren'), ('de-AT', @p1, 'Bitte ausbessern')",
                 Messages[0], Messages[1]);
        string body = GetScript("js/jquery.validate_1-11-1.js.aspx", "de-AT,de;q=0.8").Body;
        // The quotes inside the translation come back escaped as \" within the script's string
        // literal.
        Assert.Contains("Feld \\\"Pflicht\\\".\",", body);
        Assert.Contains("remote: \"Bitte ausbessern.\"", body);
        Assert.Contains("email: \"Please enter a valid email address.\"", body);
        Assert.Contains("remote: \"Please fix this field.\"", GetScript("js/jquery.validate_1-11-1.js.aspx", "fr").Body);
    }

    [Fact]
    public void TicketContentPagesAnswer()
    {
        Site.User("ticketcontentuser", null);
        Assert.Equal(HttpStatusCode.OK, Site.Get("ticketcontentuser", "configuration/TicketContent/Default.aspx").Status);
        Assert.Equal(HttpStatusCode.OK, Site.Get("ticketcontentuser", "configuration/TicketContent/TicketContentActions.aspx").Status);
    }
}

// The FieldScanner part's scanner with fields to scan: the public instance ones are its declared FieldValue fields.
internal sealed partial class DeclaredFieldScanner
{
    /// <summary>
    /// Name and Size must come out in declaration order, as "disk" then "512".
    /// </summary>
    public FieldValue Name = new FieldValue("disk");
    public FieldValue Size = new FieldValue(512);
    /// <summary>
    /// Static, so it must be skipped along with the private field below.
    /// </summary>
    public static FieldValue Shared = new FieldValue("not declared per instance");
    private FieldValue hidden = new FieldValue("not public");
}

public class DeclaredFieldScannerTests
{
    [Fact]
    public void YieldsThePublicInstanceFieldsOnEveryLoopAndThread()
    {
        IEnumerable<FieldValue> fields = new DeclaredFieldScanner().DeclaredFields();
        var first = new List<string>();
        foreach (FieldValue value in fields)
            first.Add(value.ToString());
        var second = new List<string>();
        foreach (FieldValue value in fields)
            second.Add(value.ToString());
        Assert.Equal(new[] { "disk", "512" }, first);
        Assert.Equal(first, second);

        IEnumerable<FieldValue> fresh = new DeclaredFieldScanner().DeclaredFields();
        IEnumerator<FieldValue> onOtherThread = null;
        var thread = new Thread(() => onOtherThread = fresh.GetEnumerator());
        thread.Start();
        thread.Join();
        // A GetEnumerator call from another thread must return a new object that still starts at
        // the first field, while the creating thread gets the sequence itself.
        Assert.NotSame(fresh, onOtherThread);
        Assert.True(onOtherThread.MoveNext());
        Assert.Equal("disk", onOtherThread.Current.ToString());
        Assert.Same(fresh, fresh.GetEnumerator());
    }
}
