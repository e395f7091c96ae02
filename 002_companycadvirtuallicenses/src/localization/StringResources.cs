/*
 * Holds the numeric string-resource IDs used by localization calls such as ResourceString and
 * LocalizationHelper.TranslateString; the calls shown pair each ID with English fallback text.
 * Because these are const fields, their values are copied at compile time into every assembly that
 * uses them, so changing a value means rebuilding those assemblies. The values run without gaps or
 * repeats from 9002 to 9099, then resume at 9103 and end at 9107.
 */
using System.Windows;

namespace company.cad.virtual_licenses.localization
{
    public static class StringResources
    {
        /// <summary>
        /// This is the first ID. IDS_DEFAULT_TOKENS_GROUP_TITLE is computed from it, so changing
        /// this value moves that one too.
        /// </summary>
        public const int IDS_LICENSE_SELECTION_WINDOW_TITLE = 9002;
        /// <summary>
        /// Evaluates to 9002 + 1 = 9003, which the explicit 9004 below follows. If the base moved
        /// to 9003, this would become 9004 and collide with IDS_DEFAULT_PLUGGED_TOKEN_GROUP_TITLE.
        /// </summary>
        public const int IDS_DEFAULT_TOKENS_GROUP_TITLE = IDS_LICENSE_SELECTION_WINDOW_TITLE + 1;
        /// <summary>
        /// From here on the values are written out rather than derived, so each new ID has to be
        /// checked against the ones above.
        /// </summary>
        public const int IDS_DEFAULT_PLUGGED_TOKEN_GROUP_TITLE = 9004;
        public const int IDS_TOKENS_GROUP_USAGE_TOOLTIP = 9005;
        public const int IDS_TOKENS_GROUP_USAGE_USERS_TOOLTIP = 9006;
        public const int IDS_TEXT_OF_STAR_PROGRAM_BUTTON = 9007;
        public const int IDS_TEXT_OF_SELECT_LICENSE_BUTTON = 9008;
        public const int IDS_RELOAD = 9009;
        public const int IDS_CLOSE = 9010;
        public const int IDS_BUCKETS_LIST_HEADER = 9011;
        public const int IDS_LICENSES_LIST_HEADER = 9012;
        public const int IDS_PLUGIN_LICENSE_SELECTION_STATUS_TEXT = 9013;
        public const int IDS_FAILED_ACCESS_PROTECTED_BUCKET_STATUS_FORMAT = 9014;
        public const int IDS_WRONG_BUCKET_PASSWORD_LICENSE_SELECTION_STATUS_TEXT = 9015;
        public const int IDS_NO_BUCKET_SELECTED = 9016;
        public const int IDS_LOADING_AVAILABLE_LICENSES_LICENSE_SELECTION_STATUS_TEXT = 9017;
        public const int IDS_INVALID_BUCKET_DATA = 9018;
        public const int IDS_LOADING_BUCKETS_STATUS_TEXT = 9019;
        public const int IDS_FAILED_TO_LOAD_BUCKETS_LICENSE_SELECTION_STATUS_FORMAT = 9020;
        public const int IDS_NO_AVAILABLE_LICENSES_LICENSE_SELECTION_STATUS_TEXT = 9021;
        public const int IDS_FAILED_TO_LOAD_TOKENS_LICENSE_SELECTION_STATUS_FORMAT = 9022;

        public const int IDS_WRONG_BUCKET_PASSWORD_MESSAGEBOX_CAPTION = 9023;
        public const int IDS_WRONG_BUCKET_PASSWORD_MESSAGEBOX_TEXT = 9024;

        public const int IDS_LICENSE_SELECTION_ERROR_MESSAGEBOX_CAPTION_FORMAT = 9025;
        public const int IDS_LICENSE_SELECTION_ERROR_MESSAGEBOX_TEXT = 9026;

        public const int IDS_BACKGROUND_TASK_ERROR_MESSAGEBOX_CAPTION = 9027;
        public const int IDS_BACKGROUND_TASK_ERROR_MESSAGEBOX_TEXT = 9028;

