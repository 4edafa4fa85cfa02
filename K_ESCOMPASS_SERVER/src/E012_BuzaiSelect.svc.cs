/*
 * Serves the parts-selection tab: the parts tree, part lists for a line, lump-sum detail lists,
 * saving per-property rates, and part lists for a chosen class. Each method opens database access
 * named after a procedure type, sets parameters, runs the procedure and records a NORMAL or ERROR
 * status from its return value. The rows (or nothing, for the update) then pass through
 * returnResponse after the access is disposed. The status is set before returnResponse in every
 * method, and ret is handed on even on error, so what the client gets then is up to
 * returnResponse.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// E012:部材選択タブサービス
    /// </summary>
    public class E012_BuzaiSelect : KServiceBase, IE012_BuzaiSelect
    {
        /// <summary>
        /// 部材ツリー情報取得メソッド
        /// </summary>
        /// <returns>部材ツリー情報</returns>
        public IEnumerable<UdtReadBuzaiTreeRet> GetBuzaiTree()
        {
            // Assigned inside the using block and returned after it, so the access is disposed
            // before the response is built.
            IEnumerable<UdtReadBuzaiTreeRet> ret;

            // ReadBuzaiTree is a type from the Procedure namespace; its Name is the procedure
            // called. No parameters are set.
            using (var dba = this.getDataBaseAccess(typeof(ReadBuzaiTree).Name))
            {
                // 実行
                ret = dba.ExecProcedure<UdtReadBuzaiTreeRet>();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(E012_GET_BUZAI_TREE.NORMAL);
                else
                    this.setStatus(E012_GET_BUZAI_TREE.ERROR);
            }
            // The status set above goes out together with ret.
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 部材リスト情報取得メソッド
        /// </summary>
        /// <param name="meisaiInf">内訳明細情報</param>
        /// <returns>部材リスト情報</returns>
        public IEnumerable<UdtReadBuzaiListRet> GetBuzaiList(UdtIOMeisaiInf meisaiInf)
        {
            IEnumerable<UdtReadBuzaiListRet> ret;

            using (var dba = this.getDataBaseAccess(typeof(ReadBuzaiList).Name))
            {
                // パラメタ設定
                dba.SetParam("BUKEN_NO", SqlDbType.Int, meisaiInf.BUKEN_NO);
                // Only BUKEN_NO, NAIGAI_KBN and BUI_CD are read from meisaiInf; BUI_CD is sent as
                // Char.
                dba.SetParam("NAIGAI_KBN", SqlDbType.Int, meisaiInf.NAIGAI_KBN);
                dba.SetParam("BUI_CD", SqlDbType.Char, meisaiInf.BUI_CD);

                // 実行
                ret = dba.ExecProcedure<UdtReadBuzaiListRet>();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(E012_GET_BUZAI_LIST.NORMAL);
                else
                    this.setStatus(E012_GET_BUZAI_LIST.ERROR);
            }
            // The status set above goes out together with the list.
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 一式詳細リスト情報取得メソッド
        /// </summary>
        /// <param name="meisaiInf">内訳明細情報</param>
        /// <returns>一式詳細リスト情報</returns>
        public IEnumerable<UdtReadIsshikiUwagakiListRet> GetIsshikiUwagakiList(UdtIOMeisaiInf meisaiInf)
        {
            IEnumerable<UdtReadIsshikiUwagakiListRet> ret;

            // Uses the same three keys from meisaiInf as GetBuzaiList, only with another
            // procedure.
            using (var dba = this.getDataBaseAccess(typeof(ReadIsshikiUwagakiList).Name))
            {
                // パラメタ設定
                dba.SetParam("BUKEN_NO", SqlDbType.Int, meisaiInf.BUKEN_NO);
                dba.SetParam("NAIGAI_KBN", SqlDbType.Int, meisaiInf.NAIGAI_KBN);
                dba.SetParam("BUI_CD", SqlDbType.Char, meisaiInf.BUI_CD);

                // 実行
                ret = dba.ExecProcedure<UdtReadIsshikiUwagakiListRet>();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(E012_GET_ISSHIKI_UWAGAKI_LIST.NORMAL);
                else
                    this.setStatus(E012_GET_ISSHIKI_UWAGAKI_LIST.ERROR);
            }
            // The status set above goes out together with the list.
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 邸掛率登録メソッド
        /// </summary>
        /// <param name="udtTeiKakeBInfo">邸掛率明細登録情報</param>
        public void UpdateTeiKakeritsuB(IEnumerable<UdtUpdateTeiKakeritsu> udtTeiKakeBInfo)
        {
            // The whole collection goes as one table parameter named after the
            // UdtUpdateTeiKakeritsu type, so all rows are saved in one call.
            using (var dba = this.getDataBaseAccess(typeof(UpdateTeiKakeritsuB).Name))
            {
                // パラメタ設定
                dba.SetParam("UdtUpdateTeiKakeritsu", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtTeiKakeBInfo));

                // 実行
                dba.ExecProcedure();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(E012_UPDATE_TEI_KAKERITSU_B.NORMAL);
                else
                    this.setStatus(E012_UPDATE_TEI_KAKERITSU_B.ERROR);
            }
            // Nothing is returned to the client but the status.
            this.returnResponse();
        }

        /// <summary>
        /// 部材選択用部材分類による部材リスト情報取得メソッド
        /// </summary>
        /// <param name="bzKaiso">部材分類（先頭が選択された分類）</param>
        /// <returns>部材リスト情報</returns>
        public IEnumerable<UdtReadBuzaiListRet> GetBuzaiListMeishoTekiyoCd(IEnumerable<UdtReadBuzaiTreeRet> bzKaiso)
        {
            IEnumerable<UdtReadBuzaiListRet> ret;

            // The first entry is the selected class: its BUZAI_KAISO_NO is sent as a scalar, null
            // for an empty list through FirstOrDefault and ?., and the full list also goes as a
            // table.
            using (var dba = this.getDataBaseAccess(typeof(ReadBuzaiListMeishoTekiyoCd).Name))
            {
                // パラメタ設定
                dba.SetParam("BUZAI_KAISO_NO", SqlDbType.Int, bzKaiso.FirstOrDefault()?.BUZAI_KAISO_NO);
                dba.SetParam("UdtReadBuzaiTreeRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(bzKaiso));

                // 実行
                ret = dba.ExecProcedure<UdtReadBuzaiListRet>();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(E012_GET_BUZAI_LIST_MEISHO_TEKIYO_CD.NORMAL);
                else
                    this.setStatus(E012_GET_BUZAI_LIST_MEISHO_TEKIYO_CD.ERROR);
            }
            // The status set above goes out together with the list.
            return this.returnResponse(ret);
        }
    }
}
