namespace AddOnCMDTools.Properties
{
    /// <summary>
    ///   Resources
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///   Resources
        /// </summary>
        internal Resources()
        {
        }

        /// <summary>
        ///   get resources
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("AddOnCMDTools.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Get or Set the culture
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string AMAN_ADD
        {
            get
            {
                return ResourceManager.GetString("AMAN_ADD", resourceCulture);
            }
        }

        public static string AMAN_ADD_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("AMAN_ADD_COMPLETE", resourceCulture);
            }
        }

        public static string AMAN_ALIAS
        {
            get
            {
                return ResourceManager.GetString("AMAN_ALIAS", resourceCulture);
            }
        }

        public static string AMAN_ALIAS_UNIQUE
        {
            get
            {
                return ResourceManager.GetString("AMAN_ALIAS_UNIQUE", resourceCulture);
            }
        }

        public static string AMAN_ASK_FOR_ADD
        {
            get
            {
                return ResourceManager.GetString("AMAN_ASK_FOR_ADD", resourceCulture);
            }
        }

        public static string AMAN_ASK_FOR_SAVING
        {
            get
            {
                return ResourceManager.GetString("AMAN_ASK_FOR_SAVING", resourceCulture);
            }
        }

        public static string AMAN_CANCEL
        {
            get
            {
                return ResourceManager.GetString("AMAN_CANCEL", resourceCulture);
            }
        }

        public static string AMAN_COMMAND
        {
            get
            {
                return ResourceManager.GetString("AMAN_COMMAND", resourceCulture);
            }
        }

        public static string AMAN_COMMAND_EMPTY
        {
            get
            {
                return ResourceManager.GetString("AMAN_COMMAND_EMPTY", resourceCulture);
            }
        }

        public static string AMAN_COMPLETED
        {
            get
            {
                return ResourceManager.GetString("AMAN_COMPLETED", resourceCulture);
            }
        }

        public static string AMAN_CONFIRM_RESET
        {
            get
            {
                return ResourceManager.GetString("AMAN_CONFIRM_RESET", resourceCulture);
            }
        }

        public static string AMAN_DUPFOUND
        {
            get
            {
                return ResourceManager.GetString("AMAN_DUPFOUND", resourceCulture);
            }
        }

        public static string AMAN_EDIT
        {
            get
            {
                return ResourceManager.GetString("AMAN_EDIT", resourceCulture);
            }
        }

        public static string AMAN_ERR_BOTH_EMPTY
        {
            get
            {
                return ResourceManager.GetString("AMAN_ERR_BOTH_EMPTY", resourceCulture);
            }
        }

        public static string AMAN_ERR_COMMAND_EMPTY
        {
            get
            {
                return ResourceManager.GetString("AMAN_ERR_COMMAND_EMPTY", resourceCulture);
            }
        }

        public static string AMAN_IMPORT
        {
            get
            {
                return ResourceManager.GetString("AMAN_IMPORT", resourceCulture);
            }
        }

        public static string AMAN_INFO
        {
            get
            {
                return ResourceManager.GetString("AMAN_INFO", resourceCulture);
            }
        }

        public static string AMAN_KEY_ALREADY_PRESENT
        {
            get
            {
                return ResourceManager.GetString("AMAN_KEY-ALREADY_PRESENT", resourceCulture);
            }
        }

        public static string AMAN_KEY_NOT_FOUND
        {
            get
            {
                return ResourceManager.GetString("AMAN_KEY_NOT_FOUND", resourceCulture);
            }
        }

        public static string AMAN_REMOVE
        {
            get
            {
                return ResourceManager.GetString("AMAN_REMOVE", resourceCulture);
            }
        }

        public static string AMAN_RESET
        {
            get
            {
                return ResourceManager.GetString("AMAN_RESET", resourceCulture);
            }
        }

        public static string AMAN_SAVE
        {
            get
            {
                return ResourceManager.GetString("AMAN_SAVE", resourceCulture);
            }
        }

        public static string AMAN_TITLE
        {
            get
            {
                return ResourceManager.GetString("AMAN_TITLE", resourceCulture);
            }
        }

        public static string AMAN_TT_ADDALIAS
        {
            get
            {
                return ResourceManager.GetString("AMAN_TT_ADDALIAS", resourceCulture);
            }
        }

        public static string AMAN_TT_CANCEL
        {
            get
            {
                return ResourceManager.GetString("AMAN_TT_CANCEL", resourceCulture);
            }
        }

        public static string AMAN_TT_REMALIAS
        {
            get
            {
                return ResourceManager.GetString("AMAN_TT_REMALIAS", resourceCulture);
            }
        }

        public static string AMAN_TT_RESTORE
        {
            get
            {
                return ResourceManager.GetString("AMAN_TT_RESTORE", resourceCulture);
            }
        }

        public static string AMAN_TT_SAVE
        {
            get
            {
                return ResourceManager.GetString("AMAN_TT_SAVE", resourceCulture);
            }
        }

        public static string AMAN_SEL_IMPORT
        {
            get
            {
                return ResourceManager.GetString("AMANZ_SEL_IMPORT", resourceCulture);
            }
        }

        public static string BIMOP_GRP_ADV
        {
            get
            {
                return ResourceManager.GetString("BIMOP_GRP_ADV", resourceCulture);
            }
        }

        public static string BIMOP_GRP_LAYMODE
        {
            get
            {
                return ResourceManager.GetString("BIMOP_GRP_LAYMODE", resourceCulture);
            }
        }

        public static string BIMOP_ISO
        {
            get
            {
                return ResourceManager.GetString("BIMOP_ISO", resourceCulture);
            }
        }

        public static string BIMOP_PRESEL
        {
            get
            {
                return ResourceManager.GetString("BIMOP_PRESEL", resourceCulture);
            }
        }

        public static string BIMOP_QUAL
        {
            get
            {
                return ResourceManager.GetString("BIMOP_QUAL", resourceCulture);
            }
        }

        public static string BIMOP_RAD_BYCAT
        {
            get
            {
                return ResourceManager.GetString("BIMOP_RAD_BYCAT", resourceCulture);
            }
        }

        public static string BIMOP_RAD_BYENT
        {
            get
            {
                return ResourceManager.GetString("BIMOP_RAD_BYENT", resourceCulture);
            }
        }

        public static string BIMOP_RAD_NONE
        {
            get
            {
                return ResourceManager.GetString("BIMOP_RAD_NONE", resourceCulture);
            }
        }

        public static string BIMOP_REAL
        {
            get
            {
                return ResourceManager.GetString("BIMOP_REAL", resourceCulture);
            }
        }

        public static string BIMOP_REVOPT
        {
            get
            {
                return ResourceManager.GetString("BIMOP_REVOPT", resourceCulture);
            }
        }

        public static string BIMOP_ZOOM
        {
            get
            {
                return ResourceManager.GetString("BIMOP_ZOOM", resourceCulture);
            }
        }

        public static string ERR01
        {
            get
            {
                return ResourceManager.GetString("ERR01", resourceCulture);
            }
        }

        public static string ERR02
        {
            get
            {
                return ResourceManager.GetString("ERR02", resourceCulture);
            }
        }

        public static string EXP_CENTER
        {
            get
            {
                return ResourceManager.GetString("EXP_CENTER", resourceCulture);
            }
        }

        public static string EXP_MAX_DISTANCE
        {
            get
            {
                return ResourceManager.GetString("EXP_MAX_DISTANCE", resourceCulture);
            }
        }

        public static string EXP_OBJSEL
        {
            get
            {
                return ResourceManager.GetString("EXP_OBJSEL", resourceCulture);
            }
        }

        public static string EXP_PATHS
        {
            get
            {
                return ResourceManager.GetString("EXP_PATHS", resourceCulture);
            }
        }

        public static string EXP_PNTPROMPT
        {
            get
            {
                return ResourceManager.GetString("EXP_PNTPROMPT", resourceCulture);
            }
        }

        public static string EXP_POINT
        {
            get
            {
                return ResourceManager.GetString("EXP_POINT", resourceCulture);
            }
        }

        public static string EXP_REFERENCE
        {
            get
            {
                return ResourceManager.GetString("EXP_REFERENCE", resourceCulture);
            }
        }

        public static string EXP_REFERENCE_SOLID
        {
            get
            {
                return ResourceManager.GetString("EXP_REFERENCE_SOLID", resourceCulture);
            }
        }

        public static string EXP_SLIDER
        {
            get
            {
                return ResourceManager.GetString("EXP_SLIDER", resourceCulture);
            }
        }

        public static string EXP_TT_ORIGIN
        {
            get
            {
                return ResourceManager.GetString("EXP_TT_ORIGIN", resourceCulture);
            }
        }

        public static string EXP_TT_RESET
        {
            get
            {
                return ResourceManager.GetString("EXP_TT_RESET", resourceCulture);
            }
        }

        public static string EXP_TT_SOLIDS
        {
            get
            {
                return ResourceManager.GetString("EXP_TT_SOLIDS", resourceCulture);
            }
        }

        public static string EXTM_ABORT
        {
            get
            {
                return ResourceManager.GetString("EXTM_ABORT", resourceCulture);
            }
        }

        public static string EXTM_CANCEL
        {
            get
            {
                return ResourceManager.GetString("EXTM_CANCEL", resourceCulture);
            }
        }

        public static string EXTM_IGNORE
        {
            get
            {
                return ResourceManager.GetString("EXTM_IGNORE", resourceCulture);
            }
        }

        public static string EXTM_NO
        {
            get
            {
                return ResourceManager.GetString("EXTM_NO", resourceCulture);
            }
        }

        public static string EXTM_OK
        {
            get
            {
                return ResourceManager.GetString("EXTM_OK", resourceCulture);
            }
        }

        public static string EXTM_RETRY
        {
            get
            {
                return ResourceManager.GetString("EXTM_RETRY", resourceCulture);
            }
        }

        public static string EXTM_YES
        {
            get
            {
                return ResourceManager.GetString("EXTM_YES", resourceCulture);
            }
        }

        public static string FILE_NOT_DWG
        {
            get
            {
                return ResourceManager.GetString("FILE_NOT_DWG", resourceCulture);
            }
        }

        public static string GRIMG_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("GRIMG_COMPLETE", resourceCulture);
            }
        }

        public static string GRIMG_SELECT_IMG
        {
            get
            {
                return ResourceManager.GetString("GRIMG_SELECT_IMG", resourceCulture);
            }
        }

        public static string GRIMG_SELECT_PDF
        {
            get
            {
                return ResourceManager.GetString("GRIMG_SELECT_PDF", resourceCulture);
            }
        }

        public static string HM_ARRAY
        {
            get
            {
                return ResourceManager.GetString("HM_ARRAY", resourceCulture);
            }
        }

        public static string HM_CANCEL
        {
            get
            {
                return ResourceManager.GetString("HM_CANCEL", resourceCulture);
            }
        }

        public static string HM_CENTERED
        {
            get
            {
                return ResourceManager.GetString("HM_CENTERED", resourceCulture);
            }
        }

        public static string HM_EXIT
        {
            get
            {
                return ResourceManager.GetString("HM_EXIT", resourceCulture);
            }
        }

        public static string HM_FREE
        {
            get
            {
                return ResourceManager.GetString("HM_FREE", resourceCulture);
            }
        }

        public static string HM_LAST
        {
            get
            {
                return ResourceManager.GetString("HM_LAST", resourceCulture);
            }
        }

        public static string HM_LEFT
        {
            get
            {
                return ResourceManager.GetString("HM_LEFT", resourceCulture);
            }
        }

        public static string HM_MID
        {
            get
            {
                return ResourceManager.GetString("HM_MID", resourceCulture);
            }
        }

        public static string HM_NUMERIC
        {
            get
            {
                return ResourceManager.GetString("HM_NUMERIC", resourceCulture);
            }
        }

        public static string HM_RIGHT
        {
            get
            {
                return ResourceManager.GetString("HM_RIGHT", resourceCulture);
            }
        }

        public static string HM_SELECT
        {
            get
            {
                return ResourceManager.GetString("HM_SELECT", resourceCulture);
            }
        }

        public static string HM_SPECIAL
        {
            get
            {
                return ResourceManager.GetString("HM_SPECIAL", resourceCulture);
            }
        }

        public static string HM_TLEFT
        {
            get
            {
                return ResourceManager.GetString("HM_TLEFT", resourceCulture);
            }
        }

        public static string HM_TRIGHT
        {
            get
            {
                return ResourceManager.GetString("HM_TRIGHT", resourceCulture);
            }
        }

        public static string IH_AABOVE
        {
            get
            {
                return ResourceManager.GetString("IH_AABOVE", resourceCulture);
            }
        }

        public static string IH_ABOVE
        {
            get
            {
                return ResourceManager.GetString("IH_ABOVE", resourceCulture);
            }
        }

        public static string IH_BASE
        {
            get
            {
                return ResourceManager.GetString("IH_BASE", resourceCulture);
            }
        }

        public static string IH_BELOW
        {
            get
            {
                return ResourceManager.GetString("IH_BELOW", resourceCulture);
            }
        }

        public static string IH_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("IH_DESCRIPTION", resourceCulture);
            }
        }

        public static string IH_HEIGHT
        {
            get
            {
                return ResourceManager.GetString("IH_HEIGHT", resourceCulture);
            }
        }

        public static string IH_OK
        {
            get
            {
                return ResourceManager.GetString("IH_OK", resourceCulture);
            }
        }

        public static string LAYM_AZ
        {
            get
            {
                return ResourceManager.GetString("LAYM_AZ", resourceCulture);
            }
        }

        public static string LAYM_LABEL
        {
            get
            {
                return ResourceManager.GetString("LAYM_LABEL", resourceCulture);
            }
        }

        public static string LAYM_ZA
        {
            get
            {
                return ResourceManager.GetString("LAYM_ZA", resourceCulture);
            }
        }

        public static string MV_BACK
        {
            get
            {
                return ResourceManager.GetString("MV_BACK", resourceCulture);
            }
        }

        public static string MV_CURRHEIGHT
        {
            get
            {
                return ResourceManager.GetString("MV_CURRHEIGHT", resourceCulture);
            }
        }

        public static string MV_FRONT
        {
            get
            {
                return ResourceManager.GetString("MV_FRONT", resourceCulture);
            }
        }

        public static string MV_LEFT
        {
            get
            {
                return ResourceManager.GetString("MV_LEFT", resourceCulture);
            }
        }

        public static string MV_NEWHEIGHT
        {
            get
            {
                return ResourceManager.GetString("MV_NEWHEIGHT", resourceCulture);
            }
        }

        public static string MV_RIGHT
        {
            get
            {
                return ResourceManager.GetString("MV_RIGHT", resourceCulture);
            }
        }

        public static string MV_STEP
        {
            get
            {
                return ResourceManager.GetString("MV_STEP", resourceCulture);
            }
        }

        public static string MV_STEPDOWN
        {
            get
            {
                return ResourceManager.GetString("MV_STEPDOWN", resourceCulture);
            }
        }

        public static string MV_STEPUP
        {
            get
            {
                return ResourceManager.GetString("MV_STEPUP", resourceCulture);
            }
        }

        public static string RT_MIRR
        {
            get
            {
                return ResourceManager.GetString("RT_MIRR", resourceCulture);
            }
        }

        public static string RT_MIRROT
        {
            get
            {
                return ResourceManager.GetString("RT_MIRROT", resourceCulture);
            }
        }

        public static string SF_NOT_SPECIFIED
        {
            get
            {
                return ResourceManager.GetString("SF_NOT_SPECIFIED", resourceCulture);
            }
        }

        public static string START_CLOSE
        {
            get
            {
                return ResourceManager.GetString("START_CLOSE", resourceCulture);
            }
        }

        public static string START_DONTSHOW
        {
            get
            {
                return ResourceManager.GetString("START_DONTSHOW", resourceCulture);
            }
        }

        public static string START_FUNCTIONS
        {
            get
            {
                return ResourceManager.GetString("START_FUNCTIONS", resourceCulture);
            }
        }

        public static string START_HOME
        {
            get
            {
                return ResourceManager.GetString("START_HOME", resourceCulture);
            }
        }

        public static string START_OTHER
        {
            get
            {
                return ResourceManager.GetString("START_OTHER", resourceCulture);
            }
        }

        public static string START_VIDEO
        {
            get
            {
                return ResourceManager.GetString("START_VIDEO", resourceCulture);
            }
        }

        public static string TRIANG_AT_LEAST_3
        {
            get
            {
                return ResourceManager.GetString("TRIANG_AT_LEAST_3", resourceCulture);
            }
        }

        public static string TRIANG_MAX_POINTS
        {
            get
            {
                return ResourceManager.GetString("TRIANG_MAX_POINTS", resourceCulture);
            }
        }

        public static string TRIANG_SELECT_POINTS
        {
            get
            {
                return ResourceManager.GetString("TRIANG_SELECT_POINTS", resourceCulture);
            }
        }

        public static string VLAX_FEW_PARAMS
        {
            get
            {
                return ResourceManager.GetString("VLAX_FEW_PARAMS", resourceCulture);
            }
        }

        public static string VLAX_FIRST_PARAM
        {
            get
            {
                return ResourceManager.GetString("VLAX_FIRST_PARAM", resourceCulture);
            }
        }

        public static string VLAX_SECOND_PARAM
        {
            get
            {
                return ResourceManager.GetString("VLAX_SECOND_PARAM", resourceCulture);
            }
        }

        public static string VLAX_THIRD_PARAM
        {
            get
            {
                return ResourceManager.GetString("VLAX_THIRD_PARAM", resourceCulture);
            }
        }

        public static string VLAX_WRONG_PARAMS
        {
            get
            {
                return ResourceManager.GetString("VLAX_WRONG_PARAMS", resourceCulture);
            }
        }

        public static string WA_CONTINUE
        {
            get
            {
                return ResourceManager.GetString("WA_CONTINUE", resourceCulture);
            }
        }

        public static string WA_DOWN
        {
            get
            {
                return ResourceManager.GetString("WA_DOWN", resourceCulture);
            }
        }

        public static string WA_UP
        {
            get
            {
                return ResourceManager.GetString("WA_UP", resourceCulture);
            }
        }

        public static string WA_W3D
        {
            get
            {
                return ResourceManager.GetString("WA_W3D", resourceCulture);
            }
        }

        public static string WA_WAN
        {
            get
            {
                return ResourceManager.GetString("WA_WAN", resourceCulture);
            }
        }

        public static string WA_WCL
        {
            get
            {
                return ResourceManager.GetString("WA_WCL", resourceCulture);
            }
        }

        public static string CC_CODE
        {
            get
            {
                return ResourceManager.GetString("CC_CODE", resourceCulture);
            }
        }

        public static string CC_DEL
        {
            get
            {
                return ResourceManager.GetString("CC_DEL", resourceCulture);
            }
        }

        public static string CC_DESC
        {
            get
            {
                return ResourceManager.GetString("CC_DESC", resourceCulture);
            }
        }

        public static string CC_EXIT
        {
            get
            {
                return ResourceManager.GetString("CC_EXIT", resourceCulture);
            }
        }

        public static string CC_FRONT_AL
        {
            get
            {
                return ResourceManager.GetString("CC_FRONT_AL", resourceCulture);
            }
        }

        public static string CC_HIGH
        {
            get
            {
                return ResourceManager.GetString("CC_HIGH", resourceCulture);
            }
        }

        public static string CC_REPL
        {
            get
            {
                return ResourceManager.GetString("CC_REPL", resourceCulture);
            }
        }

        public static string CC_REPL_ALL
        {
            get
            {
                return ResourceManager.GetString("CC_REPL_ALL", resourceCulture);
            }
        }

        public static string CC_SEL_COMP
        {
            get
            {
                return ResourceManager.GetString("CC_SEL_COMP", resourceCulture);
            }
        }

        public static string NEW
        {
            get
            {
                return ResourceManager.GetString("NEW", resourceCulture);
            }
        }

        public static string OPEN
        {
            get
            {
                return ResourceManager.GetString("OPEN", resourceCulture);
            }
        }

        public static string SAVE
        {
            get
            {
                return ResourceManager.GetString("SAVE", resourceCulture);
            }
        }

        public static string SELECT_BLOCK
        {
            get
            {
                return ResourceManager.GetString("SELECT_BLOCK", resourceCulture);
            }
        }

        public static string SELECT_XLS
        {
            get
            {
                return ResourceManager.GetString("SELECT_XLS", resourceCulture);
            }
        }

        public static string SET_ATTRIBUTES
        {
            get
            {
                return ResourceManager.GetString("SET_ATTRIBUTES", resourceCulture);
            }
        }

        public static string FILE_NOT_FOUND
        {
            get
            {
                return ResourceManager.GetString("FILE_NOT_FOUND", resourceCulture);
            }
        }

        public static string BLOCKS_NEEDED
        {
            get
            {
                return ResourceManager.GetString("BLOCKS_NEEDED", resourceCulture);
            }
        }

        public static string OPERATION_COMPLETED
        {
            get
            {
                return ResourceManager.GetString("OPERATION_COMPLETED", resourceCulture);
            }
        }

        public static string LINK_FILE_NAME
        {
            get
            {
                return ResourceManager.GetString("LINK_FILE_NAME", resourceCulture);
            }
        }

        public static string LINK_FILE_SELECT
        {
            get
            {
                return ResourceManager.GetString("LINK_FILE_SELECT", resourceCulture);
            }
        }

        public static string BLOCK_NOT_IN_DRAWING
        {
            get
            {
                return ResourceManager.GetString("BLOCK_NOT_IN_DRAWING", resourceCulture);
            }
        }

        public static string DD_ENT_TYPE
        {
            get
            {
                return ResourceManager.GetString("DD_ENT_TYPE", resourceCulture);
            }
        }

        public static string DD_LINES
        {
            get
            {
                return ResourceManager.GetString("DD_LINES", resourceCulture);
            }
        }

        public static string DD_2DPOLY
        {
            get
            {
                return ResourceManager.GetString("DD_2DPOLY", resourceCulture);
            }
        }

        public static string DD_3DPOLY
        {
            get
            {
                return ResourceManager.GetString("DD_3DPOLY", resourceCulture);
            }
        }

        public static string DD_ARCS
        {
            get
            {
                return ResourceManager.GetString("DD_ARCS", resourceCulture);
            }
        }

        public static string DD_CIRCLES
        {
            get
            {
                return ResourceManager.GetString("DD_CIRCLES", resourceCulture);
            }
        }

        public static string DD_OPTIONS
        {
            get
            {
                return ResourceManager.GetString("DD_OPTIONS", resourceCulture);
            }
        }

        public static string DD_TOLERANCE
        {
            get
            {
                return ResourceManager.GetString("DD_TOLERANCE", resourceCulture);
            }
        }

        public static string DD_JOIN_COLL_LINES
        {
            get
            {
                return ResourceManager.GetString("DD_JOIN_COLL_LINES", resourceCulture);
            }
        }

        public static string DD_JOIN_COLL_POLY
        {
            get
            {
                return ResourceManager.GetString("DD_JOIN_COLL_POLY", resourceCulture);
            }
        }

        public static string DD_JOIN_ARCS
        {
            get
            {
                return ResourceManager.GetString("DD_JOIN_ARCS", resourceCulture);
            }
        }

        public static string DD_LAYER_EXC
        {
            get
            {
                return ResourceManager.GetString("DD_LAYER_EXC", resourceCulture);
            }
        }

        public static string DD_TITLE
        {
            get
            {
                return ResourceManager.GetString("DD_TITLE", resourceCulture);
            }
        }

        public static string DD_TOLERANCE_INVALID
        {
            get
            {
                return ResourceManager.GetString("DD_TOLERANCE_INVALID", resourceCulture);
            }
        }

        public static string PS_NO_INTERSECTIONS
        {
            get
            {
                return ResourceManager.GetString("PS_NO_INTERSECTIONS", resourceCulture);
            }
        }

        public static string PS_POLYLINE_ERROR
        {
            get
            {
                return ResourceManager.GetString("PS_POLYLINE_ERROR", resourceCulture);
            }
        }

        public static string PS_SECTION_SELECT_ERROR
        {
            get
            {
                return ResourceManager.GetString("PS_SECTION_SELECT_ERROR", resourceCulture);
            }
        }

        public static string PS_SELECT_SECTION
        {
            get
            {
                return ResourceManager.GetString("PS_SELECT_SECTION", resourceCulture);
            }
        }

        public static string PS_TERRAIN_SELECT_ERROR
        {
            get
            {
                return ResourceManager.GetString("PS_TERRAIN_SELECT_ERROR", resourceCulture);
            }
        }

        public static string PS_SELECT_TERRAIN
        {
            get
            {
                return ResourceManager.GetString("PS_SELECT_TERRAIN", resourceCulture);
            }
        }

        public static string PS_LABEL
        {
            get
            {
                return ResourceManager.GetString("PS_LABEL", resourceCulture);
            }
        }

        public static string PS_Y_SCALE
        {
            get
            {
                return ResourceManager.GetString("PS_Y_SCALE", resourceCulture);
            }
        }

        public static string PS_REF_ELEV
        {
            get
            {
                return ResourceManager.GetString("PS_REF_ELEV", resourceCulture);
            }
        }

        public static string PS_HROWS
        {
            get
            {
                return ResourceManager.GetString("PS_HROWS", resourceCulture);
            }
        }

        public static string PS_ELEV
        {
            get
            {
                return ResourceManager.GetString("PS_ELEV", resourceCulture);
            }
        }

        public static string PS_PART
        {
            get
            {
                return ResourceManager.GetString("PS_PART", resourceCulture);
            }
        }

        public static string PS_PROG
        {
            get
            {
                return ResourceManager.GetString("PS_PROG", resourceCulture);
            }
        }

        public static string PS_PEAK
        {
            get
            {
                return ResourceManager.GetString("PS_PEAK", resourceCulture);
            }
        }

        public static string PS_ELEV_H
        {
            get
            {
                return ResourceManager.GetString("PS_ELEV_H", resourceCulture);
            }
        }

        public static string PS_LEGENDA_S
        {
            get
            {
                return ResourceManager.GetString("PS_LEGENDA_S", resourceCulture);
            }
        }

        public static string PS_LEGENDA_TEXT_H
        {
            get
            {
                return ResourceManager.GetString("PS_LEGENDA_TEXT_H", resourceCulture);
            }
        }

        public static string PS_LEGENDA_L
        {
            get
            {
                return ResourceManager.GetString("PS_LEGENDA_L", resourceCulture);
            }
        }

        public static string PS_TITLE_H
        {
            get
            {
                return ResourceManager.GetString("PS_TITLE_H", resourceCulture);
            }
        }

        public static string PS_TITLE
        {
            get
            {
                return ResourceManager.GetString("PS_TITLE", resourceCulture);
            }
        }

        public static string TOR_SELECT_TEXT
        {
            get
            {
                return ResourceManager.GetString("TOR_SELECT_TEXT", resourceCulture);
            }
        }

        public static string TOR_SELECT_TEXT_WARNING
        {
            get
            {
                return ResourceManager.GetString("TOR_SELECT_TEXT_WARNING", resourceCulture);
            }
        }

        public static string TOR_SELECT_POLYLINE
        {
            get
            {
                return ResourceManager.GetString("TOR_SELECT_POLYLINE", resourceCulture);
            }
        }

        public static string TOR_SELECT_POLY_WARNING
        {
            get
            {
                return ResourceManager.GetString("TOR_SELECT_POLY_WARNING", resourceCulture);
            }
        }

        public static string TOR_SELECT_SEGMENT
        {
            get
            {
                return ResourceManager.GetString("TOR_SELECT_SEGMENT", resourceCulture);
            }
        }

        public static string TOR_SELECT_SEGMENT_WARNING
        {
            get
            {
                return ResourceManager.GetString("TOR_SELECT_SEGMENT_WARNING", resourceCulture);
            }
        }

        public static string ETE_YES
        {
            get
            {
                return ResourceManager.GetString("ETE_YES", resourceCulture);
            }
        }

        public static string ETE_NO
        {
            get
            {
                return ResourceManager.GetString("ETE_NO", resourceCulture);
            }
        }

        public static string ETE_ROTATE
        {
            get
            {
                return ResourceManager.GetString("ETE_ROTATE", resourceCulture);
            }
        }

        public static string ETE_SELECT_WARNING
        {
            get
            {
                return ResourceManager.GetString("ETE_SELECT_WARNING", resourceCulture);
            }
        }

        public static string ETE_SELECT_CURVE
        {
            get
            {
                return ResourceManager.GetString("ETE_SELECT_CURVE", resourceCulture);
            }
        }

        public static string ETE_NO_CURVE
        {
            get
            {
                return ResourceManager.GetString("ETE_NO_CURVE", resourceCulture);
            }
        }

        public static string EAR_SELECT
        {
            get
            {
                return ResourceManager.GetString("EAR_SELECT", resourceCulture);
            }
        }

        public static string EAR_WARNING
        {
            get
            {
                return ResourceManager.GetString("EAR_WARNING", resourceCulture);
            }
        }

        public static string HXL_NO_SELECT
        {
            get
            {
                return ResourceManager.GetString("HXL_NO_SELECT", resourceCulture);
            }
        }

        public static string HXL_SELECT_XLS_FILE
        {
            get
            {
                return ResourceManager.GetString("HXL_SELECT_XLS_FILE", resourceCulture);
            }
        }

        public static string HXL_ABORT
        {
            get
            {
                return ResourceManager.GetString("HXL_ABORT", resourceCulture);
            }
        }

        public static string HXL_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("HXL_COMPLETE", resourceCulture);
            }
        }

        public static string HXL_ISSUE
        {
            get
            {
                return ResourceManager.GetString("HXL_ISSUE", resourceCulture);
            }
        }

        public static string SLC_SELECT
        {
            get
            {
                return ResourceManager.GetString("SLC_SELECT", resourceCulture);
            }
        }

        public static string SLC_NO_FACE
        {
            get
            {
                return ResourceManager.GetString("SLC_NO_FACE", resourceCulture);
            }
        }

        public static string SLC_OPTION
        {
            get
            {
                return ResourceManager.GetString("SLC_OPTION", resourceCulture);
            }
        }

        public static string SLC_NOT_VALID
        {
            get
            {
                return ResourceManager.GetString("SLC_NOT_VALID", resourceCulture);
            }
        }

        public static string SLC_NO_FACE_ON_LAYER
        {
            get
            {
                return ResourceManager.GetString("SLC_NO_FACE_ON_LAYER", resourceCulture);
            }
        }

        public static string SLC_COMPLETED
        {
            get
            {
                return ResourceManager.GetString("SLC_COMPLETED", resourceCulture);
            }
        }

        public static string SLC_QUESTION
        {
            get
            {
                return ResourceManager.GetString("SLC_QUESTION", resourceCulture);
            }
        }

        public static string SLC_LABEL
        {
            get
            {
                return ResourceManager.GetString("SLC_LABEL", resourceCulture);
            }
        }

        public static string PSE_SELECT
        {
            get
            {
                return ResourceManager.GetString("PSE_SELECT", resourceCulture);
            }
        }

        public static string PSE_NOT_VALID
        {
            get
            {
                return ResourceManager.GetString("PSE_NOT_VALID", resourceCulture);
            }
        }

        public static string PSE_NO_DATA
        {
            get
            {
                return ResourceManager.GetString("PSE_NO_DATA", resourceCulture);
            }
        }

        public static string PSE_SELECT_EXCEL
        {
            get
            {
                return ResourceManager.GetString("PSE_SELECT_EXCEL", resourceCulture);
            }
        }

        public static string PSE_ABORT
        {
            get
            {
                return ResourceManager.GetString("PSE_ABORT", resourceCulture);
            }
        }

        public static string PSE_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("PSE_COMPLETE", resourceCulture);
            }
        }

        public static string PSE_ISSUE
        {
            get
            {
                return ResourceManager.GetString("PSE_ISSUE", resourceCulture);
            }
        }

        public static string TTE_NO_OBJ
        {
            get
            {
                return ResourceManager.GetString("TTE_NO_OBJ", resourceCulture);
            }
        }

        public static string TTE_NO_TEXT
        {
            get
            {
                return ResourceManager.GetString("TTE_NO_TEXT", resourceCulture);
            }
        }

        public static string TTE_SELECT_EXCEL
        {
            get
            {
                return ResourceManager.GetString("TTE_SELECT_EXCEL", resourceCulture);
            }
        }

        public static string TTE_ABORT
        {
            get
            {
                return ResourceManager.GetString("TTE_ABORT", resourceCulture);
            }
        }

        public static string TTE_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("TTE_COMPLETE", resourceCulture);
            }
        }

        public static string TTE_ISSUE
        {
            get
            {
                return ResourceManager.GetString("TTE_ISSUE", resourceCulture);
            }
        }

        public static string TLOW_NO_OBJ
        {
            get
            {
                return ResourceManager.GetString("TLOW_NO_OBJ", resourceCulture);
            }
        }

        public static string TLOW_QUESTION
        {
            get
            {
                return ResourceManager.GetString("TLOW_QUESTION", resourceCulture);
            }
        }

        public static string TLOW_NO
        {
            get
            {
                return ResourceManager.GetString("TLOW_NO", resourceCulture);
            }
        }

        public static string TLOW_YES
        {
            get
            {
                return ResourceManager.GetString("TLOW_YES", resourceCulture);
            }
        }

        public static string TLOW_COMPLETED
        {
            get
            {
                return ResourceManager.GetString("TLOW_COMPLETED", resourceCulture);
            }
        }

        public static string TSFPF_PREFSUFF
        {
            get
            {
                return ResourceManager.GetString("TSFPF_PREFSUFF", resourceCulture);
            }
        }

        public static string TSFPF_PREF
        {
            get
            {
                return ResourceManager.GetString("TSFPF_PREF", resourceCulture);
            }
        }

        public static string TSFPF_SUFF
        {
            get
            {
                return ResourceManager.GetString("TSFPF_SUFF", resourceCulture);
            }
        }

        public static string TLOW_TEXT
        {
            get
            {
                return ResourceManager.GetString("TLOW_TEXT", resourceCulture);
            }
        }

        public static string SLV_STEP
        {
            get
            {
                return ResourceManager.GetString("SLV_STEP", resourceCulture);
            }
        }

        public static string SLV_REQ_STEP
        {
            get
            {
                return ResourceManager.GetString("SLV_REQ_STEP", resourceCulture);
            }
        }

        public static string SLV_WRONG_STEP
        {
            get
            {
                return ResourceManager.GetString("SLV_WRONG_STEP", resourceCulture);
            }
        }

        public static string SMI_REFOBJ
        {
            get
            {
                return ResourceManager.GetString("SMI_REFOBJ", resourceCulture);
            }
        }

        public static string SMI_INSSOBJ
        {
            get
            {
                return ResourceManager.GetString("SMI_INSSOBJ", resourceCulture);
            }
        }

        public static string SMI_RESET
        {
            get
            {
                return ResourceManager.GetString("SMI_RESET", resourceCulture);
            }
        }

        public static string SMI_FROM_RES
        {
            get
            {
                return ResourceManager.GetString("SMI_FROM_RES", resourceCulture);
            }
        }

        public static string SMI_FROM_LAST
        {
            get
            {
                return ResourceManager.GetString("SMI_FROM_LAST", resourceCulture);
            }
        }

        public static string SMI_ROTATE
        {
            get
            {
                return ResourceManager.GetString("SMI_ROTATE", resourceCulture);
            }
        }

        public static string SMI_MIRRORH
        {
            get
            {
                return ResourceManager.GetString("SMI_MIRRORH", resourceCulture);
            }
        }

        public static string SMI_MIRRORV
        {
            get
            {
                return ResourceManager.GetString("SMI_MIRRORV", resourceCulture);
            }
        }

        public static string SMI_TL
        {
            get
            {
                return ResourceManager.GetString("SMI_TL", resourceCulture);
            }
        }

        public static string SMI_TR
        {
            get
            {
                return ResourceManager.GetString("SMI_TR", resourceCulture);
            }
        }

        public static string SMI_BL
        {
            get
            {
                return ResourceManager.GetString("SMI_BL", resourceCulture);
            }
        }

        public static string SMI_BR
        {
            get
            {
                return ResourceManager.GetString("SMI_BR", resourceCulture);
            }
        }

        public static string SMI_CN
        {
            get
            {
                return ResourceManager.GetString("SMI_CN", resourceCulture);
            }
        }

        public static string SMI_TCL
        {
            get
            {
                return ResourceManager.GetString("SMI_TCL", resourceCulture);
            }
        }

        public static string SMI_TCC
        {
            get
            {
                return ResourceManager.GetString("SMI_TCC", resourceCulture);
            }
        }

        public static string SMI_TCR
        {
            get
            {
                return ResourceManager.GetString("SMI_TCR", resourceCulture);
            }
        }

        public static string SMI_BCL
        {
            get
            {
                return ResourceManager.GetString("SMI_BCL", resourceCulture);
            }
        }

        public static string SMI_BCC
        {
            get
            {
                return ResourceManager.GetString("SMI_BCC", resourceCulture);
            }
        }

        public static string SMI_BCR
        {
            get
            {
                return ResourceManager.GetString("SMI_BCR", resourceCulture);
            }
        }

        public static string SMI_LCT
        {
            get
            {
                return ResourceManager.GetString("SMI_LCT", resourceCulture);
            }
        }

        public static string SMI_LCC
        {
            get
            {
                return ResourceManager.GetString("SMI_LCC", resourceCulture);
            }
        }

        public static string SMI_LCB
        {
            get
            {
                return ResourceManager.GetString("SMI_LCB", resourceCulture);
            }
        }

        public static string SMI_RCT
        {
            get
            {
                return ResourceManager.GetString("SMI_RCT", resourceCulture);
            }
        }

        public static string SMI_RCC
        {
            get
            {
                return ResourceManager.GetString("SMI_RCC", resourceCulture);
            }
        }

        public static string SMI_RCB
        {
            get
            {
                return ResourceManager.GetString("SMI_RCB", resourceCulture);
            }
        }

        public static string SMI_NOLAST
        {
            get
            {
                return ResourceManager.GetString("SMI_NOLAST", resourceCulture);
            }
        }

        public static string SMI_ABORT_SELECTION
        {
            get
            {
                return ResourceManager.GetString("SMI_ABORT_SELECTION", resourceCulture);
            }
        }

        public static string SMI_NO_ROT
        {
            get
            {
                return ResourceManager.GetString("SMI_NO_ROT", resourceCulture);
            }
        }

        public static string SMI_ROT_ERR
        {
            get
            {
                return ResourceManager.GetString("SMI_ROT_ERR", resourceCulture);
            }
        }

        public static string SMI_ROT_NOT_VALID
        {
            get
            {
                return ResourceManager.GetString("SMI_ROT_NOT_VALID", resourceCulture);
            }
        }

        public static string SELECT_OBJ
        {
            get
            {
                return ResourceManager.GetString("SELECT_OBJ", resourceCulture);
            }
        }

        public static string P3_FINAL
        {
            get
            {
                return ResourceManager.GetString("P3_FINAL", resourceCulture);
            }
        }

        public static string P3_MPAGE
        {
            get
            {
                return ResourceManager.GetString("P3_MPAGE", resourceCulture);
            }
        }

        public static string P3_MPAGE2
        {
            get
            {
                return ResourceManager.GetString("P3_MPAGE2", resourceCulture);
            }
        }

        public static string P3_MEND
        {
            get
            {
                return ResourceManager.GetString("P3_MEND", resourceCulture);
            }
        }

        public static string P3_M2ST
        {
            get
            {
                return ResourceManager.GetString("P3_M2ST", resourceCulture);
            }
        }

        public static string P3_MFILE
        {
            get
            {
                return ResourceManager.GetString("P3_MFILE", resourceCulture);
            }
        }

        public static string P3_MCHK
        {
            get
            {
                return ResourceManager.GetString("P3_MCHK", resourceCulture);
            }
        }

        public static string P3_MPDF
        {
            get
            {
                return ResourceManager.GetString("P3_MPDF", resourceCulture);
            }
        }

        public static string P3_RPASS
        {
            get
            {
                return ResourceManager.GetString("P3_RPASS", resourceCulture);
            }
        }

        public static string P3_PASS
        {
            get
            {
                return ResourceManager.GetString("P3_PASS", resourceCulture);
            }
        }

        public static string P3_PPDF
        {
            get
            {
                return ResourceManager.GetString("P3_PPDF", resourceCulture);
            }
        }

        public static string P3_PROT
        {
            get
            {
                return ResourceManager.GetString("P3_PROT", resourceCulture);
            }
        }

        public static string P3_BKPDF
        {
            get
            {
                return ResourceManager.GetString("P3_BKPDF", resourceCulture);
            }
        }

        public static string P3_PRM
        {
            get
            {
                return ResourceManager.GetString("P3_PRM", resourceCulture);
            }
        }

        public static string P3_LMOD
        {
            get
            {
                return ResourceManager.GetString("P3_LMOD", resourceCulture);
            }
        }

        public static string P3_RMOD
        {
            get
            {
                return ResourceManager.GetString("P3_RMOD", resourceCulture);
            }
        }

        public static string P3_REND
        {
            get
            {
                return ResourceManager.GetString("P3_REND", resourceCulture);
            }
        }

        public static string P3_BLP
        {
            get
            {
                return ResourceManager.GetString("P3_BLP", resourceCulture);
            }
        }

        public static string P3_TLP
        {
            get
            {
                return ResourceManager.GetString("P3_TLP", resourceCulture);
            }
        }

        public static string P3_LOGO
        {
            get
            {
                return ResourceManager.GetString("P3_LOGO", resourceCulture);
            }
        }

        public static string P3_BRF
        {
            get
            {
                return ResourceManager.GetString("P3_BRF", resourceCulture);
            }
        }

        public static string P3_TRF
        {
            get
            {
                return ResourceManager.GetString("P3_TRF", resourceCulture);
            }
        }

        public static string P3_BLF
        {
            get
            {
                return ResourceManager.GetString("P3_BLF", resourceCulture);
            }
        }

        public static string P3_TLF
        {
            get
            {
                return ResourceManager.GetString("P3_TLF", resourceCulture);
            }
        }

        public static string P3_FOOT
        {
            get
            {
                return ResourceManager.GetString("P3_FOOT", resourceCulture);
            }
        }

        public static string P3_RHD
        {
            get
            {
                return ResourceManager.GetString("P3_RHD", resourceCulture);
            }
        }

        public static string P3_RH
        {
            get
            {
                return ResourceManager.GetString("P3_RH", resourceCulture);
            }
        }

        public static string P3_CHD
        {
            get
            {
                return ResourceManager.GetString("P3_CHD", resourceCulture);
            }
        }

        public static string P3_CH
        {
            get
            {
                return ResourceManager.GetString("P3_CH", resourceCulture);
            }
        }

        public static string P3_LHD
        {
            get
            {
                return ResourceManager.GetString("P3_LHD", resourceCulture);
            }
        }

        public static string P3_LH
        {
            get
            {
                return ResourceManager.GetString("P3_LH", resourceCulture);
            }
        }

        public static string P3_GO
        {
            get
            {
                return ResourceManager.GetString("P3_GO", resourceCulture);
            }
        }

        public static string P3_BROWSE
        {
            get
            {
                return ResourceManager.GetString("P3_BROWSE", resourceCulture);
            }
        }

        public static string P3_COL
        {
            get
            {
                return ResourceManager.GetString("P3_COL", resourceCulture);
            }
        }

        public static string P3_BACK
        {
            get
            {
                return ResourceManager.GetString("P3_BACK", resourceCulture);
            }
        }

        public static string P3_FONT
        {
            get
            {
                return ResourceManager.GetString("P3_FONT", resourceCulture);
            }
        }

        public static string P3_HEAD
        {
            get
            {
                return ResourceManager.GetString("P3_HEAD", resourceCulture);
            }
        }

        public static string P3_ASK_SAVE
        {
            get
            {
                return ResourceManager.GetString("P3_ASK_SAVE", resourceCulture);
            }
        }

        public static string P3_REP_PASS
        {
            get
            {
                return ResourceManager.GetString("P3_REP_PASS", resourceCulture);
            }
        }

        public static string P3_ISSUE
        {
            get
            {
                return ResourceManager.GetString("P3_ISSUE", resourceCulture);
            }
        }

        public static string P3_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("P3_COMPLETE", resourceCulture);
            }
        }

        public static string P3_WAIT
        {
            get
            {
                return ResourceManager.GetString("P3_WAIT", resourceCulture);
            }
        }

        public static string P3_ISSUE_MERGE
        {
            get
            {
                return ResourceManager.GetString("P3_ISSUE_MERGE", resourceCulture);
            }
        }

        public static string P3_ISSUE_PROTECTION
        {
            get
            {
                return ResourceManager.GetString("P3_ISSUE_PROTECTION", resourceCulture);
            }
        }

        public static string VMP_COPY
        {
            get
            {
                return ResourceManager.GetString("VMP_COPY", resourceCulture);
            }
        }

        public static string VMP_STRING1
        {
            get
            {
                return ResourceManager.GetString("VMP_STRING1", resourceCulture);
            }
        }

        public static string VMP_STRING2
        {
            get
            {
                return ResourceManager.GetString("VMP_STRING2", resourceCulture);
            }
        }

        public static string VMP_STRING3
        {
            get
            {
                return ResourceManager.GetString("VMP_STRING3", resourceCulture);
            }
        }

        public static string VMP_DATA
        {
            get
            {
                return ResourceManager.GetString("VMP_DATA", resourceCulture);
            }
        }

        public static string S3D_SUP
        {
            get
            {
                return ResourceManager.GetString("S3D_SUP", resourceCulture);
            }
        }

        public static string S3D_INF
        {
            get
            {
                return ResourceManager.GetString("S3D_INF", resourceCulture);
            }
        }

        public static string S3D_WARN
        {
            get
            {
                return ResourceManager.GetString("S3D_WARN", resourceCulture);
            }
        }

        public static string S3D_STEP
        {
            get
            {
                return ResourceManager.GetString("S3D_STEP", resourceCulture);
            }
        }

        public static string S3D_ERR
        {
            get
            {
                return ResourceManager.GetString("S3D_ERR", resourceCulture);
            }
        }

        public static string S3D_QUEST
        {
            get
            {
                return ResourceManager.GetString("S3D_QUEST", resourceCulture);
            }
        }

        public static string S3D_ABORT
        {
            get
            {
                return ResourceManager.GetString("S3D_ABORT", resourceCulture);
            }
        }

        public static string SMPP_ANGLE
        {
            get
            {
                return ResourceManager.GetString("SMPP_ANGLE", resourceCulture);
            }
        }

        public static string SMPP_SELECT
        {
            get
            {
                return ResourceManager.GetString("SMPP_SELECT", resourceCulture);
            }
        }

        public static string SMASK_TITLE
        {
            get
            {
                return ResourceManager.GetString("SMASK_TITLE", resourceCulture);
            }
        }

        public static string START_SHOW_AGAIN
        {
            get
            {
                return ResourceManager.GetString("START_SHOW_AGAIN", resourceCulture);
            }
        }

        public static string TOR_SX
        {
            get
            {
                return ResourceManager.GetString("TOR_SX", resourceCulture);
            }
        }

        public static string TOR_DX
        {
            get
            {
                return ResourceManager.GetString("TOR_DX", resourceCulture);
            }
        }

        public static string TOR_JUP
        {
            get
            {
                return ResourceManager.GetString("TOR_JUP", resourceCulture);
            }
        }

        public static string TOR_JDN
        {
            get
            {
                return ResourceManager.GetString("TOR_JDN", resourceCulture);
            }
        }

        public static string TOR_JCEN
        {
            get
            {
                return ResourceManager.GetString("TOR_JCEN", resourceCulture);
            }
        }

        public static string TOR_SELECT_JUSTIFY
        {
            get
            {
                return ResourceManager.GetString("TOR_SELECT_JUSTIFY", resourceCulture);
            }
        }

        public static string ELEVTEXT_ERR_DIFFERENT_Z
        {
            get
            {
                return ResourceManager.GetString("ELEVTEXT_ERR_DIFFERENT_Z", resourceCulture);
            }
        }

        public static string _ELEVTEXT_NO_ENT
        {
            get
            {
                return ResourceManager.GetString("_ELEVTEXT_NO_ENT", resourceCulture);
            }
        }

        public static string SELECT_ISOLINE
        {
            get
            {
                return ResourceManager.GetString("SELECT_ISOLINE", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap wait
        {
            get
            {
                object obj = ResourceManager.GetObject("wait", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
