namespace LS.Enums
{
    /// <summary>The rights that a website user holds, stored by name in tsysWebUserPermissions.</summary>
    public enum Permission
    {
        ReadOnlyEnabled,
        ReadWriteEnabled,
        Assets_View,
        Software,
        WebReporting,
        ViewDashboard,
        RestrictTeamRead,
        RedirectUsers
    }
}
