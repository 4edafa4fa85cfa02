/*
 * Reads and saves combination parts master rows (組合部材) and reads the tree returned by
 * GetMstMeishoTekiyoTree, each through one stored procedure. Each method opens a DataBaseAccess
 * named after a procedure type, binds its inputs, executes, then maps ReturnValue to a status. It
 * calls base.returnResponse only after the using block has disposed the access object. Unlike the
 * expense services, neither the list read nor the write binds a scalar key: the list procedure
 * takes no parameters, and the write sends only the row table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER {
    /// <summary>
    /// 組合部材
    /// </summary>
    public class K0E0_MstKumiawaseBuzai : KServiceBase, IK0E0_MstKumiawaseBuzai {
        /// <summary>
        /// [GetMstKumiawaseBuzaiList]組合部材情報取得
        /// </summary>
        /// <returns>組合部材情報</returns>
        public IEnumerable<UdtMstKumiawaseBuzai> GetMstKumiawaseBuzaiList() {
            IEnumerable<UdtMstKumiawaseBuzai> lstMstKumiawaseBuzai;
            // No parameter is bound, so this reads the whole list in one call.
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(ReadMstMainteKumiawaseBuzaiList).Name, "GetMstKumiawaseBuzaiList")) {
                lstMstKumiawaseBuzai = eloQCC5930001TblAccess.ExecProcedure<UdtMstKumiawaseBuzai>();
                // Only NORMAL counts as success; any other ReturnValue sets FAILED.
                switch (eloQCC5930001TblAccess.ReturnValue) {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // A NORMAL result with no rows becomes NO_DATA_ERROR. Count() enumerates
                        // the result to decide.
                        if (lstMstKumiawaseBuzai.Count() == 0) {
                            base.setStatus(ServiceStatusConstant.K0E0_MST_KUMIAWASE_BUZAI.NO_DATA_ERROR);
                        }
                        else {
                            base.setStatus(ServiceStatusConstant.K0E0_MST_KUMIAWASE_BUZAI.SUCCESSED);
                        }
                        break;
                    default:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KUMIAWASE_BUZAI.FAILED);
                        break;
                }
            }
            // The list is passed on even when the status is FAILED, so the status decides whether
            // it can be used.
            return base.returnResponse(lstMstKumiawaseBuzai);
        }

        /// <summary>
        /// [GetMstMeishoTekiyoTree]マスタメンテ画面_名称摘要ツリー情報取得
        /// </summary>
        /// <param name="mstMeishoTekiyoKey">マスタメンテ画面_名称摘要ツリー情報取得用キー情報</param>
        /// <returns>マスタメンテ画面_名称摘要ツリー情報</returns>
        public IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey) {
            IEnumerable<UdtMeishoTekiyoTree> lstMstMeishoTekiyoTree;
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(ReadMstMainteMeishoTekiyoTree).Name, "GetMstMeishoTekiyoTree")) {
                // The only input is MeishoTekiyoPrm, turned into a DataTable and sent as a
                // Structured (table-valued) parameter. A null mstMeishoTekiyoKey throws
                // NullReferenceException here, before execution.
                eloQCC5930001TblAccess.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm));
                lstMstMeishoTekiyoTree = eloQCC5930001TblAccess.ExecProcedure<UdtMeishoTekiyoTree>();
                // The status group is K0E0_GET_MEISHO_TEKIYO_TREE, kept separate from the part
                // list's statuses.
                switch (eloQCC5930001TblAccess.ReturnValue) {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // An empty tree on a NORMAL return is reported as NO_DATA_ERROR instead of
                        // SUCCESSED.
                        if (lstMstMeishoTekiyoTree.Count() == 0) {
                            base.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.NO_DATA_ERROR);
                        }
                        else {
                            base.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESSED);
                        }
                        break;
                    default:
                        base.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.FAILED);
                        break;
                }
            }
            return base.returnResponse(lstMstMeishoTekiyoTree);
        }

        /// <summary>
        /// [WriteMstKumiawaseBuzai]組合部材情報登録
        /// </summary>
        /// <param name="mstKumiawaseBuzai">組合部材情報</param>
        public void WriteMstKumiawaseBuzai(IEnumerable<UdtMstKumiawaseBuzai> mstKumiawaseBuzai) {
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(WriteMstMainteKumiawaseBuzai).Name, "WriteMstKumiawaseBuzai")) {
                // The rows are sent as one table-valued parameter with no key taken from them. No
                // element is read here, so this method has no first-row requirement.
                eloQCC5930001TblAccess.SetParam("UdtMstKumiawaseBuzai", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstKumiawaseBuzai));
                // Nothing is read back from the procedure. The outcome rests only on ReturnValue.
                eloQCC5930001TblAccess.ExecProcedure();
                switch (eloQCC5930001TblAccess.ReturnValue) {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KUMIAWASE_BUZAI.SUCCESSED);
                        break;
                    default:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KUMIAWASE_BUZAI.FAILED);
                        break;
                }
            }
            // Called without a payload, so the caller learns only SUCCESSED or FAILED.
            base.returnResponse();
        }
    }
}
