/*
 * Reads and writes 原単位 rows through stored procedures, carried in the GentaniList of a
 * WsMstMainteGentani. The read filters by BukenNo and TeiKakeritsuSedaiNo from the request object.
 * The write sends the list back as one table-valued parameter. The read has no separate zero-row
 * status, and the write maps its return value with a switch.
 */
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public class K0C0_MstGentani : KServiceBase, IK0C0_MstGentani
    {
        #region 原単位取得

        /// <summary>
        /// 原単位情報取得
        /// </summary>
        /// <param name="ws">検索条件</param>
        /// <returns>原単位情報</returns>
        public WsMstMainteGentani GetMstGentani(WsMstMainteGentani ws)
        {
            // A new response object is built, and only GentaniList is assigned to it below.
            var retParam = new WsMstMainteGentani();

            using (var dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteGentani).Name, "GetMstGentani"))
            {
                // ws must not be null, or reading BukenNo throws a NullReferenceException before
                // any database call.
                dataBaseAccess.SetParam("BUKEN_NO", SqlDbType.Int, ws.BukenNo);
                dataBaseAccess.SetParam("TEI_KAKERITSU_SEDAI_NO", SqlDbType.Int, ws.TeiKakeritsuSedaiNo);

                // 取得データ
                retParam.GentaniList = dataBaseAccess.ExecProcedure<UdtMstGentani>();

                // 処理成功
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0C0_GET_GENTANI.READ_SUCCESS);
                }
                else
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0C0_GET_GENTANI.READ_FAILED);
                }
            }

            // 戻り値をセットして戻る
            return returnResponse<WsMstMainteGentani>(retParam);
        }

        #endregion

        #region 原単位登録

        /// <summary>
        /// 原単位情報登録
        /// </summary>
        /// <param name="ws">原単位情報</param>
        public void WriteMstGentani(WsMstMainteGentani ws)
        {
            // The Name of WriteMstMainteGentani selects the procedure to run.
            using (var dataBaseAccess = getDataBaseAccess(typeof(WriteMstMainteGentani).Name, "WriteMstGentani"))
            {
                // パラメータのセット
                dataBaseAccess.SetParam("UdtMstGentani", SqlDbType.Structured
                    , DataObjectUtility.List2DataTable<UdtMstGentani>(ws.GentaniList));

                // ReturnValue is read only after this call.
                dataBaseAccess.ExecProcedure();

                // SUCCESS maps to WRITE_SUCCESS and FAILED maps to WRITE_FAILED; any other return
                // value sets no status here.
                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.K0C0_WRITE_GENTANI.WRITE_SUCCESS);
                        break;
                    case SqlServerConstant.RETURN_VALUE.FAILED:
                        setStatus(ServiceStatusConstant.K0C0_WRITE_GENTANI.WRITE_FAILED);
                        break;
                    default:
                        break;
                }
            }
            // Builds the reply for this void method.
            returnResponse();
        }

        #endregion
    }
}
