/*
 * Serves LCA data for an estimate from stored procedures: detail rows by kamoku, a detail list
 * looked up from a caller-supplied table, and a bundle of LCA master data with tree and totals.
 * Each public method records an outcome with setStatus, then passes its result through
 * returnResponse or returns null. GetMstLca runs in two phases. First, two tasks fill a shared
 * WsKamokubetsuMeisaiTreeRet. Then ten tasks fill distinct members of the returned WsLca, using
 * the private readMstLca helpers and the results of the first phase.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori : IE010_Mitsumori
    {
        /// <summary>
        /// 科目別明細取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public IEnumerable<UdtOneClickLCASetting> GetKamokubetsuMeisaiListLCA(WsKamokubetsuMeisaiListPrm prm)
        {
            // Stays null only if ExecProcedure returns null. That null is the single failure
            // signal checked below.
            IEnumerable<UdtOneClickLCASetting> list = null;

            // The unfiltered procedure is used only when both codes are null. If just one is null,
            // the filtered procedure runs and receives that null code as a parameter value.
            if (prm.KamokuCode == null && prm.ShumokuCode == null)
            {
                // getDataBaseAccess receives the procedure type's Name string, so the class name
                // in Procedure selects what is executed.
                using (var cmd = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuMeisaiListLcaAll).Name))
                {
                    cmd.SetParam("BUKEN_NO", SqlDbType.Int, prm.BukenNo);
                    // MOTO_TEI_KBN is fixed at 0 in both branches, so callers cannot choose it
                    // here.
                    cmd.SetParam("MOTO_TEI_KBN", SqlDbType.Int, 0);
                    cmd.SetParam("VERSION_ID", SqlDbType.Int, 0); //サーバ側で必要な機能のため

                    list = cmd.ExecProcedure<UdtOneClickLCASetting>();
                }
            }
            else
            {
                using (var cmd = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuMeisaiListLCA).Name))
                {
                    cmd.SetParam("BUKEN_NO", SqlDbType.Int, prm.BukenNo);
                    cmd.SetParam("SHUMOKU_CD", SqlDbType.Char, prm.ShumokuCode);
                    cmd.SetParam("KAMOKU_CD", SqlDbType.Char, prm.KamokuCode);
                    cmd.SetParam("MOTO_TEI_KBN", SqlDbType.Int, 0);

                    list = cmd.ExecProcedure<UdtOneClickLCASetting>();
                }
            }

            // An empty list is not null, so it still counts as SUCCEEDED. Only a null result gives
            // CAN_NOT_READ_DB.
            if (list == null)
            {
                setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST_LCA.CAN_NOT_READ_DB);
                return returnResponse<IEnumerable<UdtOneClickLCASetting>>(null);
            }

            setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST_LCA.SUCCEEDED);
            return returnResponse(list);
        }

        /// <summary>
        /// 科目別明細詳細リスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> GetKamokubetsuMeisaiDetailListLCA(IEnumerable<UdtKamokubetsuMeisaiListRet> prm)
        {
            IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> list = null;

            // ストアドプロシージャ呼び出し
            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuMeisaiDetailListLCA).Name))
            {
                // The whole prm sequence is converted to a DataTable and sent as one table-valued
                // (Structured) parameter. The parameter name must match what the procedure
                // declares.
                cmd.SetParam("UdtKamokubetsuMeisaiListRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm));

                list = cmd.ExecProcedure<UdtReadKamokubetsuMeisaiDetailListRet>();

                // Unlike GetKamokubetsuMeisaiListLCA, success here depends on the procedure's
                // return value, not on whether rows came back. Any value other than SUCCESS
                // discards the rows that were read.
                switch (cmd.ReturnValue)
                {
                    case RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST.SUCCEEDED);
                        // returnResponse is applied only on success. The failure path returns a
                        // bare null without passing through it.
                        list = returnResponse(list);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST.CAN_NOT_READ_DB);
                        list = null;
                        break;
                }
            }
            return list;
        }

        /// <summary>
        /// マスタ関連情報の取得
        /// </summary>
        /// <returns></returns>
        public WsLca GetMstLca(WsLca ws)
        {
            // wsRet is the response being built. ws is the request and supplies BukenNo,
            // VersionId, BuiBunruiId and HijuCategoryId.
            WsLca wsRet = new WsLca();

            try
            {
                WsKamokubetsuMeisaiTreeRet wsTree = new WsKamokubetsuMeisaiTreeRet();
                // Phase one: two tasks both receive the same wsTree and BukenNo. Phase two needs
                // both KamokubetsuMeisaiTreeList and KamokubetsuShukeiList from it, so phase one
                // must finish first.
                Task<RETURN_VALUE>[] tasks = new Task<RETURN_VALUE>[2];
                tasks[0] = new Task<RETURN_VALUE>(() => getKamokubetsuMeisaiTreeTask(wsTree, ws.BukenNo));
                tasks[1] = new Task<RETURN_VALUE>(() => readKamokubetsuShukeiListTask(wsTree, ws.BukenNo));

                foreach (var task in tasks)
                    task.Start();
                // WaitAll blocks until both tasks finish. If a task throws, WaitAll rethrows it as
                // an AggregateException, which the catch below handles.
                Task.WaitAll(tasks);

                foreach (var task in tasks)
                {
                    if (task != null)
                    {
                        // Only FAIL_TO_RUN aborts. Any other return value lets the method continue
                        // to the totals and the master loads.
                        if (task.Result == RETURN_VALUE.FAIL_TO_RUN)
                        {
                            setStatus(ServiceStatusConstant.E010_GET_MST_LCA.CAN_NOT_READ_DB);
                            // ws is cleared so that returnResponse receives null, the same as in
                            // the catch block.
                            ws = null;
                            return returnResponse(ws);
                        }
                    }
                }


                //合計テーブル作成
                wsRet.Sogokei = wsTree.KamokubetsuShukeiList.GroupBy(A => A.MOTO_TEI_KBN)
                    .Select(B => new KeyValuePair<int?, decimal?>(B.Key, B.Sum(C => C.SHUKEI_KG.HasValue ? C.SHUKEI_KG : 0))).ToList();

                //マスタ系はbulkでロード
                tasks = new Task<RETURN_VALUE>[10];
                // Phase two. Sogokei, computed just above, groups the shukei rows by MOTO_TEI_KBN
                // and sums SHUKEI_KG with nulls counted as 0. For example, rows (0, 1.5), (0,
                // null), (1, 2) give the pairs (0, 3.5) and (1, 2).
                var i = 0;
                // i++ fills slots 0 to 9, which matches the array size of 10. Adding a task means
                // enlarging the array, because Start on an empty slot throws, and that throw lands
                // in the catch.
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            // Each task assigns a different property of wsRet, so the concurrent
                            // tasks never write the same member. All of them read ws.VersionId.
                            wsRet.MstLcaBuzai = readMstLcaBuzai(ws.VersionId);
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            wsRet.MstLcaBuzaiCategory = readMstLcaBuzaiCategory(ws.VersionId);
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            wsRet.MstLcaCategory = readMstLcaCategory(ws.VersionId);
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            // Bui is the one master read that is also filtered by the request's
                            // BuiBunruiId.
                            wsRet.MstLcaBui = readMstLcaBui(ws.VersionId, ws.BuiBunruiId);
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            wsRet.MstLcaBunrui = readMstLcaBunrui(ws.VersionId);
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            // Hiju is the one master read that is also filtered by the request's
                            // HijuCategoryId.
                            wsRet.MstLcaHiju = readMstLcaHiju(ws.VersionId, ws.HijuCategoryId);
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            wsRet.MstLcaHijuCategory = readMstLcaHijuCategory(ws.VersionId);
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            wsRet.MstLcaBuzaiTani = readMstLcaBuzaiTani(ws.VersionId);
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            // This task and the next only copy phase-one list references into
                            // wsRet. They run no query.
                            wsRet.KamokubetsuMeisaiTreeList = wsTree.KamokubetsuMeisaiTreeList;
                            return RETURN_VALUE.SUCCESS;
                        });
                tasks[i++] =
                    new Task<RETURN_VALUE>(
                        () =>
                        {
                            wsRet.KamokubetsuShukeiList = wsTree.KamokubetsuShukeiList;
                            return RETURN_VALUE.SUCCESS;
                        });
                foreach (var task in tasks)
                    task.Start();
                // Every master task returns SUCCESS unconditionally and stores its list as
                // returned. Only an exception marks a failure, and then the whole response becomes
                // null instead of a partial result.
                Task.WaitAll(tasks);

            }
            catch (System.Exception)
            {
                // This also covers exceptions from phase one and from Sogokei. For example,
                // GroupBy throws ArgumentNullException if KamokubetsuShukeiList is null.
                setStatus(ServiceStatusConstant.E010_GET_MST_LCA.CAN_NOT_READ_DB);
                ws = null;
                return returnResponse(ws);
            }

            // Reached only when no phase-one task returned FAIL_TO_RUN and nothing threw.
            setStatus(ServiceStatusConstant.E010_GET_MST_LCA.SUCCEEDED);
            return returnResponse(wsRet);
        }

        #region LCAマスタデータ取得
        /// <summary>
        /// マスタ_LCA_部材取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstLcaBuzai> readMstLcaBuzai(int versionId)
        {
            // Runs ReadMstMainteLcaBuzai for one VERSION_ID and returns its rows unchecked. The
            // command is disposed when the using block ends.
            IEnumerable<UdtMstLcaBuzai> list;

            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadMstMainteLcaBuzai).Name))
            {
                cmd.SetParam("VERSION_ID", SqlDbType.Int, versionId);

                list = cmd.ExecProcedure<UdtMstLcaBuzai>();
            }

            return list;
        }

        /// <summary>
        /// マスタ_LCA_部材分類取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstLcaBuzaiCategory> readMstLcaBuzaiCategory(int versionId)
        {
            IEnumerable<UdtMstLcaBuzaiCategory> list;

            // Same pattern: the parts-category master for the given VERSION_ID.
            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadMstMainteLcaBuzaiCategory).Name))
            {
                cmd.SetParam("VERSION_ID", SqlDbType.Int, versionId);

                list = cmd.ExecProcedure<UdtMstLcaBuzaiCategory>();
            }

            return list;
        }

        /// <summary>
        /// マスタ_LCA_カテゴリ取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstLcaCategory> readMstLcaCategory(int versionId)
        {
            IEnumerable<UdtMstLcaCategory> list;

            // Same pattern: the category master for the given VERSION_ID.
            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadMstMainteLcaCategory).Name))
            {
                cmd.SetParam("VERSION_ID", SqlDbType.Int, versionId);

                list = cmd.ExecProcedure<UdtMstLcaCategory>();
            }

            return list;
        }

        /// <summary>
        /// マスタ_LCA_部位取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstLcaBui> readMstLcaBui(int versionId, int buiBunruiId)
        {
            IEnumerable<UdtMstLcaBui> list;

            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadMstMainteLcaBui).Name))
            {
                cmd.SetParam("VERSION_ID", SqlDbType.Int, versionId);
                // The second filter narrows the part rows to one part classification, passed in
                // from ws.BuiBunruiId.
                cmd.SetParam("BUI_BUNRUI_ID", SqlDbType.Int, buiBunruiId);

                list = cmd.ExecProcedure<UdtMstLcaBui>();
            }

            return list;
        }

        /// <summary>
        /// マスタ_LCA_部位分類取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstLcaBunrui> readMstLcaBunrui(int versionId)
        {
            IEnumerable<UdtMstLcaBunrui> list;

            // Same pattern: the part-classification master, filtered by version only.
            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadMstMainteLcaBunrui).Name))
            {
                cmd.SetParam("VERSION_ID", SqlDbType.Int, versionId);

                list = cmd.ExecProcedure<UdtMstLcaBunrui>();
            }

            return list;
        }

        /// <summary>
        /// マスタ_LCA_比重取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstLcaHiju> readMstLcaHiju(int versionId, int hijuCategoryId)
        {
            IEnumerable<UdtMstLcaHiju> list;

            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadMstMainteLcaHiju).Name))
            {
                cmd.SetParam("VERSION_ID", SqlDbType.Int, versionId);
                // The second filter narrows the specific-gravity rows to one category, passed in
                // from ws.HijuCategoryId.
                cmd.SetParam("HIJU_CATEGORY_ID", SqlDbType.Int, hijuCategoryId);

                list = cmd.ExecProcedure<UdtMstLcaHiju>();
            }

            return list;
        }

        /// <summary>
        /// マスタ_LCA_比重カテゴリ取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstLcaHijuCategory> readMstLcaHijuCategory(int versionId)
        {
            IEnumerable<UdtMstLcaHijuCategory> list;

            // Same pattern: the specific-gravity category master for the given VERSION_ID.
            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadMstMainteLcaHijuCategory).Name))
            {
                cmd.SetParam("VERSION_ID", SqlDbType.Int, versionId);

                list = cmd.ExecProcedure<UdtMstLcaHijuCategory>();
            }

            return list;
        }

        /// <summary>
        /// マスタ_LCA_部材単位取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstLcaBuzaiTani> readMstLcaBuzaiTani(int versionId)
        {
            IEnumerable<UdtMstLcaBuzaiTani> list;

            // Same pattern: the parts-unit master for the given VERSION_ID.
            using (var cmd = getDataBaseAccess(typeof(Procedure.ReadMstMainteLcaBuzaiTani).Name))
            {
                cmd.SetParam("VERSION_ID", SqlDbType.Int, versionId);

                list = cmd.ExecProcedure<UdtMstLcaBuzaiTani>();
            }

            return list;
        }

        #endregion
    }
}
