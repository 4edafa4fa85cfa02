/*
 * Holds service operations on estimate breakdowns (uchiwake) and their detail lines (meisai): a
 * quantity query, checks on whether a breakdown can move or have children, a change of its kaiso
 * category, a combined read of a detail with its parent, and taking or reading lock (haita)
 * records. Several operations build cold tasks that each run one read against a shared result
 * object, start them all, wait for every one, and give up the whole call if any task returned
 * ERROR. Every operation except the quantity query then records an OK or NG status with setStatus
 * before wrapping its result in returnResponse. Direct stored procedure calls go through a
 * DataBaseAccess in a using block, binding named parameters before ExecProcedure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;
using System.Threading.Tasks;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    ///  Project Name    : K-ESCOMPASS_SERVER
    ///  Class，Interface : E010_Mitsumori
    ///  Class Name       : E010_見積
    /// </summary>
    public partial class E010_Mitsumori : K_ESCOMPASS_SERVER.Base.KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// E010_GetGyoushabetsuMeisaiDataDetailOriginalSuryo
        /// 該当明細の実体数量情報抽出処理
        /// K-ESCOMPASS_DB_SERVER_Stored_E010_GetGyoushabetsuMeisaiDataDetailOriginalSuryoを実行し復帰値を返却
        /// </summary>
        /// <returns>業者別明細一覧取得(受注用)結果</returns>
        public IEnumerable<UdtIOMeisaiDetail> GetGyoushabetsuMeisaiDataDetailOriginalSuryo(WsMeisaiSelect info)
        {
            // Only the property number and detail number come from the request; every other filter
            // is sent to the procedure as null.
            Int32? buken_no = info.BukenNo;
            Int64? uchiwake_no = null;
            Int64? meisai_no = info.MeisaiNo;
            Int32? taisho_moto_tei_kbn = null;
            Int32? kaiso_kbn = null;
            Int32? chushutsu_kbn = null;
            Int32? shikiichi = null;

            // The procedure name is taken from the name of the
            // ReadGyoushabetsuMeisaiDetailListOriginalSuryo type rather than written as a string.
            using (DataBaseAccess dba = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadGyoushabetsuMeisaiDetailListOriginalSuryo).Name, "GetGyoushabetsuMeisaiDataDetailOriginalSuryo", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\E010_Mitsumori.svc.cs"))
            {
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, buken_no);
                dba.SetParam("UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwake_no);
                dba.SetParam(KEY_MEISAI_NO, System.Data.SqlDbType.BigInt, meisai_no);
                dba.SetParam("TAISHO_MOTO_TEI_KBN", System.Data.SqlDbType.Int, taisho_moto_tei_kbn);
                dba.SetParam("KAISO_KBN", System.Data.SqlDbType.Int, kaiso_kbn);
                dba.SetParam("CHUSHUTSU_KBN", System.Data.SqlDbType.Int, chushutsu_kbn);
                dba.SetParam("SHIKIICHI", System.Data.SqlDbType.Int, shikiichi);
                // Unlike the other operations, this returns the procedure rows directly, with no
                // setStatus or returnResponse wrapping.
                return dba.ExecProcedure<UdtIOMeisaiDetail>();
            }
        }

        /// <summary>
        /// 内訳資材移動可能考慮
        /// </summary>
        /// <param name="info">検索条件部品</param>
        /// <returns>結果フラグ</returns>
        public WsCanMoveUchiwakeRet CanMoveUchiwake(UdtKeyBukenUchiwakePrm info)
        {
            // wsRet is handed to all three tasks as their output target and is returned to the
            // caller only when none of them reports ERROR.
            var wsRet = new WsCanMoveUchiwakeRet();
            var bukenNo = info.BUKEN_NO;
            var uchiwakeNo = info.UCHIWAKE_NO;

            // The lock check takes a list of keys, so the single property and breakdown pair is
            // wrapped in a one-element list.
            List<UdtUchiwakemeisaiKaiJugde> listKaiPrm = new List<UdtUchiwakemeisaiKaiJugde>();
            var p1 = new UdtUchiwakemeisaiKaiJugde();
            p1.BUKEN_NO = info.BUKEN_NO;
            p1.UCHIWAKE_NO = info.UCHIWAKE_NO;
            listKaiPrm.Add(p1);

            int count = 3;
            var taskList = new Task<RETURN_VALUE>[count];

            // Tasks made with new Task are not running yet; they run only when the loop below
            // calls Start, and without it Task.WaitAll would block forever.
            taskList[0] = new Task<RETURN_VALUE>(() =>
            {
                return readUchiwakeInfListForCheck(wsRet, bukenNo, uchiwakeNo, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
            });
            taskList[1] = new Task<RETURN_VALUE>(() =>
            {
                return readUchiwakeDetailListForCheck(wsRet, bukenNo, uchiwakeNo, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
            });
            taskList[2] = new Task<RETURN_VALUE>(() =>
            {
                return getKaiHanteiTask(wsRet, listKaiPrm);
            });

            foreach (var task in taskList)
            {
                task.Start();
            }
            // All three reads run concurrently; WaitAll returns only after every one has finished,
            // and throws an AggregateException if any task threw.
            Task.WaitAll(taskList);

            foreach (var task in taskList)
            {
                // A single ERROR from any task discards the whole result: the status becomes NG
                // and null is returned, even if the other reads succeeded.
                if (task.Result == RETURN_VALUE.ERROR)
                {
                    this.setStatus(ServiceStatusConstant.E010_CAN_MOVE_UCHIWAKE.NG);
                    return this.returnResponse<WsCanMoveUchiwakeRet>(null);
                }
            }
            this.setStatus(ServiceStatusConstant.E010_CAN_MOVE_UCHIWAKE.OK);
            return this.returnResponse(wsRet);
        }

        /// <summary>
        /// 回送区分変更する処理
        /// 回送区分：（0:通常　3:自社センター渡し　7:現地手配/支給）
        /// </summary>
        /// <param name="prm">入力用データ</param>
        /// <returns>結果</returns>
        public Boolean? ChangeKaisoKbn(WsChangeKaisoKbnPrm prm)
        {
            // Both the breakdown row and its detail rows must exist; a null or empty result from
            // either read ends the call with NG and false before anything is written.
            var uchiwakeList = readUchiwakeInfList(prm.BukenNo, prm.UchiwakeNo, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
            if (uchiwakeList == null || uchiwakeList.Count() == 0)
            {
                this.setStatus(ServiceStatusConstant.E010_CHANGE_KAISO_KBN.NG);
                return this.returnResponse<Boolean?>(false);
            }
            var detail = readUchiwakeDetailList(prm.BukenNo, prm.UchiwakeNo, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
            if (detail == null || detail.Count() == 0)
            {
                this.setStatus(ServiceStatusConstant.E010_CHANGE_KAISO_KBN.NG);
                return this.returnResponse<Boolean?>(false);
            }

            // Only the first breakdown row is changed; it is marked with UPDATE_CD "U" and given
            // the requested category in UCHIWAKE_SHUBETSU_KBN.
            var uchiwake = uchiwakeList.First();
            uchiwake.UPDATE_CD = "U";
            uchiwake.UCHIWAKE_SHUBETSU_KBN = prm.KaisoKbn;

            List<UdtIOUchiwakeDetail> updateDetail = new List<UdtIOUchiwakeDetail>();
            foreach (UdtIOUchiwakeDetail d in detail)
            {
                // The new category decides which detail rows flip. For TSUJO, rows with
                // GYOSHA_HAISOSAKI_SEIKYUGAKU become KAISO_ANKEN_SEIKYUGAKU. For JISHA, rows with
                // KAISO_ANKEN_SEIKYUGAKU become GYOSHA_HAISOSAKI_SEIKYUGAKU. Any other category
                // leaves every detail row unchanged, so only the breakdown row is written.
                switch (uchiwake.UCHIWAKE_SHUBETSU_KBN)
                {
                    case (Int32)SymetecCommonConstant.UCHIWAKE_SHUBETSU_KBN.TSUJO:
                        if (d.UCHIWAKE_KIN_UCHI_KBN != (Int32)UCHIWAKE_KIN_UCHI_KBN.GYOSHA_HAISOSAKI_SEIKYUGAKU)
                        {
                            // Rows that don't match are skipped, so they never reach updateDetail
                            // and are not sent to the write.
                            continue;
                        }
                        d.UPDATE_CD = "U";
                        d.UCHIWAKE_KIN_UCHI_KBN = (Int32)UCHIWAKE_KIN_UCHI_KBN.KAISO_ANKEN_SEIKYUGAKU;
                        updateDetail.Add(d);
                        break;
                    case (Int32)SymetecCommonConstant.UCHIWAKE_SHUBETSU_KBN.JISHA:
                        if (d.UCHIWAKE_KIN_UCHI_KBN == (Int32)UCHIWAKE_KIN_UCHI_KBN.KAISO_ANKEN_SEIKYUGAKU)
                        {
                            d.UPDATE_CD = "U";
                            d.UCHIWAKE_KIN_UCHI_KBN = (Int32)UCHIWAKE_KIN_UCHI_KBN.GYOSHA_HAISOSAKI_SEIKYUGAKU;
                            updateDetail.Add(d);
                        }
                        break;
                    default:
                        break;
                }
            }

            // The write gets the full breakdown list read above, with only its first element
            // modified, plus just the detail rows that were changed.
            WsWriteMitsumoriPrm wr_prm = new WsWriteMitsumoriPrm();
            wr_prm.BukenNo = prm.BukenNo;
            wr_prm.UchiwakeInf = uchiwakeList;
            wr_prm.UchiwakeDetail = updateDetail;
            wr_prm.BukenInf = prm.BukenInf;
            wr_prm.Option_Cd = prm.Option_Cd;
            var wrret = this.writeMitsumori(wr_prm);
            // A failed write, as judged by isErrWriteMitsumori, yields NG and false.
            if (this.isErrWriteMitsumori(wrret))
            {
                this.setStatus(ServiceStatusConstant.E010_CHANGE_KAISO_KBN.NG);
                return this.returnResponse<Boolean?>(false);
            }

            this.setStatus(ServiceStatusConstant.E010_CHANGE_KAISO_KBN.OK);
            return this.returnResponse<Boolean?>(true);
        }

        /// <summary>
        /// WS_GetMeisaiInfAndDetail
        /// 見積情報と指定内訳、及びそれに紐づく明細情報を抽出する。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>見積情報</returns>
        public WsMeisaiInfAndDetailRet GetMeisaiInfAndDetail(WsMeisaiInfAndDetailPrm prm)
        {
            var bukenNo = prm.BUKEN_NO;
            var uchiwakeNo = prm.UCHIWAKE_NO;
            var oyaMeisaiNo = prm.OYA_MEISAI_NO;
            var meisaiNo = prm.MEISAI_NO;
            // Parent and child results go into separate containers so the parent's rows cannot mix
            // with the child's. The info read and the detail read for the same detail number share
            // one container.
            var wsOya = new WsMeisaiData();
            var wsChild = new WsMeisaiData();

            // An ArrayList is used because the task count varies. There are four tasks when a
            // parent detail number is given, and two otherwise.
            var taskList = new ArrayList();

            if (oyaMeisaiNo != null)
            {
                taskList.Add(new Task<RETURN_VALUE>(() =>
                {
                    return readMeisaiInfListTask(wsOya, bukenNo, uchiwakeNo, oyaMeisaiNo, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
                }));
                taskList.Add(new Task<RETURN_VALUE>(() =>
                {
                    // Detail rows are read with SAKI_HOJI_KBN.SENYO and flag OFF, the same filters
                    // used for the child below.
                    return readMeisaiDetailListTask(wsOya, bukenNo, uchiwakeNo, oyaMeisaiNo, (Int32?)SymetecCommonConstant.SAKI_HOJI_KBN.SENYO, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
                }));
            }
            taskList.Add(new Task<RETURN_VALUE>(() =>
            {
                return readMeisaiInfListTask(wsChild, bukenNo, uchiwakeNo, meisaiNo, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
            }));
            taskList.Add(new Task<RETURN_VALUE>(() =>
            {
                return readMeisaiDetailListTask(wsChild, bukenNo, uchiwakeNo, meisaiNo, (Int32?)SymetecCommonConstant.SAKI_HOJI_KBN.SENYO, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
            }));

            // The list is converted to a typed Task array so that Start and Task.WaitAll can be
            // used as in the fixed-size cases.
            var tasks = (Task<RETURN_VALUE>[])taskList.ToArray(typeof(Task<RETURN_VALUE>));
            foreach (var task in tasks)
            {
                task.Start();
            }
            Task.WaitAll(tasks);

            foreach (var task in tasks)
            {
                if (task.Result == RETURN_VALUE.ERROR)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_INF_AND_DETAIL.NG);
                    return this.returnResponse<WsMeisaiInfAndDetailRet>(null);
                }
            }

            var rdto = new WsMeisaiInfAndDetailRet();
            // When no parent detail number was given, the parent lists in the response are left
            // unset.
            if (oyaMeisaiNo != null)
            {
                rdto.OyaMeisaiInfList = wsOya.MeisaiList;
                rdto.OyaMeisaiDetailList = wsOya.MeisaiDetailList;
            }
            rdto.MeisaiInfList = wsChild.MeisaiList;
            rdto.MeisaiDetailList = wsChild.MeisaiDetailList;

            this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_INF_AND_DETAIL.OK);
            return this.returnResponse<WsMeisaiInfAndDetailRet>(rdto);
        }

        /// <summary>
        /// AZ-811 内訳が子を持つことができるかをチェック
        ///        指定した内訳が回送後専用か調査
        ///                      回送後専用の場合は子を持つことができない
        ///                      内訳種別によらず、指定した内訳に含まれる内訳金内訳区分に回送後専用が含まれていない場合は子を持つことができない
        /// </summary>
        /// <param name="info">検索条件</param>
        /// <returns>子を持てるか？(1:true 0:false)</returns>
        public Boolean? CanHaveChildren(UdtKeyBukenUchiwakePrm info)
        {
            // WsCanMoveUchiwakeRet is used here only as a container for the breakdown row and
            // detail rows read by the two tasks.
            var wsRet = new WsCanMoveUchiwakeRet();
            var bukenNo = info.BUKEN_NO;
            var uchiwakeNo = info.UCHIWAKE_NO;

            // When no breakdown number is given, every check is skipped and the call answers true
            // with an OK status.
            if (uchiwakeNo != null)
            {
                var taskList = new Task<RETURN_VALUE>[2];
                taskList[0] = new Task<RETURN_VALUE>(() =>
                {
                    return readUchiwakeInfListForCheck(wsRet, bukenNo, uchiwakeNo, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
                });
                taskList[1] = new Task<RETURN_VALUE>(() =>
                {
                    return readUchiwakeDetailListForCheck(wsRet, bukenNo, uchiwakeNo, (Int32?)SYMETEC_COMMON_LIB.Constant.SymetecCommonConstant.FLG.OFF);
                });

                foreach (var task in taskList)
                {
                    task.Start();
                }
                Task.WaitAll(taskList);

                foreach (var task in taskList)
                {
                    if (task.Result == RETURN_VALUE.ERROR)
                    {
                        this.setStatus(ServiceStatusConstant.E010_CAN_HAVE_CHILDREN.NG);
                        return this.returnResponse<Boolean?>(null);
                    }
                }

                // DefaultIfEmpty(null).First() yields the first breakdown row or null. A missing
                // breakdown gives NG and null rather than a yes or no answer.
                if (wsRet.UchiwakeInfList.Select(A => A).DefaultIfEmpty(null).First() == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_CAN_HAVE_CHILDREN.NG);
                    return this.returnResponse<Boolean?>(null);
                }
                // A breakdown whose attribute is KAISOGO_SENYO cannot have children, so the answer
                // is false with an OK status.
                if (wsRet.UchiwakeInfList.Select(A => A).DefaultIfEmpty(null).First().UCHIWAKE_ZOKUSEI_KBN == (Int32?)UCHIWAKE_ZOKUSEI_KBN.KAISOGO_SENYO)
                {
                    this.setStatus(ServiceStatusConstant.E010_CAN_HAVE_CHILDREN.OK);
                    return this.returnResponse<Boolean?>(false);
                }
                else
                {
                    // Counts the detail rows whose UCHIWAKE_KIN_UCHI_KBN is KAISOGO_SENYO. The
                    // answer is false only when every row has that value. For example, 3 of 3
                    // gives false, 2 of 3 gives true, and zero rows also gives false because 0
                    // equals 0.
                    Int32 tgtKaiMeisaiCount = wsRet.UchiwakeDetailList.Where(A => A.UCHIWAKE_KIN_UCHI_KBN == (Int32?)UCHIWAKE_KIN_UCHI_KBN.KAISOGO_SENYO).Count();
                    if (tgtKaiMeisaiCount == wsRet.UchiwakeDetailList.Count())
                    {
                        this.setStatus(ServiceStatusConstant.E010_CAN_HAVE_CHILDREN.OK);
                        return this.returnResponse<Boolean?>(false);
                    }
                }
            }

            this.setStatus(ServiceStatusConstant.E010_CAN_HAVE_CHILDREN.OK);
            return this.returnResponse<Boolean?>(true);
        }

        /// <summary>
        /// AZ-XXX 見積内訳のステルス処理(画面単位でのロック箇所取得)
        /// ロックする箇所があれば、ロックしてロック対象の情報を返却する
        /// </summary>
        /// <param name="info">ロックする内訳情報</param>
        /// <returns>ロックできた結果</returns>
        public IEnumerable<UdtUchiwakeHaitaRet> GetHaitaInfo(WsKeyBukenUchiwakePrm info)
        {
            // Declared outside the using block so that the rows can still be returned after dba is
            // disposed.
            IEnumerable<UdtUchiwakeHaitaRet> haitaInfo;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteKaisoHaitaLock).Name, "GetHaitaInfo", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\E010_Mitsumori.svc.cs"))
            {
                // The key list in info.Info is turned into a DataTable and passed as a structured,
                // table-valued parameter, together with the panel count and the previous breakdown
                // number.
                dba.SetParam("UdtKeyBukenUchiwakePrm", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(info.Info));
                dba.SetParam("PANEL_COUNT", System.Data.SqlDbType.Int, info.panelCount);
                dba.SetParam("OLD_UCHIWAKE_NO", System.Data.SqlDbType.BigInt, info.oldUchiwakeNo);
                haitaInfo = dba.ExecProcedure<UdtUchiwakeHaitaRet>();
                
                // ReturnValue is read after ExecProcedure and affects only the status. The rows
                // are returned whether the status is OK or NG.
                RETURN_VALUE ret = dba.ReturnValue;
                if (ret == RETURN_VALUE.OK)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_HAITA_INFO.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_HAITA_INFO.NG);
                }

            }

            // The caller has to check the recorded status, because a non-OK procedure result still
            // returns whatever rows came back.
            return this.returnResponse<IEnumerable<UdtUchiwakeHaitaRet>>(haitaInfo);
        }

        /// <summary>
        /// AZ-XXX 見積内訳のステルス処理(画面単位でのロック箇所読み込み)
        /// </summary>
        /// <param name="info">チェックする内訳情報</param>
        /// <returns>ロックできた結果</returns>
        public IEnumerable<UdtUchiwakeHaitaRet> ReadHaitaInfo(UdtKeyBukenUchiwakePrm info)
        {
            IEnumerable<UdtUchiwakeHaitaRet> haitaInfo;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadKaisoHaitaLock).Name, "ReadHaitaInfo", @"c:\src\K-ESCOMPASS-下期リリース用□サポート\K-ESCOMPASS_SERVER\E010_Mitsumori.svc.cs"))
            {
                // The table-valued parameter expects a list, so the single key is wrapped in a
                // one-element list.
                var paramlist = new List<UdtKeyBukenUchiwakePrm>();
                paramlist.Add(info);
                dba.SetParam("UdtKeyBukenUchiwakePrm", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(paramlist));
                haitaInfo = dba.ExecProcedure<UdtUchiwakeHaitaRet>();

                // This read-only lookup records its status with the same E010_GET_HAITA_INFO OK
                // and NG values as GetHaitaInfo.
                RETURN_VALUE ret = dba.ReturnValue;
                if (ret == RETURN_VALUE.OK)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_HAITA_INFO.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_HAITA_INFO.NG);
                }
            }
            // As in GetHaitaInfo, the rows are returned whatever the status, so callers must check
            // the status themselves.
            return this.returnResponse<IEnumerable<UdtUchiwakeHaitaRet>>(haitaInfo);
        }
    }
}