        public const int IDS_CHANGE_LICENSE_ERROR_MESSAGEBOX_CAPTION_FORMAT = 9029;
        public const int IDS_CHANGE_LICENSE_ERROR_MESSAGEBOX_CAPTION = 9030;
        public const int IDS_CHANGE_LICENSE_ERROR_MESSAGEBOX_TEXT = 9031;

        public const int IDS_PLUGGED_TOKEN_WINDOW_TITLE = 9032;

        public const int IDS_TEXT_OF_CHANGE_LICENSE_BUTTON = 9033;

        public const int IDS_TEXT_OF_CLOSE_PROGRAM_BUTTON = 9034;
        public const int IDS_TEXT_OF_LAUNCH_PROGRAM_BUTTON = 9035;
        public const int IDS_TEXT_OF_ALWAYS_LAUNCH_PROGRAM_BUTTON = 9036;
        public const int IDS_TEXT_OF_RELEASE_AND_CLOSE_PROGRAM_BUTTON = 9037;

        public const int IDS_TOOLTIP_OF_RELEASE_AND_CLOSE_PROGRAM_BUTTON = 9038;
        public const int IDS_TOOLTIP_OF_CLOSE_PROGRAM_BUTTON = 9039;

        public const int IDS_VIRTUAL_LICENSE_MANAGER_WINDOWTITLE = 9040;

        public const int IDS_LICENSE_GROUPBOX = 9041;
        public const int IDS_SELECT_LICENSE = 9042;
        public const int IDS_CHANGE_LICENSE = 9043;
        public const int IDS_RELEASE_LICENSE = 9044;

        public const int IDS_MISC_GROUPBOX = 9045;

        public const int IDS_ONSTART_PROGRAM_GROUPBOX = 9046;
        public const int IDS_WHILE_HOLDING_LICENSE = 9047;
        public const int IDS_WHILE_NOT_HOLDING_LICENSE = 9048;

        public const int IDS_ASK_BEFORE_STARTING = 9049;
        public const int IDS_DONT_ASK_BEFORE_STARTING = 9050;

        public const int IDS_ALWAYS_PROMPT_LICENSE_SELECTION = 9051;
        public const int IDS_AUTOMATICALLY_SELECT_LICENSE_WHEN_POSSIBLE = 9052;

        public const int IDS_ONEXIT_PROGRAM_GROUPBOX = 9053;
        public const int IDS_SHOW_PLUGGED_TOKEN_DIALOGOPTION = 9054;
        public const int IDS_KEEP_AND_CLOSE_PLUGGED_TOKEN_DIALOGOPTION = 9055;
        public const int IDS_RELEASE_AND_CLOSE_PLUGGED_TOKEN_DIALOGOPTION = 9056;
        public const int IDS_FAILED_TO_CHANGE_LICENSE = 9057;
        public const int IDS_FAILED_TO_RELEASE_LICENSE = 9058;
        public const int IDS_FAILED_TO_SELECT_LICENSE = 9059;
        public const int IDS_CANNOT_SELECT_LICENSE_WHILE_HOLDING_LICENSE = 9060;
        public const int IDS_FAILED_TO_GET_OWNED_LICENSE = 9061;
        public const int IDS_CANNOT_RELEASE_LICENSE_WHEN_NOT_HOLDING_LICENSE = 9062;
        public const int IDS_CANNOT_CHANGE_LICENSE_WHEN_NOT_HOLDING_LICENSE = 9063;
        public const int IDS_FAILED_TO_RELEASE_LICENSE_ERRORFORMAT = 9064;
        public const int IDS_PREFIX_OF_EXPIRATION_TIMESTAMP = 9065;
        /// <summary>
        /// OfflineUsageTimeConverter passes the looked-up text to String.Format with one argument,
        /// so the text needs a {0} placeholder for the hour count. A {1} or any higher index would
        /// throw FormatException, and a missing {0} would drop the number.
        /// </summary>
        public const int IDS_OFFLINE_USAGE_REMAINING_HOURS_TEXTFORMAT = 9066;
        /// <summary>
        /// The same placeholder rule as the hours format applies. Here {0} receives the whole days
        /// left, rounded down, so 1.5 days shows 1.
        /// </summary>
        public const int IDS_OFFLINE_USAGE_REMAINING_DAYS_TEXTFORMAT = 9067;

