/*
 * Runs the unit-price and quantity bulk updates, the automatic unit-price reflection, the
 * forwarding moves and the maximum-count and rounding reads for this partial E010_Mitsumori class.
 * Most work is done by private helpers such as changeTankaIkatsu, updateTankaJido, writeMitsumori
 * and readUchiwakeInfList, or by stored procedures run through DataBaseAccess. Each public method
 * records exactly one PROCESS_NORMAL or ERROR status with setStatus before handing its result to
 * returnResponse. KaisoIdoUp numbers the moved rows after the destination's current highest
 * DISP_NO and then calls writeMitsumori twice, stopping at the first error. GetHasuInfo runs two
 * reads in parallel that fill one shared WsBukenInitializeInf, and reads it only after both
 * finish.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_SERVER_LIB.Constant;

using K_ESCOMPASS_SERVER.Base;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// K-ESCOMPASS通信データ受け渡し仕様検討 No.42
    /// 見積作成および見積修正で使用するした内訳君の情報を取得する
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        ///  単価一括更新処理呼び出し
        /// </summary>
        /// <param name="prm">単価一括更新処理用パラメータ</param>
        /// <returns>true(成功) / false(失敗)</returns>
        public bool ChangeTankaIkatsu(WsChangeTankaIkatsuPrm prm)
        {
            // The boolean from the private changeTankaIkatsu decides which status is recorded, and
            // that same value is what goes through returnResponse.
            if (this.changeTankaIkatsu(prm))
            {
                setStatus(ServiceStatusConstant.E010_CHANGE_TANKA_IKATSU.PROCESS_NORMAL);
                return returnResponse(true);
            }
            else
            {
                setStatus(ServiceStatusConstant.E010_CHANGE_TANKA_IKATSU.ERROR);
                return returnResponse(false);
            }
        }

        /// <summary>
        ///  数量ｘ明細一括更新処理呼び出し
        /// </summary>
        /// <param name="prm">数量ｘ明細一括更新処理用パラメータ</param>
        /// <returns>true(成功) / false(失敗)</returns>
        public bool ChangeSuryoIkatsu(WsChangeSuryoIkatsuPrm prm)
        {
            // Same pattern as ChangeTankaIkatsu, with the status codes of the quantity bulk
            // update.
            if (this.changeSuryoIkatsu(prm))
            {
                setStatus(ServiceStatusConstant.E010_CHANGE_SURYO_IKATSU.PROCESS_NORMAL);
                return returnResponse(true);
            }
            else
            {
                setStatus(ServiceStatusConstant.E010_CHANGE_SURYO_IKATSU.ERROR);
                return returnResponse(false);
            }
        }

        /// <summary>
        /// 単価参照データ自動反映(コスト管理画面からの呼び出し）
        /// </summary>
        /// <param name="prm">単価参照データ自動反映処理用パラメータ</param>
        /// <returns>req->status->returnMessage（成功の場合、"0"：戻り値なし と リストクリアして返す　失敗の場合："1" と リストクリアして返す）</returns>
        public WsUpdateTankaJidoRet UpdateTankaJido(WsUpdateTankaJidoPrm prm)
        {
            WsUpdateTankaJidoRet result = new WsUpdateTankaJidoRet();
            // Left unassigned because the out parameter of updateTankaJido must assign it, so it
            // can be copied into the result on both paths.
            IEnumerable<UdtTankaJidoSetRet> udtTankaJidoSetRetList;

            // 単価参照データ自動反映
            if (this.updateTankaJido(prm, out udtTankaJidoSetRetList))
            {
                // 戻り値(戻り値なし)、成功
                base.setStatus(ServiceStatusConstant.E080_UPDATE_TANKA_JIDO.PROCESS_NORMAL);
                result.IsResult = true;
            }
            else
            {
                // 戻り値(戻り値なし)、失敗
                base.setStatus(ServiceStatusConstant.E080_UPDATE_TANKA_JIDO.ERROR);
                result.IsResult = false;
            }
            // Attached whether the update succeeded or failed, so on failure the caller gets
            // whatever list updateTankaJido set.
            result.UdtTankaJidoSetRet = udtTankaJidoSetRetList;
            return returnResponse(result);
        }

        /// <summary>
        /// 単価参照データ自動反映FJT(コスト管理画面からの呼び出し）
        /// </summary>
        /// <param name="prm">単価参照データ自動反映処理用パラメータ</param>
        /// <returns>req->status->returnMessage（成功の場合、"0"：戻り値なし と リストクリアして返す　失敗の場合："1" と リストクリアして返す）</returns>
        public WsUpdateTankaJidoRet UpdateTankaJido_Dalrivo(WsUpdateTankaJidoPrm prm)
        {
            WsUpdateTankaJidoRet result = new WsUpdateTankaJidoRet();
            // Filled through the out parameter of updateTankaJido_Dalrivo, as in UpdateTankaJido.
            IEnumerable<UdtTankaJidoSetRet> udtTankaJidoSetRetList;

            // 単価参照データ自動反映(DALRIVO)
            if (this.updateTankaJido_Dalrivo(prm, out udtTankaJidoSetRetList))
            {
                // 戻り値(戻り値なし)、成功
                base.setStatus(ServiceStatusConstant.E080_UPDATE_TANKA_JIDO_DALRIVO.PROCESS_NORMAL);
                result.IsResult = true;
            }
            else
            {
                // 戻り値(戻り値なし)、失敗
                base.setStatus(ServiceStatusConstant.E080_UPDATE_TANKA_JIDO_DALRIVO.ERROR);
                result.IsResult = false;
            }
            // Copied on both paths, as in UpdateTankaJido, and only the status codes differ.
            result.UdtTankaJidoSetRet = udtTankaJidoSetRetList;
            return returnResponse(result);
        }

        /// <summary>
        /// 見積下書の回送単価が上がっている場合の処理
        /// </summary>
        /// <param name="prm">WsKaisoIdoPrm</param>
        /// <returns>IEnumerable&lt;UdtWriteMitsumoriRet&gt;</returns>
        public IEnumerable<UdtWriteMitsumoriRet> KaisoIdoUp(WsKaisoIdoPrm prm)
        {
            //====================================
            // 回送移動先 出荷不可の内訳君データをPickUpする
            //====================================
            IEnumerable<UdtIOUchiwakeInf> ioUchiwakeInfList = this.readUchiwakeInfList(prm.IdosakiBukenNo, prm.IdosakiUchiwakeNo, 1);

            // 回送の移動先の内訳君情報が存在しない場合
            if (ioUchiwakeInfList == null)
            {
                // エラー
                base.setStatus(ServiceStatusConstant.E010_KAISO_IDO_UP.ERROR);
                // Only a null list takes this path. An empty list goes on with the numbering,
                // because Max over no nullable values gives null and dispNoMax then falls back to
                // 1.
                return returnResponse<IEnumerable<UdtWriteMitsumoriRet>>(null);
            }
            else
            {
                //====================================
                // 回送移動先 出荷不可の内訳君の枝番採番
                //====================================
                //--------------------
                // 回送移動先に採番されている枝番の配列を作成する
                //--------------------
                var ioUchiwakeDispNoList = ioUchiwakeInfList.Select(A =>
                                            new UdtUchiwakeDispNo()
                                            {
                                                BUKEN_NO = A.BUKEN_NO,
                                                UCHIWAKE_NO = A.UCHIWAKE_NO,
                                                DISP_NO = A.DISP_NO
                                            }
                                            ).ToArray();

                // 枝番の最大値を取得
                int? dispNoMax = ioUchiwakeDispNoList.Select(A => A.DISP_NO).Max();

                // nullの場合は1を設定
                if (!dispNoMax.HasValue) dispNoMax = 1;

                //--------------------
                // 回送元内訳君の枝番に使用するリスト
                //--------------------
                List<UdtUchiwakeDispNo> newUchiwakeDispNoList = new List<UdtUchiwakeDispNo>();

                //--------------------
                // 回送移動先 枝番採番処理
                //--------------------
                foreach (UdtIOUchiwakeInf ucInf in prm.UchiwakeInfList)
                {
                    //--------------------------
                    // 枝番はMAX値+1で採番する
                    //--------------------------
                    dispNoMax = dispNoMax + 1;
                    // Each moved row gets the next number after the highest one at the
                    // destination. For example, existing DISP_NO 1 and 3 give a max of 3, so two
                    // moved rows get 4 and 5. With no existing numbers the max becomes 1 and
                    // numbering starts at 2. This writes into the objects of prm.UchiwakeInfList
                    // themselves, so prm1 below carries the new numbers.
                    ucInf.DISP_NO = dispNoMax;

                    //--------------------------
                    //回送元内訳君の枝番に使用
                    //--------------------------
                    UdtUchiwakeDispNo tmpDispNoPrm = new UdtUchiwakeDispNo();
                    // The same key and new number are recorded, so the second write can cover both
                    // the destination's existing rows and the moved ones.
                    tmpDispNoPrm.BUKEN_NO = ucInf.BUKEN_NO;
                    tmpDispNoPrm.UCHIWAKE_NO = ucInf.UCHIWAKE_NO;
                    tmpDispNoPrm.DISP_NO = dispNoMax;
                    newUchiwakeDispNoList.Add(tmpDispNoPrm);
                }

                //--------------------
                // 回送する数だけ存在する作成した枝番行列と
                // 存在した枝番行列を結合した行列を回送元内訳君の枝番配列に渡す
                //--------------------
                var prmDispNoList = ioUchiwakeDispNoList
                                    .Concat(newUchiwakeDispNoList)
                                    .ToArray();

                //====================================
                // 見積作成
                // 回送移動先の内訳君情報で見積を書き出す
                //====================================
                var prm1 = new WsWriteMitsumoriPrm();
                // The first write sends the renumbered rows with the caller's own
                // UchiwakeDispNoList, not the combined list built above.
                prm1.BukenNo = prm.IdosakiBukenNo;
                prm1.UchiwakeInf = prm.UchiwakeInfList;
                prm1.UchiwakeDispNo = prm.UchiwakeDispNoList;

                // 見積書き出し処理
                var list1 = this.writeMitsumori(prm1);
                // Returns before the second write. Nothing in this method reverses what the first
                // write already did.
                if (this.isErrWriteMitsumori(list1))
                {
                    // けど何かのシステムエラー
                    base.setStatus(ServiceStatusConstant.E010_KAISO_IDO_UP.ERROR);
                    // A null result with the ERROR status is the only sign of failure the caller
                    // gets from this path.
                    return returnResponse<IEnumerable<UdtWriteMitsumoriRet>>(null);
                }

                //====================================
                // 見積作成
                // 採番された内訳君の枝番を元に見積を書き出す
                //====================================
                var prm2 = new WsWriteMitsumoriPrm();
                // The second write has no UchiwakeInf, only the numbers. Existing destination
                // numbers come first, then the new ones in the order of prm.UchiwakeInfList.
                prm2.BukenNo = prm.IdosakiBukenNo;
                prm2.UchiwakeDispNo = prmDispNoList;

                // 見積書き出し処理
                var list2 = this.writeMitsumori(prm2);
                // Checked the same way as the first write, with isErrWriteMitsumori deciding
                // whether the returned list counts as an error.
                if (this.isErrWriteMitsumori(list2))
                {
                    // けど何かのシステムエラー
                    base.setStatus(ServiceStatusConstant.E010_KAISO_IDO_UP.ERROR);
                    return returnResponse<IEnumerable<UdtWriteMitsumoriRet>>(null);
                }
                else
                {
                    base.setStatus(ServiceStatusConstant.E010_KAISO_IDO_UP.PROCESS_NORMAL);
                    // Only the second write's results are returned. The first write's list is used
                    // just for its error check.
                    return returnResponse(list2);
                }
            }
        }

        /// <summary>
        /// 見積下書の回送単価が下がっている場合の処理
        /// </summary>
        /// <param name="prm">WsKaisoIdoPrm</param>
        /// <returns>IEnumerable&lt;UdtWriteMitsumoriRet&gt;</returns>
        public IEnumerable<UdtWriteMitsumoriRet> KaisoIdoDown(WsKaisoIdoPrm prm)
        {
            //====================================
            // 見積作成
            //====================================
            var prm3 = new WsWriteMitsumoriPrm();
            // A single write that also passes UchiwakeDetailList and uses the caller's numbering
            // as given. No new DISP_NO values are assigned here, unlike KaisoIdoUp.
            prm3.BukenNo = prm.IdosakiBukenNo;
            prm3.UchiwakeInf = prm.UchiwakeInfList;
            prm3.UchiwakeDetail = prm.UchiwakeDetailList;
            prm3.UchiwakeDispNo = prm.UchiwakeDispNoList;

            // 見積書き出し処理
            var list = this.writeMitsumori(prm3);
            // On error the method returns null with the ERROR status. Otherwise it returns the
            // write results unchanged.
            if (this.isErrWriteMitsumori(list))
            {
                // けど何かのシステムエラー
                base.setStatus(ServiceStatusConstant.E010_KAISO_IDO_DOWN.ERROR);
                return returnResponse<IEnumerable<UdtWriteMitsumoriRet>>(null);
            }
            base.setStatus(ServiceStatusConstant.E010_KAISO_IDO_DOWN.PROCESS_NORMAL);
            return returnResponse(list);
        }

        /// <summary>
        /// 指定した現場・内訳IDの最大回送原価内訳情報件数
        /// </summary>
        /// <param name="prmList">IEnumerable&lt;K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm&gt;</param>
        /// <returns>UdtKaisoSuRet</returns>
        public UdtKaisoSuRet ReadMaxUchiwakeKaiso(IEnumerable<UdtKeyBukenUchiwakePrm> prmList)
        {
            // データベースアクセスのインスタンス化
            IEnumerable<UdtKaisoSuRet> result = null;
            // The procedure name comes from the name of the Procedure.ReadMaxUchiwakeKaiso type,
            // and the current method name is passed along with a fixed source path string.
            // Disposing at the end of the block ends the use of this access object.
            using (DataBaseAccess dba = this.getDataBaseAccess(
                typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMaxUchiwakeKaiso).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // The key list is turned into a DataTable and sent as a table-valued (Structured)
                // parameter named after the user type, so one call covers every key.
                dba.SetParam("UdtKeyBukenUchiwakePrm", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prmList));

                // 最大回送原価内訳情報件数取得する
                result = dba.ExecProcedure<UdtKaisoSuRet>();
                // Only RETURN_VALUE.NORMAL counts as success. The rows already read in result are
                // still returned when the status is set to ERROR.
                if (SqlServerConstant.RETURN_VALUE.NORMAL == dba.ReturnValue)
                {
                    base.setStatus(ServiceStatusConstant.E010_READ_MAX_UCHIWAKE_KAISO.PROCESS_NORMAL);
                }
                else
                {
                    base.setStatus(ServiceStatusConstant.E010_READ_MAX_UCHIWAKE_KAISO.ERROR);
                }
            }
            // Returns the first row, or the default value of UdtKaisoSuRet when the procedure
            // returned no rows.
            return returnResponse(result.DefaultIfEmpty().First());
        }

        /// <summary>
        /// 指定した現場・内訳Noの最大回送原価明細情報件数を取得し、返却します。
        /// </summary>
        /// <param name="prmList">IEnumerable&lt;K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakeMeisaiPrm&gt;</param>
        /// <returns>UdtKaisoSuRet</returns>
        public UdtKaisoSuRet ReadMaxMeisaiKaiso(IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmList)
        {
            // データベースアクセスのインスタンス化
            IEnumerable<UdtKaisoSuRet> result = null;
            // Same setup as ReadMaxUchiwakeKaiso, but for the Procedure.ReadMaxMeisaiKaiso
            // procedure.
            using (DataBaseAccess dba = this.getDataBaseAccess(
                typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMaxMeisaiKaiso).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // Sent as a table-valued parameter in the same way, with detail-level keys.
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prmList));

                // 最大回送原価明細情報件数取得する
                result = dba.ExecProcedure<UdtKaisoSuRet>();
                // As above, only NORMAL sets PROCESS_NORMAL, and the rows read are kept either
                // way.
                if (SqlServerConstant.RETURN_VALUE.NORMAL == dba.ReturnValue)
                {
                    base.setStatus(ServiceStatusConstant.E010_READ_MAX_MEISAI_KAISO.PROCESS_NORMAL);
                }
                else
                {
                    base.setStatus(ServiceStatusConstant.E010_READ_MAX_MEISAI_KAISO.ERROR);
                }
            }
            // Gives the first row, or the type's default value when no row came back.
            return returnResponse(result.DefaultIfEmpty().First());
        }

        /// <summary>
        /// 見積作成および見積修正で使用するした内訳君の情報を取得する
        /// 端数条件の情報を取得する。
        /// </summary>
        /// <param name="bukenNo">bukenNo</param>
        /// <returns>WsHasuInfoRet</returns>
        public WsHasuInfoRet GetHasuInfo(int? bukenNo)
        {
            // 端数区分、端数区分明細を照会
            var wsBuken = new WsBukenInitializeInf();

            // 2スレッドで作成する
            var task = new Task<SqlServerConstant.RETURN_VALUE>[2];

            // 端数区分の取得
            task[0] = new Task<SqlServerConstant.RETURN_VALUE>(() =>
            {
                // Both tasks write into the same wsBuken instance. The two lists are copied out of
                // it only after both tasks have finished.
                return this.readHasuKbnListTask(wsBuken, bukenNo);
            });

            // 端数区分明細の取得
            task[1] = new Task<SqlServerConstant.RETURN_VALUE>(() =>
            {
                // Runs at the same time as the rounding-category read and returns its own
                // RETURN_VALUE, which is checked after the wait.
                return this.readHasuKbnDetailListTask(wsBuken, bukenNo);
            });

            // 全てのタスクを開始し、完了するまで待機
            foreach (var t in task) t.Start();
            // Blocks until both reads end, so wsBuken is not read while a task may still be
            // writing it. If a task throws, WaitAll rethrows its exception as an
            // AggregateException.
            Task.WaitAll(task);

            // 処理結果を判定
            foreach (var t in task)
            {
                // Only FAILURE is treated as an error. The first failing task in array order stops
                // the method and returns null with the ERROR status.
                if (SqlServerConstant.RETURN_VALUE.FAILURE == t.Result)
                {
                    base.setStatus(ServiceStatusConstant.E010_GET_HASU_INFO.ERROR);
                    return returnResponse<WsHasuInfoRet>(null);
                }
            }

            // 値がセットされたインスタンスから照会データを作成する
            var ret = new WsHasuInfoRet();
            // Both lists are taken from the shared instance the two tasks filled.
            ret.HasuKbnList = wsBuken.HasuKbnList;
            ret.HasuKbnDetailList = wsBuken.HasuKbnDetailList;

            // Reached only when neither task returned FAILURE.
            base.setStatus(ServiceStatusConstant.E010_GET_HASU_INFO.PROCESS_NORMAL);
            return returnResponse(ret);
        }
    }
}
