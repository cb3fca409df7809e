/*
 * Renders a configuration popup for editing one item's texts in each enabled language, and chooses
 * between two forms using the request's action value. BuildControlTree adds the item-languages
 * form first and the text-languages form second, and RenderPage picks between them by that child
 * position. On a first request RenderPage writes inline jQuery and renders only the form that
 * matches the action; on a postback it writes nothing. Both form renderers loop over the enabled
 * languages from the cache and name each field lang plus the language key, with an x or xx suffix
 * for the second and third columns. Field values come from langdata at index 0, 1 or 2, the
 * headings and number of fields come from cols, and the type request value switches extra blocks
 * on or off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS.Controllers;
using LS.Enums;
using LS.Models;

namespace ASP
{
    public class configuration_hdconfigactions_aspx : global::hdconfig_HdConfigActions
    {
        private const string ItemLanguageSelectorStart = "";

        private const string FirstAutoCloseMessageHint = "";

        private const string SecondAutoCloseMessageHint = "";

        private const string TextLanguageSelectorStart = "";

        /// <summary>
        /// Binds a delegated click handler for elements whose rel ends in itemactions, so that save
        /// and save-and-close trigger a click on #itemlanguages. Calling off before on leaves
        /// exactly one handler even if the popup's script runs again.
        /// </summary>
        private const string AlterItemLanguagesScript =
            "    <script type=\"text/javascript\">\n        var maxHeight = 400;\n        var pictureToLoad = \"/billeder/RMLoading.gif\";\n        var secondPictureToLoad = \"/billeder/UploadProgressBar.png\";\n        var progressHeight = 18;\n        var progressWidth = 250;\n\n        var identifier = \"programming\";\n        HookUpNavigateAway(\"itemlanguages\");\n\n        $(document).ready(function () {\n\n            $(document).off('click', 'div[rel$=\\'itemactions\\']');\n            $(document).on('click', 'div[rel$=\\'itemactions\\']', function () {\n                if ($(this).attr('rel') == \"itemactionssaveclose\" || $(this).attr(\"rel\") == \"itemactionssave\") {\n                    $('#itemlanguages').click();\n                }\n\n            });\n        });\n    </script>\n";

        /// <summary>
        /// Opens a script tag and a document-ready function and leaves both open. The variables it
        /// declares are never assigned here.
        /// </summary>
        private const string AlterTextLanguagesScriptStart =
            "    <script type=\"text/javascript\">\n        HookUpNavigateAway(\"itemlanguages\");\n\n        var errors, maxHeight, pictureToLoad, secondPictureToLoad, progressHeight, progressWidth, p1, p2;\n\n        $(document).ready(function () {\n            \n";

        private const string KbArticleScript = "";

        /// <summary>
        /// Starts with a closing quote and parenthesis, so it only forms valid script when written
        /// directly after the "$('#item" plus language key that RenderPage writes in its loop.
        /// </summary>
        private const string LanguageKeyupScript = @"').keyup(function () {
                        if (!$(this).hasClass('prevent_revalidate')) {
                            var decodedHtml = $('<div/>').html($(""#lang1"").val()).text();

                            $(""#validkb"").hide();
                            if ($(""#lang1"").val() != decodedHtml) {
                                $(""#invalidkb"").show();
                                $(""#htmlmessage"").show();
                            } else {
                                $(""#validkb"").show();
                                $(""#invalidkb"").hide();
                                $(""#htmlmessage"").hide();
                            }
                        }

                        $(""#openkbpage"").show();
                        $(""#articlecheckbox"").prop('checked', false);
                        $('#deletearticle').hide();
                    });
";

        /// <summary>
        /// Toggles #deletearticle on each change of the checkbox, then sets the checked state from
        /// the answer to a confirm dialog. Cancelling the flag dialog unchecks the box and hides
        /// the marker again.
        /// </summary>
        private const string ArticleCheckboxScript = @"
                    $(""#articlecheckbox"").change(function () {
                        var item = $(this);

                        if ($(""#deletearticle"").is("":visible"")) {
                            $(""#deletearticle"").hide();

                            if (confirm(""Click OK to undo flagging this article for deletion"")) {
                                item.prop('checked', false);
                            } else {
                                item.prop('checked', true);
                            }
                        }
                        else {
                            $(""#deletearticle"").show();

                            if (confirm(""Click OK to flag this article for deletion"")) {
                                item.prop('checked', true);
                            } else {
                                item.prop('checked', false);
                                $(""#deletearticle"").hide();
                            }
                        }                
                    });

";

        /// <summary>
        /// Switches the button text between Revert and Undo. Revert loads
        /// #previousgeneralarticlechange into the #lang1 TinyMCE editor with the navigate-away hook
        /// removed. Undo restores the #generalarticlechange HTML and hooks the guard again. The
        /// elemId choice lets the same handler serve both buttons.
        /// </summary>
        private const string RevertScript = @"                    $('#revertkb, #selectrevertkb').on('click', function () {
                        var prevtxt = $(""#previousgeneralarticlechange"").val();
                        var elemId = $(this).hasClass(""sidebutton"") ? ""#selectrevertkb"" : ""#revertkb"";

                        if ($(elemId).text() == ""Revert"") {
                            unhookNavigateAway();
                            $(elemId).text(""Undo"");

                            $(""#lang1"").tinymce().setContent(prevtxt);
                            $(""#open"").click();
                        } else {
                            HookUpNavigateAway(""itemlanguages"");

                            $(elemId).text(""Revert"");
                            $(""#lang1"").tinymce().setContent($(""#generalarticlechange"").html());
                        }
                    });
            ";

        public configuration_hdconfigactions_aspx()
        {
            // Gives the page its app-relative path, which ASP.NET uses to resolve relative URLs
            // and locate the page.
            AppRelativeVirtualPath = "~/configuration/HdConfigActions.aspx";
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Must run after the base initialization, so that the form fields and render delegates
            // exist before the page lifecycle reaches rendering.
            BuildControlTree(this);
        }

        /// <summary>
        /// Sets page options and adds the two forms in a fixed order. RenderPage renders
        /// Controls[0] as the item form and Controls[1] as the text form, so swapping the two
        /// AddParsedSubObject calls would render the wrong form for each action.
        /// </summary>
        private void BuildControlTree(configuration_hdconfigactions_aspx page)
        {
            page.ResponseEncoding = "utf-8";
            page.EnableViewState = false;
            page.EnableEventValidation = false;
            // Runs culture setup while the control tree is built, before any rendering formats
            // dates or text.
            InitializeCulture();

            IParserAccessor parser = page;
            parser.AddParsedSubObject(BuildAlterItemLanguagesForm());
            parser.AddParsedSubObject(BuildAlterTextLanguagesForm());

            page.SetRenderMethodDelegate(new RenderMethod(RenderPage));
        }

        /// <summary>
        /// The Where is deferred, so every loop over the result reads the cache again and filters
        /// on Enabled afresh. The selector options and the rows therefore match only while the
        /// cached dictionary is unchanged between loops. The cast throws if the cache entry is not
        /// a Dictionary&lt;int, LanguageModel&gt;, and Where throws on a null entry.
        /// </summary>
        private static IEnumerable<KeyValuePair<int, LanguageModel>> EnabledLanguages()
        {
            return ((Dictionary<int, LanguageModel>)CacheController.GetFromCache(CacheItem.Languages)).Where(x => x.Value.Enabled);
        }

        private HtmlForm BuildAlterItemLanguagesForm()
        {
            HtmlForm form = new HtmlForm();
            // Stores the form in the inherited alteritemlanguagesfrm field so other members of the
            // page can reach it.
            alteritemlanguagesfrm = form;
            form.ID = "alteritemlanguagesfrm";
            form.Method = "post";
            form.Enctype = "multipart/form-data";
            ((IAttributeAccessor)form).SetAttribute("class", "frmConfigPopup");
            // With a render delegate set, the form still writes its own form tag, and the
            // delegate's output becomes the form's content in place of child controls.
            form.SetRenderMethodDelegate(new RenderMethod(RenderAlterItemLanguagesForm));
            return form;
        }

        private HtmlForm BuildAlterTextLanguagesForm()
        {
            HtmlForm form = new HtmlForm();
            // Same pattern as the item form, but this one is stored in altertextlanguagesfrm and
            // rendered by RenderAlterTextLanguagesForm.
            altertextlanguagesfrm = form;
            form.ID = "altertextlanguagesfrm";
            form.Method = "post";
            form.Enctype = "multipart/form-data";
            ((IAttributeAccessor)form).SetAttribute("class", "frmConfigPopup");
            form.SetRenderMethodDelegate(new RenderMethod(RenderAlterTextLanguagesForm));
            return form;
        }

        /// <summary>
        /// Every branch requires !IsPostBack, so a postback renders nothing from here. If action is
        /// neither alteritemlanguages nor altertextlanguages, only the style block is written and
        /// neither form appears.
        /// </summary>
        private void RenderPage(HtmlTextWriter writer, Control container)
        {
            if (!IsPostBack)
            {
                writer.Write("\n<style type=\"text/css\">\n    #alteritemlanguagesfrm input, #altertextlanguagesfrm input {\n        width: 300px;\n    }\n</style>\n");
            }

            if (!IsPostBack && Request["action"] == "alteritemlanguages")
            {
                writer.Write(AlterItemLanguagesScript);
                // Controls[0] is the item form because BuildControlTree added it first.
                container.Controls[0].RenderControl(writer);
                writer.Write("    \n");
            }
            else if (!IsPostBack && Request["action"] == "altertextlanguages")
            {
                writer.Write(AlterTextLanguagesScriptStart);

                if (cols.Count > 2)
                {
                    writer.Write("xxx = 'xx';");
                }

                if (Request["type"] == "kb")
                {
                    writer.Write(KbArticleScript);
                }

                foreach (KeyValuePair<int, LanguageModel> lang in EnabledLanguages())
                {
                    // Every language's table gets the keyup handler; the handler itself checks #lang1
                    // for HTML, so an edit in any language re-validates the first language's text
                    // and clears the delete flag.
                    writer.Write("\n                    $('#item");
                    // For language key 3 this produces $('#item3').keyup(...), which targets the
                    // table with id item3 that RenderAlterTextLanguagesForm writes for that
                    // language.
                    writer.Write(HttpUtility.HtmlEncode(lang.Key));
                    writer.Write(LanguageKeyupScript);
                }

                // The checkbox script is written for every type, not only kb, so it runs even
                // where no #articlecheckbox exists.
                writer.Write(ArticleCheckboxScript);

                // The email template in type gets no revert handler, matching the text form, which
                // hides its first field row for that type.
                if (Request["type"] != "emailtemplatein")
                {
                    writer.Write(RevertScript);
                }

                // This closing text ends the $(document).ready function opened by
                // AlterTextLanguagesScriptStart; every string written between the two lands inside
                // that function, so the order of writes here must stay intact.
                writer.Write("\n        });\n\n        $(document).off('change', '#languages');\n        $(document).on('change', '#languages', function () {\n            SetEditor($(this).val());\n        });\n    </script>\n\n    ");
                // Controls[1] is the text form because BuildControlTree added it second.
                container.Controls[1].RenderControl(writer);
                writer.Write(" \n");
            }
        }

        /// <summary>
        /// Writes one table row per enabled language. Each row has up to three fields, named
        /// lang{key}, lang{key}x and lang{key}xx, which carry langdata[key][0], [1] and [2]. A row
        /// whose langdata entry is missing shows blank fields. Every langdata list must hold as
        /// many entries as the columns rendered.
        /// </summary>
        private void RenderAlterItemLanguagesForm(HtmlTextWriter writer, Control container)
        {
            writer.Write("\n        ");

            // Because && binds tighter than ||, the language selector appears when the second
            // column or the third column is a textarea column. These are the same tests that
            // decide textarea rendering further down.
            if (cols.Count > 1 && (cols[1] == "Text" || cols[1] == "First message") || cols.Count > 2 && (cols[2] == "Text" || cols[2] == "Second message"))
            {
                writer.Write(ItemLanguageSelectorStart);

                foreach (KeyValuePair<int, LanguageModel> lang in EnabledLanguages())
                {
                    writer.Write("\n                                <option value=\"");
                    writer.Write(HttpUtility.HtmlEncode(lang.Key));
                    writer.Write("\">");
                    writer.Write(HttpUtility.HtmlEncode(lang.Value.Name));
                    writer.Write("</option>\n                            ");
                }

                writer.Write("\n                        </select>\n                    </td>\n                    <td width=\"100%\"></td>\n                </tr>\n            </table> \n        ");
            }

            writer.Write("\n        <table cellpadding=\"2\" cellspacing=\"2\" id=\"itemlanguagestbl\">\n            <thead>\n                <tr>\n                    ");

            // When type is anything other than autoclosemessage, an empty header cell sits above
            // the per-row label column.
            if (Request["type"] == null || Request["type"] != "autoclosemessage")
            {
                writer.Write("<th></th>");
            }
            // cols[0] is read without a count check, so cols must hold at least one entry. The
            // value dummy drops the first column from both the header and the rows.
            if (cols[0] != "dummy")
            {
                writer.Write("<th>");
                writer.Write(HttpUtility.HtmlEncode(cols[0]));
                writer.Write("</th>");
            }
            if (cols.Count > 1)
            {
                writer.Write("<th>");
                writer.Write(HttpUtility.HtmlEncode(cols[1]));
                writer.Write("</th>");
            }
            if (cols.Count > 2)
            {
                writer.Write("<th>");
                writer.Write(HttpUtility.HtmlEncode(cols[2]));
                writer.Write("</th>");
            }

            writer.Write("\n                </tr>\n            </thead>\n            <tbody>\n                ");

            // Counts textareas written so far, and each row is hidden once the count exceeds one
            // before that row starts. With one textarea column, rows 1 and 2 show and row 3 onward
            // are hidden, because the count goes 0, 1, then 2. With two textarea columns, only row
            // 1 shows. With none, every row shows.
            int textareaCount = 0;
            foreach (KeyValuePair<int, LanguageModel> lang in EnabledLanguages())
            {
                writer.Write("\n                    <tr id=\"trlang");
                writer.Write(HttpUtility.HtmlEncode(lang.Key));
                writer.Write("\" ");
                if (textareaCount > 1)
                {
                    writer.Write("style=\"display: none;\"");
                }
                writer.Write(">\n                        ");

                if (cols[0] != "dummy")
                {
                    writer.Write("\n                            <td><label for=\"lang");
                    writer.Write(HttpUtility.HtmlEncode(lang.Key));
                    writer.Write("\">");
                    writer.Write(HttpUtility.HtmlEncode(lang.Value.Name));
                    writer.Write("&nbsp;</label></td>\n                            <td>\n                                <input type=\"text\" id=\"lang");
                    writer.Write(HttpUtility.HtmlEncode(lang.Key));
                    writer.Write("\" name=\"lang");
                    writer.Write(HttpUtility.HtmlEncode(lang.Key));
                    writer.Write("\" value=\"");
                    // A language missing from langdata gets an empty value rather than an error. A
                    // present entry must have an element at index 0.
                    writer.Write(HttpUtility.HtmlEncode(langdata.ContainsKey(lang.Key) ? langdata[lang.Key][0] : ""));
                    writer.Write("\"/>\n                            </td>\n                        ");
                }

                if (cols.Count > 1)
                {
                    writer.Write("\n                            <td>\n                                ");

                    // Text or First message turns the second column into a textarea and adds to
                    // textareaCount. Any other heading gets a single-line input with the same
                    // name.
                    if (cols[1] == "Text" || cols[1] == "First message")
                    {
                        textareaCount++;
                        writer.Write("\n                                    <textarea rows=\"10\" cols=\"50\" style=\"resize: none;\" class=\"text\" id=\"lang");
                        writer.Write(HttpUtility.HtmlEncode(lang.Key));
                        writer.Write("x\" name=\"lang");
                        writer.Write(HttpUtility.HtmlEncode(lang.Key));
                        writer.Write("x\">");
                        writer.Write(HttpUtility.HtmlEncode(langdata.ContainsKey(lang.Key) ? langdata[lang.Key][1] : ""));
                        writer.Write("</textarea>\n                                    ");

                        if (Request["type"] == "autoclosemessage")
                        {
                            writer.Write(FirstAutoCloseMessageHint);
                        }
                    }
                    else
                    {
                        writer.Write("\n                                    <input type=\"text\" id=\"lang");
                        writer.Write(HttpUtility.HtmlEncode(lang.Key));
                        writer.Write("x\" name=\"lang");
                        writer.Write(HttpUtility.HtmlEncode(lang.Key));
                        writer.Write("x\" value=\"");
                        writer.Write(HttpUtility.HtmlEncode(langdata.ContainsKey(lang.Key) ? langdata[lang.Key][1] : ""));
                        writer.Write("\"/>\n                                ");
                    }

                    writer.Write("  \n                            </td>\n                            ");

                    if (cols.Count > 2)
                    {
                        writer.Write("\n                                <td>\n                                    ");

                        // The third column follows the same rule with Text or Second message, and
                        // uses the xx suffix and langdata index 2.
                        if (cols[2] == "Text" || cols[2] == "Second message")
                        {
                            textareaCount++;
                            writer.Write("\n                                        <textarea rows=\"10\" cols=\"50\" style=\"resize: none;\" class=\"text\" id=\"lang");
                            writer.Write(HttpUtility.HtmlEncode(lang.Key));
                            writer.Write("xx\" name=\"lang");
                            writer.Write(HttpUtility.HtmlEncode(lang.Key));
                            writer.Write("xx\">");
                            writer.Write(HttpUtility.HtmlEncode(langdata.ContainsKey(lang.Key) ? langdata[lang.Key][2] : ""));
                            writer.Write("</textarea>\n                                        ");

                            if (Request["type"] == "autoclosemessage")
                            {
                                writer.Write(SecondAutoCloseMessageHint);
                            }
                        }
                        else
                        {
                            writer.Write("\n                                        <input type=\"text\" id=\"lang");
                            writer.Write(HttpUtility.HtmlEncode(lang.Key));
                            writer.Write("xx\" name=\"lang");
                            writer.Write(HttpUtility.HtmlEncode(lang.Key));
                            writer.Write("xx\" value=\"");
                            writer.Write(HttpUtility.HtmlEncode(langdata.ContainsKey(lang.Key) ? langdata[lang.Key][2] : ""));
                            writer.Write("\"/>\n                                    ");
                        }

                        writer.Write(" \n                                </td>\n                            ");
                    }
                }

                writer.Write("\n                    </tr>\n                ");
            }

            // Echoes the request's id and type into hidden fields, so the posted form carries them
            // back. HTML encoding keeps the values inside the attribute.
            writer.Write("\n            </tbody>\n        </table>\n        <input type=\"hidden\" id=\"id\" name=\"id\" value=\"");
            writer.Write(HttpUtility.HtmlEncode(Request["id"]));
            writer.Write("\"/>\n        <input type=\"hidden\" id=\"type\" name=\"type\" value=\"");
            writer.Write(HttpUtility.HtmlEncode(Request["type"]));
            writer.Write("\"/>\n    ");
        }

        /// <summary>
        /// Writes the language selector options and then one table per language. Each table starts
        /// hidden with class difflangtables and id item{key}, which the keyup script targets.
        /// Fields follow the same lang{key}, x and xx naming as the item form, but the last column
        /// is always a textarea.
        /// </summary>
        private void RenderAlterTextLanguagesForm(HtmlTextWriter writer, Control container)
        {
            writer.Write(TextLanguageSelectorStart);

            foreach (KeyValuePair<int, LanguageModel> lang in EnabledLanguages())
            {
                writer.Write("\n                            <option value=\"");
                writer.Write(HttpUtility.HtmlEncode(lang.Key));
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(lang.Value.Name));
                writer.Write("</option>\n                        ");
            }

            writer.Write("\n                    </select>\n                </td>\n                <td width=\"100%\"></td>\n            </tr>\n        </table>\n        ");

            if (Request["type"] == "kb")
            {
                writer.Write("\n            <table>\n                ");

                // int.Parse throws if the id request value is missing or not an integer, so the kb
                // type requires a numeric id.
                var article = KBArticleController.GetCachedArticle(int.Parse(Request["id"]));
                var creator = ClientController.GetCachedClient(article.CreatedBy);

                // Without a cached creator, the Created row is left out entirely.
                if (creator != null)
                {
                    writer.Write("\n                    <tr>\n                        <td><label>Created:</label></td>\n                        <td>\n                        \n                            ");
                    writer.Write(HttpUtility.HtmlEncode(creator.Name == "" ? "" : creator.Name));
                    writer.Write("&nbsp;(");
                    writer.Write(article.Added.ToString(LS.User.Current().DateFormatTime));
                    writer.Write(")\n                        </td>\n                    </tr>\n                ");
                }

                // The Last altered row appears only when Altered differs from Added and also
                // differs from the value that FixDbNull gives for null.
                if (article.Added.CompareTo(article.Altered) != 0 && article.Altered != LS.Utils.FixDbNull<DateTime>(null))
                {
                    writer.Write("\n                    <tr>\n                        <td><label>Last altered:</label></td>\n                        <td>\n                            ");
                    var alterer = ClientController.GetCachedClient(article.AlteredBy);
                    // A missing alterer leaves the name blank, but the date is still written.
                    writer.Write(HttpUtility.HtmlEncode(alterer == null || alterer.Name == "" ? "" : alterer.Name));
                    writer.Write("&nbsp;(");
                    writer.Write(article.Altered.ToString(LS.User.Current().DateFormatTime));
                    writer.Write(")\n                        </td>\n                    </tr>  \n                ");
                }

                writer.Write("\n            </table>\n        ");
            }

            foreach (KeyValuePair<int, LanguageModel> lang in EnabledLanguages())
            {
                writer.Write("\n            <table cellpadding=\"1\" cellspacing=\"1\" id=\"item");
                writer.Write(HttpUtility.HtmlEncode(lang.Key));
                writer.Write("\" style=\"display: none;\" class=\"difflangtables\">\n                <tr ");
                // For the email template in type, the first field row is hidden but its input is
                // still inside the form, so its value is still submitted.
                if (Request["type"] == "emailtemplatein")
                {
                    writer.Write("style=\"display: none;\"");
                }
                writer.Write(">\n                    <td valign=\"top\"><label for=\"lang");
                writer.Write(HttpUtility.HtmlEncode(lang.Key));
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(cols[0]));
                writer.Write(":</label></td>\n                    <td>\n                        <input type=\"text\" style=\"width: 500px;\" id=\"lang");
                writer.Write(HttpUtility.HtmlEncode(lang.Key));
                writer.Write("\" name=\"lang");
                writer.Write(HttpUtility.HtmlEncode(lang.Key));
                writer.Write("\" value=\"");
                writer.Write(HttpUtility.HtmlEncode(langdata.ContainsKey(lang.Key) ? langdata[lang.Key][0] : ""));
                writer.Write("\"/>\n                    </td>\n                </tr>\n                ");

                // A middle row for cols[1] exists only with three columns. With two, the textarea
                // below takes the second slot instead.
                if (cols.Count > 2)
                {
                    writer.Write("\n                    <tr>\n                        <td valign=\"top\"><label for=\"lang");
                    writer.Write(HttpUtility.HtmlEncode(lang.Key));
                    writer.Write("\">");
                    writer.Write(HttpUtility.HtmlEncode(cols[1]));
                    writer.Write(":</label></td>\n                        <td>\n                            <input style=\"width: 500px;\" type=\"text\" id=\"lang");
                    writer.Write(HttpUtility.HtmlEncode(lang.Key));
                    writer.Write("x\" name=\"lang");
                    writer.Write(HttpUtility.HtmlEncode(lang.Key));
                    writer.Write("x\" value=\"");
                    writer.Write(HttpUtility.HtmlEncode(langdata.ContainsKey(lang.Key) ? langdata[lang.Key][1] : ""));
                    writer.Write("\"/>\n                        </td>\n                    </tr>\n                ");
                }

                writer.Write("\n                <tr>\n                    <td valign=\"top\"><label>");
                // The textarea uses the last column for its label and its data. With two columns
                // it is named lang{key}x and filled from langdata[key][1]. With three it is named
                // lang{key}xx and filled from index 2.
                writer.Write(HttpUtility.HtmlEncode(cols[cols.Count - 1]));
                writer.Write(":</label></td>\n                    <td style=\"width: 900px;\">\n                        <textarea rows=\"10\" cols=\"170\" style=\"resize: none;\" class=\"text\" id=\"lang");
                writer.Write(HttpUtility.HtmlEncode(lang.Key));
                writer.Write("x");
                writer.Write(HttpUtility.HtmlEncode(cols.Count > 2 ? "x" : ""));
                writer.Write("\" name=\"lang");
                writer.Write(HttpUtility.HtmlEncode(lang.Key));
                writer.Write("x");
                writer.Write(HttpUtility.HtmlEncode(cols.Count > 2 ? "x" : ""));
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(langdata.ContainsKey(lang.Key) ? langdata[lang.Key][cols.Count - 1] : ""));
                writer.Write("</textarea>\n                    </td>\n                </tr>\n            </table>\n        ");
            }

            // Like the item form, this carries id and type back on post.
            writer.Write("\n        <input type=\"hidden\" id=\"id\" name=\"id\" value=\"");
            writer.Write(HttpUtility.HtmlEncode(Request["id"]));
            writer.Write("\"/>\n        <input type=\"hidden\" id=\"type\" name=\"type\" value=\"");
            writer.Write(HttpUtility.HtmlEncode(Request["type"]));
            writer.Write("\"/>\n    ");
        }
    }
}
