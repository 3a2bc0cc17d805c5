namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Style and script bundles for each audience: even values are styles and odd values are
    /// scripts, and the value divided by two gives the audience, e.g. 5 is the admin script.
    /// </summary>
    public enum BundleType
    {
        StyleUnloggedUser = 0,
        ScriptUnloggedUser = 1,
        StyleLoggedUser = 2,
        ScriptLoggedUser = 3,
        StyleAdmin = 4,
        ScriptAdmin = 5,
        StyleFirstSetup = 6,
        ScriptFirstSetup = 7,
        StyleAdminBeta = 8,
        ScriptAdminBeta = 9
    }
}
