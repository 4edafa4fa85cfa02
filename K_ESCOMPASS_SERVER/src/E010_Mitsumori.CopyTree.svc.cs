/*
 * Copies breakdown and detail rows of an estimate through a stored procedure, and builds estimate
 * tree responses from parallel reads. CopyUchiwakeMeisaiData can first save pending estimate edits
 * with writeMitsumori. It then swaps each temporary number (KARI_NO) that the save returned for
 * its permanent number (HON_NO), in the copy parameters and in the display-order lists, before
 * passing them to the procedure. A second save can run after the copy. GetMitsumoriTree and
 * GetGyoushabetsuTree each run four read tasks at once that fill shared response objects, and fail
 * if any task reports NG.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// 内訳明細コピー
        /// </summary>
        /// <param name="info">内訳明細コピー情報</param>
        /// <returns>内訳明細コピー結果</returns>
        public WsCopyUchiwakeMeisai CopyUchiwakeMeisaiData(WsCopyUchiwakeMeisai info)
        {
            // resInfo is what the error paths return too, so a caller on a failed save still gets
            // the save results gathered so far.
            WsCopyUchiwakeMeisai resInfo = new WsCopyUchiwakeMeisai();

            // Only when a save is requested do temporary numbers need resolving; without it the
            // copy uses the numbers in info exactly as sent.
            if (info.WsWriteMitsumoriPrm != null)
            {
                // 見積書出力
                resInfo.WsWriteMitsumoriRet = this.writeMitsumori(info.WsWriteMitsumoriPrm);
                // A failed save stops here with PARAMETER_ERROR, before the copy procedure is ever
                // called.
                if (isErrWriteMitsumori(resInfo.WsWriteMitsumoriRet))
                {
                    this.setStatus(ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA.PARAMETER_ERROR);
                    return this.returnResponse(resInfo);
                }

                // Rewrites parent references held as temporary numbers. For example, if the save
                // returned KARI_NO 3 with HON_NO 120, every copy row whose OUT_OYA_UCHIWAKE_NO or
                // OUT_OYA_MEISAI_NO is 3 becomes 120. Saved rows without a temporary number are
                // skipped.
                foreach (var honNo in resInfo.WsWriteMitsumoriRet)
                {
                    if (honNo.KARI_NO != null)
                    {
                        UdtCopyUchiwakeMeisaiPrm[] param;
                        // The matches are gathered into an array and then changed in place.
                        // Because the elements are objects, the new numbers stay in
                        // info.CopyUchiwakeMeisaiPrm, which is later sent to the procedure.
                        param = info.CopyUchiwakeMeisaiPrm.Where(A => A.OUT_OYA_UCHIWAKE_NO == honNo.KARI_NO).ToArray();
                        foreach (UdtCopyUchiwakeMeisaiPrm p in param)
                        {
                            p.OUT_OYA_UCHIWAKE_NO = honNo.HON_NO;
                        }

                        UdtCopyUchiwakeMeisaiPrm[] param2;
                        // The parent-detail reference is matched on its own, so one saved row can
                        // update both kinds of parent reference.
                        param2 = info.CopyUchiwakeMeisaiPrm.Where(A => A.OUT_OYA_MEISAI_NO == honNo.KARI_NO).ToArray();
                        foreach (UdtCopyUchiwakeMeisaiPrm p in param2)
                        {
                            p.OUT_OYA_MEISAI_NO = honNo.HON_NO;
                        }
                    }
                }

                // Display-order rows that already have a permanent UCHIWAKE_NO are left alone. The
                // others take HON_NO from the save and lose their temporary number, so that only
                // the permanent one is sent on.
                if(info.UchiwakeDispNo != null)
                {
                    foreach (UdtUchiwakeDispNo uDispNo in info.UchiwakeDispNo)
                    {
                        if(uDispNo.UCHIWAKE_NO == null)
                        {
                            UdtWriteMitsumoriRet destWrite;
                            // DefaultIfEmpty().First() gives null when no saved row matches. That
                            // row then stays unchanged instead of raising an error.
                            destWrite = resInfo.WsWriteMitsumoriRet.Where(A => A.KARI_NO == uDispNo.KARI_UCHIWAKE_NO).DefaultIfEmpty().First();
                            if (destWrite != null)
                            {
                                uDispNo.KARI_UCHIWAKE_NO = null;
                                uDispNo.UCHIWAKE_NO = destWrite.HON_NO;
                            }
                        }
                    }
                }

                // Same resolution as for breakdown display order, applied to detail display-order
                // rows.
                if (info.MeisaiDispNo != null)
                {
                    foreach (UdtMeisaiDispNo mDispNo in info.MeisaiDispNo)
                    {
                        if (mDispNo.MEISAI_NO == null)
                        {
                            UdtWriteMitsumoriRet destWrite;
                            destWrite = resInfo.WsWriteMitsumoriRet.Where(A => A.KARI_NO == mDispNo.KARI_MEISAI_NO).DefaultIfEmpty().First();
                            if (destWrite != null)
                            {
                                mDispNo.KARI_MEISAI_NO = null;
                                mDispNo.MEISAI_NO = destWrite.HON_NO;
                            }
                        }
                    }
                }

                // When the copy source detail exists only under a temporary number, every copy
                // row's IN_MEISAI_NO is set to that detail's permanent number. If the save
                // returned no such number, it is a parameter error.
                if (info.SRC_COPY_KARI_MEISAI_NO != null)
                {
                    UdtWriteMitsumoriRet wrtMitsumoriRet;
                    wrtMitsumoriRet = resInfo.WsWriteMitsumoriRet.Where(A => A.KARI_NO == info.SRC_COPY_KARI_MEISAI_NO).DefaultIfEmpty().FirstOrDefault();
                    if (wrtMitsumoriRet == null)
                    {
                        this.setStatus(ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA.PARAMETER_ERROR);
                        return this.returnResponse(resInfo);
                    }

                    // All copy rows get the same source detail number, whatever value they held
                    // before.
                    foreach (var ws in info.CopyUchiwakeMeisaiPrm)
                    {
                        ws.IN_MEISAI_NO = wrtMitsumoriRet.HON_NO;
                    }
                }
            }

            // Opens the database access for the CopyUchiwakeMeisaiData procedure. It is disposed
            // when the block ends, including on the early return.
            using (DataBaseAccess db = base.getDataBaseAccess(typeof(CopyUchiwakeMeisai).Name, "CopyUchiwakeMeisaiData"))
            {
                // パラメータセット
                db.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, info.BukenNo);
                // The copy rows are sent after the number rewriting above, so the procedure sees
                // permanent numbers wherever the save supplied them.
                db.SetParam("UdtCopyUchiwakeMeisaiPrm", System.Data.SqlDbType.Structured, info.CopyUchiwakeMeisaiPrm.List2DataTable());
                if(info.UchiwakeDispNo != null)
                {
                    db.SetParam("UdtUchiwakeDispNo", System.Data.SqlDbType.Structured, info.UchiwakeDispNo.List2DataTable());
                }
                else
                {
                    // A missing display-order list is sent as an empty table, so the structured
                    // parameter is always supplied to the procedure.
                    db.SetParam("UdtUchiwakeDispNo", System.Data.SqlDbType.Structured, (new List<UdtUchiwakeDispNo>()).List2DataTable());
                }

                if (info.MeisaiDispNo != null)
                {
                    db.SetParam("UdtMeisaiDispNo", System.Data.SqlDbType.Structured, info.MeisaiDispNo.List2DataTable());
                }
                else
                {
                    db.SetParam("UdtMeisaiDispNo", System.Data.SqlDbType.Structured, (new List<UdtMeisaiDispNo>()).List2DataTable());
                }

                // Repeat count, the minus-copy flag, the panel count and the multiple-breakdown
                // flag are passed through to the procedure unchanged.
                db.SetParam("KURIKAESHI_SU", System.Data.SqlDbType.Int, info.KurikaishiSu);
                db.SetParam("SU_MAINASU_FLG", System.Data.SqlDbType.Bit, info.IsMinusCopy);
                db.SetParam("PANEL_COUNT", System.Data.SqlDbType.Int, info.panelCount);
                db.SetParam("UCHIWAKE_FUKUSU_FLG", System.Data.SqlDbType.Bit, info.uchiwakeFukusuFlg);

                //コピー明細データ取得
                resInfo.CopyUchiwakeMeisaiPrm = db.ExecProcedure<UdtCopyUchiwakeMeisaiPrm>();

                //プロシージャ戻り値の確認
                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                {
                    // A failed procedure returns a null response, dropping the copied rows and any
                    // earlier save results.
                    this.setStatus(ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA.PARAMETER_ERROR);
                    return this.returnResponse((WsCopyUchiwakeMeisai)null);
                }
            }

            // The second save runs only after a successful copy. Display numbers are set for the
            // cut beforehand, and only for the lists that are present.
            if(info.AfterWriteMitsumoriPrm != null)
            {
                if(info.AfterWriteMitsumoriPrm.UchiwakeInf != null)
                {
                    this.setUchiwakeDispNoForCut(info.AfterWriteMitsumoriPrm);
                }

                if (info.AfterWriteMitsumoriPrm.MeisaiInf != null)
                {
                    this.setMeisaiDispNoForCut(info.AfterWriteMitsumoriPrm);
                }

                var AfterWriteMitsumoriRet = this.writeMitsumori(info.AfterWriteMitsumoriPrm);
                // A failed second save still returns resInfo, with the copied rows, under
                // PARAMETER_ERROR.
                if (isErrWriteMitsumori(AfterWriteMitsumoriRet))
                {
                    this.setStatus(ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA.PARAMETER_ERROR);
                    return this.returnResponse(resInfo);
                }
            }

            this.setStatus(ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA.OK);
            return this.returnResponse(resInfo);
        }

        /// <summary>
        /// Builds the estimate tree. The tasks are created unstarted, so all four exist before any
        /// of them runs. Three of them write into the same wsTree.
        /// </summary>
        public WsMitsumoriTree GetMitsumoriTree(int? bukenNo)
        {
            var wsTree = new WsMitsumoriTree();

            int taskSuCnt = 4;
            var tasks = new Task<SqlServerConstant.RETURN_VALUE>[taskSuCnt];
            //見積ツリー検索処理
            tasks[0] = new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeTreeTask(wsTree, bukenNo));
            //工事原価・粗利ツリー検索処理
            tasks[1] = new Task<SqlServerConstant.RETURN_VALUE>(() => getKingakuKeisanSLZeiTask(wsTree, bukenNo));
            //消費税算出
            tasks[2] = new Task<SqlServerConstant.RETURN_VALUE>(() => readTopShohizeiTask(wsTree, bukenNo));
            //歩掛初期化処理
            WsBukenInitializeInf wsBuken = new WsBukenInitializeInf();
            // Setting details go into a separate wsBuken object and are copied into wsTree only
            // after every task has finished.
            tasks[3] = new Task<SqlServerConstant.RETURN_VALUE>(() => readBukenSeteiDetailListTask(wsBuken, bukenNo, null));

            //タスク開始
            foreach (var task in tasks)
            {
                // Task.Start queues each task on the default scheduler, so the four reads can
                // overlap.
                task.Start();
            }


            //タスク終了待ち
            Task.WaitAll(tasks);

            //エラー判定
            foreach (var task in tasks)
            {
                // Result is ready here because WaitAll has returned. A single NG result makes the
                // whole response null. An exception inside a task would surface from WaitAll as an
                // AggregateException.
                if (task.Result == SqlServerConstant.RETURN_VALUE.NG)
                {
                    //パラメータエラー
                    this.setStatus(ServiceStatusConstant.E010_GET_MITSUMORI_TREE.PARAMETER_ERROR);
                    return this.returnResponse((WsMitsumoriTree)null);
                }
            }

            // Done after the error check, so a failed read never leaves partial setting details in
            // a returned tree.
            wsTree.BukenSeteiDetailList = wsBuken.BukenSeteiDetail;

            this.setStatus(ServiceStatusConstant.E010_GET_MITSUMORI_TREE.OK);
            return this.returnResponse(wsTree);
        }

        /// <summary>
        /// Same four parallel reads as GetMitsumoriTree, except that the first task reads the
        /// per-contractor estimate tree.
        /// </summary>
        public WsMitsumoriTree GetGyoushabetsuTree(int? bukenNo)
        {
            var wsTree = new WsMitsumoriTree();

            int taskSuCnt = 4;
            var tasks = new Task<SqlServerConstant.RETURN_VALUE>[taskSuCnt];
            //業者別見積ツリー検索処理
            tasks[0] = new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuTreeTask(wsTree, bukenNo));
            //工事原価・粗利ツリー検索処理
            tasks[1] = new Task<SqlServerConstant.RETURN_VALUE>(() => getKingakuKeisanSLZeiTask(wsTree, bukenNo));
            //消費税算出
            tasks[2] = new Task<SqlServerConstant.RETURN_VALUE>(() => readTopShohizeiTask(wsTree, bukenNo));
            //歩掛初期化処理
            WsBukenInitializeInf wsBuken = new WsBukenInitializeInf();
            // As above, setting details are read into their own object so the three tree tasks do
            // not write them.
            tasks[3] = new Task<SqlServerConstant.RETURN_VALUE>(() => readBukenSeteiDetailListTask(wsBuken, bukenNo, null));

            //タスク開始
            foreach (var task in tasks)
            {
                task.Start();
            }


            //タスク終了待ち
            Task.WaitAll(tasks);

            //エラー判定
            foreach (var task in tasks)
            {
                // Any NG among the four results returns a null response with the same
                // PARAMETER_ERROR status used by GetMitsumoriTree.
                if (task.Result == SqlServerConstant.RETURN_VALUE.NG)
                {
                    //パラメータエラー
                    this.setStatus(ServiceStatusConstant.E010_GET_MITSUMORI_TREE.PARAMETER_ERROR);
                    return this.returnResponse((WsMitsumoriTree)null);
                }
            }

            // Copied only once all four reads have succeeded.
            wsTree.BukenSeteiDetailList = wsBuken.BukenSeteiDetail;

            this.setStatus(ServiceStatusConstant.E010_GET_MITSUMORI_TREE.OK);
            return this.returnResponse(wsTree);
        }
    }
}
