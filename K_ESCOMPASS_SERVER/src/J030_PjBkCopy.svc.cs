/*
 * Copies and moves projects and buken by handing each request to one stored procedure. Every
 * method follows the same path. It opens a database access object named after a procedure class
 * and binds fields of the view-model argument as parameters. It then runs the procedure and sets
 * either the SUCCESS or COPY_ERROR status of the J030 group from the procedure's return value.
 * Last, it calls returnResponse, passing the procedure's rows where the method returns any. No
 * state is held between calls, so the methods can be called in any order.
 */
using System.Collections.Generic;
using System.ServiceModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Service implementation behind IJ030_PjBkCopy; shared plumbing such as getDataBaseAccess,
    /// setStatus and returnResponse comes from KServiceBase.
    /// </summary>
    public class J030_PjBkCopy : K_ESCOMPASS_SERVER.Base.KServiceBase, IJ030_PjBkCopy 
    {
        /// <summary>
        /// プロジェクトコピー
        /// </summary>
        /// <param name="prm">プロジェクトコピーパラメータ</param>
        public void CopyProject(VmPjBkCopy prm)
        {
            // typeof(...).Name yields just the class name ("ProjectCopy"), so renaming that class
            // changes which procedure is run.
            using (var dba = getDataBaseAccess(typeof(ProjectCopy).Name))
            {
                // For a project copy, FromPjBkNo holds the source project number, while the buken
                // methods below bind the same field as a buken number.
                dba.SetParam("FROM_PROJECT_NO", System.Data.SqlDbType.Int, prm.FromPjBkNo);
                dba.SetParam("TO_PROJECT_NO", System.Data.SqlDbType.Int, prm.ToProjectNo);
                // ChildCopyFlg is sent as a Bit under DATA_COPY_MODE_FLG, whereas the buken copies
                // send an Int mode under DATA_COPY_MODE_KBN.
                dba.SetParam("DATA_COPY_MODE_FLG", System.Data.SqlDbType.Bit, prm.ChildCopyFlg);
                // The selection list is turned into a DataTable so it can go as a table-valued
                // parameter; the parameter name matches the row type UdtIOProjectBukenInf.
                dba.SetParam("UdtIOProjectBukenInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm.SelectInf));

                // No rows are read here, only the return value checked below.
                dba.ExecProcedure();

                // Any return value other than SUCCESS collapses into one COPY_ERROR status, so the
                // client cannot tell failure causes apart from this status.
                SqlServerConstant.RETURN_VALUE ret = dba.ReturnValue;
                if (ret == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.COPY_ERROR);
            }
            // The response is built after the using block has disposed the access object, with the
            // status set inside it.
            returnResponse();
        }

        /// <summary>
        /// 物件コピー
        /// </summary>
        /// <param name="prm">物件コピーパラメータ</param>
        /// <returns>内訳配色・スケール情報一時退避出力用 : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeHaitaRet</returns>
        public IEnumerable<UdtUchiwakeHaitaRet> CopyBuken(VmPjBkCopy prm)
        {
            // Declared outside the using block so the rows read inside it can still be returned
            // after the access object is disposed.
            IEnumerable<UdtUchiwakeHaitaRet> ret;
            using (var dba = getDataBaseAccess(typeof(BukenCopy).Name))
            {
                // The source buken number; the destination is the PROJECT_NO bound below from
                // ToProjectNo.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, prm.FromPjBkNo);
                dba.SetParam("DATA_COPY_MODE_KBN", System.Data.SqlDbType.Int, prm.DataCopyMode);
                dba.SetParam("MASTER_COPY_MODE_KBN", System.Data.SqlDbType.Int, prm.MstCopyMode);
                dba.SetParam("SEDAI_KANRI_NO", System.Data.SqlDbType.Int, prm.SedaiNo);
                // Estimate code and the two name fields go as NVarChar text for the new buken.
                dba.SetParam("MITSUMORICODE_TXT", System.Data.SqlDbType.NVarChar, prm.BukenCode);
                dba.SetParam("BUKEN_NM1", System.Data.SqlDbType.NVarChar, prm.BukenName1);
                dba.SetParam("BUKEN_NM2", System.Data.SqlDbType.NVarChar, prm.BukenName2);
                dba.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, prm.ToProjectNo);
                dba.SetParam("RIREKI_MODE_KBN", System.Data.SqlDbType.Int, prm.RirekiMode);
                dba.SetParam("UdtIOProjectBukenInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm.SelectInf));
                // Bit flag taken from BkNmSaveAsFlg, passed through unchanged to the procedure.
                dba.SetParam("BK_NM_SAVE_AS_FLG", System.Data.SqlDbType.Bit, prm.BkNmSaveAsFlg);
                dba.SetParam("OPTION_CD", System.Data.SqlDbType.Int, prm.OptionCd);
                dba.SetParam("EDABAN_FLG", System.Data.SqlDbType.Bit, prm.AutoNumberingEdabanFlg); //枝番自動採番機能

                // The procedure's result rows are read as UdtUchiwakeHaitaRet, the type named in
                // this method's returns doc.
                ret = dba.ExecProcedure<UdtUchiwakeHaitaRet>();

                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.COPY_ERROR);
            }
            // returnResponse receives the rows together with the status set above.
            return returnResponse(ret);
        }

        /// <summary>
        /// プロジェクト移動
        /// </summary>
        /// <param name="prm">プロジェクト移動パラメータ</param>
        /// <returns>内訳配色・スケール情報一時退避出力用 : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeHaitaRet</returns>
        public IEnumerable<UdtUchiwakeHaitaRet> MoveProject(VmPjBkMove prm)
        {
            IEnumerable<UdtUchiwakeHaitaRet> ret;
            using (var dba = getDataBaseAccess(typeof(ProjectMove).Name))
            {
                // The sources are a list rather than one number, sent as a table of the same
                // UdtIOProjectBukenInf type used for the selection list.
                dba.SetParam("FROM_PROJECT_LIST", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm.FromPjBkList));
                dba.SetParam("TO_PROJECT_NO", System.Data.SqlDbType.Int, prm.ToProjectNo);
                dba.SetParam("UdtIOProjectBukenInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm.SelectInf));

                // The procedure's result rows are read as UdtUchiwakeHaitaRet, the same row type
                // CopyBuken returns.
                ret = dba.ExecProcedure<UdtUchiwakeHaitaRet>();

                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.COPY_ERROR);
            }
            return returnResponse(ret);
        }

        /// <summary>
        /// 物件移動
        /// </summary>
        /// <param name="prm">物件移動パラメータ</param>
        /// <returns>内訳配色・スケール情報一時退避出力用 : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeHaitaRet</returns>
        public IEnumerable<UdtUchiwakeHaitaRet> MoveBuken(VmPjBkMove prm)
        {
            IEnumerable<UdtUchiwakeHaitaRet> ret;
            using (var dba = getDataBaseAccess(typeof(BukenMove).Name))
            {
                // Same shape as MoveProject, but the source table is bound as FROM_BUKEN_LIST for
                // the buken-move procedure.
                dba.SetParam("FROM_BUKEN_LIST", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm.FromPjBkList));
                dba.SetParam("TO_PROJECT_NO", System.Data.SqlDbType.Int, prm.ToProjectNo);
                dba.SetParam("UdtIOProjectBukenInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm.SelectInf));

                // The result rows of the buken move are read the same way as in MoveProject.
                ret = dba.ExecProcedure<UdtUchiwakeHaitaRet>();

                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.COPY_ERROR);
            }
            return returnResponse(ret);

        }

        /// <summary>
        /// 物件コピー（物件削除依頼用）
        /// </summary>
        /// <param name="prm">物件コピーパラメータ</param>
        /// <returns>配色・スケール情報一時退避出力用 : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectBukenNoPrm</returns>
        public IEnumerable<UdtProjectBukenNoPrm> CopyBukenWithDel(VmPjBkCopy prm)
        {
            // Unlike CopyBuken, this method returns UdtProjectBukenNoPrm rows.
            IEnumerable<UdtProjectBukenNoPrm> ret;
            using (var dba = getDataBaseAccess(typeof(BukenCopyWithDel).Name))
            {
                // The parameter set matches CopyBuken one for one, so a change to either
                // procedure's parameters must be made in both methods.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, prm.FromPjBkNo);
                dba.SetParam("DATA_COPY_MODE_KBN", System.Data.SqlDbType.Int, prm.DataCopyMode);
                dba.SetParam("MASTER_COPY_MODE_KBN", System.Data.SqlDbType.Int, prm.MstCopyMode);
                dba.SetParam("SEDAI_KANRI_NO", System.Data.SqlDbType.Int, prm.SedaiNo);
                dba.SetParam("MITSUMORICODE_TXT", System.Data.SqlDbType.NVarChar, prm.BukenCode);
                dba.SetParam("BUKEN_NM1", System.Data.SqlDbType.NVarChar, prm.BukenName1);
                dba.SetParam("BUKEN_NM2", System.Data.SqlDbType.NVarChar, prm.BukenName2);
                dba.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, prm.ToProjectNo);
                dba.SetParam("RIREKI_MODE_KBN", System.Data.SqlDbType.Int, prm.RirekiMode);
                dba.SetParam("UdtIOProjectBukenInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm.SelectInf));
                dba.SetParam("BK_NM_SAVE_AS_FLG", System.Data.SqlDbType.Bit, prm.BkNmSaveAsFlg);
                dba.SetParam("OPTION_CD", System.Data.SqlDbType.Int, prm.OptionCd);
                dba.SetParam("EDABAN_FLG", System.Data.SqlDbType.Bit, prm.AutoNumberingEdabanFlg); //枝番自動採番機能
                
                // The result rows are read as UdtProjectBukenNoPrm; success and failure map to the
                // same two statuses as the other methods.
                ret = dba.ExecProcedure<UdtProjectBukenNoPrm>();

                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.J030_PJBK_COPY.COPY_ERROR);
            }
            return returnResponse(ret);
        }
    }
}
