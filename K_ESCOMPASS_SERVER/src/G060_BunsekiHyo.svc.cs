/*
 * Runs one stored procedure per method to read and write analysis-table data. Each method gets a
 * DataBaseAccess from the base class, binds either scalar values or a whole list as one structured
 * parameter, executes, and checks ReturnValue against SUCCESS. It records a status code with
 * setStatus and hands the result to returnResponse. The class declares no fields, and each call
 * opens and disposes its own access object. Methods differ on failure: some return null or false
 * at once, while others record FAILURE and still return whatever ExecProcedure produced.
 */
using System.Collections.Generic;
using SYMETEC_SERVER_LIB;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// KServiceBase supplies getDataBaseAccess, setStatus and returnResponse, which every method
    /// below uses in the same order: access, execute, status, response.
    /// </summary>
    public class G060_BunsekiHyo : KServiceBase, IG060_BunsekiHyo
    {
        ///****************************
        /// 分析表の「取込」メソッド
        /// <summary>
        /// 分析表を取込する方法
        /// </summary>
        /// <param name="keyInfo">案件番号,クリアフラグ</param>
        /// <returns>取込した情報</returns>
        public IEnumerable<UdtBunsekihyo> GetBunsekiHyo(WsMeisaiDetailYukoListKey keyInfo)
        {
            // Stays null only if ExecProcedure throws; on a non-success return value the method
            // returns a typed null directly instead of this variable.
            IEnumerable<UdtBunsekihyo> list = null;

            // The procedure is chosen by passing the simple name of the Procedure marker type as a
            // string, and the using block disposes the access object on every exit path, including
            // the early return in the default branch.
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadBunsekiHyoAll).Name))
            {
                // 引数指定
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, keyInfo.bukenNo);
                // CLEAR_FLG is filled from keyInfo.inMotoTeiKbn, so callers must put the flag
                // value in that field.
                dataBase.SetParam("CLEAR_FLG", System.Data.SqlDbType.Int, keyInfo.inMotoTeiKbn);

                // 取込
                list = dataBase.ExecProcedure<UdtBunsekihyo>();

                // 実行結果
                switch (dataBase.ReturnValue)
                {
                    // Only SUCCESS counts as success; every other return value falls through to
                    // default.
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.G060_GET_BUNSEKIHYO_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.G060_GET_BUNSEKIHYO_LIST.FAILURE);
                        // The cast gives the null a type so returnResponse resolves for this
                        // return type; any rows ExecProcedure returned are discarded.
                        return returnResponse((IEnumerable<UdtBunsekihyo>)null);
                }
            }
			
            // Reached only after the SUCCESS branch, with the list from the procedure.
            return returnResponse(list);
        }	// GetBunsekiHyo

        ///**************************************
        /// 分析明細を取込する方法
        /// <summary>
        /// 分析明細を取込
        /// </summary>
        /// <param name="prm">分析表リスト</param>
        /// <returns>取込した情報</returns>
        public IEnumerable<UdtReadMeisaiAll> readBunsekihyoMeisai(IEnumerable<UdtBunsekihyo> prm)
        {
            // As in GetBunsekiHyo, the failure path returns a typed null instead of this variable.
            IEnumerable<UdtReadMeisaiAll> list = null;

            // The whole prm list is converted by List2DataTable and sent as one Structured
            // parameter named UdtBunsekihyo, so its columns must line up with the table type the
            // procedure declares.
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadBunsekiHyoMeisai).Name))
            {
                //// 引数指定
                dataBase.SetParam("UdtBunsekihyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm));

                //// 取込
                list = dataBase.ExecProcedure<UdtReadMeisaiAll>();

                // 実行結果
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI.FAILURE);
                        // Failure discards the rows read and returns a typed null.
                        return returnResponse((IEnumerable<UdtReadMeisaiAll>)null);
                }
            }
			
            return returnResponse(list);
        }	// readBunsekihyoMeisai

        ///*****************************
        /// 分析表の原価を変更する方法
        /// <summary>
        /// 原価換算率変更
        /// </summary>
        /// <param name="importBunsekiList">分析表リスト</param>
        /// <returns>成否</returns>
        public bool updateGassan(IEnumerable<UdtBunsekihyo> importBunsekiList)
        {
            // The Boolean result reflects only whether ReturnValue was SUCCESS; the list is sent
            // as one Structured parameter, as in readBunsekihyoMeisai.
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ChangeBunsekiTeiKakeritsuCd).Name))
            {
                //// 引数指定
                dataBase.SetParam("UdtBunsekihyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(importBunsekiList));

                // The non-generic ExecProcedure reads no rows back; only ReturnValue is inspected
                // afterwards.
                dataBase.ExecProcedure();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.G060_GET_GASSAN_UPDATE.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.G060_GET_GASSAN_UPDATE.FAILURE);
                        // False is returned on any non-success value, after the FAILURE status is
                        // set.
                        return returnResponse(false);
                }
            }
			
            // True is returned only after the SUCCESS branch.
            return returnResponse(true);
        }	// updateGassan

        ///****************************
        /// 分析比較表の「取得」メソッド
        /// <summary>
        /// 分析比較表の「取得」
        /// </summary>
        /// <param name="keyInfo">BukenNo（案件番号）</param>
        /// <returns>分析比較表リスト</returns>
        public IEnumerable<UdtBunsekiHikakuhyo> ReadBunsekiHikaku(int? keyInfo)
        {
            // The empty list is replaced by the ExecProcedure result, so it is only what callers
            // see if that call leaves nothing else assigned.
            IEnumerable<UdtBunsekiHikakuhyo> list = new List<UdtBunsekiHikakuhyo>();
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadBunsekiHikakuhyo).Name))
            {
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, keyInfo);
                // CLEAR_FLG is fixed at 0 here, unlike GetBunsekiHyo, which takes the flag from
                // the caller.
                dataBase.SetParam("CLEAR_FLG", System.Data.SqlDbType.Int, 0);

                list = dataBase.ExecProcedure<UdtBunsekiHikakuhyo>();
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        // The G070_BUNSEKIHIKAKUHYO pair is also set by ReadBunsekiHyoKaisyaInf,
                        // ReadBunsekihyo, GetKyoryokuGaisyaHikaku and GetGenkaShukeiCdRange, so
                        // the status alone does not show which of them ran.
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.SUCCESS);
						break;
                    default:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.FAILURE);
                        // Failure is only recorded; there is no early return, so the list from
                        // ExecProcedure still reaches returnResponse.
                        break;
                }
            }


            return returnResponse(list);
        }

        ///****************************
        /// 「分析表会社情報」の「取得」メソッド
        /// <summary>
        /// 「分析表会社情報」の「取得」
        /// </summary>
        /// <param name="keyInfo">BukenNo（案件番号）</param>
        /// <returns>分析表会社情報リスト</returns>
        public IEnumerable<UdtBunsekihyoKaishaInf> ReadBunsekiHyoKaisyaInf(int? keyInfo)
        {
            // Follows the same pattern as ReadBunsekiHikaku, with BUKEN_NO as the only parameter.
            IEnumerable<UdtBunsekihyoKaishaInf> list = new List<UdtBunsekihyoKaishaInf>();
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadBunsekiKaisyaInf).Name))
            {
                // keyInfo is a nullable int and is passed to SetParam unchanged.
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, keyInfo);

                list = dataBase.ExecProcedure<UdtBunsekihyoKaishaInf>();
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.FAILURE);
                        // As above, failure does not stop the method, and the list is still
                        // returned.
                        break;
                }
            }


            return returnResponse(list);
        }

        ///********************************
        /// 分析表の「取得」メソッド
        /// <summary>
        /// 分析表の「取得」
        /// </summary>
        /// <param name="keyInfo">BukenNo（案件番号）</param>
        /// <returns>分析表リスト</returns>
        public IEnumerable<UdtBunsekihyo> ReadBunsekihyo(int? keyInfo)
        {
            // Reads with ReadBunsekiHyo and BUKEN_NO only, with no CLEAR_FLG, unlike
            // GetBunsekiHyo, which uses ReadBunsekiHyoAll.
            IEnumerable<UdtBunsekihyo> list = new List<UdtBunsekihyo>();
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadBunsekiHyo).Name))
            {
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, keyInfo);

                list = dataBase.ExecProcedure<UdtBunsekihyo>();
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.FAILURE);
                        // The result from ExecProcedure is returned even on failure.
                        break;
                }
            }


            return returnResponse(list);
        }

        ///*************************************
        /// 「分析表会社情報」を更新する方法
        /// <summary>
        /// 「分析表会社情報」を更新する方法
        /// </summary>
        /// <param name="kaisyainf">「分析表会社情報」構造体.</param>
        public void writeBunsekiHyoKaisyaInf(IEnumerable<UdtBunsekihyoKaishaInf> kaisyainf)
        {
            // The method returns nothing, so the caller learns the outcome only through the status
            // set below.
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteBunsekiKaisyaInf).Name))
            {
                // The rows go in as one Structured parameter named UdtBunsekihyoKaishaInf, the
                // same name setKaishaDisp uses for the same type.
                dataBase.SetParam("UdtBunsekihyoKaishaInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(kaisyainf));

                dataBase.ExecProcedure();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        // The F010_UPDATE_SIMULATION_DATA pair is shared with writeBunsekihyo.
                        setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.FAILURE);
                        break;
                }

                // returnResponse is called with no argument and inside the using block, so it runs
                // before the access object is disposed.
                returnResponse();
            }
        }	// writeBunsekiHyoKaisyaInf

        ///*****************************
        /// 分析表を更新する方法
        /// <summary>
        /// 分析表を更新する方法
        /// </summary>
        /// <param name="importBunsekiList">分析表リスト</param>
        public bool writeBunsekihyo(IEnumerable<UdtBunsekihyo> importBunsekiList)
        {
            // Writes the list through WriteBunsekiHyo, and the Boolean result mirrors
            // updateGassan.
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteBunsekiHyo).Name))
            {
                //// 引数指定
                dataBase.SetParam("UdtBunsekihyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(importBunsekiList));

                dataBase.ExecProcedure();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.FAILURE);
                        // Returns false on any non-success value, with the FAILURE status already
                        // set.
                        return returnResponse(false);
                }
            }
			
            // Reached only after SUCCESS.
            return returnResponse(true);
        }	// writeBunsekihyo

        ///***************************************
        /// 協力会社比較表の「取得」メソッド
        /// <summary>
        /// 協力会社比較表の「取得」
        /// </summary>
        /// <param name="keyInfo">WsKamokubetsuMeisaiListPrm（案件番号,科目コード）</param>
        /// <returns>協力会社比較表リスト</returns>
        public IEnumerable<UdtKaishaHikakuhyo> GetKyoryokuGaisyaHikaku(WsKamokubetsuMeisaiListPrm keyInfo)
        {
            // Takes its inputs from WsKamokubetsuMeisaiListPrm, using BukenNo and KamokuCode.
            IEnumerable<UdtKaishaHikakuhyo> list = new List<UdtKaishaHikakuhyo>();
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadKyoryokuGaisyaHikakuhyo).Name))
            {
                // 引数指定
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, keyInfo.BukenNo);
                // KamokuCode is bound as NVarChar, the only text parameter in this class.
                dataBase.SetParam("KAMOKU_CD", System.Data.SqlDbType.NVarChar, keyInfo.KamokuCode);

                // 取込
                list = dataBase.ExecProcedure<UdtKaishaHikakuhyo>();

                // 実行結果
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.FAILURE);
                        // Failure is only recorded, and the list is still returned.
                        break;
                }
            }


            return returnResponse(list);
        }

        ///*****************************
        /// 「表示順」を変更する方法
        /// <summary>
        /// 「表示順」を変更する方法
        /// </summary>
        /// <param name="kaisha">「分析表会社情報」構造体.</param>
        public bool setKaishaDisp(IEnumerable<UdtBunsekihyoKaishaInf> kaisha)
        {
            // Sends the company rows through SetKaishaDispNo and returns true only when
            // ReturnValue is SUCCESS.
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.SetKaishaDispNo).Name))
            {
                dataBase.SetParam("UdtBunsekihyoKaishaInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(kaisha));

                dataBase.ExecProcedure();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.G060_SET_KAISHA_DISP.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.G060_SET_KAISHA_DISP.FAILURE);
                        // Returns false after setting the G060_SET_KAISHA_DISP failure status.
                        return returnResponse(false);
                }
            }
			
            return returnResponse(true);
        }	// setKaishaDisp

        ///***************************************
        /// 原価集計CDから(原価集計CD,原価集計CD名)を取得
        /// <summary>
        /// 原価集計CDから(原価集計CD,原価集計CD名)を取得
        /// </summary>
        /// <param name="bukenNo">案件番号</param>
        /// <returns>原価集計CDリスト</returns>
        public IEnumerable<UdtKaishaHikakuhyo> GetGenkaShukeiCdRange(long? bukenNo)
        {
            // Returns rows of UdtKaishaHikakuhyo, the same type GetKyoryokuGaisyaHikaku returns,
            // and takes bukenNo as a nullable long that is passed to SetParam unchanged.
            IEnumerable<UdtKaishaHikakuhyo> list = new List<UdtKaishaHikakuhyo>();
            using (DataBaseAccess dataBase = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadGenkaShukeiCdRange).Name))
            {
                // 引数指定
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

                // 取込
                list = dataBase.ExecProcedure<UdtKaishaHikakuhyo>();

                // 実行結果
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.FAILURE);
                        // Like the other reads that share the G070 status, failure does not stop
                        // the method, and the list is returned.
                        break;
                }
            }


            return returnResponse(list);
        }

    }
}
