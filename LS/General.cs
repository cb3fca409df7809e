using System;
using System.Web;

namespace LS
{
    public static class General
    {
        /// <summary>The site's virtual path, ending in "/", that every URL the pages write starts with.</summary>
        public static string PathPrefix()
        {
            string path = HttpRuntime.AppDomainAppVirtualPath ?? "/";
            return path.EndsWith("/") ? path : path + "/";
        }

        public static void AccessDenied()
        {
            HttpContext.Current.Response.Redirect(PathPrefix() + "accessdenied.aspx", true);
        }

        /// <summary>Sends a visitor without website access, or with no one signed in, to the access-denied page.</summary>
        public static void CheckWebsiteAccess()
        {
            User user = User.Current();
            if (user == null)
                AccessDenied();
            else
                user.CheckUserWebsiteAccess();
        }

        /// <summary>A database value as trimmed text; empty for NULL.</summary>
        public static string MakeTextok(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString().Trim();
        }

        /// <summary>The icon file of a Windows event type (1 error, 2 warning, 4 information, 8 audit success, 16 audit failure).</summary>
        public static string getEventIcon(object eventtype)
        {
            switch (Utils.FixDbNull<int>(eventtype))
            {
                case 1: return "error.png";
                case 2: return "warning.png";
                case 8: return "auditsuccess.png";
                case 16: return "auditfailure.png";
                default: return "information.png";
            }
        }

        /// <summary>An encoded message with its line breaks shown as breaks.</summary>
        public static string FixMessage(string message)
        {
            return (message ?? "").Replace("\r\n", "\n").Replace("\n", "<br />");
        }
    }
}
