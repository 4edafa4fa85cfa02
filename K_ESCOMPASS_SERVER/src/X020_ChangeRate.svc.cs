/*
 * Changes the rate and rate classification for one case. It passes the case number, the source and
 * target classifications, the conversion rate and the rounding settings to one stored procedure.
 * It then records a success or failure status and sends the response once the database access has
 * been disposed.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 率変更案件化
    /// </summary>
    public class X020_ChangeRate : KServiceBase, IX020_ChangeRate
    {
        public void DoWork()
        {
        }

        /// <summary>
        /// 案件単位での率および率区分の変更
        /// </summary>
        /// <param name="rateInf">率変更情報</param>
        public void ChangeRate(VmChangeRateInf rateInf)
        {
            using (DataBaseAccess dba = getDataBaseAccess(typeof(TsukaKansan).Name,"ChangeRate"))
            {
                // パラメータ設定
                dba.SetParam("BUKEN_NO",SqlDbType.Int,rateInf.BukenNo);
                dba.SetParam("FROM_MOTO_TEI",SqlDbType.Int,rateInf.FromMotoTeiKbn);
                dba.SetParam("TO_MOTO_TEI",SqlDbType.Int,rateInf.ToMotoTeiKbn);
                // KANSAN_RATE is sent as SQL money, a fixed-point type with a scale of four
                // decimal places.
                dba.SetParam("KANSAN_RATE",SqlDbType.Money,rateInf.KanzanRate);
                dba.SetParam("MARUME_KETA",SqlDbType.Int,rateInf.ShosuKeta);
                dba.SetParam("MARUME_KBN",SqlDbType.Int,rateInf.MarumeKbn);

                // ストアドの実行
                dba.ExecProcedure();

                // 戻り値の取得
                SqlServerConstant.RETURN_VALUE res = dba.ReturnValue;
                // Only an ERROR return counts as failure; any other return value, not just NORMAL,
                // is reported as success.
                if (res == SqlServerConstant.RETURN_VALUE.ERROR)
                    setStatus(ServiceStatusConstant.X020_CHANGE_RATE.FAILURE);
                else
                    setStatus(ServiceStatusConstant.X020_CHANGE_RATE.SUCCESS);

            }
            // This call sits after the using block, so the database access is disposed before the
            // response is returned.
            returnResponse();
        }
    }
}
