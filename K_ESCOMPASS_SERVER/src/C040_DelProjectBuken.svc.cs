/*
 * Flags a batch of project buken records by sending them as one structured table parameter to the
 * WriteProjectBukenDelflg procedure. It then maps the procedure's return value to a service status
 * and hands the returned UdtUchiwakeHaitaRet rows to returnResponse.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C040_削除プロジェクト部建Class
    /// </summary>
    public class C040_DelProjectBuken : KServiceBase, IC040_DelProjectBuken
    {
        /// <summary>
        /// WriteProjectBukenDelflg
        /// 表示下期削除フラグ更新
        /// </summary>
        /// <param name="deleteTargetProjectBukenInf">削除対象プロジェクト部建情報コレクション</param>
        /// <returns>表示上内訳排他エラー情報</returns>
        public IEnumerable<UdtUchiwakeHaitaRet> WriteProjectBukenDelflg(IEnumerable<UdtIOProjectBukenInf_List> deleteTargetProjectBukenInf)
        {
            IEnumerable<UdtUchiwakeHaitaRet> ret;

            // The access object is named after the nested Procedure type. Because the return sits
            // inside the using block, the object is disposed only after returnResponse has
            // produced the result. The identity Select types each element as UdtIOProjectBukenInf
            // before List2DataTable builds the table.
            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteProjectBukenDelflg).Name))
            {
                // パラメタ設定
                dba.SetParam("UdtIOProjectBukenInf", SqlDbType.Structured, 
                    deleteTargetProjectBukenInf.Select<UdtIOProjectBukenInf_List, UdtIOProjectBukenInf>(item => item).List2DataTable());

                // 実行
                ret = dba.ExecProcedure<UdtUchiwakeHaitaRet>();

                // status判定
                switch (dba.ReturnValue)
                {
                    // Only a NORMAL return value counts as success.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.C040_WRITE_PROJECT_BUKEN_DEL_FLG.NORMAL_END);
                        break;
                    // Any other value, a no-data code included, becomes DB_ERROR, but the rows
                    // already read into ret are still returned.
                    default:
                        this.setStatus(ServiceStatusConstant.C040_WRITE_PROJECT_BUKEN_DEL_FLG.DB_ERROR);
                        break;
                }

                return this.returnResponse(ret);
            }
        }
    }
}
