/*
 * Every Do overload ends in the three-argument one. That overload translates the text, fills
 * {0}-style placeholders from args, and encodes the result for a JavaScript string when asked.
 * Each Translate call runs one query.
 */
using System;
using System.Data;
using System.Web;

namespace LS
{
    /// <summary>Translates interface texts into the request's language (tsysTranslations); the text itself where none is stored.</summary>
    public static class Tr
    {
        public static string Do(string text, bool javascript)
        {
            return Do(text, javascript, new object[0]);
        }

        public static string Do(string text, object[] args)
        {
            return Do(text, false, args);
        }

        public static string Do(string text, bool javascript, object[] args)
        {
            string result = Translate(text);
            // Formatting runs after translation, so a stored translation keeps the placeholders.
            // With no args the text is not formatted, so its braces stay as they are.
            if (args != null && args.Length > 0)
                result = string.Format(result, args);
            return javascript ? HttpUtility.JavaScriptStringEncode(result) : result;
        }

        private static string Translate(string text)
        {
            HttpRequest request = HttpContext.Current == null ? null : HttpContext.Current.Request;
            if (request == null || request.UserLanguages == null || request.UserLanguages.Length == 0)
                return text;
            string language = request.UserLanguages[0].Split(';')[0].Trim();
            // For "de-DE;q=0.8" the query matches Language "de-DE" or "de". Descending order puts
            // "de-DE" first, so the exact language wins over the short form.
            DataTable rows = DB.ExecuteDataset("SELECT Translation FROM tsysTranslations WHERE Original = @text AND (Language = @language OR Language = @short) ORDER BY Language DESC", true,
                DB.NewDBParameter("@text", text), DB.NewDBParameter("@language", language), DB.NewDBParameter("@short", language.Split('-')[0]));
            return rows.Rows.Count > 0 ? rows.Rows[0]["Translation"].ToString() : text;
        }
    }
}
