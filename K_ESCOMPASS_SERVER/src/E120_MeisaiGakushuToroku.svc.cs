/*
 * Three service classes share one pattern for calling stored procedures. Each method opens a
 * DataBaseAccess named after a procedure type and an operation name, binds scalar or table-valued
 * parameters, and runs the procedure. It then maps the procedure's return value to a status
 * constant through setStatus inside the using block, and hands any result to returnResponse after
 * the connection object is disposed. Lists of rows travel to the database as table-valued
 * parameters built by List2DataTable. Only SetGakushuKaisha and SetApplyCharRecog catch
 * exceptions; every other method lets a failure propagate to its caller.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// E120_明細学習登録
    /// </summary>
    public class E120_MeisaiGakushuToroku : KServiceBase, IE120_MeisaiGakushuToroku
    {
        /// <summary>
        /// 明細学習会社一覧取得処理。
        /// </summary>
        /// <param name="shitenCd"></param>
        public IEnumerable<UdtMeisaiGakushuKaishaRet> GetMeisaiGakushuKaishaList(string shitenCd)
        {
            // Declared without a value because it is assigned inside the using block but returned
            // after the block has disposed the database access.
            IEnumerable<UdtMeisaiGakushuKaishaRet> ret;
            using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                              typeof(ReadMeisaiGakushuKaisha).Name, "GetMeisaiGakushuKaishaList"))
            {
                // The branch code goes to the procedure as a fixed-length Char parameter.
                dataBaseAccess.SetParam("SHITEN_CD", SqlDbType.Char, shitenCd);

                // The status is decided only by the procedure's return value, so an empty result
                // still counts as NORMAL here, unlike the E049 and E050 reads that report NO_DATA
                // for zero rows.
                ret = dataBaseAccess.ExecProcedure<UdtMeisaiGakushuKaishaRet>();

                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST.ERROR);
                }
            }
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 明細学習登録一覧取得処理。
        /// </summary>
        /// <param name="meisaiPrm"></param>
        public IEnumerable<UdtMeisaiGakushuToroku> GetMeisaiGakushuTorokuList(WsWriteMeisaiGakushu meisaiPrm)
        {
            IEnumerable<UdtMeisaiGakushuToroku> ret = new List<UdtMeisaiGakushuToroku>();

            using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                              typeof(ReadMeisaiGakushuToroku).Name, "GetMeisaiGakushuTorokuList"))
            {
                // The request's inner meisaiPrm list becomes a table-valued parameter, one row per
                // item. The same WsWriteMeisaiGakushu values are sent by SetMeisaiGakushu, so this
                // read and that write see the same key rows.
                dataBaseAccess.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, meisaiPrm.meisaiPrm.List2DataTable());
                dataBaseAccess.SetParam("TOROKU_KAISHA_NO", SqlDbType.Int, meisaiPrm.torokuKaishaNo);
                dataBaseAccess.SetParam("TOROKUSURU_MOTO_TEI_KBN", SqlDbType.Int, meisaiPrm.torokusuruMotoTeiKbn);

                // The rows are returned to the caller whether the status ends up NORMAL or ERROR.
                ret = dataBaseAccess.ExecProcedure<UdtMeisaiGakushuToroku>();

                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_TOROKU_LIST.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_TOROKU_LIST.ERROR);
                }
            }
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 明細学習の書き込み
        /// </summary>
        /// <param name="torokuInf">登録情報</param>
        public void SetMeisaiGakushu(WsWriteMeisaiGakushu torokuInf)
        {
            // The write procedure returns no result set, so the non-generic ExecProcedure is used
            // and only the return value is inspected.
            using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                              typeof(WriteMeisaiGakushu).Name, "SetMeisaiGakushu"))
            {
                // The same three values as the registration-list read are bound here, which keeps
                // the write keyed on the rows that read displayed.
                dataBaseAccess.SetParam("TOROKU_KAISHA_NO", SqlDbType.Int, torokuInf.torokuKaishaNo);
                dataBaseAccess.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, torokuInf.meisaiPrm.List2DataTable());
                dataBaseAccess.SetParam("TOROKUSURU_MOTO_TEI_KBN", SqlDbType.Int, torokuInf.torokusuruMotoTeiKbn);

                dataBaseAccess.ExecProcedure();

                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E120_SET_MEISAI_GAKUSHU.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E120_SET_MEISAI_GAKUSHU.ERROR);
                }
            }
            // Nothing is returned, so the status set above is the caller's only sign of whether
            // the write succeeded.
            this.returnResponse();
        }

        /// <summary>
        /// 学習会社(鉛筆メモ登録)登録処理
        /// </summary>
        /// <param name="prm">登録情報</param>
        public int? SetGakushuKaisha(UdtMstMeisaiGakushuKaisha prm)
        {
            // The try covers the connection, the parameter binding and the execution. Any
            // exception becomes an ERROR status and a null result instead of reaching the caller.
            try
            {
                using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                    typeof(WriteMstMeisaiGakushuKaisha).Name, "SetGakushuKaisha"))
                {
                    // パラメータをセット
                    dataBaseAccess.SetParam(
                        "UdtMstMeisaiGakushuKaisha",
                        SqlDbType.Structured,
                        new[] {prm}.List2DataTable());

                    // The procedure is expected to send back the saved row, and only its
                    // TOROKU_KAISHA_NO is returned.
                    var ret = dataBaseAccess.ExecProcedure<UdtMstMeisaiGakushuKaisha>();
                    // Both conditions must hold. A normal return code with zero rows still takes
                    // the error path and returns null. If several rows come back, only the first
                    // row's number is used.
                    if (ret.Any()
                        && dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_TOROKU_LIST.NORMAL);
                        return this.returnResponse(ret.First().TOROKU_KAISHA_NO);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_TOROKU_LIST.ERROR);
                        // The cast gives the null a concrete int? type for returnResponse; callers
                        // treat null as failure.
                        return this.returnResponse((int?) null);
                    }
                }
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_TOROKU_LIST.ERROR);
                return this.returnResponse((int?)null);
            }
        }

        /// <summary>
        /// 文字認識再依頼時のParamセット処理を行います。
        /// </summary>
        /// <param name="ws">文字認識学習依頼再申請用データ</param>
        /// <returns></returns>
        public IEnumerable<UdtMeisaiInf> SetApplyCharRecog(WsCharRecocReapplication ws)
        {
            // As in SetGakushuKaisha, exceptions are turned into an ERROR status and a null
            // result.
            try
            {
                using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                                typeof(WriteGakushuMojininshikiReapplication).Name, "SetApplyCharRecog"))
                {
                    // ws.BukenInf is dereferenced directly. If it is null, the resulting exception
                    // is caught below and the call returns null with ERROR.
                    dataBaseAccess.SetParam("BUKEN_NO", SqlDbType.Int, ws.BukenInf.BUKEN_NO);
                    dataBaseAccess.SetParam("MEISAI_GAKUSHU_KAISHA_NO", SqlDbType.Int, ws.MeisaiGakushuKaishaNo);
                    dataBaseAccess.SetParam("MOJI_NINSHIKI_KAISHA_NO", SqlDbType.Int, ws.MojiNinshikiKaishaNo);
                    dataBaseAccess.SetParam("BUBUN_ICHI_COLOR", SqlDbType.Int, ws.CommentBubunIchiColor);
                    // Two table-valued parameters follow: the overwrite settings and the detail
                    // keys, each converted from its list to a DataTable.
                    dataBaseAccess.SetParam("UdtUwagakiSeteiPrm",SqlDbType.Structured,ws.UwagakiParm.List2DataTable());
                    dataBaseAccess.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, ws.MeisaiParm.List2DataTable());

                    // The procedure's result rows are passed on only on a normal return code.
                    // Otherwise null is returned even if rows were read.
                    var ret = dataBaseAccess.ExecProcedure<UdtMeisaiInf>();
                    if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.E120_SET_APPLICATE_RECOG.NORMAL);
                        return this.returnResponse(ret);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.E120_SET_APPLICATE_RECOG.ERROR);
                        // The cast gives the null a concrete sequence type for returnResponse.
                        return this.returnResponse((IEnumerable<UdtMeisaiInf>)null);
                    }
                }
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.E120_SET_APPLICATE_RECOG.ERROR);
                return this.returnResponse((IEnumerable<UdtMeisaiInf>)null);
            }
        }
    }


    /// <summary>
    /// E049_メンテナンス：部屋情報
    /// </summary>
    public class E049_MstHeya : KServiceBase, IE049_MstHeya
    {
        /// <summary>
        /// 部屋情報一覧取得処理を行います
        /// </summary>
        /// <param name="sedaiNo">世代NO</param>
        IEnumerable<UdtMstHeya> IE049_MstHeya.GetMstHeyaList(int sedaiNo)
        {
            // As an explicit interface implementation, this method can be called only through
            // IE049_MstHeya.
            IEnumerable<UdtMstHeya> rtnMstHeyaList;
            using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                typeof(ReadMstMainteHeyaList).Name, "GetMstHeyaList"))
            {
                // The generation number selects which set of room records is read.
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedaiNo);

                rtnMstHeyaList = dataBaseAccess.ExecProcedure<UdtMstHeya>();

                // There are three outcomes. An abnormal return code gives ERROR. A normal code
                // with zero rows gives NO_DATA, and a normal code with at least one row gives
                // NORMAL. Count() walks the whole sequence to decide this.
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // リスト件数が0件時はデータなし
                    if (rtnMstHeyaList.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.E049_GET_HEYA_LIST.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.E049_GET_HEYA_LIST.NORMAL);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E049_GET_HEYA_LIST.ERROR);
                }
            }

            // The list is returned on every outcome, including ERROR, so callers must check the
            // status before using it.
            return this.returnResponse(rtnMstHeyaList);
        }
        /// <summary>
        /// 部屋情報メンテナンス保存
        /// </summary>
        /// <param name="mstDataList">部屋情報データ</param>
        void IE049_MstHeya.WriteMstHeya(IEnumerable<UdtMstHeya> mstDataList)
        {
            // The whole edited list is sent as one table-valued parameter, so a single procedure
            // call saves every row.
            using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(typeof(WriteMstMainteHeya).Name, "WriteMstHeya"))
            {
                dataBaseAccess.SetParam("UdtMstHeya", SqlDbType.Structured, mstDataList.List2DataTable());
                // No rows come back; success is judged only from the return value.
                dataBaseAccess.ExecProcedure();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E049_GET_HEYA_LIST.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E049_GET_HEYA_LIST.ERROR);
                }
            }

            // No value is returned; the status set above is the caller's only indication of the
            // result.
            this.returnResponse();
        }
    }

    /// <summary>
    /// E050_メンテナンス：見積単価明細情報
    /// </summary>
    public class E050_MstKenTankaMeisaiInf : KServiceBase, IE050_MstKenTankaMeisaiInf
    {
        /// <summary>
        /// 見積単価明細情報一覧取得処理を行います。
        /// </summary>
        /// <param name="sedai_No">世代NO</param>
        public IEnumerable<UdtMstKenTankaMeisaiInf> GetMstKenTankaList(int? sedai_No)
        {
            IEnumerable<UdtMstKenTankaMeisaiInf> RtnMstKenTankaMeisaiInf;
            using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                typeof(ReadMstMainteKenTankaList).Name, "GetMstKenTankaList"))
            {
                // The nullable generation number is passed to SetParam unchanged.
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);

                // The three-way status below follows the same rules as the E049 room list: ERROR,
                // NO_DATA for zero rows, otherwise NORMAL.
                RtnMstKenTankaMeisaiInf = dataBaseAccess.ExecProcedure<UdtMstKenTankaMeisaiInf>();

                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // リスト件数が0件時はデータなし
                    if (RtnMstKenTankaMeisaiInf.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.E050_GET_MST_KEN_TANKA_LIST.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.E050_GET_MST_KEN_TANKA_LIST.NORMAL);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E050_GET_MST_KEN_TANKA_LIST.ERROR);
                }
            }

            // The sequence is returned whatever the status.
            return this.returnResponse(RtnMstKenTankaMeisaiInf);
        }

        /// <summary>
        /// 種目科目細目ツリーを取得処理を行います。
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey"></param>
        /// <returns></returns>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> RtnShumokuKamokuSaimokuTree;
            using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                typeof(ReadMstMainteShuKaSaimokuTree).Name, "GetShuKaSaimokuTree"))
            {
                // The generation number and a table of key rows together limit which parts of the
                // item, account and sub-item tree are returned.
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, mstShumokuKamokuSaimokuKey.SEDAI_NO);
                dataBaseAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm.List2DataTable());

                RtnShumokuKamokuSaimokuTree = dataBaseAccess.ExecProcedure<UdtShumokuKamokuSaimokuTree>();

                // A normal return with no tree rows reports NO_DATA rather than NORMAL.
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // リスト件数が0件時はデータなし
                    if (RtnShumokuKamokuSaimokuTree.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.E050_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.E050_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NORMAL);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E050_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.ERROR);
                }
            }

            // The tree rows are returned on every outcome; the status tells the caller how to read
            // them.
            return this.returnResponse(RtnShumokuKamokuSaimokuTree);
        }

        /// <summary>
        /// 見積単価メンテナンス保存
        /// </summary>
        /// <param name="mstKenTankaMeisaiInf">見積単価明細情報リスト</param>
        public void WriteMstMainteKenTanka(IEnumerable<UdtMstKenTankaMeisaiInf> mstKenTankaMeisaiInf)
        {
            using (DataBaseAccess dataBaseAccess = this.getDataBaseAccess(
                typeof(WriteMstMainteKenTanka).Name, "WriteMstMainteKenTanka"))
            {
                // All estimate unit price detail rows go to the procedure in one table-valued
                // parameter, so the save is a single call.
                dataBaseAccess.SetParam("UdtMstKenTankaMeisaiInf", SqlDbType.Structured, mstKenTankaMeisaiInf.List2DataTable());
                dataBaseAccess.ExecProcedure();

                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E050_WRITE_MST_KEN_TANKA.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E050_WRITE_MST_KEN_TANKA.ERROR);
                }
            }
            // The method returns nothing; success or failure is known only from the status set
            // above.
            this.returnResponse();
        }
    }
}
