/*
 * Serves the maintenance screen for the 定率確率 master data: one method writes the rows, and the
 * others read the rows and related lookup lists. Every method follows the same pattern. It opens a
 * database accessor named after a procedure constant type together with the method name, binds any
 * parameters, and executes the procedure. It then maps the procedure's return value onto a
 * K0A0_MST_TEI_KAKERITSU status with setStatus, and finally hands the outcome to returnResponse.
 * Because the status is set inside the using block and returnResponse runs after it, the accessor
 * is disposed before the response is built.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;


namespace K_ESCOMPASS_SERVER
{
    /// D1.定率確率メンテ画面
    public class K0A0_MstTeiKakeritsu : KServiceBase, IK0A0_MstTeiKakeritsu
    {
        /// 定率確率リスト取得処理を行う
        public IEnumerable<UdtMstTeiKakeritsu> GetTeiKakeritsuList()
        {
            IEnumerable<UdtMstTeiKakeritsu> result; 

            // The first argument is the procedure constant's type name, taken through
            // typeof(...).Name, and the second is the calling method's name, so both identify this
            // call to the accessor.
            using (var db = getDataBaseAccess(typeof(ReadMstMainteTeiKakeritsuList).Name, "GetTeiKakeritsuList"))
            {
                // This procedure takes no parameters, so the list is read with nothing bound.
                result = db.ExecProcedure<UdtMstTeiKakeritsu>();

                // ストアドの戻り値を判定
                switch(db.ReturnValue)
                {
                    // Only the normal return value can produce 正常終了 or データなし. An empty result in
                    // this case is reported as データなし rather than as an error.
                    case SqlServerConstant.RETURN_VALUE.正常終了:
                        // For example, a procedure that returns normally with zero rows gives
                        // データなし, and one with three rows gives 正常終了. The later methods make the
                        // same test with !Any(), which reaches the same outcome.
                        if (result.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.データなし);
                        }
                        else 
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.正常終了);
                        }
                        break;
                    // Any other return value sets 異常終了, even if rows were mapped into result.
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.異常終了);
                        break;
                }
            }
            // The result is handed to returnResponse whichever status was set, so the caller must
            // check the status to tell an empty list from a failure.
            return returnResponse(result);
        }

        /// <summary>
        /// Reads the list for one 世代 number. The nullable value is passed to the procedure as it
        /// is, with no check here.
        /// </summary>
        public IEnumerable<UdtMstTeiKakeritsuNew> GetTeiKakeritsuListNew(int? teiKakeristuSedaiNo)
        {

            IEnumerable<UdtMstTeiKakeritsuNew> result;
            using (var db = getDataBaseAccess(typeof(ReadMstMainteTeiKakeritsuListNew).Name, "GetTeiKakeritsuListNew"))
            {
                // The parameter name must match the procedure's parameter. The same name is used
                // by every method in this class that takes a 世代 number.
                db.SetParam("TEI_KAKERITSU_SEDAI_NO", SqlDbType.Int, teiKakeristuSedaiNo);
                result = db.ExecProcedure<UdtMstTeiKakeritsuNew>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.正常終了:
                        if (result.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.データなし);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.正常終了);
                        }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.異常終了);
                        break;
                }
            }
            return returnResponse(result);
        }

        /// 定率確率テーブル書込処理を行う
        public void WriteMstTeiKakeritsu(WsUpdateMstTeiKakeritsuPrm prm)
        {
            // Only the return value is checked here, and no rows are read back.
            using (var db = getDataBaseAccess(typeof(WriteMstMainteTeiKakeritsu).Name, "WriteMstTeiKakeritsu"))
            {
                // The client's list is converted by List2DataTable into a Structured
                // (table-valued) parameter, so all rows reach the procedure in a single call.
                db.SetParam("UdtMstTeiKakeritsu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.mstDataList));
                db.SetParam("TEI_KAKERITSU_SEDAI_NO", SqlDbType.Int, prm.teiKakeristuSedaiNo);
                // Unlike the read methods, there is no データなし branch after this call: the outcome
                // is either 正常終了 or 異常終了.
                db.ExecProcedure();

                // ストアドの戻り値を判定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.正常終了:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.正常終了);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.異常終了);
                        break;
                }
            }
            // Called without a result, because the write returns only a status to the caller.
            returnResponse();
        }

        /// <summary>
        /// Reads group name entries for the category numbers in prm, scoped to the given 世代 number.
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> ReadGroupNmList(WsMstGroupNm prm)
        {
            IEnumerable<UdtHanyoNameRet> result;

            using (var db = getDataBaseAccess(typeof(ReadGroupNmList).Name, "ReadGroupNmList"))
            {
                // The category numbers are sent as a table-valued parameter, so any number of
                // categories can be filtered in one call.
                db.SetParam("CATEGORY_NO_LIST", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.CategoryNoList));
                db.SetParam("TEI_KAKERITSU_SEDAI_NO", SqlDbType.Int, prm.TeiKakeristuSedaiNo);

                result = db.ExecProcedure<UdtHanyoNameRet>();
                // ストアドの戻り値を判定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.正常終了:
                        if (!result.Any())
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.データなし);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.正常終了);
                        }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.異常終了);
                        break;
                }
            }
            return returnResponse(result);
        }

        /// <summary>
        /// Reads the 概要分析情報 master rows for one 世代 number. Its status mapping is the same as in the
        /// other read methods.
        /// </summary>
        public IEnumerable<UdtGaiyoBunsekiJoho> ReadGaiyoBunsekiJohoMst(int? teiKakeritsuSedaiNo)
        {
            IEnumerable<UdtGaiyoBunsekiJoho> result;

            using (var db = getDataBaseAccess(typeof(ReadGaiyoBunsekiJohoMst).Name, "ReadGaiyoBunsekiJohoMst"))
            {
                db.SetParam("TEI_KAKERITSU_SEDAI_NO", SqlDbType.Int, teiKakeritsuSedaiNo);
                

                result = db.ExecProcedure<UdtGaiyoBunsekiJoho>();
                // ストアドの戻り値を判定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.正常終了:
                        if (!result.Any())
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.データなし);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.正常終了);
                        }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.異常終了);
                        break;
                }
            }
            return returnResponse(result);
        }

        /// <summary>
        /// Reads the 原単位情報 master rows for one 世代 number. It sets データなし, 正常終了 or 異常終了 by the same
        /// rules as the other reads.
        /// </summary>
        public IEnumerable<UdtGentaniJoho> ReadGentaniJohoMst(int? teiKakeritsuSedaiNo)
        {

            IEnumerable<UdtGentaniJoho> result;
            using (var db = getDataBaseAccess(typeof(ReadGentaniJohoMst).Name, "ReadGentaniJohoMst"))
            {
                db.SetParam("TEI_KAKERITSU_SEDAI_NO", SqlDbType.Int, teiKakeritsuSedaiNo);
                result = db.ExecProcedure<UdtGentaniJoho>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.正常終了:
                        if (!result.Any())
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.データなし);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.正常終了);
                        }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.異常終了);
                        break;
                }
            }
            // As in the other reads, the result is returned even after 異常終了, so only the status
            // set above shows whether the read succeeded.
            return returnResponse(result);
        }
    }
}
