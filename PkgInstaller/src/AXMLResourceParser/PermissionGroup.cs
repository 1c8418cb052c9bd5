/*
 * Android permission group names; values count up from ACCOUNTS = 0, so an unset value is
 * ACCOUNTS, not DEFAULT (11).
 */
namespace AXMLResourceParser
{
    public enum PermissionGroup
    {
        ACCOUNTS,
        COST_MONEY,
        DEVELOPMENT_TOOLS,
        HARDWARE_CONTROLS,
        LOCATION,
        MESSAGES,
        NETWORK,
        PERSONAL_INFO,
        PHONE_CALLS,
        STORAGE,
        SYSTEM_TOOLS,
        DEFAULT
    }
}
