/*
 * Serves read and write requests for number-type, breakdown-symbol and budget master data by
 * running stored procedures, recording each outcome through setStatus and then handing the result
 * to returnResponse. Each method gets a command from getDataBaseAccess with a procedure type's
 * Name, its own method name and a path string, disposes it through using, and checks
 * cmd.ReturnValue against the SUCCESS constant. The BUKEN_NO reads fall back to the master read
 * when no rows come back, and stamp the requested BUKEN_NO onto the master rows. The budget
 * methods branch on ShoriMode and turn a failed procedure into an exception, which one catch per
 * method turns into an error status.
 */
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 番号マスタメンテナンスWebサービスクラス
    /// </summary>
    public class B010_BangoMasterMaintenance : K_ESCOMPASS_SERVER.Base.KServiceBase, IB010_BangoMasterMaintenance
    {
        #region 番号種別マスタメンテナンス
        /// <summary>
        /// DBより番号種別マスタのデータを取得します、
        /// </summary>
        public IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType> GetBangoTypeMstData()
        {
            // Stays null unless ExecProcedure assigns it. The error branch never returns it; it
            // returns its own null instead.
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType> retValue = null;
            // The procedure is chosen by the simple Name of the ReadMstMainteBangoType type, so
            // renaming that type changes which procedure is called. The two strings are passed
            // along with it unchanged.
            using (var cmd = this.getDataBaseAccess(
                        typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteBangoType).Name,
                        "GetBangoTypeMstData",
                        @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
            {
                // The rows are taken before ReturnValue is checked. They reach the caller only
                // when ReturnValue equals SUCCESS and are discarded otherwise.
                retValue = cmd.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType>();
                if (cmd.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // The success path of this read sets the START member of its status group. The
                    // write methods set a SUCCESS member instead.
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA.START);
                }
                else
                {
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA.ERROR);
                    // Returning from inside the using block still disposes cmd. The caller gets
                    // the response built from null, never a partial row set.
                    return this.returnResponse<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType>>(null);
                }
            }
            // Reached only on the success path, after cmd has been disposed.
            return this.returnResponse(retValue);
        }
        #endregion

        #region 番号種別テーブル
        /// <summary>
        /// 番号種別テーブルのデータを取得します。
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>データセット</returns>
        public IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType> GetBangoTypeData(
            Nullable<Int32> bukenNo)
        {
            // Holds either the rows read for bukenNo or, if there are none, the master rows
            // stamped with bukenNo.
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType> retValue = null;
            using (var cmd = this.getDataBaseAccess(
                        typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadBangoType).Name,
                        "GetBangoTypeData",
                        @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
            {
                // The nullable bukenNo is passed to SetParam as it is, with no null check in this
                // method.
                cmd.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                retValue = cmd.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType>();
                if (cmd.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Count() enumerates the result. An empty result for the given BUKEN_NO sends
                    // the call to the master read. For example, if BUKEN_NO 5 has no rows, the
                    // master rows are returned with BUKEN_NO set to 5 on each.
                    if (retValue.Count() == 0)
                    {
                        // The fallback command is opened while the outer cmd is still inside its
                        // using block. Both are disposed when their blocks end, the inner one
                        // first.
                        using (var cmds = this.getDataBaseAccess(
                                typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteBangoType).Name,
                                "GetBangoTypeData",
                                @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            // This replaces the empty result, so an empty master read also
                            // produces an empty response.
                            retValue = cmds.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType>();
                            if (cmds.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            {
                                // The loop writes bukenNo into every master row, so the caller
                                // sees them as rows of the requested BUKEN_NO even though they
                                // were read from the master.
                                foreach (var data in retValue)
                                {
                                    data.BUKEN_NO = bukenNo;
                                }
                                // The fallback path records the status group of
                                // GetBangoTypeMstData, not that of GetBangoTypeData. A caller
                                // reading the status can tell which read produced the rows.
                                this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA.START);
                            }
                            else
                            {
                                this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA.ERROR);
                                // A failed fallback read returns null even though the first read
                                // succeeded.
                                return this.returnResponse<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType>>(null);
                            }
                        }
                    }
                    else
                    {
                        // Rows were found for bukenNo, so they are returned unchanged under this
                        // method's own START status.
                        this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_BANGO_TYPE_DATA.START);
                    }
                }
                else
                {
                    // The first read failed, so the fallback is never tried and the response is
                    // built from null.
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_BANGO_TYPE_DATA.ERROR);
                    return this.returnResponse<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType>>(null);
                }
            }
            // Reached only when either the direct read or the fallback succeeded.
            return this.returnResponse(retValue);
        }
        #endregion

        #region 内訳記号マスタメンテナンス
        /// <summary>
        /// DBより内訳記号マスタのデータを取得します、
        /// </summary>
        public IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo> GetUchiwakeKigoMstData()
        {
            // Same flow as GetBangoTypeMstData, but for the breakdown-symbol master type.
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo> retValue = null;
            using (var cmd = this.getDataBaseAccess(
                        typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteUchiwakeKigo).Name,
                        "GetUchiwakeKigoMstData",
                        @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
            {
                // The rows are kept only if the following ReturnValue check passes.
                retValue = cmd.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo>();
                if (cmd.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // As in the other reads, success is recorded with the START member of this
                    // status group.
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_MST_DATA.START);
                }
                else
                {
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_MST_DATA.ERROR);
                    // Returning here still disposes cmd. The response is built from null rather
                    // than from the rows just read.
                    return this.returnResponse<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo>>(null);
                }
            }
            return this.returnResponse(retValue);
        }
        #endregion

        #region 内訳記号テーブル
        /// <summary>
        /// 内訳記号テーブルのデータを取得します。
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>データセット</returns>
        public IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo> GetUchiwakeKigoData(
            Nullable<Int32> bukenNo)
        {
            // Mirrors GetBangoTypeData: read by BUKEN_NO, fall back to the master rows when empty,
            // and stamp BUKEN_NO onto them.
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo> retValue = null;
            using (var cmd = this.getDataBaseAccess(
                        typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadUchiwakeKigo).Name,
                        "GetUchiwakeKigoData",
                        @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
            {
                // bukenNo is passed as it is, including a null value.
                cmd.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                retValue = cmd.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo>();
                if (cmd.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Count() enumerates the result. Zero rows triggers the master read below, and
                    // any other count returns the rows directly.
                    if (retValue.Count() == 0)
                    {
                        // Nested inside the outer using block, so both commands are open at once
                        // during the fallback.
                        using (var cmds = this.getDataBaseAccess(
                                typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteUchiwakeKigo).Name,
                                "GetUchiwakeKigoData",
                                @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            retValue = cmds.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo>();
                            if (cmds.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            {
                                // Every master row gets the requested bukenNo, so the response
                                // looks like rows of that BUKEN_NO.
                                foreach (var data in retValue)
                                {
                                    data.BUKEN_NO = bukenNo;
                                }
                                // The fallback records the master read's status group, which
                                // separates it from the direct path at 170.
                                this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_MST_DATA.START);
                            }
                            else
                            {
                                this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_MST_DATA.ERROR);
                                // The first read succeeded but the fallback failed, so the
                                // response is built from null.
                                return this.returnResponse<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo>>(null);
                            }
                        }
                    }
                    else
                    {
                        this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_DATA.START);
                    }
                }
                else
                {
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_DATA.ERROR);
                    // The direct read failed and no fallback is attempted.
                    return this.returnResponse<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo>>(null);
                }
            }
            return this.returnResponse(retValue);
        }
        /// <summary>
        /// 内訳記号マスタのデータを保存します。
        /// </summary>
        /// <param name="mstUchiwakeKigo">内訳記号マスタ</param>
        public void WriteUchiwakeKigoMstData(
            List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUchiwakeKigo> mstUchiwakeKigo)
        {
            // Write path: the whole list is sent in one call and no rows are read back.
            using (var cmd = this.getDataBaseAccess(
                        typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteUchiwakeKigo).Name,
                        "WriteUchiwakeKigoMstData",
                        @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
            {
                // The list is turned into a table by List2DataTable and sent as a Structured
                // (table-valued) parameter named UdtMstUchiwakeKigo. The column layout must
                // therefore match what the procedure expects.
                cmd.SetParam("UdtMstUchiwakeKigo", System.Data.SqlDbType.Structured, mstUchiwakeKigo.List2DataTable());
                // The untyped ExecProcedure is used because only ReturnValue matters here.
                cmd.ExecProcedure();
                if (cmd.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_UCHIWAKE_KIGO_MST_DATA.SUCCESS);
                }
                else
                {
                    // A failure is recorded only in the status. Nothing is thrown and
                    // returnResponse below still runs.
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_UCHIWAKE_KIGO_MST_DATA.ERROR);
                }
            }
            // Called on both paths, so the caller must check the status to tell success from
            // failure.
            this.returnResponse();
        }
        /// <summary>
        /// 内訳記号テーブルのデータを保存します。
        /// </summary>
        /// <param name="uchiwakeKigo">内訳記号情報</param>
        public void WriteUchiwakeKigoData(
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsUchiwakeKigo uchiwakeKigo)
        {
            // Writes the rows of one BUKEN_NO. Both the rows and the number come from the single
            // WsUchiwakeKigo argument.
            using (var cmd = this.getDataBaseAccess(
                        typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteUchiwakeKigo).Name,
                        "WriteUchiwakeKigoData",
                        @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
            {
                // The parameter name matches the master write's table parameter, so the same row
                // layout is sent.
                cmd.SetParam("UdtMstUchiwakeKigo", System.Data.SqlDbType.Structured, uchiwakeKigo.mstUchiwakeKigo.List2DataTable());
                // BUKEN_NO is taken from the wrapper, not from the rows themselves.
                cmd.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, uchiwakeKigo.bukenNo);
                cmd.ExecProcedure();
                if (cmd.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // The status members come from the master write's group
                    // B010_WRITE_UCHIWAKE_KIGO_MST_DATA.
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_UCHIWAKE_KIGO_MST_DATA.SUCCESS);
                }
                else
                {
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_UCHIWAKE_KIGO_MST_DATA.ERROR);
                }
            }
            // Runs after success or failure alike.
            this.returnResponse();
        }
        #endregion

        #region 番号種別マスタメンテナンス
        /// <summary>
        /// 番号種別マスタのデータを保存します。
        /// </summary>
        /// <param name="mstBangoType">番号種別マスタ</param>
        public void WriteBangoTypeMstData(
            ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstBangoType> mstBangoType)
        {
            // Accepts an ObservableCollection where the breakdown-symbol master write takes a
            // List. Both go through List2DataTable the same way.
            using (var cmd = this.getDataBaseAccess(
                        typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteBangoType).Name,
                        "WriteBangoTypeMstData",
                        @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
            {
                // Sent as the table-valued parameter UdtMstBangoType in one call.
                cmd.SetParam("UdtMstBangoType", System.Data.SqlDbType.Structured, mstBangoType.List2DataTable());
                cmd.ExecProcedure();
                if (cmd.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_BANGO_TYPE_MST_DATA.SUCCESS);
                }
                else
                {
                    // The failure is recorded only in the status. returnResponse still runs below.
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_BANGO_TYPE_MST_DATA.ERROR);
                }
            }
            this.returnResponse();
        }
        #endregion

        #region 番号種別テーブル
        /// <summary>
        /// 番号種別テーブルのデータを保存します。
        /// </summary>
        /// <param name="bangoType">番号種別情報</param>
        public void WriteBangoTypeData(
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsBangoType bangoType)
        {
            // Writes the number-type rows of one BUKEN_NO, both taken from the WsBangoType
            // wrapper.
            using (var cmd = this.getDataBaseAccess(
                       typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteBangoType).Name,
                       "WriteBangoTypeData",
                       @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
            {
                cmd.SetParam("UdtMstBangoType", System.Data.SqlDbType.Structured, bangoType.mstBangoType.List2DataTable());
                // BUKEN_NO comes from the wrapper's bukenNo field, passed as it is.
                cmd.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bangoType.bukenNo);
                cmd.ExecProcedure();
                if (cmd.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // The master write's status group B010_WRITE_BANGO_TYPE_MST_DATA is used here
                    // as well.
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_BANGO_TYPE_MST_DATA.SUCCESS);
                }
                else
                {
                    this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_BANGO_TYPE_MST_DATA.ERROR);
                }
            }
            // Called on both paths, so only the status shows the outcome.
            this.returnResponse();
        }
        #endregion

        #region 予算関連
        /// <summary>
        /// Fills the lists on the caller's own prm object and returns that same object. Which lists
        /// are filled depends on ShoriMode.
        /// </summary>
        public K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMstYosan GetYosanMst(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMstYosan prm)
        {
            // Everything sits inside one try, so a null prm, which makes prm.ShoriMode throw, also
            // ends in the ERROR status and a null response.
            try
            {
                switch (prm.ShoriMode)
                {
                    // Mode 1 reads only YosanKomokuList. The other lists keep whatever values the
                    // caller sent.
                    case 1:
                        using (var cmd = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstYosanKomoku).Name, "GetYosanMst", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            prm.YosanKomokuList = cmd.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYosanKomoku>();
                            // The bare Exception only carries control to the catch. Its message
                            // and type are never read.
                            if (cmd.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            { throw new Exception(); }
                        }
                        break;
                    // Every ShoriMode other than 1, including 0 and negative values, reads all
                    // three lists in the order KamokuHenkan, KoteiKaiso, Komoku.
                    default:
                        using (var cmd = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstYosanKamokuHenkan).Name, "GetYosanMst", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            prm.KamokuHenkanList = cmd.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYosanKamokuHenkan>();
                            if (cmd.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            { throw new Exception(); }
                        }
                        // Runs only after the previous read succeeded, because a failure there has
                        // already thrown.
                        using (var cmd = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstYosanKoteiKaiso).Name, "GetYosanMst", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            prm.KoteiKaisoList = cmd.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYosanKoteiKaiso>();
                            if (cmd.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            { throw new Exception(); }
                        }
                        // The same procedure as mode 1, so both branches end with YosanKomokuList
                        // filled.
                        using (var cmd = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstYosanKomoku).Name, "GetYosanMst", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            prm.YosanKomokuList = cmd.ExecProcedure<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYosanKomoku>();
                            if (cmd.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            { throw new Exception(); }
                        }
                        break;
                }
                // Reached only when every procedure in the chosen branch returned SUCCESS.
                this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_YOSAN_MST.START);
                // Returns prm itself with the filled lists, not a new object.
                return this.returnResponse<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMstYosan>(prm);
            }
            catch
            {
                // Lists filled before the failing read stay on prm, but the caller receives null
                // instead of prm.
                this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_GET_YOSAN_MST.ERROR);
                return this.returnResponse<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMstYosan>(null);
            }
        }

        /// <summary>
        /// Writes only the lists that belong to ShoriMode. Any failure is reported through status,
        /// not thrown to the caller.
        /// </summary>
        public void WriteYosanMst(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMstYosan prm)
        {
            try
            {
                switch (prm.ShoriMode)
                {
                    // Mode 1 writes only YosanKomokuList.
                    case 1:
                        using (var cmd = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstYosanKomoku).Name, "WriteYosanMst", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            // The list goes through List2DataTable as the table parameter
                            // UdtMstYosanKomoku.
                            cmd.SetParam("UdtMstYosanKomoku", System.Data.SqlDbType.Structured, prm.YosanKomokuList.List2DataTable());
                            cmd.ExecProcedure();
                            if (cmd.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            { throw new Exception(); }
                        }
                        break;
                    // Mode 2 writes KamokuHenkanList and then KoteiKaisoList. If the second write
                    // fails, the first has already run, and nothing in this method reverses it.
                    case 2:
                        using (var cmd = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstYosanKamokuHenkan).Name, "WriteYosanMst", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            cmd.SetParam("UdtMstYosanKamokuHenkan", System.Data.SqlDbType.Structured, prm.KamokuHenkanList.List2DataTable());
                            cmd.ExecProcedure();
                            if (cmd.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            { throw new Exception(); }
                        }
                        // Runs only when the KamokuHenkan write returned SUCCESS.
                        using (var cmd = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstYosanKoteiKaiso).Name, "WriteYosanMst", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\B010_BangoMasterMaintenance.svc.cs"))
                        {
                            cmd.SetParam("UdtMstYosanKoteiKaiso", System.Data.SqlDbType.Structured, prm.KoteiKaisoList.List2DataTable());
                            cmd.ExecProcedure();
                            if (cmd.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                            { throw new Exception(); }
                        }
                        break;
                }
                // Modes other than 1 and 2 run no procedure but still reach this SUCCESS status.
                this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_YOSAN_MST.SUCCESS);
                this.returnResponse();
            }
            catch
            {
                // Set for any exception, whether from a failed ReturnValue or from a null prm or
                // list.
                this.setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.B010_WRITE_YOSAN_MST.ERROR);
                // Both paths call returnResponse(), so the two outcomes differ only in the status
                // set before it.
                this.returnResponse();
            }
        }
        #endregion
    }
}
