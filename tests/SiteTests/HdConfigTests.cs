/*
 * Checks the helpdesk configuration actions page against seeded languages, helpdesk users,
 * knowledge base items and their per-language texts. The tests cover the auto-close messages form,
 * the knowledge base form with its created and altered rows, the generated script and the output
 * for an unknown action. The constructor clears language 1 and the 9400 to 9499 IDs before
 * inserting, so each test starts from the same rows, and language 9403 is disabled.
 */
using System.Text.RegularExpressions;

namespace SiteTests;

public class HdConfigTests
{
    const string Page = "configuration/HdConfigActions.aspx?action=";

    public HdConfigTests()
    {
        // Language 1 is seeded without texts. kb 9402 has an altered time equal to its added time
        // and 9403 has none, the two cases of the never-changed test.
        Site.Sql("DELETE FROM htbllanguages WHERE languageid = 1 OR languageid BETWEEN 9400 AND 9499; DELETE FROM htblitemlanguages WHERE itemid BETWEEN 9400 AND 9499;" +
                 "DELETE FROM htblknowledgebase WHERE kbid BETWEEN 9400 AND 9499; DELETE FROM htblusers WHERE userid BETWEEN 9400 AND 9499;" +
                 "INSERT INTO htbllanguages (languageid, name, enabled) VALUES (1, 'First', 1), (9401, 'English', 1), (9402, 'Deutsch', 1), (9403, 'Off', 0);" +
                 "INSERT INTO htblusers (userid, name) VALUES (9401, 'Cora Creator'), (9402, 'Al Alterer');" +
                 "INSERT INTO htblknowledgebase (kbid, added, altered, createdby, alteredby) VALUES (9401, '2026-01-02 03:04:00', '2026-02-03 04:05:00', 9401, 9402)," +
                 " (9402, '2026-01-02 03:04:00', '2026-01-02 03:04:00', 9401, 9401), (9403, '2026-01-02 03:04:00', NULL, 9401, NULL);" +
                 "INSERT INTO htblitemlanguages (type, itemid, languageid, value0, value1, value2) VALUES" +
                 " ('autoclosemessage', 9401, 9401, '', 'first en', 'second & en'), ('autoclosemessage', 9401, 9402, '', 'first de', 'second de'), ('autoclosemessage', 9401, 9403, '', 'first off', 'second off')," +
                 " ('kb', 9401, 9401, 'Title en', '<p>Text en</p>', NULL), ('kb', 9402, 9401, 'T', 'X', NULL), ('kb', 9403, 9401, 'T', 'X', NULL);");
        Site.User("hdconfigadmin", 1, "ReadOnlyEnabled", "ReadWriteEnabled");
    }

    [Fact]
    public void AutoCloseMessageShowsBothMessagesPerEnabledLanguage()
    {
        var body = Site.Get("hdconfigadmin", Page + "alteritemlanguages&type=autoclosemessage&id=9401").Body;
        // Language 1's row is the one shown open; the other enabled languages get hidden rows
        // holding value1 and value2, HTML-encoded, in fields named lang plus the ID followed by x
        // and xx.
        Assert.Contains("<tr id=\"trlang1\" >", body);
        Assert.Matches(new Regex("<tr id=\"trlang9401\" style=\"display: none;\">\\s*<td>\\s*<textarea[^>]*name=\"lang9401x\">first en</textarea>.*name=\"lang9401xx\">second &amp; en</textarea>", RegexOptions.Singleline), body);
        Assert.Matches(new Regex("<tr id=\"trlang9402\" style=\"display: none;\">\\s*<td>\\s*<textarea[^>]*name=\"lang9402x\">first de</textarea>.*name=\"lang9402xx\">second de</textarea>", RegexOptions.Singleline), body);
        // The disabled language 9403 must not appear anywhere in the page.
        Assert.DoesNotContain("9403", body);
        Assert.DoesNotContain("<th></th>", body);
        Assert.Contains("<input type=\"hidden\" id=\"id\" name=\"id\" value=\"9401\"/>", body);
        Assert.Contains("<input type=\"hidden\" id=\"type\" name=\"type\" value=\"autoclosemessage\"/>", body);
    }

    [Fact]
    public void KbShowsTitleAndTextPerEnabledLanguageWithCreatedAndAlteredRows()
    {
        var body = Site.Get("hdconfigadmin", Page + "altertextlanguages&type=kb&id=9401").Body;
        Assert.Matches(new Regex("id=\"item9401\".*name=\"lang9401\" value=\"Title en\".*name=\"lang9401x\">&lt;p&gt;Text en&lt;/p&gt;</textarea>", RegexOptions.Singleline), body);
        // Language 9402 has no kb text, so its fields render empty rather than being left out.
        Assert.Matches(new Regex("id=\"item9402\".*name=\"lang9402\" value=\"\".*name=\"lang9402x\"></textarea>", RegexOptions.Singleline), body);
        Assert.DoesNotContain("item9403", body);
        // kb 9401 has a different creator and alterer and a later altered time, so both rows show,
        // each with a name and the time to the minute.
        Assert.Matches(new Regex("Created:.*Cora Creator&nbsp;\\(2026-01-02 03:04\\).*Last altered:.*Al Alterer&nbsp;\\(2026-02-03 04:05\\)", RegexOptions.Singleline), body);
    }

    [Fact]
    public void TextLanguagesScriptHasAKeyupHandlerPerLanguageAndBalancedBrackets()
    {
        foreach (var type in new[] { "kb", "emailtemplatein" })
        {
            var script = Regex.Match(Site.Get("hdconfigadmin", Page + "altertextlanguages&id=9401&type=" + type).Body, "<script.*?</script>", RegexOptions.Singleline).Value;
            // There is one keyup handler per enabled language, in the order 1, 9401, 9402, and
            // equal counts of braces and parentheses show the script is balanced for both types.
            Assert.Equal(new[] { "1", "9401", "9402" }, Regex.Matches(script, "\\$\\('#item(\\d+)'\\)\\.keyup").Select(m => m.Groups[1].Value));
            Assert.Equal(script.Count(c => c == '{'), script.Count(c => c == '}'));
            Assert.Equal(script.Count(c => c == '('), script.Count(c => c == ')'));
        }
    }

    [Fact]
    public void KbNeverChangedHasNoAlteredRow()
    {
        // An altered time equal to the added time and a NULL altered time both yield no Last
        // altered row.
        foreach (var id in new[] { "9402", "9403" })
        {
            var body = Site.Get("hdconfigadmin", Page + "altertextlanguages&type=kb&id=" + id).Body;
            Assert.Contains("Cora Creator&nbsp;(2026-01-02 03:04)", body);
            Assert.DoesNotContain("Last altered:", body);
        }
    }

    [Fact]
    public void OtherActionWritesOnlyTheStyleBlock()
    {
        var body = Site.Get("hdconfigadmin", Page + "other&type=kb&id=9401").Body;
        // For an unknown action the whole body is a single style element with only whitespace
        // around it.
        Assert.Matches(new Regex("^\\s*<style type=\"text/css\">[^<]*</style>\\s*$"), body);
    }
}