        public const int IDS_FAILED_REMOVE_BUCKET_ERROR_CAPTIONFORMAT = 9068;
        public const int IDS_FAILED_REMOVE_BUCKET_ERROR_DESCRIPTION = 9069;
        public const int IDS_INVALID_SERIAL_NUMBER = 9070;
        public const int IDS_REMOVE_BUCKET_MESSAGEBOX_CAPTION = 9071;
        public const int IDS_REMOVE_BUCKET_MESSAGEBOX_PROMPT_TEXTFORMAT = 9072;

        public const int IDS_NO_AVAILABLE_LICENSES_CAPTION = 9073;
        public const int IDS_NO_AVAILABLE_LICENSES_MESSAGE = 9074;

        public const int IDS_INVALID_TOKENS_GROUP = 9075;
        public const int IDS_NO_TOKENS_GROUP_DATA_SELECT_LICENSE_ERROR_MESSAGE = 9076;

        public const int IDS_NO_BUCKET_DATA_REMOVAL_ERROR_MESSAGE = 9077;
        /// <summary>
        /// IDs 9078 to 9080 are the three removal tooltips that BucketAdapter.GetRemovalTooltip
        /// chooses between, checking CanBeRemoved first and IsActive second.
        /// </summary>
        public const int IDS_TOOLTIP_REMOVE_BUCKET = 9078;
        public const int IDS_TOOLTIP_CANNOT_REMOVE_BUCKET = 9079;
        /// <summary>
        /// Its fallback text uses \n to break onto a second line.
        /// </summary>
        public const int IDS_TOOLTIP_CANNOT_REMOVE_BUCKET_IN_USE = 9080;

        public const int IDS_RESET_TO_DEFAULT_VALUES = 9081;

        public const int IDS_FAILED_RESET_TO_DEFAULT_VALUES = 9082;

        public const int IDS_REMEMBER_THIS_CHOICE = 9083;
        public const int IDS_MESSAGE_FOR_REMEMBER_THIS_CHOICE_ON_EXIT = 9084;

        public const int IDS_WRONG_LICENSE_WARNING_MESSAGE = 9085;
        public const int IDS_REMEMBER_RELEASE_LICENSE_ON_EXIT_CHOICE_WARNING = 9086;
        public const int IDS_REMEMBER_KEEP_LICENSE_ON_EXIT_CHOICE_WARNING = 9087;

        public const int IDS_FAILED_OPEN_USERGUIDE = 9088;

        public const int IDS_LICENSE_NOT_AVAILABLE = 9089;
        public const int IDS_LICENSE_FORCED_RELEASE_WARNING = 9090;

        public const int IDS_LOADING_PLUGGED_TOKEN = 9091;
        public const int IDS_RELEASING_PLUGGED_TOKEN = 9092;
        public const int IDS_CURRENTLY_PLUGGED_TOKEN = 9093;
        public const int IDS_MISSING_PLUGGED_TOKEN_DATA = 9094;
        public const int IDS_FAILED_LOAD_PLUGGED_TOKEN_ERRORFORMAT = 9095;
        public const int IDS_FAILED_RELEASE_PLUGGED_TOKEN_ERRORFORMAT = 9096;
        public const int IDS_UNKNOWN_ERROR_DURING_RELEASE_PLUGGED_TOKEN = 9097;

        public const int IDS_ALWAYS_SHOW_SERIAL_NUMBERS_LIST = 9098;

        public const int IDS_TEXT_OF_LINK_TO_PASSWORD_PROMPT = 9099;

        /// <summary>
        /// No constant here holds 9100 to 9102, so a new ID placed in that range would not collide
        /// with any value in this class.
        /// </summary>
        public const int IDS_EXPIRED_LICENSE_TOP_ERROR_MESSAGE = 9103;
        public const int IDS_LICENSE_EXPIRED_CAPTION = 9104;
        public const int IDS_LICENSE_EXPIRED_MESSAGE = 9105;
        public const int IDS_INVALID_LICENSE_CAPTION = 9106;
        public const int IDS_INVALID_LICENSE_MESSAGE = 9107;
    }
}
