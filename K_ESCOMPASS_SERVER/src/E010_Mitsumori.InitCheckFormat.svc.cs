/*
 * Estimate-screen entry points for initial data, checks, text formatting and display-column
 * patterns. GetMitsumoriInitializeData reads its masters one after another. GetBukenInitializeData
 * runs twelve read tasks at once, and each fills the same WsBukenInitializeInf. The three
 * formatting operations let helpers fill a WsWriteMitsumoriPrm, then pass it to
 * writeConvertedData, which narrows it and sends it through writeMitsumori. The procedure-based
 * checks compare ReturnValue with different tokens: NORMAL in CheckSuryoDecimal and OK in
 * KohiDetailInitialList.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積 - 初期情報・チェック・文字整形(不要スペースカット、20桁/32字変換)・表示項目
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region 見積初期情報

        /// <summary>
        /// 見積初期情報（初期化動的情報）を取得します。
        /// 画面共通のマスタ(単位・名称分類・調達分類・定価掛率・端数区分)と物件情報・物件設定を読みます。
        /// どれか一つでも読めなければ null を返します。
        /// </summary>
        public WsMitsumoriInitializeInf GetMitsumoriInitializeData(WsMitsumoriInitializePrm info)
        {
            // Every read runs even when an earlier one has already returned null. The failure is
            // judged only after all seven.
            var ws = new WsMitsumoriInitializeInf();

            ws.TaniList = this.readTaniList();
            ws.MeishoBunruiList = this.readMeishoBunruiList();
            ws.ChotatsuBunruiList = this.readChotatsuBunruiList();
            ws.TeiKakeritsuList = this.readTeiKakeritsuList();
            ws.HasuKbnList = this.readHasuKbnList();
            ws.BukenInf = this.readBukenInf(info.BukenNo);
            ws.BukenSetei = this.readBukenSeteiList(info.BukenNo);

            // One null among the seven results makes the whole answer null, with no partial data.
            if (ws.TaniList == null || ws.MeishoBunruiList == null || ws.ChotatsuBunruiList == null
                || ws.TeiKakeritsuList == null || ws.HasuKbnList == null || ws.BukenInf == null || ws.BukenSetei == null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_MITSUMORI_INITIALIZE_DATA.FAIL);
                return this.returnResponse((WsMitsumoriInitializeInf)null);
            }

            this.setStatus(ServiceStatusConstant.E010_GET_MITSUMORI_INITIALIZE_DATA.NORMALLY);
            return this.returnResponse(ws);
        }

        /// <summary>
        /// 物件初期情報（初期化動的情報）を取得します。
        /// 物件設定詳細・部位・種目/科目/細目・用途・施工条件・夜間区分・金額対象外・回送端数・
        /// 端数設定・労務単価を同時に読み、どれか一つでも NG なら null を返します。
        /// </summary>
        public WsBukenInitializeInf GetBukenInitializeData(WsBukenInitializePrm info)
        {
            var wsBuken = new WsBukenInitializeInf();

            // The tasks are created without starting, so none runs until the Start loop. All
            // twelve write into the same wsBuken concurrently.
            var tasks = new Task<SqlServerConstant.RETURN_VALUE>[]
            {
                new Task<SqlServerConstant.RETURN_VALUE>(() => readBukenSeteiDetailListTask(wsBuken, info.BukenNo, info.MotoTeiKbn)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readMstMainteBuiListTask(wsBuken, info.SedaiNo)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readShumokuListTask(wsBuken, info.BukenNo)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readKamokuListTask(wsBuken, info.BukenNo)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readSaimokuListTask(wsBuken, info.BukenNo)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readYotoListTask(wsBuken, info.BukenNo, info.ShumokuCode, info.KamokuCode)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readSekoListTask(wsBuken, info.BukenNo, info.ShumokuCode, info.KamokuCode)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => exportYakanKbnTask(wsBuken, info.ProjectNo, info.BukenNo)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readMstMeinteKingakuTaishogaiBListTask(wsBuken, info.BukenNo)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => exportKaisoHasuTask(wsBuken, info.ProjectNo, info.BukenNo)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readHasuKbnDetailListTask(wsBuken, info.BukenNo)),
                new Task<SqlServerConstant.RETURN_VALUE>(() => readMstMainteRomuTankaBListTask(wsBuken, info.BukenNo)),
            };

            //タスク開始
            foreach (var task in tasks)
            {
                // Start queues each task on the default scheduler, so the reads overlap.
                task.Start();
            }

            //タスク終了待ち
            Task.WaitAll(tasks);

            //エラー判定
            foreach (var task in tasks)
            {
                // Only NG counts as failure, and any other return value passes. The first NG found
                // ends the loop with null.
                if (task.Result == SqlServerConstant.RETURN_VALUE.NG)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA.FAIL);
                    return this.returnResponse((WsBukenInitializeInf)null);
                }
            }

            this.setStatus(ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA.NORMALLY);
            return this.returnResponse(wsBuken);
        }

        /// <summary>
        /// 外部(K.COLLECTION)の物件情報を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtBukenInf> readBukenInfGaibu(int? bukenNo)
        {
            // Reuses the same property read as the initialisation, with its own status constants.
            var ret = this.readBukenInf(bukenNo);

            if (ret == null)
            {
                this.setStatus(ServiceStatusConstant.E010_READ_BUKEN_INF_GAIBU.FAIL);
                return this.returnResponse((IEnumerable<UdtBukenInf>)null);
            }

            this.setStatus(ServiceStatusConstant.E010_READ_BUKEN_INF_GAIBU.NORMALLY);
            return this.returnResponse(ret);
        }

        #endregion

        #region チェック

        /// <summary>
        /// 選択した仕様書番号が属する世代内の見積書で、仕様書番号違い・同一物件番号で出来ているものがあるかチェックします。
        /// 世代情報が見つかれば true、なければ(または読めなければ) false を返します。
        /// </summary>
        public bool CheckSedaiNo(int? bukenNo)
        {
            // The second argument is passed as null. Only whether readSedaiNo gives null decides
            // the result.
            var sedai = this.readSedaiNo(bukenNo, null);

            // The status is NORMALLY on both outcomes. A failed read and a missing generation both
            // return false.
            this.setStatus(ServiceStatusConstant.E010_CHECK_SEDAI_NO.NORMALLY);
            return this.returnResponse(sedai != null);
        }

        /// <summary>
        /// 内訳/明細の階層判定を行います。判定できなければ null を返します。
        /// </summary>
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> CheckUchiwakeMeisaiKai(IEnumerable<UdtUchiwakemeisaiKaiJugde> info)
        {
            // Only a null result is NG. An empty result counts as OK.
            var ret = this.getKaiHantei(info);

            if (ret == null)
            {
                this.setStatus(ServiceStatusConstant.E010_CHECK_UCHIWAKE_MEISAI_KAI.NG);
                return this.returnResponse((IEnumerable<UdtUchiwakemeisaiKaiJugde>)null);
            }

            this.setStatus(ServiceStatusConstant.E010_CHECK_UCHIWAKE_MEISAI_KAI.OK);
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 数量の小数チェック(明細用)。小数点を持つ明細詳細を返します。
        /// </summary>
        public IEnumerable<UdtIOMeisaiDetail> CheckSuryoDecimal(VmMotoTeiCopyClear prm)
        {
            IEnumerable<UdtIOMeisaiDetail> result = null;

            using (var dba = getDataBaseAccess(typeof(Procedure.CheckSuryoDecimal).Name, "CheckSuryoDecimal"))
            {
                dba.SetParam(Procedure.CheckSuryoDecimal.PRM_UCHI_MEI_KEY_PRM, SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.Target));
                dba.SetParam(Procedure.CheckSuryoDecimal.PRM_INPUT_MOTOTEI_KBN_INT, SqlDbType.Int, prm.InputKbn);

                result = dba.ExecProcedure<UdtIOMeisaiDetail>();

                // Success here is RETURN_VALUE.NORMAL, not SUCCESS as in the other procedure
                // calls.
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(ServiceStatusConstant.E010_CHECK_SURYO_DECIMAL.SUCCESS);
                    return returnResponse(result);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_CHECK_SURYO_DECIMAL.ERROR);
                    return returnResponse<IEnumerable<UdtIOMeisaiDetail>>(null);
                }
            }
        }

        /// <summary>
        /// 工費明細画面初期化。初期値の工費明細を返します。
        /// </summary>
        public IEnumerable<UdtIOKohiDetail> KohiDetailInitialList(IEnumerable<UdtKohiDetailInitialPrm> ws)
        {
            IEnumerable<UdtIOKohiDetail> result = null;

            using (var dba = getDataBaseAccess(typeof(Procedure.KohiDetailInitialList).Name, "KohiDetailInitialList"))
            {
                dba.SetParam(Procedure.KohiDetailInitialList.PRM_KOHI_DETAIL_INITIAL_PRM_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(ws));

                result = dba.ExecProcedure<UdtIOKohiDetail>();

                // Success here is RETURN_VALUE.OK, and the statuses set come from the E014
                // constants.
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    setStatus(ServiceStatusConstant.E014_GET_KOHI_DETAIL_INITIAL_LIST.NORMAL_END);
                    return returnResponse(result);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E014_GET_KOHI_DETAIL_INITIAL_LIST.ERR);
                    return returnResponse<IEnumerable<UdtIOKohiDetail>>(null);
                }
            }
        }

        #endregion

        #region 文字整形(不要スペースカット・20桁変換・32字変換)

        /// <summary>
        /// 内訳・明細の不要スペースをカットし、変わった行だけを見積書込で登録します。
        /// </summary>
        public IEnumerable<UdtWriteMitsumoriRet> CutSpace(VmCutSpaceInf info)
        {
            var wsWrite = new WsWriteMitsumoriPrm();
            wsWrite.BukenNo = info.BukenNo;

            // The || stops early, so cutSpaceMeisai does not run when cutSpaceUchiwake fails. Both
            // helpers add their changes into the same wsWrite.
            if (!this.cutSpaceUchiwake(info, wsWrite) || !this.cutSpaceMeisai(info, wsWrite))
            {
                this.setStatus(ServiceStatusConstant.E010_CUT_SPACE.ERROR);
                return this.returnResponse<IEnumerable<UdtWriteMitsumoriRet>>(null);
            }

            // The status constants are passed in, so writeConvertedData can serve all three
            // formatting operations.
            return this.writeConvertedData(wsWrite, ServiceStatusConstant.E010_CUT_SPACE.PROCESS_NORMAL, ServiceStatusConstant.E010_CUT_SPACE.ERROR);
        }

        /// <summary>
        /// 20桁変換処理。内訳・明細の名称/摘要を20バイトで整形し、変わった行だけを見積書込で登録します。
        /// </summary>
        public IEnumerable<UdtWriteMitsumoriRet> ConvertDataTo20(VmConvertTo20Inf info)
        {
            var wsWrite = new WsWriteMitsumoriPrm();
            wsWrite.BukenNo = info.BukenNo;

            // The breakdown conversion runs first, and the detail conversion only if it succeeds.
            if (!this.cnvUchiwakeDataTo20(info, wsWrite) || !this.cnvMeisaiDataTo20(info, wsWrite))
            {
                this.setStatus(ServiceStatusConstant.E010_CONVERT_DATA_TO_20.ERROR);
                return this.returnResponse<IEnumerable<UdtWriteMitsumoriRet>>(null);
            }

            return this.writeConvertedData(wsWrite, ServiceStatusConstant.E010_CONVERT_DATA_TO_20.PROCESS_NORMAL, ServiceStatusConstant.E010_CONVERT_DATA_TO_20.ERROR);
        }

        /// <summary>
        /// 32字変換処理。明細の名称/摘要を32字で整形し、変わった行だけを見積書込で登録します。
        /// </summary>
        public IEnumerable<UdtWriteMitsumoriRet> ConvertDataTo32(VmConvertTo32Inf info)
        {
            var wsWrite = new WsWriteMitsumoriPrm();
            wsWrite.BukenNo = info.BukenNo;

            // Only details are converted here, so wsWrite carries no breakdown changes.
            if (!this.cnvMeisaiDataTo32(info, wsWrite))
            {
                this.setStatus(ServiceStatusConstant.E010_CONVERT_DATA_TO_32.ERROR);
                return this.returnResponse<IEnumerable<UdtWriteMitsumoriRet>>(null);
            }

            return this.writeConvertedData(wsWrite, ServiceStatusConstant.E010_CONVERT_DATA_TO_32.PROCESS_NORMAL, ServiceStatusConstant.E010_CONVERT_DATA_TO_32.ERROR);
        }

        /// <summary>
        /// 文字整形の結果から更新区分のある行だけを(振り直した表示順と共に)見積書込に渡し、結果に応じたステータスを設定します。
        /// </summary>
        private IEnumerable<UdtWriteMitsumoriRet> writeConvertedData<T>(WsWriteMitsumoriPrm wsWrite, T normal, T error)
        {
            // narrowWritePrm builds the parameter that is written. The display-number lists are
            // then copied from wsWrite so the renumbered orders reach writeMitsumori.
            var wsPrm = this.narrowWritePrm(wsWrite);
            wsPrm.UchiwakeDispNo = wsWrite.UchiwakeDispNo;
            wsPrm.MeisaiDispNo = wsWrite.MeisaiDispNo;

            var ret = this.writeMitsumori(wsPrm);

            // The write result is checked with isErrWriteMitsumori, and on error null is returned
            // instead of ret.
            if (this.isErrWriteMitsumori(ret))
            {
                this.setStatus(error);
                return this.returnResponse<IEnumerable<UdtWriteMitsumoriRet>>(null);
            }

            this.setStatus(normal);
            return this.returnResponse(ret);
        }

        #endregion

        #region 表示項目

        /// <summary>
        /// 表示項目パターン(パターン一覧と選択パターンの明細)を取得します。読めなければ null を返します。
        /// </summary>
        public WsDispColPatternInf GetDispColPattern(WsDispColPatternPrm prm)
        {
            var inf = new WsDispColPatternInf();

            // Both reads run before the null check, so the detail read happens even if the pattern
            // list failed.
            inf.ColPatternList = this.readColumnPattern(prm.LoginId, prm.GamenId, prm.GamenModeKbn);
            inf.ColPatternDetailList = this.readColumnPatternDetail(prm.LoginId, prm.GamenId, prm.GamenModeKbn, prm.ColPtnNo, prm.SelectKbn, prm.Option_Cd);

            if (inf.ColPatternList == null || inf.ColPatternDetailList == null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_DISP_COL_PATTERN.FAILURE);
                return this.returnResponse((WsDispColPatternInf)null);
            }

            this.setStatus(ServiceStatusConstant.E010_GET_DISP_COL_PATTERN.SUCCESS);
            return this.returnResponse(inf);
        }

        /// <summary>
        /// 表示ヘッダー項目を取得します。読めなければ null を返します。
        /// </summary>
        public WsDispColPatternInf GetDispColHeader(WsDispColPatternPrm prm)
        {
            var inf = new WsDispColPatternInf();

            // Only the header list is filled. The other lists of the returned WsDispColPatternInf
            // stay unset.
            inf.ColPatternHeaderList = this.readColumnPatternHeader(prm.LoginId, prm.GamenId, prm.GamenModeKbn);

            if (inf.ColPatternHeaderList == null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_DISP_COL_HEADER.FAILURE);
                return this.returnResponse((WsDispColPatternInf)null);
            }

            this.setStatus(ServiceStatusConstant.E010_GET_DISP_COL_HEADER.SUCCESS);
            return this.returnResponse(inf);
        }

        #endregion
    }
}
