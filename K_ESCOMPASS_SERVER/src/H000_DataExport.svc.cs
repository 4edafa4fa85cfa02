/*
 * Collects export data for one BUKEN_NO from SQL Server stored procedures and returns it either as
 * a BinaryFormatter-serialized WsDatateikyoRet stream or as a WsShitamitsumoriData object.
 * GetExportData stores its request in dataTeikyoPrm, creates a fresh dataTekiyoRet and starts one
 * Task per query method. Each query method opens its own accessor, reads its rows and writes one
 * list property of dataTekiyoRet. KamokubetsuMode decides which methods fill the meisai and
 * uchiwake lists, but in either mode each result property has a single writer. Each method reports
 * success as a bool, and any false becomes a DB_ERROR status with a null response, while
 * GetShitamitsumoriData runs its two queries in sequence on shitamitsumoriData.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System.Linq;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;


namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// H000_DataExport Service Class
    /// </summary>
    public class H000_DataExport : KServiceBase, IH000_DataExport
    {

        /// <summary>
        /// Threshold for MOTO_TEI_KBN in GetShitamitsumoriData: a vendor row whose value is greater
        /// than this marks the data as changed. A null value is compared as 0, so it never exceeds
        /// the threshold.
        /// </summary>
        const int MOTO_TEI_KBN_GYOSHA_5 = 104;

        /// <summary>
        /// Request of the current GetExportData call. It is assigned before any task starts and is
        /// only read by the query methods, which take BUKEN_NO, DataTeikyoInfo, UchiwakeList,
        /// MotoTeiKbnList or Option_Cd from it instead of receiving parameters.
        /// </summary>
        private WsDatateikyoPrm dataTeikyoPrm { get; set; }
        /// <summary>
        /// Result being assembled by GetExportData. The parallel tasks of one call each write a
        /// different property of this object, and it is serialized only after every task has
        /// finished and reported success.
        /// </summary>
        private WsDatateikyoRet dataTekiyoRet { get; set; }

        /// <summary>
        /// Result of GetShitamitsumoriData, recreated on each call and filled first by
        /// getShitamitsumoriGyoshaList and then, if nothing has changed, by
        /// getShitamitsumoriMeisaiDetailList.
        /// </summary>
        private WsShitamitsumoriData shitamitsumoriData { get; set; }

        /// <summary>
        /// Runs all export queries for the request and returns the serialized result. The query
        /// tasks run on the thread pool while getKagami runs on the calling thread. Their bool
        /// results are only inspected after Task.WaitAll. An exception thrown inside a task is
        /// rethrown by WaitAll as an AggregateException and is not turned into a status.
        /// </summary>
        public Stream GetExportData(WsDatateikyoPrm datateikyoPrm)
        {
            //db Pamaetrのセット　code section1
            dataTeikyoPrm = datateikyoPrm;

            // A new result object per call means lists that the current mode does not write cannot
            // carry over from an earlier call on the same instance.
            dataTekiyoRet = new WsDatateikyoRet();

            // Each task yields the bool of one query method. The whole list is checked only after
            // all tasks have completed.
            IList<Task<bool>> taskList = new List<Task<bool>>();

            // Outside mode 1 the three meisai lists come from their own procedures. In mode 1
            // getKamokubetsuData fills the same three properties, so adding these tasks there
            // would give two writers for one property.
            if (datateikyoPrm.KamokubetsuMode != 1)
            {
                taskList.Add(Task.Run(() =>
                {
                    return getMeisaiDetail();
                }));

                taskList.Add(Task.Run(() =>
                {
                    return getMeisaiTekiyo();
                }));

                taskList.Add(Task.Run(() =>
                {
                    return getMeisaiInf();
                }));
            }
            // Ishiki and kohi details are loaded in both modes.
            taskList.Add(Task.Run(() =>
            {
                return getIshikiDetail();
            }));

            taskList.Add(Task.Run(() =>
            {
                return getKohiDetail();
            }));

            // The uchiwake detail, tekiyo and inf lists follow the same split. Here they come from
            // the plain procedures, and in mode 1 they come from the getKamokubetsuTree methods
            // below.
            if (datateikyoPrm.KamokubetsuMode != 1)
            {
                taskList.Add(Task.Run(() =>
                {
                    return getUchiwakeDetail();
                }));

                taskList.Add(Task.Run(() =>
                {
                    return getUchiwakeTekiyo();
                }));

                taskList.Add(Task.Run(() =>
                {
                    return getUchiwakeInf();
                }));
            }

            // The keihi, romu, buken detail and group simulation lists are loaded in every mode.
            taskList.Add(Task.Run(() =>
            {
                return getUchiwakeKeihi();
            }));

            taskList.Add(Task.Run(() =>
            {
                return getUchiwakeRomu();
            }));

            taskList.Add(Task.Run(() =>
            {
                return getBukenDetail();
            }));

            taskList.Add(Task.Run(() =>
            {
                return getGroupSimulationList();
            }));

            // Mode 1 replaces the six mode-dependent lists with per-tree-row queries. Together
            // with the two guarded blocks above, this gives exactly one writer for each of those
            // properties in either mode.
            if (datateikyoPrm.KamokubetsuMode == 1)
            {
                taskList.Add(Task.Run(() =>
                {
                    return getKamokubetsuData();
                }));

                taskList.Add(Task.Run(() =>
                {
                    return getKamokubetsuTreeInf();
                }));

                taskList.Add(Task.Run(() =>
                {
                    return getKamokubetsuTreeDetail();
                }));

                taskList.Add(Task.Run(() =>
                {
                    return getKamokubetsuTreeTekiyo();
                }));

            }

            //数量計算書備考を取得する
            taskList.Add(Task.Run(() =>
            {
                return getMeisaiSekisanBiko();
            }));

            //内訳数量計算書備考を取得する
            taskList.Add(Task.Run(() =>
            {
                return getUchiwakeSekisanBiko();
            }));

            // getKagami runs synchronously while the queued tasks are already executing. If it
            // fails, the method returns at once with DB_ERROR and does not wait for those tasks.
            if (!getKagami())
            {
                setStatus<H000_GET_DATA_EXPORT>(H000_GET_DATA_EXPORT.DB_ERROR);
                return returnResponse<Stream>(null);
            }

            // Blocks until every query task has completed. After this point nothing in this call
            // writes to dataTekiyoRet.
            Task.WaitAll(taskList.ToArray());

            // A single false result fails the whole export. The partly filled dataTekiyoRet is
            // discarded, and a null stream is returned.
            foreach (var task in taskList)
            {
                if (!task.Result)
                {
                    setStatus<H000_GET_DATA_EXPORT>(H000_GET_DATA_EXPORT.DB_ERROR);
                    return returnResponse<Stream>(null);
                }
            }

            // OK is set only after getKagami and every task have returned true.
            setStatus<H000_GET_DATA_EXPORT>(H000_GET_DATA_EXPORT.OK);

            //for the data transfer
            BinaryFormatter bf = new BinaryFormatter();

            // The stream holds the BinaryFormatter image of the whole result object. The receiving
            // side therefore needs the same WsDatateikyoRet type to read it back.
            MemoryStream streamDeserialize = new MemoryStream();

            bf.Serialize(streamDeserialize, dataTekiyoRet);
            // Serialize leaves the position at the end of the written data. Rewinding to 0 lets
            // the reader start at the first byte; without it, the reader would see no data.
            streamDeserialize.Position = 0;

            return returnResponse(streamDeserialize);
        }

        /// <summary>
        /// 下見積内訳および経費・労務を取得するメソッド
        /// </summary>
        /// <param name="bukenNo">物件情報</param>
        /// <returns>下見積情報</returns>
        public WsShitamitsumoriData GetShitamitsumoriData(int bukenNo)
        {
            // This is created fresh for each call. Both helper methods write into this field, so
            // it must exist before the first query runs.
            shitamitsumoriData = new WsShitamitsumoriData();

            //下見積業者一覧を取得する
            if (!getShitamitsumoriGyoshaList(bukenNo))
            {
                // On a failed vendor query, the response still carries the new object with no
                // lists set, and the DB_ERROR status marks it as unusable.
                setStatus<H000_GET_SHITAMITSUMORI_DATA>(H000_GET_SHITAMITSUMORI_DATA.DB_ERROR);
                return returnResponse(shitamitsumoriData);
            }

            //変更チェック
            //mode 5(下見積)、もしくは6(確定情報見積比)からの設定は表示しない
            bool isChanged = shitamitsumoriData.ShitamitsumoriGyoshaList.Any(x =>
              {
                  // MOTO_TEI_KBN is nullable, and a null value is compared as 0. With values 103,
                  // null and 105, only 105 exceeds 104, so Any returns true.
                  var t = x.MOTO_TEI_KBN;
                  return (t ?? 0) > MOTO_TEI_KBN_GYOSHA_5;
              });

            //変更のある場合は、返却
            if (isChanged)
            {
                // A changed vendor list is returned with status CHANGED before the detail query
                // runs. ShitamitsumoriMeisaiDetailList therefore stays unset in that response.
                setStatus<H000_GET_SHITAMITSUMORI_DATA>(H000_GET_SHITAMITSUMORI_DATA.CHANGED);
                return returnResponse(shitamitsumoriData);
            }

            //下見積明細詳細一覧を取得する
            if (!getShitamitsumoriMeisaiDetailList(bukenNo))
            {
                // The vendor list already loaded is returned together with DB_ERROR. The detail
                // list is left unset.
                setStatus<H000_GET_SHITAMITSUMORI_DATA>(H000_GET_SHITAMITSUMORI_DATA.DB_ERROR);
                return returnResponse(shitamitsumoriData);
            }

            setStatus<H000_GET_DATA_EXPORT>(H000_GET_DATA_EXPORT.OK);
            return returnResponse(shitamitsumoriData);
        }

        /// <summary>
        /// 見積関数フォルダ取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getKagami()
        {
            // getDataBaseAccess receives the procedure name and this method's name. The accessor
            // is disposed when the block ends, on both the success path and the failure path.
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoKagami), nameof(getKagami)))
            {
                // The single DataTeikyoInfo record is wrapped in a one-element array so that
                // List2DataTable can pass it as the structured UdtDatateikyoPrm parameter. It is
                // sent alongside the UchiwakeList and MotoTeiKbnList tables. The readers down to
                // getIshikiDetail build the same three parameters.
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                // ExecProcedure returns the rows. Success is judged only by the procedure's return
                // value, which is read after the call.
                var result = accessor.ExecProcedure<UdtDatateikyoKagamiRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // The list is stored only on success, so a failed read leaves KagamiRetList
                    // unset. The false result makes GetExportData return DB_ERROR before any task
                    // is checked.
                    dataTekiyoRet.KagamiRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 内訳情報取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getUchiwakeInf()
        {
            // This reader runs only outside mode 1. Its rows are stored as returned, and unlike
            // getKamokubetsuTreeInf it assigns no negative numbers to unnamed rows.
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoUchiwakeInf), nameof(getUchiwakeInf)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoUchiwakeInfRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    dataTekiyoRet.UchiwakeInfRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 内訳明細取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getUchiwakeDetail()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoUchiwakeDetail), nameof(getUchiwakeDetail)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                // Unlike the inf and tekiyo readers, the detail reader also passes Option_Cd as an
                // int parameter. getMeisaiDetail does the same.
                accessor.SetParam("OPTION_CD", SqlDbType.Int, dataTeikyoPrm.Option_Cd);
                var result = accessor.ExecProcedure<UdtDatateikyoUchiwakeDetailRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    dataTekiyoRet.UchiwakeDetailRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 内訳摘要取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getUchiwakeTekiyo()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoUchiwakeTekiyo), nameof(getUchiwakeTekiyo)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoUchiwakeTekiyoRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // In mode 1, getKamokubetsuTreeTekiyo fills this property instead, with null
                    // UCHIWAKE_NO values replaced by -1.
                    dataTekiyoRet.UchiwakeTekiyoRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 内訳経費情報取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getUchiwakeKeihi()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoUchiwakeKeihiInf), nameof(getUchiwakeKeihi)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoUchiwakeKeihiInfRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // This runs in both modes. The rows are stored under KeihiInfRetList.
                    dataTekiyoRet.KeihiInfRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 内訳労務情報取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getUchiwakeRomu()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoUchiwakeRomuInf), nameof(getUchiwakeRomu)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoUchiwakeRomuInfRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // This runs in both modes. The rows are stored as returned.
                    dataTekiyoRet.UchiwakeRomuInfRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 明細情報取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getMeisaiInf()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoMeisaiInf), nameof(getMeisaiInf)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoMeisaiInfRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // In mode 1 this property comes from getKamokubetsuData instead, where null
                    // UCHIWAKE_NO values are replaced by -1. Rows read here keep the values the
                    // procedure returned.
                    dataTekiyoRet.MeisaiInfRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 明細明細取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getMeisaiDetail()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoMeisaiDetail), nameof(getMeisaiDetail)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                // Option_Cd is passed here as well as in getUchiwakeDetail. The mode 1 detail
                // query in getKamokubetsuData does not send it.
                accessor.SetParam("OPTION_CD", SqlDbType.Int, dataTeikyoPrm.Option_Cd);
                var result = accessor.ExecProcedure<UdtDatateikyoMeisaiDetailRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    dataTekiyoRet.MeisaiDetailRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 明細摘要取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getMeisaiTekiyo()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoMeisaiTekiyo), nameof(getMeisaiTekiyo)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoMeisaiTekiyoRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // The rows are stored as returned. The line splitting of TEKIYO_NM that
                    // getKamokubetsuData performs does not happen on this path.
                    dataTekiyoRet.MeisaikeTekiyoRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }

        /// <summary>
        /// 工事比較出力専用　工事経費情報取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getKohiDetail()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoKohiDetail), nameof(getKohiDetail)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoKohiDetailRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // This runs in both modes. It uses the same three structured parameters as
                    // getKagami.
                    dataTekiyoRet.KohiDetailRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 工事比較出力専用工事式情報取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getIshikiDetail()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadDatateikyoIshikiDetail), nameof(getIshikiDetail)))
            {
                var paramList = new[] { dataTeikyoPrm.DataTeikyoInfo };
                accessor.SetParam("UdtDatateikyoPrm", SqlDbType.Structured, paramList.List2DataTable());
                accessor.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, dataTeikyoPrm.UchiwakeList.List2DataTable());
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoIshikiDetailRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // This runs in both modes. It uses the same three structured parameters as
                    // getKagami.
                    dataTekiyoRet.IshikiDetailRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 工事比較出力専用工事比較見積情報取得
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getBukenDetail()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadBukenSeteiDetailList), nameof(getBukenDetail)))
            {
                // Only BUKEN_NO is taken from the request. The structured tables are not passed,
                // and MOTO_TEI_KBN is sent as a null int.
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                accessor.SetParam("MOTO_TEI_KBN", SqlDbType.Int, null);
                var result = accessor.ExecProcedure<UdtIOBukenSeteiDetail>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    dataTekiyoRet.BukenDetailSeteiRetList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 内訳数量通し番号取得
        /// 数量書の外部出力専用
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getGroupSimulationList()
        {
            using (var accessor = getDataBaseAccess(nameof(ReadUchiwakeGroupSimulation), nameof(getGroupSimulationList)))
            {
                // MODE is fixed at 1, and UCHIWAKE_NO and MEISAI_NO are sent as null bigints.
                // BUKEN_NO is the only value taken from the request.
                accessor.SetParam("MODE", SqlDbType.Int, 1);
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                accessor.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, null);
                accessor.SetParam("MEISAI_NO", SqlDbType.BigInt, null);
                var result = accessor.ExecProcedure<UdtGroupSimulation>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    dataTekiyoRet.BukenGroupSimulationList = result;
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        #region 下見積一覧系メソッド

        /// <summary>
        /// 下見積業者一覧を取得する
        /// </summary>
        /// <param name="bukenNo">物件情報</param>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getShitamitsumoriGyoshaList(int bukenNo)
        {
            using (var accessor = getDataBaseAccess(nameof(ReadShitamitsumoriGyosha), nameof(getShitamitsumoriGyoshaList)))
            {
                // The BUKEN_NO is wrapped in a one-row UdtKeyBukenUchiwakePrm so it can be passed
                // as a structured table. Every other member of that row keeps its default.
                var paramList = new[] {
                    new UdtKeyBukenUchiwakePrm(){ BUKEN_NO = bukenNo }
                };

                accessor.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, paramList.List2DataTable());

                var result = accessor.ExecProcedure<UdtShitamitsumoriGyoshaInf>();

                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // Right after this returns, the caller scans this list for MOTO_TEI_KBN values
                    // above 104.
                    shitamitsumoriData.ShitamitsumoriGyoshaList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 下見積明細詳細一覧を取得する
        /// </summary>
        /// <param name="bukenNo">物件情報</param>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getShitamitsumoriMeisaiDetailList(int bukenNo)
        {
            using (var accessor = getDataBaseAccess(nameof(ReadShitamitsumoriMeisaiDetail), nameof(getShitamitsumoriMeisaiDetailList)))
            {
                // This parameter is built the same way as in getShitamitsumoriGyoshaList: one row
                // holding only BUKEN_NO.
                var paramList = new[] {
                    new UdtKeyBukenUchiwakePrm(){ BUKEN_NO = bukenNo }
                };

                accessor.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, paramList.List2DataTable());

                var result = accessor.ExecProcedure<UdtShitamitsumoriMeisaiDetail>();

                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // This is reached only when no vendor row exceeded the threshold. Storing the
                    // list here completes the response that GetShitamitsumoriData returns with
                    // status OK.
                    shitamitsumoriData.ShitamitsumoriMeisaiDetailList = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        /// <summary>
        /// 科目別数量書外部出力ツリー情報の取得処理(明細情報明細詳細）
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getKamokubetsuData()
        {
            //科目別数量書外部出力ツリー情報を取得する
            IEnumerable<UdtKamokubetsuMeisaiTreeRet> resultKMTree;
            // The tree rows supply the SHUMOKU_CD and KAMOKU_CD pairs that drive the loop below.
            using (var accessor = getDataBaseAccess(nameof(ReadKamokubetsuMeisaiTree), nameof(getKamokubetsuData)))
            {
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                resultKMTree = accessor.ExecProcedure<UdtKamokubetsuMeisaiTreeRet>();
            }
            // Rows from all tree items are collected in these lists and assigned to dataTekiyoRet
            // only after the loop. An early return of false leaves all three result properties
            // unset.
            List<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyoRetList = new List<UdtDatateikyoMeisaiTekiyoRet>();
            List<UdtDatateikyoMeisaiDetailRet> meisaiDetailRetList = new List<UdtDatateikyoMeisaiDetailRet>();
            List<UdtDatateikyoMeisaiInfRet> meisaiInfRetList = new List<UdtDatateikyoMeisaiInfRet>();
            // Three procedures run for each tree row, each filtered by that row's SHUMOKU_CD and
            // KAMOKU_CD plus MotoTeiKbnList. With N tree rows this is 3N calls, executed one after
            // another inside this single task, and the output keeps the tree order.
            foreach (var resultKMTreeItem in resultKMTree)
            {
                
                //for meisaiDetail 
                using (var accessorMeisaiDetailTmp = getDataBaseAccess(nameof(ReadDataTekyoKamokubetsuMeisaiDetail), nameof(getKamokubetsuData)))
                {
                    accessorMeisaiDetailTmp.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                    accessorMeisaiDetailTmp.SetParam("SHUMOKU_CD", SqlDbType.Char, resultKMTreeItem.SHUMOKU_CD);
                    accessorMeisaiDetailTmp.SetParam("KAMOKU_CD", SqlDbType.Char, resultKMTreeItem.KAMOKU_CD);
                    accessorMeisaiDetailTmp.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                    var resultMeisaiDetailTmp = accessorMeisaiDetailTmp.ExecProcedure<UdtDatateikyoMeisaiDetailRet>();

                    // A non-OK return ends the whole method at once. Rows already gathered for
                    // earlier tree items are dropped.
                    if (accessorMeisaiDetailTmp.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        foreach (var resultMeisaiDetailTmpItem in resultMeisaiDetailTmp)
                        {
                            meisaiDetailRetList.Add(resultMeisaiDetailTmpItem);
                        }
                    }
                    else
                    {
                        return false;
                    }

                }  

                //for meisaiInf
                using (var accessorMeisaiInfTmp = getDataBaseAccess(nameof(ReadDataTekyoKamokubetsuMeisaiInf), nameof(getKamokubetsuData)))
                {
                    accessorMeisaiInfTmp.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                    accessorMeisaiInfTmp.SetParam("SHUMOKU_CD", SqlDbType.Char, resultKMTreeItem.SHUMOKU_CD);
                    accessorMeisaiInfTmp.SetParam("KAMOKU_CD", SqlDbType.Char, resultKMTreeItem.KAMOKU_CD);
                    accessorMeisaiInfTmp.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                    var resultMeisaiInfTmp = accessorMeisaiInfTmp.ExecProcedure<UdtDatateikyoMeisaiInfRet>();

                    if (accessorMeisaiInfTmp.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        foreach (var resultMeisaiInfTmpItem in resultMeisaiInfTmp)
                        {
                            // A null UCHIWAKE_NO becomes -1, the same value that
                            // getKamokubetsuTreeDetail and getKamokubetsuTreeTekiyo give their
                            // unnumbered rows.
                            if (resultMeisaiInfTmpItem.UCHIWAKE_NO == null)
                            {
                                resultMeisaiInfTmpItem.UCHIWAKE_NO = -1;
                            }
                            meisaiInfRetList.Add(resultMeisaiInfTmpItem);
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
                

                //for meisai tekiyo
                using (var accessorTekiyoTmp = getDataBaseAccess(nameof(ReadDataTekyoKamokubetsuMeisaiTekiyo), nameof(getKamokubetsuData)))
                {
                    accessorTekiyoTmp.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                    accessorTekiyoTmp.SetParam("SHUMOKU_CD", SqlDbType.Char, resultKMTreeItem.SHUMOKU_CD);
                    accessorTekiyoTmp.SetParam("KAMOKU_CD", SqlDbType.Char, resultKMTreeItem.KAMOKU_CD);
                    accessorTekiyoTmp.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                    var resultTekiyoTmp = accessorTekiyoTmp.ExecProcedure<UdtDatateikyoMeisaiTekiyoRet>();
                    if (accessorTekiyoTmp.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        foreach (var resultTekiyoTmpItem in resultTekiyoTmp)
                        {
                            //摘要の改行制御
                            resultTekiyoTmpItem.DISP_NO = 1;

                            // A name spanning several lines becomes one row per line, numbered
                            // through DISP_NO from 1. Only CRLF counts as a break, and
                            // RemoveEmptyEntries drops blank lines. For example, A, two CRLF
                            // pairs, then B gives row A with DISP_NO 1 and row B with DISP_NO 2.
                            // In this case the source row itself is not added.
                            if (resultTekiyoTmpItem.TEKIYO_NM.Contains("\r\n"))
                            {
                                var tekiyoNmArray = resultTekiyoTmpItem.TEKIYO_NM.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string tekiyoNmItem in tekiyoNmArray)
                                {
                                    // Each split row copies MEISAI_NO, MOTO_TEI_KBN and BUKEN_NO
                                    // from the source row. TEKIYO_NM holds one line, and the other
                                    // members keep their defaults.
                                    meisaikeTekiyoRetList.Add(new UdtDatateikyoMeisaiTekiyoRet()
                                    {
                                        MEISAI_NO = resultTekiyoTmpItem.MEISAI_NO,
                                        MOTO_TEI_KBN = resultTekiyoTmpItem.MOTO_TEI_KBN,
                                        BUKEN_NO = resultTekiyoTmpItem.BUKEN_NO,
                                        TEKIYO_NM = tekiyoNmItem,
                                        DISP_NO = resultTekiyoTmpItem.DISP_NO,
                                    });
                                    // The source row serves as the running counter. After the loop
                                    // its DISP_NO is one past the last line number, which is 3 in
                                    // the two-line example.
                                    resultTekiyoTmpItem.DISP_NO = resultTekiyoTmpItem.DISP_NO + (int?)1;
                                }
                            }
                            else
                            {
                                // A single-line name keeps the source row itself, with DISP_NO 1
                                // overriding whatever the procedure returned.
                                meisaikeTekiyoRetList.Add(resultTekiyoTmpItem);
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
               
            }
            dataTekiyoRet.MeisaikeTekiyoRetList = meisaikeTekiyoRetList;
            dataTekiyoRet.MeisaiDetailRetList = meisaiDetailRetList;
            dataTekiyoRet.MeisaiInfRetList = meisaiInfRetList;

            return true;


        }

        /// <summary>
        /// 科目別数量書外部出力ツリー情報の取得処理(明細情報対応基準）
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getKamokubetsuTreeInf()
        {
            //基準単項目情報+科目別数量書外部出力ツリー情報を取得する
            using (var accessor = getDataBaseAccess(nameof(ReadKamokubetsuMeisaiTree), nameof(getKamokubetsuTreeInf)))
            {
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                var result = accessor.ExecProcedure<UdtKamokubetsuMeisaiTreeRet>();
            }
            //科目別数量書外部出力ツリー情報
            using (var accessor = getDataBaseAccess(nameof(ReadDataTekyoKamokubetsuTreeInf), nameof(getKamokubetsuTreeInf)))
            {
                // In mode 1 these rows replace UchiwakeInfRetList. The rows are kept in the order
                // the procedure returns them, and that order decides which negative number each
                // unnamed row receives.
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                var result = accessor.ExecProcedure<UdtDatateikyoUchiwakeInfRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    List<UdtDatateikyoUchiwakeInfRet> rtnList = new List<UdtDatateikyoUchiwakeInfRet>();
                    // Nameless breakdown rows get negative numbers. The counter starts at the
                    // number of rows whose UCHIWAKE_NO is null and drops by one after each row
                    // that was numbered. With rows [7, null, null] the count is 2: 7 keeps its
                    // number, and the null rows get -2 and -1.
                    int noUchiwakeNoCount = result.Where(x => x.UCHIWAKE_NO == null).Count();
                    foreach (var item in result)
                    {
                        if (item.UCHIWAKE_NO == null)
                        {
                            // Only null rows whose KAMOKU_CD is null or "0000" are renamed and
                            // numbered. Other null rows pass through with UCHIWAKE_NO still null.
                            if (item.KAMOKU_CD == null || item.KAMOKU_CD == "0000")
                            {
                                item.UCHIWAKE_NM = "（名称なし）";
                                item.UCHIWAKE_NO = noUchiwakeNoCount * -1;
                            }
                        }
                        rtnList.Add(item);
                        // A null UCHIWAKE_NO makes this comparison false, so a null row left
                        // unrenamed does not lower the counter, while a row the procedure already
                        // returned as negative does. For example, a null row with KAMOKU_CD 0100
                        // followed by a null row with 0000 gives a count of 2: the first row stays
                        // null and the second gets -2.
                        if (item.UCHIWAKE_NO < 0 && noUchiwakeNoCount > 0)
                        {
                            noUchiwakeNoCount = noUchiwakeNoCount - 1;
                        }
                    }
                    dataTekiyoRet.UchiwakeInfRetList = rtnList;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 科目別数量書外部出力ツリー情報の取得処理(内訳明細)
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getKamokubetsuTreeDetail()
        {
            //科目別数量書外部出力ツリー情報を取得する
            IEnumerable<UdtKamokubetsuMeisaiTreeRet> result;
            // The tree rows supply the SHUMOKU_CD and KAMOKU_CD pairs, and each pair gets one
            // ReadDataTekyoKamokubetsuTreeDetail call.
            using (var accessor = getDataBaseAccess(nameof(ReadKamokubetsuMeisaiTree), nameof(getKamokubetsuTreeDetail)))
            {
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                result = accessor.ExecProcedure<UdtKamokubetsuMeisaiTreeRet>();
            }

            // Rows are collected across all tree rows and stored only after the loop. A failure on
            // any tree row therefore leaves UchiwakeDetailRetList unset.
            List<UdtDatateikyoUchiwakeDetailRet> retList = new List<UdtDatateikyoUchiwakeDetailRet>();
            foreach (var item in result)
            {
                using (var accessorTree = getDataBaseAccess(nameof(ReadDataTekyoKamokubetsuTreeDetail), nameof(getKamokubetsuTreeDetail)))
                {
                    accessorTree.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                    accessorTree.SetParam("SHUMOKU_CD", SqlDbType.Char, item.SHUMOKU_CD);
                    accessorTree.SetParam("KAMOKU_CD", SqlDbType.Char, item.KAMOKU_CD);
                    accessorTree.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                    var resulttree = accessorTree.ExecProcedure<UdtDatateikyoUchiwakeDetailRet>();

                    if (accessorTree.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        foreach (var retItem in resulttree)
                        {
                            // Every unnumbered row gets the same -1 and the placeholder name.
                            // Unlike getKamokubetsuTreeInf, there is no KAMOKU_CD check and no
                            // sequence of distinct negative numbers.
                            if (retItem.UCHIWAKE_NO == null)
                            {
                                retItem.UCHIWAKE_NM = "（名称なし）";
                                retItem.UCHIWAKE_NO = -1;
                            }
                            retList.Add(retItem);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            dataTekiyoRet.UchiwakeDetailRetList = retList;
            return true;
        }

        /// <summary>
        /// 科目別数量書外部出力ツリー情報の取得処理(内訳摘要)
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getKamokubetsuTreeTekiyo()
        {
            //科目別数量書外部出力ツリー情報を取得する
            using (var accessor = getDataBaseAccess(nameof(ReadKamokubetsuMeisaiTree), nameof(getKamokubetsuTreeTekiyo)))
            {
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                var result = accessor.ExecProcedure<UdtKamokubetsuMeisaiTreeRet>();
            }
            using (var accessor = getDataBaseAccess(nameof(ReadKamokubetsuShukeiList), nameof(getKamokubetsuTreeTekiyo)))//ここトラブりのつぼ
            {
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                var result = accessor.ExecProcedure<UdtKamokubetsuShukeiListRet>();
            }
            using (var accessor = getDataBaseAccess(nameof(ReadDataTekyoKamokubetsuTreeTekiyo), nameof(getKamokubetsuTreeTekiyo)))
            {
                // The rows for the result come from this call. It passes BUKEN_NO and
                // MotoTeiKbnList but no tree codes, so every tekiyo row for the BUKEN_NO arrives
                // in one result set.
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                accessor.SetParam("UdtHanyoNameRet", SqlDbType.Structured, dataTeikyoPrm.MotoTeiKbnList.List2DataTable());
                var result = accessor.ExecProcedure<UdtDatateikyoUchiwakeTekiyoRet>();
                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    List<UdtDatateikyoUchiwakeTekiyoRet> rtnList = new List<UdtDatateikyoUchiwakeTekiyoRet>();
                    foreach (var item in result)
                    {
                        // Each unnumbered row gets UCHIWAKE_NO -1, matching
                        // getKamokubetsuTreeDetail, and DISP_NO 0. All such rows share one key and
                        // one display number, and their other members are left as returned.
                        if (item.UCHIWAKE_NO == null)
                        {
                            item.UCHIWAKE_NO = -1;
                            item.DISP_NO = 0;
                        }
                        rtnList.Add(item);
                    }
                    dataTekiyoRet.UchiwakeTekiyoRetList = rtnList;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 数量計算書備考を取得する。
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getMeisaiSekisanBiko()
        {
            IEnumerable<UdtMeisaiDALRIVOBiko> meisaiDALRIVOBikoList;

            using (var accessor = getDataBaseAccess(nameof(ReadMeisaiDALRIVOBikoList), nameof(getMeisaiSekisanBiko)))
            {
                // This runs in both modes. OYA_UCHIWAKE_NO and OYA_MEISAI_NO are sent as null
                // bigints and MODE as 1, so BUKEN_NO is the only value taken from the request.
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                accessor.SetParam("OYA_UCHIWAKE_NO", SqlDbType.BigInt, null);
                accessor.SetParam("OYA_MEISAI_NO", SqlDbType.BigInt, null);
                accessor.SetParam("MODE", SqlDbType.Int, 1);

                meisaiDALRIVOBikoList = accessor.ExecProcedure<UdtMeisaiDALRIVOBiko>();

                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // The list is stored only when the procedure returns OK. A non-OK return
                    // leaves MeisaiDALRIVOBikoList unset and makes the whole export fail.
                    dataTekiyoRet.MeisaiDALRIVOBikoList = meisaiDALRIVOBikoList;
                }
                else
                {
                    return false;
                }

                return true;
            }


        }

        /// <summary>
        /// 内訳数量計算書備考を取得する。
        /// </summary>
        /// <returns>true:成功、flase:失敗</returns>
        private bool getUchiwakeSekisanBiko()
        {
            IEnumerable<UdtUchiwakeDALRIVOBiko> meisaiDALRIVOBikoList;

            using (var accessor = getDataBaseAccess(nameof(ReadUchiwakeDALRIVOBikoList), nameof(getUchiwakeSekisanBiko)))
            {
                // Same call pattern as getMeisaiSekisanBiko but without OYA_MEISAI_NO. The rows go
                // to UchiwakeDALRIVOBikoList, and this also runs in both modes.
                accessor.SetParam("BUKEN_NO", SqlDbType.Int, dataTeikyoPrm.DataTeikyoInfo.BUKEN_NO);
                accessor.SetParam("OYA_UCHIWAKE_NO", SqlDbType.BigInt, null);
                accessor.SetParam("MODE", SqlDbType.Int, 1);

                meisaiDALRIVOBikoList = accessor.ExecProcedure<UdtUchiwakeDALRIVOBiko>();

                if (accessor.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    dataTekiyoRet.UchiwakeDALRIVOBikoList = meisaiDALRIVOBikoList;
                }
                else
                {
                    return false;
                }

                return true;
            }
        }
    }
}
