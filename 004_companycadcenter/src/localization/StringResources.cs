/*
 * Holds integer ids for localized strings, covering captions, descriptions, URLs, visibility flags
 * and messages, grouped by feature. The 60 constants use every value from 9000 to 9059 exactly
 * once, so the next free id is 9060. File order does not follow numeric order, because ids added
 * later were placed beside their feature.
 */
namespace company.cad.center.localization;

public static class StringResources
{
    // Company Center Main Window
    public const int IDS_CENTER_WND_TITLEFORMAT = 9000;

    // Launch program button
    public const int IDS_LAUNCH_PROGRAM_BUTTON_TEXTFORMAT = 9001;
    public const int IDS_REGISTER_PROGRAM_BUTTON_TEXTFORMAT = 9002;

    /// <summary>
    /// Visibility ids such as this 9023 sit with their feature's caption pair but take later
    /// numbers.
    /// </summary>
    public const int IDS_PROGRAM_HELP_VISIBILITY = 9023;
    public const int IDS_HELP_BUTTON_CAPTION = 9003;
    public const int IDS_HELP_BUTTON_DESCRIPTION = 9004;

    public const int IDS_DEV_SUPPORT = 9005;
    public const int IDS_DEV_SUPPORT_BUTTON_DESCRIPTION = 9006;

    public const int IDS_VIDEO_TUTORIALS = 9007;
    public const int IDS_VIDEO_TUTORIALS_BUTTON_DESCRIPTION = 9008;
    /// <summary>
    /// The URL id 9024 sits between visibility ids 9023 and 9025.
    /// </summary>
    public const int IDS_VIDEO_TUTORIALS_URL = 9024;

    /// <summary>
    /// This 9025 is declared above the perspective entries but pairs with the automatic updates
    /// caption 9017.
    /// </summary>
    public const int IDS_AUTOMATIC_UPDATES_VISIBILITY = 9025;
    public const int IDS_PERSPECTIVE_IMAGE_CORRECTION = 9009;
    public const int IDS_PERSPECTIVE_IMAGE_CORRECTION_BUTTON_DESCRIPTION = 9010;

    public const int IDS_RASTER_TO_VECTOR = 9011;
    public const int IDS_RASTER_TO_VECTOR_BUTTON_DESCRIPTION = 9012;

    public const int IDS_GRAPHIC_DEVICE = 9013;
    public const int IDS_GRAPHIC_DEVICE_DESCRIPTION = 9014;

    public const int IDS_BASIC_GRAPHIC_DEVICE_IN_USE = 9026;
    public const int IDS_ADVANCED_GRAPHIC_DEVICE_IN_USE = 9027;

    public const int IDS_REPAIR = 9015;
    public const int IDS_REPAIR_DESCRIPTION = 9016;

    public const int IDS_AUTOMATIC_UPDATES = 9017;
    public const int IDS_AUTOMATIC_UPDATES_DESCRIPTION = 9018;

    public const int IDS_USER_SUPPORT_FOLDER = 9019;
    public const int IDS_USER_SUPPORT_FOLDER_DESCRIPTION = 9020;

    public const int IDS_BADGE_EDITOR = 9021;
    public const int IDS_BADGE_EDITOR_DESCRIPTION = 9022;

    /// <summary>
    /// Visibility ids 9043 and 9044 come after captions 9028 through 9031 numerically, though
    /// declared before them.
    /// </summary>
    public const int IDS_NLM_TAKEAWAY_VISIBILITY = 9043;
    public const int IDS_NLM_TAKEAWAY_CAPTION = 9028;
    public const int IDS_NLM_TAKEAWAY_DESCRIPTION = 9029;

    public const int IDS_NLM_SETTINGS_VISIBILITY = 9044;
    public const int IDS_NLM_SETTINGS_CAPTION = 9030;
    public const int IDS_NLM_SETTINGS_DESCRIPTION = 9031;

    public const int IDS_FLEXIBLE_LICENSE_MANAGER_CAPTION = 9032;
    public const int IDS_FLEXIBLE_LICENSE_MANAGER_DESCRIPTION = 9033;

    public const int IDS_LISP_DEFENDER_CAPTION = 9034;
    public const int IDS_LISP_DEFENDER_DESCRIPTION = 9035;

    public const int IDS_PRINTER_UTILITY_CAPTION = 9036;
    public const int IDS_PRINTER_UTILITY_DESCRIPTION = 9037;

    public const int IDS_UNINSTALLER_CAPTION = 9038;
    public const int IDS_UNINSTALLER_DESCRIPTION = 9039;

    /// <summary>
    /// These three ids are confirmation, success and error messages, not captions.
    /// </summary>
    public const int IDS_RESTORE_PRINTERS_CONFIRMATION_MESSAGE = 9040;
    public const int IDS_RESTORE_PRINTERS_SUCCESS_MESSAGE = 9041;
    public const int IDS_RESTORE_PRINTERS_ERROR_MESSAGE = 9042;
    
    /// <summary>
    /// Numbering resumes at 9045, after the visibility ids 9043 and 9044.
    /// </summary>
    public const int IDS_RESCUE = 9045;
    public const int IDS_RESCUE_DESCRIPTION = 9046;

    public const int IDS_TROUBLESHOOTER = 9047;
    public const int IDS_TROUBLESHOOTER_DESCRIPTION = 9048;

    public const int IDS_DUMPER = 9049;
    public const int IDS_DUMPER_DESCRIPTION = 9050;

    public const int IDS_PROGRAM_EXTRAS = 9051;
    public const int IDS_PROGRAM_EXTRAS_DESCRIPTION = 9052;
    public const int IDS_PROGRAM_EXTRAS_URL = 9053;
    public const int IDS_PROGRAM_EXTRAS_VISIBILITY = 9054;

    /// <summary>
    /// Five button text ids take the contiguous run 9055 to 9059.
    /// </summary>
    public const int IDS_HELP_BUTTON_TEXT = 9055;
    public const int IDS_SETTINGS_BUTTON_TEXT = 9056;
    public const int IDS_UTILITY_BUTTON_TEXT = 9057;
    public const int IDS_SUPPORT_TOOLS_BUTTON_TEXT = 9058;
    public const int IDS_ONLINE_SUPPORT_BUTTON_TEXT = 9059;
}
