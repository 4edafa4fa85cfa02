/*
 * Reads and writes 物件概要分析 rows through stored procedures, carrying them in the
 * GaiyoBunsekiJohoList of a WsMstMainteGaiyoBunseki. The read filters by BukenNo and
 * TeiKakeritsuSedaiNo taken from the request object. The write sends that list back as a single
 * table-valued parameter. Unlike the list services, the read sets no separate status for zero
 * rows, and the write checks the return value with a switch.
 */
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public class K0C0_MstBukenGaiyoBunseki : KServiceBase, IK0C0_MstBukenGaiyoBunseki
    {
        #region 物件概要分析情報取得

        /// <summary>
        /// 物件概要分析情報取得
        /// </summary>
        /// <param name="ws">検索条件</param>
        /// <returns>物件概要分析情報</returns>
        public WsMstMainteGaiyoBunseki GetMstBukenGaiyoBunseki(WsMstMainteGaiyoBunseki ws)
        {
            // A new response object is built, and only GaiyoBunsekiJohoList is assigned to it
            // below.
            var retParam = new WsMstMainteGaiyoBunseki();

            // The Name of ReadMstMainteBukenGaiyoBunseki selects the procedure to run.
            using (var dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteBukenGaiyoBunseki).Name, "GetMstBukenGaiyoBunseki"))
            {
                // ws must not be null, or reading BukenNo throws a NullReferenceException before
                // the procedure runs.
                dataBaseAccess.SetParam("BUKEN_NO", SqlDbType.Int, ws.BukenNo);
                dataBaseAccess.SetParam("TEI_KAKERITSU_SEDAI_NO", SqlDbType.Int, ws.TeiKakeritsuSedaiNo);

                // 取得データ
                retParam.GaiyoBunsekiJohoList = dataBaseAccess.ExecProcedure<UdtMstGaiyoBunsekiJoho>();

                // 処理成功
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0C0_GET_GAIYO_BUNSEKI.READ_SUCCESS);
                }
                else
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0C0_GET_GAIYO_BUNSEKI.READ_FAILED);
                }
            }

            // 戻り値をセットして戻る
            return returnResponse<WsMstMainteGaiyoBunseki>(retParam);
        }
        
        #endregion

        #region 物件概要分析登録

        /// <summary>
        /// 物件概要分析情報登録
        /// </summary>
        /// <param name="ws">物件概要分析情報</param>
        public void WriteMstBukenGaiyoBunseki(WsMstMainteGaiyoBunseki ws)
        {
            // The Name of WriteMstMainteGaiyoBunsekiJoho selects the procedure to run.
            using (var dataBaseAccess = getDataBaseAccess(typeof(WriteMstMainteGaiyoBunsekiJoho).Name, "WriteMstBukenGaiyoBunseki"))
            {
                // パラメータのセット
                dataBaseAccess.SetParam("UdtMstGaiyoBunsekiJoho", SqlDbType.Structured
                    , DataObjectUtility.List2DataTable<UdtMstGaiyoBunsekiJoho>(ws.GaiyoBunsekiJohoList));

                // ReturnValue is read only after this call.
                dataBaseAccess.ExecProcedure();

                // SUCCESS maps to WRITE_SUCCESS and FAILED maps to WRITE_FAILED; any other return
                // value falls to default, and no status is set here.
                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.K0C0_WRITE_GAIYO_BUNSEKI.WRITE_SUCCESS);
                        break;
                    case SqlServerConstant.RETURN_VALUE.FAILED:
                        setStatus(ServiceStatusConstant.K0C0_WRITE_GAIYO_BUNSEKI.WRITE_FAILED);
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
