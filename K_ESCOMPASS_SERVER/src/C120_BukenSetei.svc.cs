/*
 * Serves the property-settings screen by reading and writing settings through stored procedures.
 * Each operation opens a database access object for one procedure, sets its parameters, runs it,
 * checks ReturnValue, records a status constant with setStatus and finishes through
 * returnResponse. The read and the update choose between master procedures and per-property
 * procedures by whether a property number is present: the bukenNo argument on read, and BUKEN_NO
 * on the header row on update. GetBukenSetei reads a header row, then its detail rows.
 * GetMstBukenSeteiDetail reads only the master detail rows.
 */
namespace K_ESCOMPASS_SERVER
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using SYMETEC_COMMON_LIB.Utility;
    using SYMETEC_SERVER_LIB.DataBase;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_SERVER.Base;
    using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

    /// <summary>
    /// 物件設定画面を操作するクラスです。
    /// </summary>
    public class C120_BukenSetei : KServiceBase, IC120_BukenSetei
    {
        #region 検索処理

        /// <summary>
        /// 画面に操作する物件設定情報を返します。
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>画面に操作する物件設定情報</returns>
        public VmBukenSetei GetBukenSetei(int? bukenNo)
        {
            // ret is filled step by step and is returned only when both the header read and the
            // detail read succeed. Every early exit calls returnResponse with no value, so a
            // partly filled ret is dropped.
            VmBukenSetei ret = new VmBukenSetei();

            // 受注番号が指定されていない場合の動作,
            // 受注番号が指定されていない場合は物件設定マスタのデータを抽出する。
            if (!bukenNo.HasValue)
            {
                // 物件設定一覧(K-ESCOMPASS_物件設定一覧取得(マスタ))
                using (var readMstBukenSetei = this.getDataBaseAccess(typeof(ReadMstBukenSeteiList).Name, "GetBukenSetei"))
                {
                    var bukenSetei = readMstBukenSetei.ExecProcedure<UdtIOBukenSetei>();

                    // ストアド実行のステータスがエラーの場合はエラーを返却して処理を終了する。
                    if (readMstBukenSetei.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.ERROR)
                    {
                        this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.GET_DATA_ERROR);
                        return this.returnResponse<VmBukenSetei>();
                    }
                    
                    // 件数が1以外の場合はエラーを返却し処理を終了する。
                    if (bukenSetei.Count() == 1)
                    {
                        ret.BukenSetei = bukenSetei.First();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.GET_DATA_ERROR);
                        return this.returnResponse<VmBukenSetei>();
                    }
                }

                // 物件設定明細一覧(K-ESCOMPASS_物件設定明細一覧取得(マスタ))
                using (var readMstBukenSeteiDetail = this.getDataBaseAccess(typeof(ReadMstBukenSeteiDetailList).Name, "GetBukenSetei"))
                {
                    // MOTO_TEI_KBN is passed as null, which is the same value every detail read in
                    // this class uses.
                    readMstBukenSeteiDetail.SetParam("MOTO_TEI_KBN", SqlDbType.Int, null);

                    var bukenSeteiDetail = readMstBukenSeteiDetail.ExecProcedure<UdtIOBukenSeteiDetail>();

                    // ストアド実行のステータスがエラーの場合はエラーを返却して処理を終了する。
                    if (readMstBukenSeteiDetail.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.ERROR)
                    {
                        this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.GET_DATA_ERROR);
                        return this.returnResponse<VmBukenSetei>();
                    }

                    // The detail rows get no row-count check, so an empty result still counts as
                    // success and leaves an empty detail list on ret.
                    ret.BukenSeteiDetailList = bukenSeteiDetail;
                }
            }
            // 受注番号が指定されている場合の動作
            // 受注番号が指定されている場合は物件設定テーブルのデータを抽出する。
            else
            {
                // 物件設定一覧(K-ESCOMPASS_物件設定一覧取得)
                using (var readBukenSetei = this.getDataBaseAccess(typeof(ReadBukenSeteiList).Name, "GetBukenSetei"))
                {
                    // bukenNo is known to have a value in this branch, so the procedure is keyed
                    // to one property.
                    readBukenSetei.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                    var bukenSetei = readBukenSetei.ExecProcedure<UdtIOBukenSetei>();

                    // ストアド実行のステータスがエラーの場合はエラーを返却して処理を終了する。
                    if (readBukenSetei.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.ERROR)
                    {
                        this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.GET_DATA_ERROR);
                        return this.returnResponse<VmBukenSetei>();
                    }

                    // 件数が1以外の場合はエラーを返却し処理を終了する。
                    if (bukenSetei.Count() == 1)
                    {
                        ret.BukenSetei = bukenSetei.First();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.GET_DATA_ERROR);
                        return this.returnResponse<VmBukenSetei>();
                    }
                }

                // 物件設定明細一覧(K-ESCOMPASS_物件設定明細一覧取得)
                using (var readBukenSeteiDetail = this.getDataBaseAccess(typeof(ReadBukenSeteiDetailList).Name, "GetBukenSetei"))
                {
                    // The detail read uses the same BUKEN_NO key as the header read, so the header
                    // and its details refer to the same property.
                    readBukenSeteiDetail.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                    readBukenSeteiDetail.SetParam("MOTO_TEI_KBN", SqlDbType.Int, null);

                    var bukenSteiDetail = readBukenSeteiDetail.ExecProcedure<UdtIOBukenSeteiDetail>();

                    // ストアド実行のステータスがエラーの場合はエラーを返却して処理を終了する。
                    if (readBukenSeteiDetail.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.ERROR)
                    {
                        this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.GET_DATA_ERROR);
                        return this.returnResponse<VmBukenSetei>();
                    }

                    // The detail list is stored as returned, with no count check, so an empty list
                    // is a valid result here too.
                    ret.BukenSeteiDetailList = bukenSteiDetail;
                }
            }

            // SUCCESS is reached only after a single header row and a non-error detail read,
            // whichever branch ran.
            this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.SUCCESS);
            return this.returnResponse<VmBukenSetei>(ret);
        }

        /// <summary>
        /// 画面の左リストに表示するデータを抽出します。
        /// </summary>
        /// <returns>左リストに表示するデータ</returns>
        public IEnumerable<UdtIOBukenSeteiDetail> GetMstBukenSeteiDetail()
        {
            // 物件設定明細一覧(K-ESCOMPASS_物件設定明細一覧取得(マスタ))
            using (var readMstBukenSeteiDetail = this.getDataBaseAccess(typeof(ReadMstBukenSeteiDetailList).Name, "GetMstBukenSeteiDetail"))
            {
                // This is the same master detail read as the null-number branch of GetBukenSetei,
                // but it runs alone and returns only the detail rows.
                readMstBukenSeteiDetail.SetParam("MOTO_TEI_KBN", SqlDbType.Int, null);

                var ret = readMstBukenSeteiDetail.ExecProcedure<UdtIOBukenSeteiDetail>();

                // ストアド実行のステータスが正常の場合は結果を返却する。
                if (readMstBukenSeteiDetail.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.SUCCESS);
                    return this.returnResponse<IEnumerable<UdtIOBukenSeteiDetail>>(ret);
                }

                // 正常以外の場合はエラーを返却して処理を終了する。
                this.setStatus(ServiceStatusConstant.C120_GET_BUKEN_SETEI.GET_DATA_ERROR);
                // The status on failure reuses the GetBukenSetei error constant, so callers of
                // either method read the same code.
                return this.returnResponse<IEnumerable<UdtIOBukenSeteiDetail>>();
            }
        }
        #endregion

        #region 更新処理

        /// <summary>
        /// 画面の編集内容を更新します。
        /// </summary>
        /// <param name="vmBukenSetei">編集内容の物件設定情報</param>
        public void UpdateBukenSetei(VmBukenSetei vmBukenSetei)
        {
            // 受注番号が指定されていない場合の動作,
            // 受注番号が指定されていない場合は物件設定マスタのデータを更新する。
            if (!vmBukenSetei.BukenSetei.BUKEN_NO.HasValue)
            {
                // The branch follows BUKEN_NO on the submitted header row, so a header read from
                // the master table is written back to the master table.
                using (var writeMstBukenSetei = this.getDataBaseAccess(typeof(WriteMstBukenSetei).Name, "UpdateBukenSetei"))
                {
                    // The single header is wrapped in a one-element array so that List2DataTable
                    // can turn it into a structured table-valued parameter, just like the detail
                    // list.
                    writeMstBukenSetei.SetParam("UdtIOBukenSetei", SqlDbType.Structured, new[] { vmBukenSetei.BukenSetei }.List2DataTable());
                    // The header and the detail rows go to one procedure call, so they are written
                    // together rather than in two separate calls.
                    writeMstBukenSetei.SetParam("UdtIOBukenSeteiDetail", SqlDbType.Structured, vmBukenSetei.BukenSeteiDetailList.List2DataTable());
                    writeMstBukenSetei.ExecProcedure();

                    // A failed write sets EXCEPTION and does not return early, so control still
                    // reaches the shared returnResponse below.
                    if (writeMstBukenSetei.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI.SUCCESS);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI.EXCEPTION);
                    }
                }
            }
            // 受注番号が指定されている場合の動作
            // 受注番号が指定されている場合は物件設定テーブルのデータを更新する。
            else
            {
                using (var writeBukenSetei = this.getDataBaseAccess(typeof(WriteBukenSetei).Name, "UpdateBukenSetei"))
                {
                    // The per-property write sends the same two structured parameters as the
                    // master write. Only the procedure differs.
                    writeBukenSetei.SetParam("UdtIOBukenSetei", SqlDbType.Structured, new[] { vmBukenSetei.BukenSetei }.List2DataTable());
                    writeBukenSetei.SetParam("UdtIOBukenSeteiDetail", SqlDbType.Structured, vmBukenSetei.BukenSeteiDetailList.List2DataTable());
                    writeBukenSetei.ExecProcedure();

                    // Any return value other than NORMAL is reported as EXCEPTION, the same rule
                    // as in the master branch.
                    if (writeBukenSetei.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI.SUCCESS);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI.EXCEPTION);
                    }
                }
            }

            // No data is returned from an update. The caller learns the outcome only from the
            // status set in whichever branch ran.
            this.returnResponse();
        }
        #endregion
    }
}
