using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using LS.Enums;

namespace LS
{
    /// <summary>The signed-in website user, looked up by the name that sign-in gives.</summary>
    public class User
    {
        public int UserID;
        public int AgentID;
        public string Username;
        public string DateFormatTime;
        private readonly HashSet<Permission> permissions = new HashSet<Permission>();

        /// <summary>The website user of this request; a user without rights for a name that is not one of them; null when no one is signed in.</summary>
        public static User Current()
        {
            HttpContext context = HttpContext.Current;
            if (context == null || context.User == null || !context.User.Identity.IsAuthenticated)
                return null;
            if (context.Items.Contains(typeof(User)))
                return (User)context.Items[typeof(User)];
            User user = new User { Username = context.User.Identity.Name };
            DataTable rows = DB.ExecuteDataset("SELECT UserID, Username, AgentID, DateFormat FROM tsysWebUsers WHERE Username = @name", true,
                DB.NewDBParameter("@name", context.User.Identity.Name));
            if (rows.Rows.Count > 0)
            {
                DataRow row = rows.Rows[0];
                user = new User
                {
                    UserID = Convert.ToInt32(row["UserID"]),
                    AgentID = Utils.FixDbNull<int>(row["AgentID"]),
                    Username = row["Username"].ToString(),
                    DateFormatTime = row["DateFormat"].ToString()
                };
                foreach (DataRow permission in DB.ExecuteDataset("SELECT Permission FROM tsysWebUserPermissions WHERE UserID = @id", true,
                    DB.NewDBParameter("@id", user.UserID)).Rows)
                {
                    Permission value;
                    if (Enum.TryParse(permission["Permission"].ToString(), out value))
                        user.permissions.Add(value);
                }
            }
            context.Items[typeof(User)] = user;
            return user;
        }

        public bool IsInRole(Permission permission)
        {
            return permissions.Contains(permission);
        }

        public bool IsAgent()
        {
            return AgentID > 0;
        }

        /// <summary>Sends a user who lacks the right to the access-denied page.</summary>
        public void CheckRoleRedirect(Permission permission)
        {
            if (!IsInRole(permission))
                General.AccessDenied();
        }

        /// <summary>Website access is read-only or read-write access.</summary>
        public void CheckUserWebsiteAccess()
        {
            if (!IsInRole(Permission.ReadOnlyEnabled) && !IsInRole(Permission.ReadWriteEnabled))
                General.AccessDenied();
        }
    }
}
