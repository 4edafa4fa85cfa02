/*
 * Private helpers for the estimate-edit service that prepare estimate write requests and run
 * single stored procedures. addDeleteChild reads the child breakdown (uchiwake) and detail
 * (meisai) rows under each requested key and marks them with update code "D". It then appends them
 * to the request's own arrays, so deletions travel together with the caller's changes.
 * getMinusMeisai and getMinusMeisaiByInf read detail rows and flip the sign of quantity and
 * weight. The remaining writers each open a database access for one procedure type, bind
 * table-valued and scalar parameters, execute it, and succeed only when the return value equals
 * RET_NORMAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

using SYMETEC_SERVER_LIB;
using SYMETEC_SERVER_LIB.Constant;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;


using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_SERVER.Base;

using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;


namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積編集 [E010]
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region -- 見積明細行・子行の明細をマージする --
        /// <summary>
        /// 見積明細行・子行の明細をマージする
        /// </summary>
        /// <param name="info">子行明細を削除するための見積情報</param>
        /// <returns>処理結果。true:正常 / false:異常</returns>
        private bool addDeleteChild(WsWriteMitsumoriPrm info)
        {
            // Rows are collected here and merged into info only at the end, so any failed read
            // returns false with info.UchiwakeInf and info.MeisaiInf left unchanged.
            var deleteUchiInf = new List<UdtIOUchiwakeInf>();
            var deleteMeiInf = new List<UdtIOMeisaiInf>();
            // Each of the three child-delete lists is optional; a null list is skipped, and an
            // empty one adds nothing.
            if (info.ChildDelUchiwakeInfOnUchiwake != null)
            {
                foreach (var udtUchiInf in info.ChildDelUchiwakeInfOnUchiwake)
                {
                    // A null result is treated as a read failure and aborts the whole merge, while
                    // an empty list is accepted and contributes no rows.
                    var outUchiInf = readUchiwakeInfList(info.BukenNo, udtUchiInf.UCHIWAKE_NO, MOTO_TEI_KBN);
                    if (outUchiInf != null)
                    {
                        deleteUchiInf.AddRange(outUchiInf);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            if (info.ChildDelUchiwakeInfOnMeisai != null)
            {
                foreach (var udtUchiInf in info.ChildDelUchiwakeInfOnMeisai)
                {
                    // Passes null for the detail number, whereas the ChildDelMeisaiInf loop below
                    // passes each row's MEISAI_NO; both results go into the same detail delete
                    // list.
                    var outMeiInf = readMeisaiInfList(info.BukenNo, udtUchiInf.UCHIWAKE_NO, null, MOTO_TEI_KBN);
                    if (outMeiInf != null)
                    {
                        deleteMeiInf.AddRange(outMeiInf);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            if (info.ChildDelMeisaiInf != null)
            {
                foreach (var udtMeiInf in info.ChildDelMeisaiInf)
                {
                    // There is no de-duplication, so a key listed twice, or covered by both an
                    // uchiwake entry above and a meisai entry here, adds its rows twice.
                    var outMeiInf = readMeisaiInfList(info.BukenNo, udtMeiInf.UCHIWAKE_NO, udtMeiInf.MEISAI_NO, MOTO_TEI_KBN);
                    if (outMeiInf != null)
                    {
                        deleteMeiInf.AddRange(outMeiInf);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // Marking runs only after every read has succeeded, and it sets UPDATE_CD on the row
            // objects returned by the read helpers.
            foreach (var udtInf in deleteUchiInf)
            {
                udtInf.UPDATE_CD = "D";
            }
            foreach (var udtInf in deleteMeiInf)
            {
                udtInf.UPDATE_CD = "D";
            }
            if (info.UchiwakeInf != null)
            {
                // Concat keeps the caller's rows first and appends the delete rows after them;
                // ToArray materialises the combined sequence before it is stored back.
                info.UchiwakeInf = info.UchiwakeInf.Concat(deleteUchiInf).ToArray();
            }
            else
            {
                // With no caller rows, the delete list itself (possibly empty) is stored, so after
                // a true return UchiwakeInf is never null; the same holds for MeisaiInf below.
                info.UchiwakeInf = deleteUchiInf;
            }
            if (info.MeisaiInf != null)
            {
                info.MeisaiInf = info.MeisaiInf.Concat(deleteMeiInf).ToArray();
            }
            else
            {
                info.MeisaiInf = deleteMeiInf;
            }
            return true;
        }
        #endregion

        #region -- 見積更新結果の判定 --
        /// <summary>
        /// 見積更新結果の判定
        /// </summary>
        /// <param name="result">見積更新結果</param>
        /// <returns>更新結果。true:異常 / false:正常</returns>
        private bool isErrWriteMitsumori(IEnumerable<UdtWriteMitsumoriRet> result)
        {
            // The meaning is inverted relative to the other helpers: true means error. A null
            // result counts as an error.
            if (result == null) return true;

            // A single row with a non-null ERR_NO marks the whole result as an error. For example,
            // three rows where only one has ERR_NO set give true, and an empty result gives false.
            var errList = result.Where(A => A.ERR_NO != null).ToList();
            if (errList.Count() == 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region -- 訂正用戻し・原価戻しを削除する --
        /// <summary>
        /// 訂正用戻し・原価戻しを削除する
        /// </summary>
        /// <param name="info">削除対象の物件枝番+訂正区分の物件枝番を削除直線配列化したもの</param>
        /// <returns>処理結果。true:正常 / false:異常</returns>
        private bool deleteUchiwakeGenKaiso(IEnumerable<UdtKeyBukenUchiwakePrm> info)
        {
            // The access object is created per call and disposed by the using block on every
            // return path. It is keyed by the DeleteUchiwakeGenKaiso type name and the calling
            // method's name.
            using (var dba = getDataBaseAccess(typeof(DeleteUchiwakeGenKaiso).Name,
                                               MethodInfo.GetCurrentMethod().Name))
            {
                // The key list is converted to a DataTable and bound as one structured
                // (table-valued) parameter, so all keys go to the procedure in a single call.
                dba.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, info.List2DataTable());
                // DELKEY_KBN is fixed at 0 for this caller.
                dba.SetParam("DELKEY_KBN", SqlDbType.Int, 0);

                dba.ExecProcedure();
                
                // Any return value other than RET_NORMAL, not only a specific error code, yields
                // false.
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.RET_NORMAL)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region -- 内訳・明細コピーでコピーするマイナス明細の作成 --
        /// <summary>
        /// For each copy parameter, this reads detail rows by the input property number and the
        /// output parent uchiwake and meisai numbers, with fixed arguments 1 and 0. It returns them
        /// with quantity and weight negated. A null read for any parameter returns null for the
        /// whole call and discards rows already gathered.
        /// </summary>
        private IEnumerable<UdtIOMeisaiDetail> getMinusMeisai(IEnumerable<UdtCopyUchiwakeMeisaiPrm> prmList)
        {
            var searchMeiList = new List<UdtIOMeisaiDetail>();
            IEnumerable<UdtIOMeisaiDetail> tempMeiInf = null;
            //検索対象とした明細の取得
            foreach (var prm in prmList)
            {
                tempMeiInf = readMeisaiDetailList(prm.IN_BUKEN_NO, 
                                                  prm.OUT_OYA_UCHIWAKE_NO, 
                                                  prm.OUT_MEISAI_NO,
                                                  1,
                                                  0);
                // Null here means failure; callers must treat a null return differently from an
                // empty list, which means nothing was found.
                if (tempMeiInf == null) return null;

                searchMeiList.AddRange(tempMeiInf);
            }
            //数量・重量をマイナスにする
            foreach (var udtMei in searchMeiList)
            {
                // The sign is flipped on the objects returned by the read, in place. For example,
                // MEISAI_SU 12.5 and MEISAI_KG 3 become -12.5 and -3, and a row that was already
                // negative becomes positive.
                udtMei.MEISAI_SU = udtMei.MEISAI_SU * -1;
                udtMei.MEISAI_KG = udtMei.MEISAI_KG * -1;
            }
            return searchMeiList;
        }
        /// <summary>
        /// 明細からマイナス明細の取得
        /// </summary>
        /// <param name="infList">明細情報</param>
        /// <returns></returns>
        private IEnumerable<UdtIOMeisaiDetail> getMinusMeisaiByInf(IEnumerable<UdtIOMeisaiInf> infList)
        {
            // Unlike getMinusMeisai, this takes its keys from existing detail rows and reads twice
            // per row.
            var searchMeiList = new List<UdtIOMeisaiDetail>();
            IEnumerable<UdtIOMeisaiDetail> tempMeiInf = null;
            //検索対象とした明細の取得
            foreach (var inf in infList)
            {
                //戻しと原価戻しを読み込み
                tempMeiInf = readMeisaiDetailList(inf.BUKEN_NO,
                                                  inf.UCHIWAKE_NO,
                                                  inf.MEISAI_NO,
                                                  1,
                                                  0);
                if (tempMeiInf == null) return null;
                searchMeiList.AddRange(tempMeiInf);
                // The second read differs from the first only in its last argument, 2 instead of
                // 0. Both results are appended, so one input row can contribute rows from both
                // reads.
                tempMeiInf = readMeisaiDetailList(inf.BUKEN_NO,
                                                  inf.UCHIWAKE_NO,
                                                  inf.MEISAI_NO,
                                                  1,
                                                  2);
                // A failure on either read returns null, even if the first read for this row had
                // already succeeded.
                if (tempMeiInf == null) return null;
                searchMeiList.AddRange(tempMeiInf);
            }
            //数量・重量をマイナスにする
            foreach (var udtMei in searchMeiList)
            {
                // The same in-place negation as in getMinusMeisai, applied to the rows from both
                // reads.
                udtMei.MEISAI_SU = udtMei.MEISAI_SU * -1;
                udtMei.MEISAI_KG = udtMei.MEISAI_KG * -1;
            }
            return searchMeiList;
        }
        #endregion

        #region -- 新部材データ積上げ設定情報の更新 --
        /// <summary>
        /// 新部材データ積上げ設定情報の更新
        /// </summary>
        /// <param name="prmList">更新対象の部材型積上げ設定情報</param>
        /// <returns>処理結果。true:正常 / false:異常</returns>
        private bool upsertBukenSetei(IEnumerable<UdtIOBukenSetei> prmList)
        {
            // The whole list is sent as one table-valued parameter in a single procedure call, so
            // the procedure sees every row at once rather than one call per row.
            using (var dba = getDataBaseAccess(typeof(UpsertBukenSetei).Name,
                                               MethodInfo.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtIOBukenSetei", SqlDbType.Structured, prmList.List2DataTable());

                dba.ExecProcedure();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.RET_NORMAL)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region -- 部材型積上げ明細設定情報の更新 --
        /// <summary>
        /// 部材型積上げ明細詳細の更新
        /// </summary>
        /// <param name="prmList">更新対象の部材型積上げ詳細情報</param>
        /// <returns>処理結果。true:正常 / false:異常</returns>
        private bool upsertBukenSeteiDetail(IEnumerable<UdtIOBukenSeteiDetail> prmList)
        {
            // Same pattern as upsertBukenSetei, but with the detail type and the
            // UpsertBukenSeteiDetail procedure.
            using (var dba = getDataBaseAccess(typeof(UpsertBukenSeteiDetail).Name,
                                               MethodInfo.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtIOBukenSeteiDetail", SqlDbType.Structured, prmList.List2DataTable());

                dba.ExecProcedure();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.RET_NORMAL)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        
        #region--単価計算一括変更処理--
        /// <summary>
        /// 分類型単価置換処理
        /// </summary>
        /// <param name="prm">消耗資材型情報</param>
        /// <returns>処理結果。true:正常 / false:異常</returns>
        private bool changeTankaIkatsu(WsChangeTankaIkatsuPrm prm)
        {
            // All options are copied straight from prm with no checks here, so any validation of
            // the two lists and the flags is left to the procedure.
            using (var dba = getDataBaseAccess(typeof(ChangeTankaIkatsu).Name,
                                               MethodInfo.GetCurrentMethod().Name))
            {
                // Two structured parameters carry the allocation rows and the category-key rows;
                // the scalars that follow select conditions, copy flags and rounding behaviour.
                dba.SetParam("UdtChangeWarikakePrm", SqlDbType.Structured, prm.UdtChangeWarikakePrmList.List2DataTable());
                dba.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, prm.UdtShumokuKamokuSaimokuPrmList.List2DataTable());
                dba.SetParam("TAISHO_JOUKEN", SqlDbType.Int, prm.TAISHO_JOUKEN);
                dba.SetParam("KIJUN_TN_SANSHO_FLG", SqlDbType.Bit, prm.KIJUN_TN_SANSHO_FLG);
                dba.SetParam("MOTO_MARUME_FLG", SqlDbType.Bit, prm.MOTO_MARUME_FLG);
                dba.SetParam("KIN_UCHI_KBN_JOUKEN_FLG", SqlDbType.Bit, prm.KIN_UCHI_KBN_JOUKEN_FLG);
                dba.SetParam("UCHIWAKE_SHIWAKE_1", SqlDbType.NVarChar, prm.UCHIWAKE_SHIWAKE_1);
                dba.SetParam("UCHIWAKE_SHIWAKE_2", SqlDbType.NVarChar, prm.UCHIWAKE_SHIWAKE_2);
                dba.SetParam("MEISAI_SHIWAKE_1", SqlDbType.NVarChar, prm.MEISAI_SHIWAKE_1);
                dba.SetParam("MEISAI_SHIWAKE_2", SqlDbType.NVarChar, prm.MEISAI_SHIWAKE_2);
                // The rounding code is bound as Char and the Bit flags as bool-like values; the
                // SQL types set here must match the procedure's declared parameter types.
                dba.SetParam("HASU_CHOSEI_CD", SqlDbType.Char, prm.HasuChoseiCode);
                dba.SetParam("SU_COPY_FLG", SqlDbType.Bit, prm.SuryoCopyFlg);
                dba.SetParam("TANI_COPY_FLG", SqlDbType.Bit, prm.TaniCopyFlg);
                dba.SetParam("WARIKAKE_SHORI_KBN", SqlDbType.Int, prm.WarikakeShoriKbn);
                dba.SetParam("CHANGE_HASU_DEFULT_FLG", SqlDbType.Bit, prm.ChangeHasuDefaultFlg);
                dba.SetParam("MODE_KBN", SqlDbType.Int, prm.ModeKbn);

                dba.ExecProcedure();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.RET_NORMAL)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region-- 数量一括変更--
        /// <summary>
        /// 数量一括変更
        /// </summary>
        /// <param name="prm">更新対象情報</param>
        /// <returns>処理結果。true:正常 / false:異常</returns>
        private bool changeSuryoIkatsu(WsChangeSuryoIkatsuPrm prm)
        {
            // Same call pattern as changeTankaIkatsu: two table-valued lists plus rounding, digit
            // and copy options, all taken directly from prm.
            using (var dba = getDataBaseAccess(typeof(ChangeSuryoIkatsu).Name,
                                               MethodInfo.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtChangeWarikakePrm", SqlDbType.Structured, prm.UdtChangeWarikakePrmList.List2DataTable());
                dba.SetParam("UdtChangeAllMitsumoriSuTaniPrm", SqlDbType.Structured, prm.UdtChangeAllMitsumoriSuTaniPrmList.List2DataTable());
                dba.SetParam("MARUME_KBN", SqlDbType.Int, prm.MarumeKbn);
                dba.SetParam("MARUME_SHOSU_KETA_KBN", SqlDbType.Int, prm.MarumeShosuKetaKbn);
                dba.SetParam("TANI_COPY_FLG", SqlDbType.Bit, prm.TaniCopyFlg);
                dba.SetParam("TANKA_COPY_FLG", SqlDbType.Bit, prm.TankaCopyFlg);
                dba.SetParam("MITOROKU_TANI_TAISHO_FLG", SqlDbType.Bit, prm.MitorokuTaniTaishoFlg);
                dba.SetParam("WARIKAKE_SHORI_KBN", SqlDbType.Int, prm.WarikakeShoriKbn);
                // KETASU_SEIRI_FLG is the last parameter bound; the procedure's parameter list
                // must accept exactly these names.
                dba.SetParam("KETASU_SEIRI_FLG", SqlDbType.Bit, prm.KetasuSeiriFlg);
                

                dba.ExecProcedure();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.RET_NORMAL)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region-- 単価自動設定 --
        /// <summary>
        /// 単価自動設定処理
        /// </summary>
        /// <param name="prm">単価自動設定情報</param>
        /// <param name="ret">返却値・明細情報</param>
        /// <returns>処理結果。true:正常 / false:異常</returns>
        private bool updateTankaJido(WsUpdateTankaJidoPrm prm, out IEnumerable<UdtTankaJidoSetRet> ret)
        {
            // ret stays null unless the procedure call below returns rows.
            ret = null;
            using (var dba = getDataBaseAccess(typeof(UpdateTankaJido).Name,
                                               MethodInfo.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, prm.UdtKeyBukenUchiwakeMeisaiPrmList.List2DataTable());
                dba.SetParam("MOTO_TEI_KBN", SqlDbType.Int, prm.MotoTeiKbn);
                dba.SetParam("SAIYO_TN_KBN", SqlDbType.Int, prm.SaiyoTankaKbn);
                // The multiplier is bound as Money, so its precision on the SQL side follows that
                // type rather than the .NET value's.
                dba.SetParam("KAKE_RT", SqlDbType.Money, prm.KakeRT);
                dba.SetParam("HASU_CHOSEI_CD", SqlDbType.Char, prm.HasuChoseiCode);
                dba.SetParam("CODE_KENSAKU_KBN", SqlDbType.Int, prm.CodeKensakuJokenKbn);
                dba.SetParam("TANKA_SET_KBN", SqlDbType.Int, prm.MeisaiTankaSetJokenKbn);
                dba.SetParam("BESHI_SHITEI_FLG", SqlDbType.Bit, prm.BeshiMeisaiShiteJikoFlg);
                dba.SetParam("TANI_SET_FLG", SqlDbType.Bit, prm.MasterTaniSetFlg);

                // Rows are read into ret before the return value is checked, so on a non-normal
                // return ret may still hold whatever the procedure produced. Callers should test
                // the bool first.
                ret = dba.ExecProcedure<UdtTankaJidoSetRet>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.RET_NORMAL)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 単価自動設定処理（個別仕様）
        /// </summary>
        /// <param name="prm">単価自動設定情報</param>
        /// <param name="ret">返却値・明細情報</param>
        /// <returns>処理結果。true:正常 / false:異常</returns>
        private bool updateTankaJido_Dalrivo(WsUpdateTankaJidoPrm prm, out IEnumerable<UdtTankaJidoSetRet> ret)
        {
            // The body is the same as updateTankaJido, with identical parameters; only the
            // procedure type passed to getDataBaseAccess differs.
            ret = null;
            // The procedure is selected by the UpdateTankaJido_Dalrivo type name, so the two
            // methods run different procedures behind the same signature.
            using (var dba = getDataBaseAccess(typeof(UpdateTankaJido_Dalrivo).Name,
                                               MethodInfo.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, prm.UdtKeyBukenUchiwakeMeisaiPrmList.List2DataTable());
                dba.SetParam("MOTO_TEI_KBN", SqlDbType.Int, prm.MotoTeiKbn);
                dba.SetParam("SAIYO_TN_KBN", SqlDbType.Int, prm.SaiyoTankaKbn);
                dba.SetParam("KAKE_RT", SqlDbType.Money, prm.KakeRT);
                dba.SetParam("HASU_CHOSEI_CD", SqlDbType.Char, prm.HasuChoseiCode);
                dba.SetParam("CODE_KENSAKU_KBN", SqlDbType.Int, prm.CodeKensakuJokenKbn);
                dba.SetParam("TANKA_SET_KBN", SqlDbType.Int, prm.MeisaiTankaSetJokenKbn);
                dba.SetParam("BESHI_SHITEI_FLG", SqlDbType.Bit, prm.BeshiMeisaiShiteJikoFlg);
                dba.SetParam("TANI_SET_FLG", SqlDbType.Bit, prm.MasterTaniSetFlg);

                // As in updateTankaJido, rows are captured before the success check, so the bool
                // decides whether ret is usable.
                ret = dba.ExecProcedure<UdtTankaJidoSetRet>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.RET_NORMAL)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion
    }
}
