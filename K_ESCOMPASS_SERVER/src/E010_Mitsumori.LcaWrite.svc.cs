/*
 * Adds the LCA operations to the partial E010_Mitsumori service: writing LCA detail settings,
 * matching detail rows against learning master rows, reading and writing the LCA learning master,
 * and setting and releasing an LCA exclusive lock. Each method opens a database access object
 * named after a Procedure type, passes any input list as a structured table parameter, runs the
 * stored procedure and then reads ReturnValue. It records a status through setStatus and passes
 * its value through returnResponse. The matching method edits the caller's rows in place, using
 * copyLcaData to fill matched rows and deleteLcaDetail to clear unmatched ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using System.Web;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System.Net.Mail;
using System.Linq.Expressions;
using System.Data.Odbc;

namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region LCA Function

        private readonly string CRLF = Environment.NewLine;

        /// <summary>
        /// LCA情報更新(WriteLcaData)
        /// </summary>
        /// <param name="ws">LcaMeisaiData</param>
        /// <returns>Bool</returns>
        [SuppressMessage("コード分析ルール違反", "*", Justification = "<保留中>")]
        public Boolean WriteLcaData(WsLca ws)
        {
            var result = false;

            // Any exception from opening the connection, building the table or running the
            // procedure lands in the catch below, which reports ERROR and returns the response for
            // false.
            try
            {
                // The procedure is chosen by the simple name of the Procedure.WriteLca type, so
                // renaming that type changes which procedure is called.
                var tableName = typeof(Procedure.WriteLca).Name;

                // The using block disposes the access object before control reaches the catch,
                // even when ExecProcedure throws.
                using (var database = base.getDataBaseAccess(tableName, "WriteLcaData"))
                {
                    //ストアドシ プロシージャパラメータ
                    database.SetParam("UdtOneClickLCASetting", System.Data.SqlDbType.Structured, ws.LcaMeisaiData.List2DataTable());

                    database.ExecProcedure(); // ストアドプロシージャ実行

                    // ストアドプロシージャの戻り値(0:正常終了、1:例外エラー)を返却
                    var returnValue = database.ReturnValue;

                    // Only the OK value counts as success; any other return value, such as 1,
                    // takes the error branch.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(ServiceStatusConstant.E010_WRITE_LCA.SUCCESS); // サービスの処理状態(ステータス)を格納
                        // The method returns whatever returnResponse gives back for true, not the
                        // literal true.
                        result = returnResponse<Boolean>(true); // サーバレスポンス 返却情報を返却

                    }
                    else
                    {
                        base.setStatus(ServiceStatusConstant.E010_WRITE_LCA.ERROR); // サービスの処理状態(ステータス)を格納
                        result = returnResponse(false); // サーバレスポンス 返却情報を返却
                    }
                }
            }
            catch (Exception)
            {
                base.setStatus(ServiceStatusConstant.E010_WRITE_LCA.ERROR); // サービスの処理状態(ステータス)を格納
                result = returnResponse(false); // サーバレスポンス 返却情報を返却
            }

            return result;
        }

        /// <summary>
        /// 学習マスタ情報から一致するLCA情報取得(GetLcaDataByLearningMaster)
        /// </summary>
        /// <param name="ws">LcaMsterData</param>
        /// <returns>IEnumerable<UdtOneClickLCASetting></returns>
        [SuppressMessage("コード分析ルール違反", "*", Justification = "<保留中>")]
        public IEnumerable<UdtOneClickLCASetting> GetMatchedLcaDataByLearningMaster(WsLca ws)
        {
            IEnumerable<UdtOneClickLCASetting> pMasterResult = null;
            try
            {
                var tableName = typeof(Procedure.ReadMatchedLcaDataByLearningMaster).Name;

                using (var database = base.getDataBaseAccess(tableName, "GetMatchedLcaDataByLearningMaster"))
                {
                    //ストアドシ プロシージャパラメータ 
                    database.SetParam("UdtOneClickLCASetting", System.Data.SqlDbType.Structured, ws.LcaMeisaiData.List2DataTable());

                    // These are the candidate master rows that the procedure found for the
                    // submitted detail rows; they are searched below but are not returned on
                    // success.
                    pMasterResult = database.ExecProcedure<UdtOneClickLCASetting>(); // ストアドプロシージャ実行

                    // ストアドプロシージャの戻り値(0:正常終了、1:例外エラー)を返却
                    var returnValue = database.ReturnValue;

                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        #region Find optimal match

                        // Rows are processed in positional blocks of four, and matchfoundFlag
                        // records whether an earlier row in the current block found a master row.
                        // For rows A, B, C and D where only B and D match, A keeps its values, B
                        // and D are filled, and C is cleared because B matched before it.
                        var todogenkaCounter = 0;
                        var matchfoundFlag = false;
                        var pData = ws.LcaMeisaiData;
                        foreach (var pLocalData in pData)
                        {
                            // FirstOrDefault takes the first master row in procedure order that
                            // passes equalLcaKeyNotContainsTanka. The check below,
                            // EqualLcaKeyMeisaiContain, is tried only when this one finds nothing.
                            var lcaItem = pMasterResult.FirstOrDefault(x => VmOneClickLCASetting.
                                                     equalLcaKeyNotContainsTanka(pLocalData, x));
                            if (lcaItem == null)
                            {
                                lcaItem = pMasterResult.FirstOrDefault(x => VmOneClickLCASetting.
                                                     EqualLcaKeyMeisaiContain(pLocalData, x));
                            }

                            if (lcaItem != null)
                            {
                                matchfoundFlag = true;
                                //プロパティ内容をコピー
                                copyLcaData(lcaItem, pLocalData);
                                // update flag
                                if (pLocalData.IS_DUMMY_ROW == true)
                                {
                                    pLocalData.UPDATE_CD = "I";
                                }
                                else
                                {
                                    pLocalData.UPDATE_CD = "U";
                                }
                            }
                            else if (matchfoundFlag)
                            {
                                // A row without a match is cleared and marked D only if an earlier
                                // row in the same block matched. Unmatched rows that come before
                                // the first match of their block keep their values and UPDATE_CD.
                                deleteLcaDetail(pLocalData);
                            }

                            //update per 4 records
                            todogenkaCounter += 1;
                            // Every row counts toward the block, matched or not, so blocks follow
                            // list position. When the row count is not a multiple of four, the
                            // last short block simply ends with the loop.
                            if (todogenkaCounter == 4)
                            {
                                matchfoundFlag = false;
                                todogenkaCounter = 0;
                            }
                        }

                        #endregion

                        setStatus(ServiceStatusConstant.E010_GET_LCA_MATCH.SUCCESS); // サービスの処理状態(ステータス)を格納
                        // On success the response carries the caller's own LcaMeisaiData list, now
                        // edited in place, rather than the master rows.
                        pMasterResult = returnResponse(ws.LcaMeisaiData); // サーバレスポンス 返却情報を返却
                    }
                    else
                    {
                        base.setStatus(ServiceStatusConstant.E010_GET_LCA_MATCH.ERROR); // サービスの処理状態(ステータス)を格納
                        // On a non-OK return value the unfiltered procedure rows are sent back
                        // instead.
                        pMasterResult = returnResponse(pMasterResult); // サーバレスポンス 返却情報を返却
                    }
                }
            }
            catch (Exception)
            {
                base.setStatus(ServiceStatusConstant.E010_GET_LCA_MATCH.ERROR); // サービスの処理状態(ステータス)を格納
                // If the exception came before ExecProcedure assigned pMasterResult, the response
                // is built from null.
                pMasterResult = returnResponse(pMasterResult); // サーバレスポンス 返却情報を返却
            }
            return pMasterResult;
        }

        /// <summary>
        /// LCA学習マスタ情報取得
        /// </summary>
        /// <returns>IEnumerable<UdtMstLcaGakushu></returns>
        [SuppressMessage("コード分析ルール違反", "*", Justification = "<保留中>")]
        public IEnumerable<UdtMstLcaGakushu> GetLcaGakushuData()
        {
            IEnumerable<UdtMstLcaGakushu> result = null;
            try
            {
                var tableName = typeof(Procedure.ReadMstMainteLcaGakushu).Name;

                using (var database = base.getDataBaseAccess(tableName, "GetLcaGakushuData"))
                {
                    // This procedure takes no parameters and returns the learning master rows.
                    result = database.ExecProcedure<UdtMstLcaGakushu>(); // ストアドプロシージャ実行

                    // ストアドプロシージャの戻り値(0:正常終了、1:例外エラー)を返却
                    var returnValue = database.ReturnValue;

                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(ServiceStatusConstant.E010_GET_LCA_MST_GAKUSHU.SUCCESS); // サービスの処理状態(ステータス)を格納
                        // Both branches pass the rows read by the procedure to returnResponse;
                        // only the recorded status differs.
                        result = returnResponse(result); // サーバレスポンス 返却情報を返却

                    }
                    else
                    {
                        base.setStatus(ServiceStatusConstant.E010_GET_LCA_MST_GAKUSHU.ERROR); // サービスの処理状態(ステータス)を格納
                        result = returnResponse(result); // サーバレスポンス 返却情報を返却
                    }
                }
            }
            catch (Exception)
            {
                base.setStatus(ServiceStatusConstant.E010_WRITE_LCA.ERROR); // サービスの処理状態(ステータス)を格納
                result = returnResponse(result); // サーバレスポンス 返却情報を返却
            }

            return result;
        }

        /// <summary>
        /// 学習マスタ情報更新(WriteLcaGakushuData)
        /// </summary>
        /// <param name="ws">MstLcaGakushu</param>
        /// <returns>Bool</returns>
        [SuppressMessage("コード分析ルール違反", "*", Justification = "<保留中>")]
        public Boolean WriteLcaGakushuData(WsLca ws)
        {
            var result = false;

            try
            {
                var tableName = typeof(Procedure.WriteMstMainteLcaGakushu).Name;

                using (var database = base.getDataBaseAccess(tableName, "WriteLcaGakushuData"))
                {
                    //ストアドシ プロシージャパラメータ
                    database.SetParam("UdtMstLcaGakushu", System.Data.SqlDbType.Structured, ws.MstLcaGakushu.List2DataTable());

                    database.ExecProcedure(); // ストアドプロシージャ実行

                    // ストアドプロシージャの戻り値(0:正常終了、1:例外エラー)を返却
                    var returnValue = database.ReturnValue;

                    // An OK return value yields the response for true, and any other value yields
                    // the response for false.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(ServiceStatusConstant.E010_GET_LCA_MST_GAKUSHU.SUCCESS); // サービスの処理状態(ステータス)を格納
                        result = returnResponse(true); // サーバレスポンス 返却情報を返却

                    }
                    else
                    {
                        base.setStatus(ServiceStatusConstant.E010_GET_LCA_MST_GAKUSHU.ERROR); // サービスの処理状態(ステータス)を格納
                        result = returnResponse(false); // サーバレスポンス 返却情報を返却
                    }
                }
            }
            catch (Exception)
            {
                base.setStatus(ServiceStatusConstant.E010_WRITE_LCA.ERROR); // サービスの処理状態(ステータス)を格納
                result = returnResponse(false); // サーバレスポンス 返却情報を返却
            }

            return result;
        }

        /// <summary>
        /// Assign in field null for proper remove LCA detail.
        /// </summary>
        /// <param name="key">明細情報</param>
        public void deleteLcaDetail(UdtOneClickLCASetting key)
        {
            // The string fields become empty strings rather than null, while the nullable
            // thickness values and LCA_TAISHO become null. UPDATE_CD is set to D, and the row
            // stays in its list.
            key.LCA_BUI = string.Empty;
            key.LCA_BUZAI_NM = string.Empty;
            key.LCA_BUZAI_CD = string.Empty;
            key.LCA_TANI = string.Empty;
            key.LCA_TANI_HENKO = string.Empty;
            key.LCA_ATSU = default(decimal?);
            key.LCA_ATSU_HENKO = default(decimal?);
            key.LCA_TANI_KANSAN_KEISU = string.Empty;
            key.LCA_TAISHO = default(bool?);
            key.UPDATE_CD = "D";
        }

        /// <summary>
        /// LCA設定キー情報が一致するか判定する
        /// </summary>
        /// <param name="obj1">5新アイテム</param>
        /// <param name="obj2">LCA学習マスタアイテム</param>
        /// <returns>True: LCA設定キー情報が一致</returns>
        private bool equalLcaKey(UdtOneClickLCASetting obj1, UdtOneClickLCASetting obj2)
        {
            // Applies the same key comparison that GetMatchedLcaDataByLearningMaster uses as its
            // fallback match.
            return VmOneClickLCASetting.EqualLcaKeyMeisaiContain(obj1, obj2);
        }

        /// <summary>
        /// LCAデータコピ
        /// </summary>
        /// <param name="moto">LCA学習マスタ</param>
        /// <param name="saki">明細情報</param>
        private void copyLcaData(UdtOneClickLCASetting moto, UdtOneClickLCASetting saki)
        {
            // Copies the same nine LCA fields that deleteLcaDetail clears. Other fields of saki,
            // including UPDATE_CD, are left for the caller to set.
            saki.LCA_BUI = moto.LCA_BUI;
            saki.LCA_BUZAI_NM = moto.LCA_BUZAI_NM;
            saki.LCA_BUZAI_CD = moto.LCA_BUZAI_CD;
            saki.LCA_TANI = moto.LCA_TANI;
            saki.LCA_TANI_HENKO = moto.LCA_TANI_HENKO;
            saki.LCA_ATSU = moto.LCA_ATSU;
            saki.LCA_ATSU_HENKO = moto.LCA_ATSU_HENKO;
            saki.LCA_TANI_KANSAN_KEISU = moto.LCA_TANI_KANSAN_KEISU;
            saki.LCA_TAISHO = moto.LCA_TAISHO;
        }

        #endregion

        #region LCA排他ロック設定

        /// <summary>
        /// Sends the lock key rows to the lock procedure and returns the rows it produces. With no
        /// try/catch here, exceptions reach the caller.
        /// </summary>
        public IEnumerable<UdtHaitaUserListRet> LcaHaitaLock(IEnumerable<UdtKeyLcaHaitaPrm> info)
        {
            IEnumerable<UdtHaitaUserListRet> result = null;

            using (var database = base.getDataBaseAccess(typeof(Procedure.WriteLcaHaitaLock).Name, "LcaHaitaLock"))
            {
                // First() throws InvalidOperationException when info is empty. Only the first
                // element's null KAMOKU_CD is replaced with an empty string; the other elements
                // are passed as they are.
                info.First().KAMOKU_CD = info.First().KAMOKU_CD ?? string.Empty;

                database.SetParam("UdtKeyLcaHaitaPrm", System.Data.SqlDbType.Structured, info.List2DataTable());

                result = database.ExecProcedure<UdtHaitaUserListRet>(); // ストアドプロシージャ実行

                // ストアドプロシージャの戻り値(0:正常終了、1:例外エラー)を返却
                var returnValue = database.ReturnValue;

                // The status records success or error, but the procedure rows are returned in both
                // cases.
                if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    setStatus(ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK.SUCCESS); // サービスの処理状態(ステータス)を格納
                }
                else
                {
                    base.setStatus(ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK.ERROR); // サービスの処理状態(ステータス)を格納
                }

                // A single returnResponse call covers both branches, so the caller receives the
                // procedure rows even after a non-OK return value.
                result = returnResponse(result); // サーバレスポンス 返却情報を返却
            }
            return result;
        }
        /// <summary>
        ///  LCA排他ロック解除
        /// </summary>
        /// <returns> Boolean </returns>
        public Boolean? LcaHaitaUnLock()
        {
            // Left unassigned here because both branches of the if below assign it before it is
            // returned.
            Boolean? result;
            using (var database = base.getDataBaseAccess(typeof(Procedure.WriteLcaHaitaUnlock).Name, "LcaHaitaUnLock"))
            {
                // The unlock procedure takes no parameters, and any exception it throws reaches
                // the caller.
                database.ExecProcedure(); // ストアドプロシージャ実行

                // ストアドプロシージャの戻り値(0:正常終了、1:例外エラー)を返却
                var returnValue = database.ReturnValue;

                if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    setStatus(ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK.SUCCESS); // サービスの処理状態(ステータス)を格納
                    // The response for true is returned only when the procedure's return value is
                    // OK; any other value gives the response for false.
                    result = returnResponse<Boolean?>(true); // サーバレスポンス 返却情報を返却
                }
                else
                {
                    base.setStatus(ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK.ERROR); // サービスの処理状態(ステータス)を格納
                    result = returnResponse<Boolean?>(false); // サーバレスポンス 返却情報を返却
                }
            }
            return result;
        }

        #endregion

    }
}
