/*
 * Exposes the estimate service's operations for detail lists, unit-price registration, copying and
 * clearing, cleanup deletions, generation and maker lookups, and project settings. Most methods
 * follow one pattern: open a database access object for a named stored procedure, bind scalar or
 * table-valued parameters (lists turned into tables with List2DataTable), run it, compare
 * ReturnValue with NORMALLY, record NORMALLY or FAIL through setStatus, and finish through
 * returnResponse. The lookup methods call read and upsert helpers of this class instead and treat
 * a null or false result as failure. Each procedure call opens and disposes its own access object
 * in a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;


namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region 初期値

        private const int MOTO_TEI_KBN = 1;

        #endregion

        #region Public

        /// <summary>
        /// Collects detail key rows from either the selected aggregate rows or the selected detail
        /// rows, sends them in one table-valued call to ReadKamokubetsuMeisaiDetailList, and
        /// returns only the detail rows whose MOTO_TEI_KBN is 0.
        /// </summary>
        public IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> GetKamokubetsuSelectedMeisaiList(WsKamokubetsuSelectedMeisaiListPrm prm)
        {
            IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> res = null;
            IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> temp = null;
            List<UdtKamokubetsuMeisaiListRet> meisaiList = new List<UdtKamokubetsuMeisaiListRet>();

            // Aggregate rows take priority: when at least one is selected, selectMeisaiIndexs is
            // not read. With two aggregate rows selected, ReadKamokubetsuMeisaiList runs twice and
            // both results are appended to meisaiList in order.
            if (prm.selectShukeiIndexs.Count() > 0)
            {
                foreach (UdtKamokubetsuShukeiListRet shukeiIndex in prm.selectShukeiIndexs)
                {   // 集計より持ってきている時
                    // meisaiPrm only carries the three key values from the aggregate row into the
                    // procedure parameters below.
                    WsKamokubetsuMeisaiListPrm meisaiPrm = new WsKamokubetsuMeisaiListPrm();
                    meisaiPrm.BukenNo = shukeiIndex.BUKEN_NO;
                    meisaiPrm.ShumokuCode = shukeiIndex.SHUMOKU_CD;
                    meisaiPrm.KamokuCode = shukeiIndex.KAMOKU_CD;

                    // A new access object is opened and disposed for each aggregate row, so each
                    // lookup is a separate procedure call.
                    using (var db = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuMeisaiList).Name))
                    {
                        IEnumerable<UdtKamokubetsuMeisaiListRet> data = null;

                        db.SetParam("BUKEN_NO", SqlDbType.Int, meisaiPrm.BukenNo);
                        db.SetParam("SHUMOKU_CD", SqlDbType.Char, meisaiPrm.ShumokuCode);
                        db.SetParam("KAMOKU_CD", SqlDbType.Char, meisaiPrm.KamokuCode);
                        data = db.ExecProcedure<UdtKamokubetsuMeisaiListRet>();

                        // The first failing lookup ends the whole method: the status becomes FAIL,
                        // rows already gathered are discarded, and null is returned directly
                        // without going through returnResponse.
                        if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                        {
                            meisaiList.AddRange(data);
                        }
                        else
                        {
                            data = null;
                            this.setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.FAIL);
                            return null;
                        }
                    }
                }
            }
            else
            {   // 明細から持ってきている時
                meisaiList.AddRange(prm.selectMeisaiIndexs);
            }

            using (var db = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuMeisaiDetailList).Name))
            {
                // The whole gathered list is bound as a single structured parameter, so the detail
                // query runs once no matter how many aggregate rows were expanded.
                db.SetParam("UdtKamokubetsuMeisaiListRet", SqlDbType.Structured, meisaiList.List2DataTable());
                temp = db.ExecProcedure<UdtReadKamokubetsuMeisaiDetailListRet>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.NORMALLY);
                    // Rows whose MOTO_TEI_KBN is not 0 are dropped; for returned values 0, 1, 0
                    // the result has two rows. ToArray evaluates the filter here instead of later,
                    // when the caller enumerates the result.
                    res = temp.Where(x => x.MOTO_TEI_KBN == 0).ToArray();
                    res = this.returnResponse<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>>(res);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.FAIL);
                    // On failure the caller receives null, and as in the earlier failure path
                    // returnResponse is not called.
                    res = null;
                }
            }

            return res;
        }

        /// <summary>
        /// Passes the generation number, the detail keys, and the SaiyoTankaPrm list as two
        /// table-valued parameters to WriteMeisaiToMstKenTankaInf. Nothing is returned; the outcome
        /// is reported only through the status, and returnResponse() runs in both cases.
        /// </summary>
        public void RegistTanka(WsRegistTanka prm)
        {
            using (var db = getDataBaseAccess(typeof(Procedure.WriteMeisaiToMstKenTankaInf).Name))
            {
                db.SetParam("SEDAI_NO", SqlDbType.Int, prm.SedaiNo);
                db.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, prm.UchiMeiKey.List2DataTable());
                db.SetParam("UdtSaiyoTankaKbnPrm", SqlDbType.Structured, prm.SaiyoTankaPrm.List2DataTable());

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    this.setStatus(ServiceStatusConstant.E010_REGIST_TANKA.NORMALLY);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_REGIST_TANKA.FAIL);
                }
            }

            this.returnResponse();
        }

        /// <summary>元丁コピー
        /// 
        /// </summary>
        /// <param name="prm"></param>
        public void CopyMotoTei(VmMotoTeiCopyClear prm)
        {
            using (var db = getDataBaseAccess(typeof(Procedure.CopyMotoTei).Name))
            {
                // The copy targets arrive as a table of detail keys; the Int and Bit parameters
                // that follow pass the prm values through unchanged.
                db.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, prm.Target.List2DataTable());
                db.SetParam("INPUT_KBN", SqlDbType.Int, prm.InputKbn);
                db.SetParam("OUTPUT_KBN", SqlDbType.Int, prm.OutputKbn);
                db.SetParam("SURYO_FLG", SqlDbType.Bit, prm.SuryoFlg);
                db.SetParam("TANI_FLG", SqlDbType.Bit, prm.TaniFlg);
                db.SetParam("TANKA_FLG", SqlDbType.Bit, prm.TankaFlg);
                db.SetParam("BIKO_FLG", SqlDbType.Bit, prm.BikoFlg);
                // The property RelationFlg is bound to KANKEIGIRI_FLG, and ShoriModeKbn to
                // MODE_KBN, so the property and parameter names differ here.
                db.SetParam("KANKEIGIRI_FLG", SqlDbType.Bit, prm.RelationFlg);
                db.SetParam("MODE_KBN", SqlDbType.Int, prm.ShoriModeKbn);
                // The parameter name must match the procedure's declared parameter exactly,
                // including its spelling.
                db.SetParam("CHANGE_HASU_DEFULT_FLG", SqlDbType.Bit, prm.ChangeHasuDefaultFlg);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    this.setStatus(ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR.NORMALLY);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR.FAIL);
                }
            }

            this.returnResponse();
        }

        /// <summary> 内訳明細クリア処理
        /// 
        /// </summary>
        /// <param name="prm"></param>
        public void ClearMotoTei(VmMotoTeiCopyClear prm)
        {
            using (var db = getDataBaseAccess(typeof(Procedure.ClearUchiwakeMeisaiIkatsu).Name))
            {
                // Unlike CopyMotoTei, only InputKbn is sent, bound as MOTO_TEI_KBN, and there are
                // no output, relation, mode or HASU parameters.
                db.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, prm.Target.List2DataTable());
                db.SetParam("MOTO_TEI_KBN", SqlDbType.Int, prm.InputKbn);
                db.SetParam("SURYO_FLG", SqlDbType.Bit, prm.SuryoFlg);
                db.SetParam("TANI_FLG", SqlDbType.Bit, prm.TaniFlg);
                db.SetParam("TANKA_FLG", SqlDbType.Bit, prm.TankaFlg);
                db.SetParam("BIKO_FLG", SqlDbType.Bit, prm.BikoFlg);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    // Copy and clear report the same E010_MOTOTEI_COPY_CLEAR status codes, so the
                    // status alone does not show which of the two ran.
                    this.setStatus(ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR.NORMALLY);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR.FAIL);
                }
            }
            this.returnResponse();
        }

        /// <summary> 内訳明細クリア処理_DALRIVO
        /// 
        /// </summary>
        /// <param name="prm"></param>
        public void ClearMotoTei_Dalrivo(VmMotoTeiCopyClear prm)
        {
            // Takes the same parameters as ClearMotoTei but calls ClearUchiwakeMeisaiIkatsuDalrivo
            // and reports its own E010_MOTOTEI_COPY_CLEAR_DALRIVO status codes.
            using (var db = getDataBaseAccess(typeof(Procedure.ClearUchiwakeMeisaiIkatsuDalrivo).Name))
            {
                db.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, prm.Target.List2DataTable());
                db.SetParam("MOTO_TEI_KBN", SqlDbType.Int, prm.InputKbn);
                db.SetParam("SURYO_FLG", SqlDbType.Bit, prm.SuryoFlg);
                db.SetParam("TANI_FLG", SqlDbType.Bit, prm.TaniFlg);
                db.SetParam("TANKA_FLG", SqlDbType.Bit, prm.TankaFlg);
                db.SetParam("BIKO_FLG", SqlDbType.Bit, prm.BikoFlg);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    this.setStatus(ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR_DALRIVO.NORMALLY);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR_DALRIVO.FAIL);
                }
            }
            this.returnResponse();
        }

        /// <summary>
        /// 物件の世代情報を取得します
        /// </summary>
        public UdtMstSedai GetSedaiNo(WsReadSedaiNoPrm prm)
        {
            // readSedaiNo signals failure by returning null, so a null result is the only case
            // mapped to FAIL.
            UdtMstSedai data = readSedaiNo(prm.BukenNo, prm.MasterKbn);

            if (data != null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_SEDAI_NO.NORMALLY);
                return this.returnResponse(data);
            }
            else
            {
                this.setStatus(ServiceStatusConstant.E010_GET_SEDAI_NO.FAIL);
                // The cast gives null a type, so the generic returnResponse can infer UdtMstSedai
                // as its type argument; a bare null would leave nothing to infer it from.
                return this.returnResponse((UdtMstSedai)null);
            }
        }

        /// <summary>
        /// メーカーリストを取得します。
        /// </summary>
        public IEnumerable<UdtReadMakerListRet> GetMakerList(IEnumerable<UdtKeyMakerKakeRtPrm> prm)
        {
            // The helper gets null as its first argument and the caller's key list as its second;
            // a null result from it counts as failure.
            IEnumerable<UdtReadMakerListRet> res = readMakerList(null, prm);

            if (res != null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_MAKER_LIST.NORMALLY);
                return this.returnResponse(res);
            }
            else
            {
                this.setStatus(ServiceStatusConstant.E010_GET_MAKER_LIST.FAIL);
                return this.returnResponse((IEnumerable<UdtReadMakerListRet>)null);
            }
        }

        /// <summary>
        /// 物件コメントP削除処理を行います
        /// </summary>
        public UdtDeleteCountRet DeleteCommentP(int? bukenNo)
        {
            // res starts as an empty list and is then replaced by whatever ExecProcedure returns.
            IEnumerable<UdtDeleteCountRet> res = new List<UdtDeleteCountRet>();

            using (var db = getDataBaseAccess(typeof(Procedure.DeleteCommentP).Name))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                res = db.ExecProcedure<UdtDeleteCountRet>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    this.setStatus(ServiceStatusConstant.E010_DELETE_COMMENT_P.NORMALLY);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_DELETE_COMMENT_P.FAIL);
                }
            }

            // 処理件数を返す
            return this.returnResponse(res.FirstOrDefault());
        }

        public void DeleteComma(int? bukenNo)
        {
            using (var db = getDataBaseAccess(typeof(Procedure.RemoveComma).Name))
            {
                // bukenNo is nullable and is passed to the procedure unchanged, with no check here
                // for null.
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    this.setStatus(ServiceStatusConstant.E010_DELETE_COMMA.NORMALLY);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_DELETE_COMMA.FAIL);
                }
            }

            this.returnResponse();
        }

        public void DeleteShosuZero(int? bukenNo)
        {
            // Same shape as DeleteComma: one BUKEN_NO parameter, RemoveDecimalZero as the
            // procedure, and only a status as the result.
            using (var db = getDataBaseAccess(typeof(Procedure.RemoveDecimalZero).Name))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    this.setStatus(ServiceStatusConstant.E010_DELETE_SHOSU_ZERO.NORMALLY);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E010_DELETE_SHOSU_ZERO.FAIL);
                }
            }

            this.returnResponse();
        }

        /// <summary>
        /// Deletes across the given detail keys and returns the first count row, or null when there
        /// is none.
        /// </summary>
        public UdtDeleteCountRet DeleteSuryoZero(WsDeleteSuryoZeroIkatsu prm)
        {
            IEnumerable<UdtDeleteCountRet> res = new List<UdtDeleteCountRet>();

            using (var db = getDataBaseAccess(typeof(Procedure.DeleteSuryoZeroIkatsu).Name))
            {
                db.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, prm.BukenUchiwakeMeisaiKeyList.List2DataTable());
                // MotoTeiKbnPrmList is bound under the parameter name UdtHanyoNameRet, which is
                // the name the procedure expects.
                db.SetParam("UdtHanyoNameRet", SqlDbType.Structured, prm.MotoTeiKbnPrmList.List2DataTable());

                res = db.ExecProcedure<UdtDeleteCountRet>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    // This method records the E085_DELETE_SURYO_ZERO status codes, not an E010
                    // code.
                    this.setStatus(ServiceStatusConstant.E085_DELETE_SURYO_ZERO.NORMALLY);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E085_DELETE_SURYO_ZERO.FAIL);
                }
            }

            return this.returnResponse(res.FirstOrDefault());
        }

        /// <summary>
        /// 物件設定情報を取得します。
        /// </summary>
        public WsBukenSeteiData GetBukenSeteiData(int? bukenNo)
        {
            // The two reads run in sequence, and a null from the first returns FAIL before the
            // detail read is attempted.
            IEnumerable<UdtIOBukenSetei> bukenSetei = this.readBukenSeteiList(bukenNo);

            if (bukenSetei == null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA.FAIL);
                return this.returnResponse((WsBukenSeteiData)null);
            }

            // The second argument is passed as null.
            IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail = this.readBukenSeteiDetailList(bukenNo, null);

            if (bukenSeteiDetail == null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA.FAIL);
                return this.returnResponse((WsBukenSeteiData)null);
            }

            // Both lists are returned together in one object, so a caller gets either both or
            // null.
            WsBukenSeteiData res = new WsBukenSeteiData() { BukenSetei = bukenSetei, BukenSeteiDetail = bukenSeteiDetail };

            this.setStatus(ServiceStatusConstant.E010_GET_BUKEN_INITIALIZE_DATA.NORMALLY);
            return this.returnResponse(res);
        }

        /// <summary>
        /// 物件設定情報を更新します。
        /// </summary>
        public bool UpsertBukenSeteiData(UdtIOBukenSetei prm)
        {
            // The single record is wrapped in a one-element array because upsertBukenSetei takes a
            // collection. The result is given both as the returned bool and as the status.
            var prms = new UdtIOBukenSetei[] { prm };

            if (this.upsertBukenSetei(prms))
            {
                this.setStatus(ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI.NORMALLY);
                return this.returnResponse(true);
            }

            this.setStatus(ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI.FAIL);
            return this.returnResponse(false);
        }

        #endregion
    }
}
