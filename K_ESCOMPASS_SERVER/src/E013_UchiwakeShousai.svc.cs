/*
 * Reads the cost and labour details of one breakdown, and the property's bulk equipment list, for
 * the breakdown-detail screen. Each method opens access named after a procedure type, sets
 * BUKEN_NO (and, for a breakdown, UCHIWAKE_NO and KAISO_KBN), runs the procedure and sets a NORMAL
 * or ERROR status. Unlike the estimate and parts services, success here is judged against
 * RETURN_VALUE.SUCCESS. The rows pass through returnResponse after the access is disposed.
 */
using System.Collections.Generic;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// E013:内訳詳細サービス
    /// </summary>
    public class E013_UchiwakeShousai : KServiceBase, IE013_UchiwakeShousai
    {
        /// <summary>
        /// 内訳詳細【経費】情報取得メソッド
        /// </summary>
        /// <param name="uchiwakeInfo">対象内訳（BUKEN_NO, UCHIWAKE_NO, KAISO_KBN）</param>
        /// <returns>内訳経費情報</returns>
        public IEnumerable<UdtIOUchiwakeKeihiInf> GetUchiwakeKeihiList(UdtIOUchiwakeInf uchiwakeInfo)
        {
            IEnumerable<UdtIOUchiwakeKeihiInf> ret;

            // Only BUKEN_NO, UCHIWAKE_NO and KAISO_KBN are read from uchiwakeInfo.
            using (var db = this.getDataBaseAccess(typeof(ReadUchiwakeKeihiList).Name))
            {
                // DBパラメータをセットする
                db.SetParam("BUKEN_NO", SqlDbType.Int, uchiwakeInfo.BUKEN_NO);
                db.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeInfo.UCHIWAKE_NO);
                // KAISO_KBN goes as Int, next to the BigInt breakdown number.
                db.SetParam("KAISO_KBN", SqlDbType.Int, uchiwakeInfo.KAISO_KBN);

                // ストアドプロシージャを実行する
                ret = db.ExecProcedure<UdtIOUchiwakeKeihiInf>();

                // status判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    this.setStatus(E013_GET_UCHIWAKE_KEIHI_LIST.NORMAL);
                else
                    this.setStatus(E013_GET_UCHIWAKE_KEIHI_LIST.ERROR);
            }
            // ret is handed on whatever the status; the status set above goes with it.
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 内訳詳細【労務費】情報取得メソッド
        /// </summary>
        /// <param name="uchiwakeInfo">対象内訳（BUKEN_NO, UCHIWAKE_NO, KAISO_KBN）</param>
        /// <returns>内訳労務情報</returns>
        public IEnumerable<UdtIOUchiwakeRomuInf> GetUchiwakeRomuList(UdtIOUchiwakeInf uchiwakeInfo)
        {
            IEnumerable<UdtIOUchiwakeRomuInf> ret;

            // Same keys as the cost read; only the procedure and row type differ.
            using (var db = this.getDataBaseAccess(typeof(ReadUchiwakeRomuList).Name))
            {
                // DBパラメータをセットする
                db.SetParam("BUKEN_NO", SqlDbType.Int, uchiwakeInfo.BUKEN_NO);
                db.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeInfo.UCHIWAKE_NO);
                db.SetParam("KAISO_KBN", SqlDbType.Int, uchiwakeInfo.KAISO_KBN);

                // ストアドプロシージャを実行する
                ret = db.ExecProcedure<UdtIOUchiwakeRomuInf>();

                // status判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    this.setStatus(E013_GET_UCHIWAKE_ROMU_LIST.NORMAL);
                else
                    this.setStatus(E013_GET_UCHIWAKE_ROMU_LIST.ERROR);
            }
            // The status set above goes out together with the rows.
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 設備一括情報取得メソッド
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>設備一括情報リスト</returns>
        public IEnumerable<UdtSetsubiIkatsuB> GetMstSetsubiIkatsuBList(int? bukenNo)
        {
            IEnumerable<UdtSetsubiIkatsuB> ret;

            // Keyed by the property number alone, not by a breakdown.
            using (var db = this.getDataBaseAccess(typeof(ReadSetsubiIkatsuList).Name))
            {
                // DBパラメータをセットする
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // ストアドプロシージャを実行する
                ret = db.ExecProcedure<UdtSetsubiIkatsuB>();

                // status判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    this.setStatus(E013_GET_MST_SETSUBI_IKATSU_B_LIST.NORMAL);
                else
                    this.setStatus(E013_GET_MST_SETSUBI_IKATSU_B_LIST.ERROR);
            }
            // The status set above goes out together with the list.
            return this.returnResponse(ret);
        }
    }
}
