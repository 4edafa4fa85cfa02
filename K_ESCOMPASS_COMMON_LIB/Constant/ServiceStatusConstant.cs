/*
 * Declares one nested enum per service operation, each listing the outcomes that operation can
 * report. No member sets an explicit value, so each member's number is its position: the first
 * member is 0 and is also the default value of its enum. Which member comes first varies, for
 * example ERROR in A001_CHANGE_PASSWORD, NORMAL in C031_GET_BUKEN_SETEI and OK in
 * E010_COPY_UCHIWAKE_MEISAI_DATA, so a default status reads differently per enum. Inserting or
 * reordering members renumbers every later member. The enums are distinct types, so values from
 * two of them compare only after a cast.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// サービスの処理結果ステータス (one enum per operation; returned to the client in the ServiceStatus header)
    /// </summary>
    public static class ServiceStatusConstant
    {
        /// <summary>
        /// ERROR is 0 and NORMAL is 1, so default(A001_CHANGE_PASSWORD) is ERROR.
        /// </summary>
        public enum A001_CHANGE_PASSWORD
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0 and NORMAL is 1, so an unassigned field of this type holds ERROR.
        /// </summary>
        public enum A001_CHECK_DATA_BASE_STATE
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum A001_CHECK_IIS_SERVICE
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0 and NORMAL is 1; casting 2 or more gives a value with no name.
        /// </summary>
        public enum A001_CHECK_USER
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1, and the default is ERROR.
        /// </summary>
        public enum A001_CLEAR_LOGIN_INFO
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum A001_GET_HAITA_DETAIL
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0 and NORMAL is 1; ToString on the default value returns "ERROR".
        /// </summary>
        public enum A001_START_SERVICE
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum A001_UPDATE_LOGIN_DATE
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1, and the default is ERROR.
        /// </summary>
        public enum A002_CHECK_LICENSE
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum A002_LOGIN
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum A002_LOGOUT
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// The second member is START rather than NORMAL: ERROR is 0 and START is 1.
        /// </summary>
        public enum B010_GET_BANGO_TYPE_DATA
        {
            ERROR,
            START
        }

        /// <summary>
        /// ERROR is 0 and START is 1, the same numbers as B010_GET_BANGO_TYPE_DATA, though the two
        /// remain separate types.
        /// </summary>
        public enum B010_GET_BANGO_TYPE_MST_DATA
        {
            ERROR,
            START
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum B010_GET_BUKEN_RIREKI_RET
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1, and the default is ERROR.
        /// </summary>
        public enum B010_GET_PROJECT_BUKEN_INF
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum B010_GET_SYS_COMMON_DATE
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, START is 1.
        /// </summary>
        public enum B010_GET_UCHIWAKE_KIGO_DATA
        {
            ERROR,
            START
        }

        /// <summary>
        /// ERROR is 0, START is 1.
        /// </summary>
        public enum B010_GET_UCHIWAKE_KIGO_MST_DATA
        {
            ERROR,
            START
        }

        /// <summary>
        /// ERROR is 0 and START is 1, so the default is ERROR.
        /// </summary>
        public enum B010_GET_YOSAN_MST
        {
            ERROR,
            START
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum B010_MST_SHUTSURYOKU
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// Has three members: DB_ERROR is 0, FAILURE is 1 and SUCCESS is 2, so the default is
        /// DB_ERROR rather than FAILURE.
        /// </summary>
        public enum B010_MST_TORIKOMI
        {
            DB_ERROR,
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum B010_SET_BUKEN_RIREKI
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum B010_WRITE_BANGO_TYPE_MST_DATA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum B010_WRITE_UCHIWAKE_KIGO_MST_DATA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1, and the default is ERROR.
        /// </summary>
        public enum B010_WRITE_YOSAN_MST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum C000_GET_PROJECT_INF
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum C000_GET_USERMST_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// Uses the short names ERR (0) and NOR (1), so ToString yields "ERR" or "NOR".
        /// </summary>
        public enum C010_CHANGE_SHITENKAN_HYOJI_MODE
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_GEPPO
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_GEPPO_DETAIL
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_GEPPO_DETAIL_HEADER
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1, and the default is ERR.
        /// </summary>
        public enum C010_GET_CP_GAIYO
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_GET_EDITING_STATE
        {
            ERR,
            NOR
        }

        /// <summary>
        /// DATA_GET_ERR is 0, ERR is 1 and NOR is 2, so here the default is DATA_GET_ERR, and NOR
        /// is 2 rather than 1.
        /// </summary>
        public enum C010_GET_PROJECT_BUKEN_DATA_LIST
        {
            DATA_GET_ERR,
            ERR,
            NOR
        }

        /// <summary>
        /// NOR is the only member, value 0, so it is also the default and no other value has a
        /// name.
        /// </summary>
        public enum C010_GET_SERVER_VERSION
        {
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_MOVE_FOLDER
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_READ_HDD_VOLUME
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_READ_MST_JUCHU
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0 and NOR is 1; B010_SET_BUKEN_RIREKI uses ERROR and NORMAL at the same numbers.
        /// </summary>
        public enum C010_SET_BUKEN_RIREKI
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_UPDATE_KANRI_SPREAD
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C010_UPDATE_SHUKEI_SPREAD
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C020_CHECK_DATA_SIZE_INF
        {
            ERR,
            NOR
        }

        /// <summary>
        /// ERR is 0, NOR is 1.
        /// </summary>
        public enum C020_OPTIMIZE_DATA_INF
        {
            ERR,
            NOR
        }

        /// <summary>
        /// NG is 0, NORMAL is 1.
        /// </summary>
        public enum C020_UPDATE_PROJECT_INF
        {
            NG,
            NORMAL
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_CHECK_DUPLICATE_BUKEN_NM
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_CHK_BUKEN_CODE
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_CHK_TASHITENUSER
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_DELETE_HACHUSAKI_HYOKA
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// Five members numbered 0 to 4: FAIL 0, GET_BUKEN_INF 1, GET_BUKEN_INF_ERROR 2,
        /// GET_BUKEN_INF_IS_NULL 3 and SUCCESS 4. Inserting one before SUCCESS would move it to 5.
        /// </summary>
        public enum C030_GET_BUKEN_INF
        {
            FAIL,
            GET_BUKEN_INF,
            GET_BUKEN_INF_ERROR,
            GET_BUKEN_INF_IS_NULL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_GET_GAIYO_BUNSEKI
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_HACHUSAKI_DELETE
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_HACHUSAKI_HYOKA_KENSAKU
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_HACHUSAKI_KENSAKU
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_READ_HACHUSAKI_HYOKA
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, NOT_MST_HACHUSAKI 1, RETURN 2 and SUCCESS 3, and the default is FAIL.
        /// </summary>
        public enum C030_READ_MST_HACHUSAKI
        {
            FAIL,
            NOT_MST_HACHUSAKI,
            RETURN,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_READ_SEKO_JISEKI_BUKEN
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_READ_TOTAL_SHOKEIHI
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_UPDATE_BUKEN_INF
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_UPDATE_HACHUSAKI
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_UPDATE_TOGO_CHECK
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, SUCCESS is 1.
        /// </summary>
        public enum C030_WRITE_HACHUSAKI_HYOKA
        {
            FAIL,
            SUCCESS
        }

        /// <summary>
        /// NORMAL comes first here: NORMAL is 0 and SQL_ERROR is 1, so the default value is NORMAL,
        /// not an error.
        /// </summary>
        public enum C031_GET_BUKEN_SETEI
        {
            NORMAL,
            SQL_ERROR
        }

        /// <summary>
        /// NORMAL is 0 and SQL_ERROR is 1, so the default is NORMAL.
        /// </summary>
        public enum C031_GET_KAGAMI_YOKOSHO
        {
            NORMAL,
            SQL_ERROR
        }

        /// <summary>
        /// NORMAL is 0, SQL_ERROR is 1.
        /// </summary>
        public enum C031_GET_KINGAKU_KEISAN
        {
            NORMAL,
            SQL_ERROR
        }

        /// <summary>
        /// NORMAL is 0, SQL_ERROR is 1.
        /// </summary>
        public enum C031_GET_PRINT_SETEI
        {
            NORMAL,
            SQL_ERROR
        }

        /// <summary>
        /// NORMAL is 0, SQL_ERROR is 1.
        /// </summary>
        public enum C031_GET_UKEOISHA_LIST
        {
            NORMAL,
            SQL_ERROR
        }

        /// <summary>
        /// NORMAL is 0 and SQL_ERROR is 1, so the default is NORMAL.
        /// </summary>
        public enum C031_WRITE_BUKEN_SETEI
        {
            NORMAL,
            SQL_ERROR
        }

        /// <summary>
        /// Unlike the C031 enums above, the error member comes first: INSERT_ERROR is 0 and NORMAL
        /// is 1.
        /// </summary>
        public enum C031_WRITE_KAGAMI_YOKOSHO
        {
            INSERT_ERROR,
            NORMAL
        }

        /// <summary>
        /// DB_ERROR is 0, NORMAL_END is 1.
        /// </summary>
        public enum C040_WRITE_PROJECT_BUKEN_DEL_FLG
        {
            DB_ERROR,
            NORMAL_END
        }

        /// <summary>
        /// DB_ERROR is 0, NORMAL_END is 1.
        /// </summary>
        public enum C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR
        {
            DB_ERROR,
            NORMAL_END
        }

        /// <summary>
        /// DB_ERROR is 0, NORMAL_END is 1.
        /// </summary>
        public enum C050_DELETE_PROJECT_BUKEN_TREE
        {
            DB_ERROR,
            NORMAL_END
        }

        /// <summary>
        /// NODATA is 0, NORMAL_END 1 and DB_ERROR 2. DB_ERROR comes last here, while in the
        /// neighbouring C050 enums it is 0.
        /// </summary>
        public enum C050_GET_PROJECT_BUKEN_DEL_FLG_LIST
        {
            NODATA,
            NORMAL_END,
            DB_ERROR
        }

        /// <summary>
        /// DB_ERROR is 0, NORMAL_END is 1.
        /// </summary>
        public enum C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST
        {
            DB_ERROR,
            NORMAL_END
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum C061_DEL_BUKEN_COLLECTION_HAITA
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum C061_EXPORT_PROJECT_BUKEN
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum C061_SET_BUKEN_COLLECTION_HAITA
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum C062_CHECK_PROJECT_BUKEN
        {
            NG,
            OK
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum C062_IMPORT_PROJECT_BUKEN
        {
            NG,
            OK
        }

        /// <summary>
        /// DATA_DELETE_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum C100_DELETE_FILE
        {
            DATA_DELETE_ERR,
            NORMAL
        }

        /// <summary>
        /// ERR_0002 is 0 and NORMAL is 1, so the default is ERR_0002.
        /// </summary>
        public enum C100_DOWNLOAD_FILE
        {
            ERR_0002,
            NORMAL
        }

        /// <summary>
        /// DATA_GET_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum C100_GET_FILE_LIST
        {
            DATA_GET_ERR,
            NORMAL
        }

        /// <summary>
        /// NORMAL is the only member, value 0 and also the default.
        /// </summary>
        public enum C100_GET_PROJECT_BUKEN_LIST
        {
            NORMAL
        }

        /// <summary>
        /// DATA_REGIST_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum C100_REGIST_LINK
        {
            DATA_REGIST_ERR,
            NORMAL
        }

        /// <summary>
        /// EXECPTION_ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum C100_UPLOAD_FILE
        {
            EXECPTION_ERROR,
            NORMAL
        }

        /// <summary>
        /// GET_DATA_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum C120_GET_BUKEN_SETEI
        {
            GET_DATA_ERROR,
            SUCCESS
        }

        /// <summary>
        /// EXCEPTION is 0, SUCCESS is 1.
        /// </summary>
        public enum C120_UPDATE_BUKEN_SETEI
        {
            EXCEPTION,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum C130_SYSTEM_MST_EXPORT
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR_PROCEDURE is 0 and NONE is 1, so the default is ERROR_PROCEDURE, not NONE.
        /// </summary>
        public enum C131_SYSTEM_MST_IMPORT
        {
            ERROR_PROCEDURE,
            NONE
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_KAMOKU_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SAIMOKU_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// NO_DATA is 0 and OK is 1, so the default is NO_DATA.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SEDAI_LIST
        {
            NO_DATA,
            OK
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SHUMOKU_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D000_DATA_IMPORT_GET_YOTO_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// Has four members: DB_ERROR 0, ERROR_DATA 1, IMPORT_SUCCESS 2 and WORK_END 3, so the
        /// default is DB_ERROR.
        /// </summary>
        public enum D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA
        {
            DB_ERROR,
            ERROR_DATA,
            IMPORT_SUCCESS,
            WORK_END
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAILED is 0, GETE_SIZE_NORMAL is 1.
        /// </summary>
        public enum D080_READ_SHITA_MITSUMORI_TOROKU_INF
        {
            FAILED,
            GETE_SIZE_NORMAL
        }

        /// <summary>
        /// FAILED is 0, GETE_SIZE_NORMAL is 1.
        /// </summary>
        public enum D080_READ_TORIKOMISAKI_UCHIWAKE_NO
        {
            FAILED,
            GETE_SIZE_NORMAL
        }

        /// <summary>
        /// FAILED is 0, GETE_SIZE_NORMAL is 1.
        /// </summary>
        public enum D080_WRITE_SHITA_MITSUMORI_TORIKOMI
        {
            FAILED,
            GETE_SIZE_NORMAL
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// EXCEPTION is 0, TASK_SUCCEEDED is 1.
        /// </summary>
        public enum E010_ADD_HAITA
        {
            EXCEPTION,
            TASK_SUCCEEDED
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_CAN_HAVE_CHILDREN
        {
            NG,
            OK
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_CAN_MOVE_UCHIWAKE
        {
            NG,
            OK
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_CHANGE_KAISO_KBN
        {
            NG,
            OK
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_CHANGE_SURYO_IKATSU
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0 and SUCCESS is 1, unlike the PROCESS_NORMAL pairs beside it.
        /// </summary>
        public enum E010_CHANGE_SURYO_SHOSUKETA_IKATSU
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_CHANGE_TANKA_IKATSU
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// NORMALLY is the only member, value 0 and the default.
        /// </summary>
        public enum E010_CHECK_SEDAI_NO
        {
            NORMALLY
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_CHECK_SURYO_DECIMAL
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_CHECK_UCHIWAKE_MEISAI_KAI
        {
            NG,
            OK
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_CHG_KAMOKUBETSU_MODE
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_CONVERT_DATA_TO_20
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_CONVERT_DATA_TO_32
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// OK comes first: OK is 0 and PARAMETER_ERROR is 1, so the default value is OK.
        /// </summary>
        public enum E010_COPY_UCHIWAKE_MEISAI_DATA
        {
            OK,
            PARAMETER_ERROR
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_CREATE_BUKEN_CD_SHUKEI
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_CUT_SPACE
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_DELETE_ALL_SAIYO_GYOSHA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_DELETE_COMMA
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_DELETE_COMMENT_P
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_DELETE_SAIYO_GYOSHA_TANKA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_DELETE_SHOSU_ZERO
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// EXCEPTION is 0, TASK_SUCCEEDED is 1.
        /// </summary>
        public enum E010_DEL_HAITA
        {
            EXCEPTION,
            TASK_SUCCEEDED
        }

        /// <summary>
        /// EXCEPTION is 0, TASK_SUCCEEDED is 1.
        /// </summary>
        public enum E010_DEL_HAITA_INFO
        {
            EXCEPTION,
            TASK_SUCCEEDED
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_ALL_CHILD_MEISAI_INF
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_BESHI_OYA_TREE
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_GET_BUKEN_INITIALIZE_DATA
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_DISP_COL_HEADER
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_DISP_COL_PATTERN
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_EXCEL_REUPTAKE
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_GET_GAIBU_MEISAI_DATA_DETAIL
        {
            NG,
            OK
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_GET_GAIBU_MEISAI_DATA_TEKIYO
        {
            NG,
            OK
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_GROUP_SIMULATION_DATA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_GYOUSHABETSU_MEISAI_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ABNORMAL is 0, NG 1, NORMAL 2 and OK 3. These are four distinct values, so a test for
        /// NORMAL does not match OK.
        /// </summary>
        public enum E010_GET_HAITA_INFO
        {
            ABNORMAL,
            NG,
            NORMAL,
            OK
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_GET_HASU_INFO
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_HIKAKU_MEISAI_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_KAKERITSU_HENSHU
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// CAN_NOT_READ_DB is 0, ERROR 1, SUCCEEDED 2 and SUCCESS 3. SUCCEEDED and SUCCESS are
        /// different values, so a check for one misses the other.
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST
        {
            CAN_NOT_READ_DB,
            ERROR,
            SUCCEEDED,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_MEISAI_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// CAN_NOT_READ_DB is 0, SUCCEEDED is 1.
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_MEISAI_LIST_LCA
        {
            CAN_NOT_READ_DB,
            SUCCEEDED
        }

        /// <summary>
        /// FAILED is 0, NORMAL is 1.
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_MEISAI_TREE
        {
            FAILED,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, FAIL 1, NORMALLY 2 and SUCCESS 3, and the default is ERROR.
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST
        {
            ERROR,
            FAIL,
            NORMALLY,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_SHITA_MEISAI_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_SHUKEI_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_SIM_MEISAI_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_KAMOKU_SHITA_MITSUMORI_GYOSHA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_LCA_MATCH
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_LCA_MST_GAKUSHU
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_GET_MAKER_LIST
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// ERROR_READ is 0, SUCCSESS_READ is 1.
        /// </summary>
        public enum E010_GET_MEISAI_DALRIVO_BIKO
        {
            ERROR_READ,
            SUCCSESS_READ
        }

        /// <summary>
        /// Twelve members numbered 0 to 11 in declared order, from DATA_REED_ERR (0) to
        /// SUCCSESS_READ (11). Pairs such as ERR (4) and ERROR (5) are distinct values.
        /// </summary>
        public enum E010_GET_MEISAI_DATA
        {
            DATA_REED_ERR,
            E000,
            E010_ERR_GET_MEISAI,
            E010_NORMAL_END,
            ERR,
            ERROR,
            EXCEPTION,
            NG,
            /// <summary>
            /// Here NORMAL is 8, NORMAL_END 9 and OK 10, so each needs its own comparison.
            /// </summary>
            NORMAL,
            NORMAL_END,
            OK,
            SUCCSESS_READ
        }

        /// <summary>
        /// DATA_SELECT_NG is 0, NG_DB 1, NORMAL 2 and OK 3.
        /// </summary>
        public enum E010_GET_MEISAI_DATA_DETAIL
        {
            DATA_SELECT_NG,
            NG_DB,
            NORMAL,
            OK
        }

        /// <summary>
        /// E002 is 0, ERROR_READ 1 and READ_ERROR 2, so the default is E002.
        /// </summary>
        public enum E010_GET_MEISAI_DATA_INF
        {
            E002,
            ERROR_READ,
            READ_ERROR
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_GET_MEISAI_DATA_OTHER
        {
            NG,
            OK
        }

        /// <summary>
        /// DB_ERROR is 0, NORMAL_END 1, SELECT_ERROR 2 and SUCCESS 3.
        /// </summary>
        public enum E010_GET_MEISAI_DATA_TEKIYO
        {
            DB_ERROR,
            NORMAL_END,
            SELECT_ERROR,
            SUCCESS
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_GET_MEISAI_INF_AND_DETAIL
        {
            NG,
            OK
        }

        /// <summary>
        /// INIT_MEISAI_INF_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum E010_GET_MEISAI_INIT_DATA
        {
            INIT_MEISAI_INF_ERR,
            NORMAL
        }

        /// <summary>
        /// INIT_KOHI_DETAIL_INF_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum E010_GET_MEISAI_INIT_DATA_REPLACE
        {
            INIT_KOHI_DETAIL_INF_ERR,
            NORMAL
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_GET_MEISAI_KAI_DATA
        {
            NG,
            OK
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_GET_MITSUMORI_INITIALIZE_DATA
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// As in E010_COPY_UCHIWAKE_MEISAI_DATA, OK is 0 and PARAMETER_ERROR is 1, so the default
        /// is OK.
        /// </summary>
        public enum E010_GET_MITSUMORI_TREE
        {
            OK,
            PARAMETER_ERROR
        }

        /// <summary>
        /// CAN_NOT_READ_DB is 0, SUCCEEDED is 1.
        /// </summary>
        public enum E010_GET_MST_LCA
        {
            CAN_NOT_READ_DB,
            SUCCEEDED
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_GET_SEDAI_NO
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_SHIBORIKOMI_MEISAI_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_SHITA_MITSUMORI_GYOSHA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_GET_TOU_MST_INF_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// DATA_REED_ERR is 0, EXCEPTION 1, SUCCESS 2 and TASK_SUCCEEDED 3.
        /// </summary>
        public enum E010_GET_UCHIWAKE_DATA
        {
            DATA_REED_ERR,
            EXCEPTION,
            SUCCESS,
            TASK_SUCCEEDED
        }

        /// <summary>
        /// DATA_REED_ERR is 0 and SUCCESS is 1, while SUCCESS is 2 in E010_GET_UCHIWAKE_DATA.
        /// </summary>
        public enum E010_GET_UCHIWAKE_INF_DATA
        {
            DATA_REED_ERR,
            SUCCESS
        }

        /// <summary>
        /// NG is 0, OK is 1.
        /// </summary>
        public enum E010_GET_UCHIWAKE_INIT_DATA
        {
            NG,
            OK
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_KAISO_IDO_DOWN
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_KAISO_IDO_UP
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_KAMOKU_HAITA_LOCK
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_KAMOKU_HAITA_UNLOCK
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_MEISAI_ADD_UP
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_MOTOTEI_COPY_CLEAR
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_MOTOTEI_COPY_CLEAR_DALRIVO
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_READ_BUKEN_INF_GAIBU
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_READ_MAX_MEISAI_KAISO
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E010_READ_MAX_UCHIWAKE_KAISO
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_READ_MEISAI_ALL
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_REGIST_TANKA
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_SORT_IKATSU
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_SURYO_MINUS
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_UNDER_LEVEL_TANKA_RT_HASU_CHOSEI_IKATSU_CHANGE
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_UPDATE_HYOJI_TANKA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_UPDATE_KAKERITSU_HENSHU
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_UPDATE_NEBIKI_IKATSU_CALC
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_UPDATE_SAIYO_GYOSHA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E010_UPSERT_BUKEN_SETEI
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_GROUP_SIMULATION_DATA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_KAMOKUBETSU_MEISAI
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_LCA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_MEISAI_ALL_DATA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// EXEC_MITSUMORI_WRITE_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum E010_WRITE_MITSUMORI_DATA
        {
            EXEC_MITSUMORI_WRITE_ERR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_SHITA_MITSUMORI_DATA
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum E010_WRITE_TOU_MST_INF_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E012_GET_BUZAI_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E012_GET_BUZAI_LIST_MEISHO_TEKIYO_CD
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E012_GET_BUZAI_TREE
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E012_GET_ISSHIKI_UWAGAKI_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E012_UPDATE_TEI_KAKERITSU_B
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E013_GET_MST_SETSUBI_IKATSU_B_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E013_GET_UCHIWAKE_KEIHI_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E013_GET_UCHIWAKE_ROMU_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERR is 0, NORMAL_END is 1.
        /// </summary>
        public enum E014_GET_KOHI_DETAIL_INITIAL_LIST
        {
            ERR,
            NORMAL_END
        }

        /// <summary>
        /// ERR is 0, NORMAL_END is 1.
        /// </summary>
        public enum E014_GET_MEISAI_SHOSAI_LIST
        {
            ERR,
            NORMAL_END
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL is 1.
        /// </summary>
        public enum E015_DELETE_MY_JOKEN
        {
            ABNORMAL,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL is 1.
        /// </summary>
        public enum E015_GET_HACHUSAKI_HYOKA_LIST
        {
            ABNORMAL,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL is 1.
        /// </summary>
        public enum E015_GET_HANYO_KENSAKU_LIST
        {
            ABNORMAL,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E015_GET_MEISAI_GENKA_DATA
        {
            ABNORMAL,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E015_GET_MEISAI_INF_DATA
        {
            ABNORMAL,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL is 1.
        /// </summary>
        public enum E015_GET_MEISAI_TANKA_KINGAKU
        {
            ABNORMAL,
            NORMAL
        }

        /// <summary>
        /// Has no ABNORMAL member: NORMAL is 0 and NO_DATA is 1, so the default is NORMAL.
        /// </summary>
        public enum E015_GET_MY_JOKEN
        {
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL is 1.
        /// </summary>
        public enum E015_GET_MY_JOKEN_LIST
        {
            ABNORMAL,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E015_GET_UCHIWAKE_INF_DATA
        {
            ABNORMAL,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST
        {
            ABNORMAL,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ABNORMAL is 0 and NORMAL is 1, with no NO_DATA member.
        /// </summary>
        public enum E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO
        {
            ABNORMAL,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL is 1.
        /// </summary>
        public enum E015_WRITE_MY_JOKEN
        {
            ABNORMAL,
            NORMAL
        }

        /// <summary>
        /// EXCEPTION is 0, SEIJO is 1.
        /// </summary>
        public enum E016_GET_KEISAN_PATTERN_LIST
        {
            EXCEPTION,
            SEIJO
        }

        /// <summary>
        /// EXCEPTION is 0, SEIJO is 1.
        /// </summary>
        public enum E016_WRITE_KEISAN_PATTERN
        {
            EXCEPTION,
            SEIJO
        }

        /// <summary>
        /// EXCEPTION is 0, SEIJO is 1.
        /// </summary>
        public enum E020_CALC_ISHHIKIMONO_JIDO
        {
            EXCEPTION,
            SEIJO
        }

        /// <summary>
        /// EXCEPTION is 0, SEIJO is 1.
        /// </summary>
        public enum E020_CALC_ISHHIKIMONO_JIDO2
        {
            EXCEPTION,
            SEIJO
        }

        /// <summary>
        /// EXCEPTION is 0, SEIJO is 1.
        /// </summary>
        public enum E020_CHECK_CODE
        {
            EXCEPTION,
            SEIJO
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E030_GYOSHA_LIST
        {
            ERROR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E030_GYOSHA_SEARCH_RESULT
        {
            ERROR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E030_SHITAMI_BUKEN_LIST
        {
            ERROR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// EXCEPTION is 0, NODATA 1 and SEIJO 2.
        /// </summary>
        public enum E044_GET_BUI_LIST
        {
            EXCEPTION,
            NODATA,
            SEIJO
        }

        /// <summary>
        /// EXCEPTION is 0, NODATA 1 and SEIJO 2.
        /// </summary>
        public enum E044_GET_USER_CD_LIST
        {
            EXCEPTION,
            NODATA,
            SEIJO
        }

        /// <summary>
        /// FAILURE is 0, NODATA 1 and SUCCESS 2.
        /// </summary>
        public enum E045_GET_MST_KEN_MEISHO_LIST
        {
            FAILURE,
            NODATA,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, NODATA 1 and SUCCESS 2.
        /// </summary>
        public enum E045_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE
        {
            FAILURE,
            NODATA,
            SUCCESS
        }

        /// <summary>
        /// Has no NODATA member, so SUCCESS is 1 here but 2 in the E045 read enums; FAILURE is 0.
        /// </summary>
        public enum E045_WRITE_MST_KEN_MEISHO
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, NODATA 1 and SUCCESS 2.
        /// </summary>
        public enum E046_GET_MST_KEN_TEKIYO_LIST
        {
            FAILURE,
            NODATA,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, NODATA 1 and SUCCESS 2.
        /// </summary>
        public enum E046_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE
        {
            FAILURE,
            NODATA,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum E046_WRITE_MST_KEN_TEKIYO
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, NODATA 1 and SUCCESS 2.
        /// </summary>
        public enum E047_GET_BUBUN_LIST
        {
            FAILURE,
            NODATA,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, NODATA 1 and SUCCESS 2.
        /// </summary>
        public enum E048_GET_TYPE_LIST
        {
            FAILURE,
            NODATA,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E049_GET_HEYA_LIST
        {
            ERROR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E050_GET_MST_KEN_TANKA_LIST
        {
            ERROR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum E050_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE
        {
            ERROR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E050_WRITE_MST_KEN_TANKA
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// NG is 0, NO_DATA 1 and OK 2.
        /// </summary>
        public enum E055_GET_MST_GAIBU_TANKA_LIST
        {
            NG,
            NO_DATA,
            OK
        }

        /// <summary>
        /// NG is 0, NO_DATA 1 and OK 2.
        /// </summary>
        public enum E055_GET_MST_GAIBU_TANKA_TREE
        {
            NG,
            NO_DATA,
            OK
        }

        /// <summary>
        /// NG is 0 and OK is 1, whereas OK is 2 in the two E055 enums above.
        /// </summary>
        public enum E055_WRITE_MST_GAIBU_TANKA_LIST
        {
            NG,
            OK
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E080_UPDATE_TANKA_JIDO
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// ERROR is 0, PROCESS_NORMAL is 1.
        /// </summary>
        public enum E080_UPDATE_TANKA_JIDO_DALRIVO
        {
            ERROR,
            PROCESS_NORMAL
        }

        /// <summary>
        /// FAIL is 0, NORMALLY is 1.
        /// </summary>
        public enum E085_DELETE_SURYO_ZERO
        {
            FAIL,
            NORMALLY
        }

        /// <summary>
        /// RET_NG is 0, RET_OK is 1.
        /// </summary>
        public enum E100_HYOSHI_INSATSU
        {
            RET_NG,
            RET_OK
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E120_GET_MEISAI_GAKUSHU_KAISHA_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E120_GET_MEISAI_GAKUSHU_TOROKU_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E120_SET_APPLICATE_RECOG
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum E120_SET_MEISAI_GAKUSHU
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// F010_00 is 0 and F010_01 is 1, so the default is F010_00.
        /// </summary>
        public enum F010_GET_SIMULATION_DATA
        {
            F010_00,
            F010_01
        }

        /// <summary>
        /// F010_00 is 0, F010_01 is 1.
        /// </summary>
        public enum F010_GET_SIMULATION_TREE
        {
            F010_00,
            F010_01
        }

        /// <summary>
        /// F010_00 is 0, F010_01 is 1.
        /// </summary>
        public enum F010_GROUP_SIMULATION_DATA_GET
        {
            F010_00,
            F010_01
        }

        /// <summary>
        /// F010_00 is 0, F010_01 is 1.
        /// </summary>
        public enum F010_SIMULATION_GET_RT
        {
            F010_00,
            F010_01
        }

        /// <summary>
        /// F010_00 is 0, F010_01 1, FAILURE 2 and SUCCESS 3.
        /// </summary>
        public enum F010_UPDATE_SIMULATION_DATA
        {
            F010_00,
            F010_01,
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// E is 0 and OK is 1.
        /// </summary>
        public enum G010_GET_BUKKEN_UCHIWAKE_TREE
        {
            E,
            OK
        }

        /// <summary>
        /// E is 0, OK is 1.
        /// </summary>
        public enum G010_GET_PRINT_SETEI_MST_DATA
        {
            E,
            OK
        }

        /// <summary>
        /// E is 0, OK is 1.
        /// </summary>
        public enum G010_GET_PRINT_SETTEI_DATA
        {
            E,
            OK
        }

        /// <summary>
        /// OK is the only member, value 0 and the default.
        /// </summary>
        public enum G010_GET_UCHIWKE_KIGO_SETEI_DATA
        {
            OK
        }

        /// <summary>
        /// E is 0, OK is 1.
        /// </summary>
        public enum G010_WRITE_PRINT_SETEI_MST_DATA
        {
            E,
            OK
        }

        /// <summary>
        /// E is 0, OK is 1.
        /// </summary>
        public enum G010_WRITE_PRINT_SETTEI_DATA
        {
            E,
            OK
        }

        /// <summary>
        /// FAILED is 0, GETE_SIZE_NORMAL is 1.
        /// </summary>
        public enum G020_GET_SIZAI_BUNRUI_LIST
        {
            FAILED,
            GETE_SIZE_NORMAL
        }

        /// <summary>
        /// FAILED is 0, GETE_SIZE_NORMAL is 1.
        /// </summary>
        public enum G030_GET_SHUKEI_LIST
        {
            FAILED,
            GETE_SIZE_NORMAL
        }

        /// <summary>
        /// FAILED is 0, GETE_SIZE_NORMAL is 1.
        /// </summary>
        public enum G040_GET_MUNEBETSU_SHUKEI
        {
            FAILED,
            GETE_SIZE_NORMAL
        }

        /// <summary>
        /// Members are mixed case, Error 0 and Normal 1. ToString returns "Error" or "Normal", and
        /// Enum.Parse is case-sensitive by default, so "ERROR" would not parse.
        /// </summary>
        public enum G050_GET_HIKAKU_LIST
        {
            Error,
            Normal
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum G060_GET_BUNSEKIHYO_LIST
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum G060_GET_BUNSEKIHYO_MEISAI
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum G060_GET_GASSAN_UPDATE
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum G060_SET_KAISHA_DISP
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum G070_BUNSEKIHIKAKUHYO
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// Error is 0 and Normal is 1, mixed case as in G050_GET_HIKAKU_LIST.
        /// </summary>
        public enum G090_GET_ZAIRYOHIKAKU_LIST
        {
            Error,
            Normal
        }

        /// <summary>
        /// ERR_NODATA is 0, ERR_UPDATECLASHING 1 and NORMAL 2.
        /// </summary>
        public enum G090_WRITE_BUNSEKI_SUBJECT
        {
            ERR_NODATA,
            ERR_UPDATECLASHING,
            NORMAL
        }

        /// <summary>
        /// DB_ERROR is 0, OK is 1.
        /// </summary>
        public enum H000_GET_DATA_EXPORT
        {
            DB_ERROR,
            OK
        }

        /// <summary>
        /// CHANGED is 0 and DB_ERROR is 1, so the default is CHANGED.
        /// </summary>
        public enum H000_GET_SHITAMITSUMORI_DATA
        {
            CHANGED,
            DB_ERROR
        }

        /// <summary>
        /// E is 0, ERROR 1, OK 2 and SUCCESS 3.
        /// </summary>
        public enum H040_EXCEL_FILE_TEIKYO
        {
            E,
            ERROR,
            OK,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum H040_GENKA_OUTPUT
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum H040_OUTEXCEL_SYNOMEX
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAILED is 0, NORMAL is 1.
        /// </summary>
        public enum H070_GET_KAI_HANTEI
        {
            FAILED,
            NORMAL
        }

        /// <summary>
        /// FAILED is 0, NORMAL is 1.
        /// </summary>
        public enum H070_GET_UPDATE_UCHIWAKE
        {
            FAILED,
            NORMAL
        }

        /// <summary>
        /// FAILED is 0, NORMAL is 1.
        /// </summary>
        public enum H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO
        {
            FAILED,
            NORMAL
        }

        /// <summary>
        /// FAILED is 0, NORMAL is 1.
        /// </summary>
        public enum H070_SHITAMITSUMORI_FILE_TEIKYO
        {
            FAILED,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum H080_MITSUMORI_GYOSHA_HIKAKUHYO
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum H130_SOLVIRIX_CSV_OUT
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum J010_BUKEN_PRICES_UPDATE
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum J020_GET_BUZAI_HENKAN_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum J020_GET_BUZAI_HENKAN_MEISAI_LIST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum J020_UP_BUZAI_HENKAN
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// COPY_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum J030_PJBK_COPY
        {
            COPY_ERROR,
            SUCCESS
        }

        /// <summary>
        /// DB_ERR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum K0A0_BUKEN_TANI
        {
            DB_ERR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum K0A0_GET_MEISAI_GAKUSHU_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// FAILED is 0, NORMAL 1 and NOT_FOUND 2.
        /// </summary>
        public enum K0A0_MST_CHOTATSU_BUNRUI
        {
            FAILED,
            NORMAL,
            NOT_FOUND
        }

        /// <summary>
        /// FAILED is 0, NORMAL 1 and NOT_FOUND 2.
        /// </summary>
        public enum K0A0_MST_KEISAN_PATTERN
        {
            FAILED,
            NORMAL,
            NOT_FOUND
        }

        /// <summary>
        /// FAILED is 0, NORMAL 1 and NOT_FOUND 2.
        /// </summary>
        public enum K0A0_MST_KOSU_SHUBETSU
        {
            FAILED,
            NORMAL,
            NOT_FOUND
        }

        /// <summary>
        /// DB_ERR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum K0A0_MST_KYOURYOKU_GYOUSHA
        {
            DB_ERR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// FAILED is 0, NORMAL 1 and NOT_FOUND 2.
        /// </summary>
        public enum K0A0_MST_MAKER
        {
            FAILED,
            NORMAL,
            NOT_FOUND
        }

        /// <summary>
        /// FAILED is 0, NORMAL 1 and NOT_FOUND 2.
        /// </summary>
        public enum K0A0_MST_MEISHO_BUNRUI
        {
            FAILED,
            NORMAL,
            NOT_FOUND
        }

        /// <summary>
        /// FAILED is 0, NORMAL 1 and NOT_FOUND 2.
        /// </summary>
        public enum K0A0_MST_MOJININSHIKI
        {
            FAILED,
            NORMAL,
            NOT_FOUND
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum K0A0_MST_SEDAI_EDIT_SEDAI_MST
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_WORKING 2.
        /// </summary>
        public enum K0A0_MST_SEDAI_GET_SEDAI_LIST
        {
            ERROR,
            NORMAL,
            NO_WORKING
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_WORKING 2.
        /// </summary>
        public enum K0A0_MST_SEKO
        {
            ERROR,
            NORMAL,
            NO_WORKING
        }

        /// <summary>
        /// ERROR is 0, NORMAL 1 and NO_WORKING 2.
        /// </summary>
        public enum K0A0_MST_SHITEN
        {
            ERROR,
            NORMAL,
            NO_WORKING
        }

        /// <summary>
        /// DB_ERR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum K0A0_MST_TANI
        {
            DB_ERR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// DB_ERR is 0, NORMAL 1 and NO_DATA 2.
        /// </summary>
        public enum K0A0_MST_TANI_HENKAN
        {
            DB_ERR,
            NORMAL,
            NO_DATA
        }

        /// <summary>
        /// The members are Japanese identifiers, which C# allows. データなし is 0 and the default, 正常終了
        /// is 1 and 異常終了 is 2, and ToString returns these names exactly as written.
        /// </summary>
        public enum K0A0_MST_TEI_KAKERITSU
        {
            データなし,
            正常終了,
            異常終了
        }

        /// <summary>
        /// EDIT_SUCCESS comes first, so it is 0 and the default value, and ERROR is 1.
        /// </summary>
        public enum K0A0_MST_UKEOISHA_EDIT_UKEOISHA_MST
        {
            EDIT_SUCCESS,
            ERROR
        }

        /// <summary>
        /// ERROR is 0, GET_SUCCESS 1 and NOT_FOUND 2.
        /// </summary>
        public enum K0A0_MST_UKEOISHA_GET_UKEOISHA_LIST
        {
            ERROR,
            GET_SUCCESS,
            NOT_FOUND
        }

        /// <summary>
        /// EDIT_SUCCESS is 0 and the default, and ERROR is 1.
        /// </summary>
        public enum K0A0_MST_USER_EDIT_USER_MST
        {
            EDIT_SUCCESS,
            ERROR
        }

        /// <summary>
        /// ERROR is 0, GET_SUCCESS 1 and NOT_FOUND 2.
        /// </summary>
        public enum K0A0_MST_USER_GET_USER_LIST
        {
            ERROR,
            GET_SUCCESS,
            NOT_FOUND
        }

        /// <summary>
        /// Has four members: EDIT_SUCCESS 0 (the default), ERROR 1, GET_SUCCESS 2 and NOT_FOUND 3.
        /// </summary>
        public enum K0A0_MST_YOTO
        {
            EDIT_SUCCESS,
            ERROR,
            GET_SUCCESS,
            NOT_FOUND
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum K0A0_WRITE_MEISAI_GAKUSHU_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// Uses PascalCase members: DataBaseAccessError 0, NotFound 1 and Success 2.
        /// </summary>
        public enum K0B0_GET_BUKEN_HASUKBN_LIST
        {
            DataBaseAccessError,
            NotFound,
            Success
        }

        /// <summary>
        /// DataBaseAccessError is 0, NotFound 1 and Success 2.
        /// </summary>
        public enum K0B0_GET_HASUKBN_LIST
        {
            DataBaseAccessError,
            NotFound,
            Success
        }

        /// <summary>
        /// DataBaseAccessError is 0, NotFound 1 and Success 2.
        /// </summary>
        public enum K0B0_GET_SEDAIKANRI_LIST
        {
            DataBaseAccessError,
            NotFound,
            Success
        }

        /// <summary>
        /// EDIT_SUCCESS is 0 and the default, then ERROR 1, GET_SUCCESS 2 and NOT_FOUND 3.
        /// </summary>
        public enum K0B0_MST_HANYO_MEISHO
        {
            EDIT_SUCCESS,
            ERROR,
            GET_SUCCESS,
            NOT_FOUND
        }

        /// <summary>
        /// EDIT_SUCCESS is 0 and the default, then ERROR 1, GET_SUCCESS 2 and NOT_FOUND 3.
        /// </summary>
        public enum K0B0_MST_HANYO_SUCHI
        {
            EDIT_SUCCESS,
            ERROR,
            GET_SUCCESS,
            NOT_FOUND
        }

        /// <summary>
        /// Six members numbered 0 to 5: DATA_NONE 0, DB_ERR 1, NORMAL 2, READ_FAILED 3,
        /// READ_SUCCESS 4 and SELECT_ZERO 5.
        /// </summary>
        public enum K0B0_MST_SEDAI_KANRI
        {
            DATA_NONE,
            DB_ERR,
            NORMAL,
            READ_FAILED,
            READ_SUCCESS,
            SELECT_ZERO
        }

        /// <summary>
        /// READ_FAILED is 0, READ_SUCCESS is 1.
        /// </summary>
        public enum K0C0_GET_GAIYO_BUNSEKI
        {
            READ_FAILED,
            READ_SUCCESS
        }

        /// <summary>
        /// READ_FAILED is 0, READ_SUCCESS is 1.
        /// </summary>
        public enum K0C0_GET_GENTANI
        {
            READ_FAILED,
            READ_SUCCESS
        }

        /// <summary>
        /// READ_FAILED is 0, READ_SUCCESS 1 and SELECT_ZERO 2.
        /// </summary>
        public enum K0C0_MST_GAIBU_BUZAI_HENKAN
        {
            READ_FAILED,
            READ_SUCCESS,
            SELECT_ZERO
        }

        /// <summary>
        /// READ_FAILED is 0, READ_SUCCESS 1 and SELECT_ZERO 2.
        /// </summary>
        public enum K0C0_MST_INJIJUN
        {
            READ_FAILED,
            READ_SUCCESS,
            SELECT_ZERO
        }

        /// <summary>
        /// READ_FAILED is 0, READ_SUCCESS 1 and SELECT_ZERO 2.
        /// </summary>
        public enum K0C0_MST_INJIJUN_B
        {
            READ_FAILED,
            READ_SUCCESS,
            SELECT_ZERO
        }

        /// <summary>
        /// ERROR is 0, FOUND_NONE 1 and SUCCEED 2.
        /// </summary>
        public enum K0C0_MST_ISHIKI_SHUYAKU
        {
            ERROR,
            FOUND_NONE,
            SUCCEED
        }

        /// <summary>
        /// ERROR is 0, FOUND_NONE 1 and SUCCEED 2.
        /// </summary>
        public enum K0C0_MST_ISHIKI_SHUYAKU_B
        {
            ERROR,
            FOUND_NONE,
            SUCCEED
        }

        /// <summary>
        /// ERROR is 0, FOUND_NONE 1 and SUCCEED 2.
        /// </summary>
        public enum K0C0_MST_KAISO_HASU
        {
            ERROR,
            FOUND_NONE,
            SUCCEED
        }

        /// <summary>
        /// ERROR is 0, FOUND_NONE 1 and SUCCEED 2.
        /// </summary>
        public enum K0C0_MST_KAISO_HASU_B
        {
            ERROR,
            FOUND_NONE,
            SUCCEED
        }

        /// <summary>
        /// ERROR is 0, FOUND_NONE 1 and SUCCEED 2.
        /// </summary>
        public enum K0C0_MST_KIGAKU_TAISHOGAI
        {
            ERROR,
            FOUND_NONE,
            SUCCEED
        }

        /// <summary>
        /// ERROR is 0, FOUND_NONE 1 and SUCCEED 2.
        /// </summary>
        public enum K0C0_MST_KIGAKU_TAISHOGAI_B
        {
            ERROR,
            FOUND_NONE,
            SUCCEED
        }

        /// <summary>
        /// ABNORMAL is 0, COUNT_ZERO 1 and NORMAL 2.
        /// </summary>
        public enum K0C0_MST_SETSUBI_IKATSU_B
        {
            ABNORMAL,
            COUNT_ZERO,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, COUNT_ZERO 1 and NORMAL 2.
        /// </summary>
        public enum K0C0_MST_TEI_KAKERITSU_B
        {
            ABNORMAL,
            COUNT_ZERO,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, COUNT_ZERO 1 and NORMAL 2.
        /// </summary>
        public enum K0C0_MST_YAKAN_KBN
        {
            ABNORMAL,
            COUNT_ZERO,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, COUNT_ZERO 1 and NORMAL 2.
        /// </summary>
        public enum K0C0_MST_YAKAN_KBN_B
        {
            ABNORMAL,
            COUNT_ZERO,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, COUNT_ZERO 1 and NORMAL 2.
        /// </summary>
        public enum K0C0_SETSUBI_IKATSU
        {
            ABNORMAL,
            COUNT_ZERO,
            NORMAL
        }

        /// <summary>
        /// WRITE_FAILED is 0, WRITE_SUCCESS is 1.
        /// </summary>
        public enum K0C0_WRITE_GAIYO_BUNSEKI
        {
            WRITE_FAILED,
            WRITE_SUCCESS
        }

        /// <summary>
        /// WRITE_FAILED is 0, WRITE_SUCCESS is 1.
        /// </summary>
        public enum K0C0_WRITE_GENTANI
        {
            WRITE_FAILED,
            WRITE_SUCCESS
        }

        /// <summary>
        /// NORMAL is 0 and the default, and SYSTEM_ERROR is 1.
        /// </summary>
        public enum K0D0_GET_KAMOKU_LIST
        {
            NORMAL,
            SYSTEM_ERROR
        }

        /// <summary>
        /// NORMAL is 0 and the default, and SYSTEM_ERROR is 1.
        /// </summary>
        public enum K0D0_GET_SAIMOKU_LIST
        {
            NORMAL,
            SYSTEM_ERROR
        }

        /// <summary>
        /// NORMAL is 0 and the default, and SYSTEM_ERROR is 1.
        /// </summary>
        public enum K0D0_GET_SHUMOKU_LIST
        {
            NORMAL,
            SYSTEM_ERROR
        }

        /// <summary>
        /// Thirteen members numbered 0 to 12 in declared order, from ABNORMAL 0 to WARN 12. NORMAL
        /// is 4, SUCCESS 9 and SUCCESSED 10, each a separate value.
        /// </summary>
        public enum K0E0_GET_MEISHO_TEKIYO_TREE
        {
            ABNORMAL,
            ERROR,
            ERROR_DB,
            FAILED,
            NORMAL,
            NORMAL_NO_RESULT,
            NO_DATA,
            NO_DATA_ERROR,
            RECORD_NODATA,
            SUCCESS,
            SUCCESSED,
            SUCCESS_NO_DATA,
            WARN
        }

        /// <summary>
        /// NODATA is 0, NORMAL 1 and SYSTEM_ERROR 2.
        /// </summary>
        public enum K0E0_GET_MST_KAMOKU_KENSAKU_LIST
        {
            NODATA,
            NORMAL,
            SYSTEM_ERROR
        }

        /// <summary>
        /// DATA_NONE is 0, DB_ERR 1 and NORMAL 2.
        /// </summary>
        public enum K0E0_GET_MST_KAMOKU_LIST
        {
            DATA_NONE,
            DB_ERR,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and RECORD_NODATA 2.
        /// </summary>
        public enum K0E0_GET_MST_MEISHO_LIST
        {
            ABNORMAL,
            NORMAL,
            RECORD_NODATA
        }

        /// <summary>
        /// DATA_NONE is 0, DB_ERR 1 and NORMAL 2.
        /// </summary>
        public enum K0E0_GET_MST_SAIMOKU_LIST
        {
            DATA_NONE,
            DB_ERR,
            NORMAL
        }

        /// <summary>
        /// DATA_NONE is 0, DB_ERR 1 and NORMAL 2.
        /// </summary>
        public enum K0E0_GET_MST_SHUMOKU_LIST
        {
            DATA_NONE,
            DB_ERR,
            NORMAL
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and RECORD_NODATA 2.
        /// </summary>
        public enum K0E0_GET_MST_TEKIYO_INFO_LIST
        {
            ABNORMAL,
            NORMAL,
            RECORD_NODATA
        }

        /// <summary>
        /// ERROR_DB is 0, SUCCESS is 1.
        /// </summary>
        public enum K0E0_GET_SEDAI_LIST_SAISHIN
        {
            ERROR_DB,
            SUCCESS
        }

        /// <summary>
        /// Fifteen members numbered 0 to 14, from ABNORMAL 0 to WARN 14. NORMAL is 8 here, but 4 in
        /// K0E0_GET_MEISHO_TEKIYO_TREE and 2 in K0E0_GET_SHU_KA_SAIMOKU_TREE, so the numbers are
        /// not interchangeable.
        /// </summary>
        public enum K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE
        {
            ABNORMAL,
            DATA_NONE,
            DB_ERR,
            FAILED,
            GET_FAIL,
            GET_NODATA,
            GET_SUCCESS,
            NODATA,
            NORMAL,
            NORMAL_NO_RESULT,
            NO_DATA_ERROR,
            RECORD_NODATA,
            SUCCESSED,
            SYSTEM_ERROR,
            WARN
        }

        /// <summary>
        /// DATA_NONE is 0, DB_ERR 1 and NORMAL 2.
        /// </summary>
        public enum K0E0_GET_SHU_KA_SAIMOKU_TREE
        {
            DATA_NONE,
            DB_ERR,
            NORMAL
        }

        /// <summary>
        /// Fail is 0, Normal is 1.
        /// </summary>
        public enum K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL
        {
            Fail,
            Normal
        }

        /// <summary>
        /// Fail is 0, Normal is 1.
        /// </summary>
        public enum K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO
        {
            Fail,
            Normal
        }

        /// <summary>
        /// Fail is 0, Normal is 1.
        /// </summary>
        public enum K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA
        {
            Fail,
            Normal
        }

        /// <summary>
        /// Fail is 0, Normal is 1.
        /// </summary>
        public enum K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO
        {
            Fail,
            Normal
        }

        /// <summary>
        /// Fail is 0, NoData 1 and Normal 2.
        /// </summary>
        public enum K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE
        {
            Fail,
            NoData,
            Normal
        }

        /// <summary>
        /// Fail is 0, NoData 1 and Normal 2.
        /// </summary>
        public enum K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL
        {
            Fail,
            NoData,
            Normal
        }

        /// <summary>
        /// Fail is 0, NoData 1 and Normal 2.
        /// </summary>
        public enum K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO
        {
            Fail,
            NoData,
            Normal
        }

        /// <summary>
        /// ERROR is 0, NO_DATA 1 and SUCCESS 2.
        /// </summary>
        public enum K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO
        {
            ERROR,
            NO_DATA,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NO_DATA 1 and SUCCESS 2.
        /// </summary>
        public enum K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO_DETAIL
        {
            ERROR,
            NO_DATA,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL
        {
            ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NO_DATA 1 and SUCCESS 2.
        /// </summary>
        public enum K0E0_MST_DANNETSU_TOSO
        {
            ERROR,
            NO_DATA,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NO_DATA 1 and SUCCESS 2.
        /// </summary>
        public enum K0E0_MST_DANNETSU_TOSO_B
        {
            ERROR,
            NO_DATA,
            SUCCESS
        }

        /// <summary>
        /// NORMAL is 0 and the default, then NORMAL_NO_RESULT 1 and WARN 2.
        /// </summary>
        public enum K0E0_MST_ISHIKI
        {
            NORMAL,
            NORMAL_NO_RESULT,
            WARN
        }

        /// <summary>
        /// NORMAL is 0 and the default, then NORMAL_NO_RESULT 1 and WARN 2.
        /// </summary>
        public enum K0E0_MST_ISHIKI_B
        {
            NORMAL,
            NORMAL_NO_RESULT,
            WARN
        }

        /// <summary>
        /// NORMAL is 0 and the default, then NORMAL_NO_RESULT 1 and WARN 2.
        /// </summary>
        public enum K0E0_MST_ISHIKI_SEIGYO
        {
            NORMAL,
            NORMAL_NO_RESULT,
            WARN
        }

        /// <summary>
        /// Five members: K0E0_GET_FAIL 0, K0E0_GET_NODATA 1, K0E0_GET_SUCCESS 2, K0E0_UPD_FAIL 3
        /// and K0E0_UPD_SUCCESS 4.
        /// </summary>
        public enum K0E0_MST_ISHIKI_SEIGYO_B
        {
            K0E0_GET_FAIL,
            K0E0_GET_NODATA,
            K0E0_GET_SUCCESS,
            K0E0_UPD_FAIL,
            K0E0_UPD_SUCCESS
        }

        /// <summary>
        /// K0E0_GET_FAIL is 0, through K0E0_UPD_SUCCESS at 4.
        /// </summary>
        public enum K0E0_MST_KAMOKU_SEKO
        {
            K0E0_GET_FAIL,
            K0E0_GET_NODATA,
            K0E0_GET_SUCCESS,
            K0E0_UPD_FAIL,
            K0E0_UPD_SUCCESS
        }

        /// <summary>
        /// K0E0_GET_FAIL is 0, through K0E0_UPD_SUCCESS at 4.
        /// </summary>
        public enum K0E0_MST_KAMOKU_YOTO
        {
            K0E0_GET_FAIL,
            K0E0_GET_NODATA,
            K0E0_GET_SUCCESS,
            K0E0_UPD_FAIL,
            K0E0_UPD_SUCCESS
        }

        /// <summary>
        /// FAILED is 0, NO_DATA_ERROR 1 and SUCCESSED 2.
        /// </summary>
        public enum K0E0_MST_KEIHI
        {
            FAILED,
            NO_DATA_ERROR,
            SUCCESSED
        }

        /// <summary>
        /// FAILED is 0, NO_DATA_ERROR 1 and SUCCESSED 2.
        /// </summary>
        public enum K0E0_MST_KEIHI_B
        {
            FAILED,
            NO_DATA_ERROR,
            SUCCESSED
        }

        /// <summary>
        /// FAILED is 0, NO_DATA_ERROR 1 and SUCCESSED 2.
        /// </summary>
        public enum K0E0_MST_KUMIAWASE_BUZAI
        {
            FAILED,
            NO_DATA_ERROR,
            SUCCESSED
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and RECORD_NODATA 2.
        /// </summary>
        public enum K0E0_MST_MAKER_KAKE_RT
        {
            ABNORMAL,
            NORMAL,
            RECORD_NODATA
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and RECORD_NODATA 2.
        /// </summary>
        public enum K0E0_MST_MAKER_KAKE_RT_B
        {
            ABNORMAL,
            NORMAL,
            RECORD_NODATA
        }

        /// <summary>
        /// ABNORMAL is 0, NORMAL 1 and RECORD_NODATA 2.
        /// </summary>
        public enum K0E0_MST_ROMU_TANKA
        {
            ABNORMAL,
            NORMAL,
            RECORD_NODATA
        }

        /// <summary>
        /// DATA_NONE is 0, DB_ERR 1 and NORMAL 2, a different layout from K0E0_MST_ROMU_TANKA just
        /// above.
        /// </summary>
        public enum K0E0_MST_ROMU_TANKA_B
        {
            DATA_NONE,
            DB_ERR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NO_DATA 1 and SUCCESS 2.
        /// </summary>
        public enum K0E0_MST_SIZE_ISHIKI_KAKE_RT
        {
            ERROR,
            NO_DATA,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NO_DATA 1 and SUCCESS 2.
        /// </summary>
        public enum K0E0_MST_SIZE_ISHIKI_KAKE_RT_B
        {
            ERROR,
            NO_DATA,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NO_DATA 1 and SUCCESS 2.
        /// </summary>
        public enum K0E0_MST_SIZE_TANKA
        {
            ERROR,
            NO_DATA,
            SUCCESS
        }

        /// <summary>
        /// ERROR_DB is 0, SUCCESS 1 and SUCCESS_NO_DATA 2.
        /// </summary>
        public enum K0E0_MST_SIZE_TANKA_B
        {
            ERROR_DB,
            SUCCESS,
            SUCCESS_NO_DATA
        }

        /// <summary>
        /// ERROR_DB is 0, SUCCESS 1 and SUCCESS_NO_DATA 2.
        /// </summary>
        public enum K0E0_MST_YOTOSEKO_BUGAKARI
        {
            ERROR_DB,
            SUCCESS,
            SUCCESS_NO_DATA
        }

        /// <summary>
        /// ERROR_DB is 0, SUCCESS 1 and SUCCESS_NO_DATA 2.
        /// </summary>
        public enum K0E0_MST_YOTOSEKO_BUGAKARI_B
        {
            ERROR_DB,
            SUCCESS,
            SUCCESS_NO_DATA
        }

        /// <summary>
        /// DB_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum K0E0_WRITE_MST_KAMOKU
        {
            DB_ERR,
            NORMAL
        }

        /// <summary>
        /// NORMAL is 0 and SYSTEM_ERROR is 1, the reverse of the DB_ERR order just above.
        /// </summary>
        public enum K0E0_WRITE_MST_KAMOKU_KENSAKU
        {
            NORMAL,
            SYSTEM_ERROR
        }

        /// <summary>
        /// DB_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum K0E0_WRITE_MST_SAIMOKU
        {
            DB_ERR,
            NORMAL
        }

        /// <summary>
        /// NORMAL is 0, SYSTEM_ERROR is 1.
        /// </summary>
        public enum K0E0_WRITE_MST_SAIMOKU_KENSAKU
        {
            NORMAL,
            SYSTEM_ERROR
        }

        /// <summary>
        /// DB_ERR is 0, NORMAL is 1.
        /// </summary>
        public enum K0E0_WRITE_MST_SHUMOKU
        {
            DB_ERR,
            NORMAL
        }

        /// <summary>
        /// FAILED is 0, SUCCESS is 1.
        /// </summary>
        public enum K0N0_GET_HANYO_BUNSHO
        {
            FAILED,
            SUCCESS
        }

        /// <summary>
        /// FAILED is 0, SUCCESS is 1.
        /// </summary>
        public enum K0N0_UPD_HANYO_BUNSHO
        {
            FAILED,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_DELETE_SOKATSU_HYO
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is the only member, value 0, so it is also the default and no other value has
        /// a name.
        /// </summary>
        public enum N010_GET_BUKEN_SETEI_DEATIL
        {
            SQL_ERROR
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_BUKEN_SOKATSU
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_SOAKTSU_TOU_TREE
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_SOKATSU_HEIRETSU
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_SOKATSU_HEIRETSU_KG
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_SOKATSU_TOU_KG
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_SOKATSU_TOU_UCHIWAKE
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_SOKATSU_UCHIWAKE
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_SOKATSU_UCHIWAKE_TREE
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_GET_UCHIWAKE_INJI_FLG
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_READ_TO_LIST
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_READ_UCHIWAKE_TREE
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_WRITE_BUKEN_SOKATSU
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_WRITE_HEI_KG
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is the only member, value 0 and the default.
        /// </summary>
        public enum N010_WRITE_SOKATSU_HEIRETSU_TREE
        {
            SQL_ERROR
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_WRITE_SOKATSU_TOU_UCHIWAKE
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_WRITE_SOKATSU_UCHIWAKE
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_WRITE_TOU_KG
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_WRITE_TOU_OUTPUT_SOKATSU
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// SQL_ERROR is 0, SUCCESS is 1.
        /// </summary>
        public enum N010_WRITE_TO_LIST
        {
            SQL_ERROR,
            SUCCESS
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// ERROR is 0, NORMAL is 1.
        /// </summary>
        public enum UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO
        {
            ERROR,
            NORMAL
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum X020_CHANGE_RATE
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum X030_GET_COL_PATTERN
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum X030_GET_COL_PATTERN_INF
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum X030_IMPORT_COL_PATTERN
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum X030_UPDATE_COL_PATTERN
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum X040_GET_UNLOCK_USER
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum X040_UNLOCK
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum Z010_GET_HANYO_NAME_LIST
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// FAILURE is 0, SUCCESS is 1.
        /// </summary>
        public enum Z010_GET_HANYO_SUCHI_LIST
        {
            FAILURE,
            SUCCESS
        }

        /// <summary>
        /// NOT_FOUND is 0 and SUCCESS is 1, so the default is NOT_FOUND.
        /// </summary>
        public enum Z010_GET_MASTER_SEDAI_LIST
        {
            NOT_FOUND,
            SUCCESS
        }

        /// <summary>
        /// GET_SEDAI_KANRI_LIST is 0 and the default, GET_SEDAI_KANRI_LIST_ERROR is 1 and
        /// GET_SEDAI_KANRI_LIST_IS_NULL is 2.
        /// </summary>
        public enum Z010_GET_SEDAI_KANRI_LIST
        {
            GET_SEDAI_KANRI_LIST,
            GET_SEDAI_KANRI_LIST_ERROR,
            GET_SEDAI_KANRI_LIST_IS_NULL
        }

        /// <summary>
        /// GET_SHITEN_LIST is 0 and the default, GET_SHITEN_LIST_ERROR is 1 and
        /// GET_SHITEN_LIST_IS_NULL is 2.
        /// </summary>
        public enum Z010_GET_SHITEN_LIST
        {
            GET_SHITEN_LIST,
            GET_SHITEN_LIST_ERROR,
            GET_SHITEN_LIST_IS_NULL
        }

        /// <summary>
        /// GET_UCHIWAKE_TREE_LIST is 0 and the default, and GET_UCHIWAKE_TREE_LIST_ERROR is 1.
        /// </summary>
        public enum Z020_GET_UCHIWAKE_TREE_LIST
        {
            GET_UCHIWAKE_TREE_LIST,
            GET_UCHIWAKE_TREE_LIST_ERROR
        }
    }
}
