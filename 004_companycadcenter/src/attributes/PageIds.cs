/*
 * Page identifiers, valued 0 to 4 in declaration order.
 */
namespace company.cad.center.attributes;

public enum PageIds
{
    SlashPageId,
    HelpPageId,
    SettingsPageId,
    UtilityPageId,
    SupportToolsPageId
}
