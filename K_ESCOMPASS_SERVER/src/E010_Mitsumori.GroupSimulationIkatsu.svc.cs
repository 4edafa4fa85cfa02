/*
 * Service operations for the estimate screen: group simulation, bulk changes, property-code
 * summary, rate editing and initial-estimate amounts. Apart from GetGroupSimulationData, each
 * method follows the same path. It opens a database access for one stored procedure named after
 * its Procedure type and binds the parameters, passing lists as table-valued Structured parameters
 * through List2DataTable. It then runs the procedure, compares ReturnValue with SUCCESS and sets
 * that operation's success or error status. In every path setStatus comes before returnResponse.
 * Reads return null on failure, bool methods return false, and void methods still call
 * returnResponse after the using block.
 */
using System.Collections.Generic;
using System.Data;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積 - グループシミュレーション・一括変更・物件集計・掛率編集・当初見積
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region グループシミュレーション

        /// <summary>
        /// グループシミュレーションデータを取得します。読めなければ null を返します。
        /// </summary>
        public WsGroupSimulationData GetGroupSimulationData(UdtKeyBukenUchiwakePrm param)
        {
            var ws = new WsGroupSimulationData();

            // Only null counts as failure here. An empty list is still returned with SUCCESS.
            ws.GroupSimulationList = this.readGroupSimulationGamen(param.BUKEN_NO, param.UCHIWAKE_NO);

            if (ws.GroupSimulationList == null)
            {
                setStatus(ServiceStatusConstant.E010_GET_GROUP_SIMULATION_DATA.ERROR);
                // The cast to WsGroupSimulationData picks the typed returnResponse for a null
                // result.
                return returnResponse((WsGroupSimulationData)null);
            }

            setStatus(ServiceStatusConstant.E010_GET_GROUP_SIMULATION_DATA.SUCCESS);
            return returnResponse(ws);
        }

        /// <summary>
        /// グループシミュレーションデータを登録します。
        /// </summary>
        public bool WriteGroupSimulationData(WsWriteGroupSimulationPrm param)
        {
            // The first argument is the procedure name, taken from the nested Procedure type's
            // name. The second is this method's name.
            using (var db = getDataBaseAccess(typeof(Procedure.WriteGroupSimulation).Name, "WriteGroupSimulationData"))
            {
                db.SetParam(Procedure.WriteGroupSimulation.PRM_MODE_INT, SqlDbType.Int, param.Mode);
                db.SetParam(Procedure.WriteGroupSimulation.PRM_TARGERT_INT, SqlDbType.Int, param.Target);
                db.SetParam(Procedure.WriteGroupSimulation.PRM_IN_MOTO_TEI_KBN_INT, SqlDbType.Int, param.InMotoTeiKbn);
                db.SetParam(Procedure.WriteGroupSimulation.PRM_OUT_MOTO_TEI_KBN_INT, SqlDbType.Int, param.OutMotoTeiKbn);
                // The simulation rows go as one table-valued parameter, so the whole list reaches
                // the procedure in one call.
                db.SetParam(Procedure.WriteGroupSimulation.PRM_GROUP_SIMULATION_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(param.GroupSimulationList));

                // Only the procedure's return value decides success. No result rows are read.
                db.ExecProcedure();

                // Any return value other than SUCCESS is reported as an error, and false is
                // returned instead of throwing.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_GROUP_SIMULATION_DATA.SUCCESS);
                    return returnResponse(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_GROUP_SIMULATION_DATA.ERROR);
                    return returnResponse(false);
                }
            }
        }

        #endregion

        #region 一括変更

        /// <summary>
        /// 一括調整時の値引き額を内訳単位で更新します。
        /// </summary>
        public bool? UpdateNebikiIkatsuCalc(WsGenkaisoIkatsuNebikiKeisan param)
        {
            // Runs a single procedure call for one property and breakdown key; the discount
            // recalculation itself is done by UpdateNebikiIkatsu.
            using (var db = getDataBaseAccess(typeof(Procedure.UpdateNebikiIkatsu).Name, "UpdateNebikiIkatsuCalc"))
            {
                db.SetParam(Procedure.UpdateNebikiIkatsu.PRM_BUKEN_NO_INT, SqlDbType.Int, param.BukenNo);
                db.SetParam(Procedure.UpdateNebikiIkatsu.PRM_UCHIWAKE_NO_BIGINT, SqlDbType.BigInt, param.UchiwakeNo);
                // The rounding-adjustment code is bound as Char, not as a number.
                db.SetParam(Procedure.UpdateNebikiIkatsu.PRM_HASU_CHOSEI_CD, SqlDbType.Char, param.HasuChoseiCode);
                db.SetParam(Procedure.UpdateNebikiIkatsu.PRM_MOTO_TEI_KBN, SqlDbType.Int, param.MotoTeiKbn);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_UPDATE_NEBIKI_IKATSU_CALC.SUCCESS);
                    // The explicit bool? type argument matches the declared return type. This
                    // method returns false on failure, never null.
                    return returnResponse<bool?>(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_UPDATE_NEBIKI_IKATSU_CALC.ERROR);
                    return returnResponse<bool?>(false);
                }
            }
        }

        /// <summary>
        /// 表示単価換算率(物件設定詳細)を更新します。
        /// </summary>
        public bool? UpdateHyojiTanka(IEnumerable<UdtIOBukenSeteiDetail> prmList)
        {
            // Every property-setting detail row in prmList is sent as one table-valued parameter
            // in one procedure call.
            using (var db = getDataBaseAccess(typeof(Procedure.UpdateDatHyojiTankaKakuninMeisho).Name, "UpdateHyojiTanka"))
            {
                db.SetParam(Procedure.UpdateDatHyojiTankaKakuninMeisho.PRM_BUKEN_SETEI_DETAIL_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(prmList));

                db.ExecProcedure();

                // The caller gets false on failure, and no partial result tells which rows failed.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_UPDATE_HYOJI_TANKA.SUCCESS);
                    return returnResponse<bool?>(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_UPDATE_HYOJI_TANKA.ERROR);
                    return returnResponse<bool?>(false);
                }
            }
        }

        /// <summary>
        /// 下層の明細の単価・単価換算率・端数調整を一括変更します。
        /// </summary>
        public void UnderLevelTankaRtHasuChoseiIkatsuChange(WsUpdateTankaRtHasuChosei parameter)
        {
            // The breakdown and detail keys go as one table and share the same moto-tei kbn and
            // rate-change flag.
            using (var db = getDataBaseAccess(typeof(Procedure.UpdateTankaRtHasuChosei).Name, "UnderLevelTankaRtHasuChoseiIkatsuChange"))
            {
                db.SetParam(Procedure.UpdateTankaRtHasuChosei.PRM_BUKEN_UCHIWAKE_MEISAI_KEY_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(parameter.BukenUchiwakeMeisaiKeyList));
                db.SetParam(Procedure.UpdateTankaRtHasuChosei.PRM_MOTO_TEI_KBN_INT, SqlDbType.Int, parameter.MotoTeiKbn);
                // TankaRtChangeFlg is bound as Bit and passed on to the procedure together with
                // the key list.
                db.SetParam(Procedure.UpdateTankaRtHasuChosei.PRM_TANKA_RT_CHANGE_FLG_BIT, SqlDbType.Bit, parameter.TankaRtChangeFlg);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_UNDER_LEVEL_TANKA_RT_HASU_CHOSEI_IKATSU_CHANGE.SUCCESS);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_UNDER_LEVEL_TANKA_RT_HASU_CHOSEI_IKATSU_CHANGE.ERROR);
                }
            }
            // Called after the using block, so the database access is disposed before the response
            // is produced on either path.
            returnResponse();
        }

        /// <summary>
        /// 数量の小数桁を物件・元定区分単位で一括変更します。
        /// </summary>
        public void ChangeSuryoShosuketaIkatsu(WsUpdateSuryoShosuKetaIkatsu prm)
        {
            // Changes the decimal digits of quantities for a whole property and moto-tei kbn in
            // one call, with no per-detail keys.
            using (var db = getDataBaseAccess(typeof(Procedure.UpdateSuryoShosuKetaIkatsu).Name, "ChangeSuryoShosuketaIkatsu"))
            {
                db.SetParam(Procedure.UpdateSuryoShosuKetaIkatsu.PRM_BUKEN_NO_INT, SqlDbType.Int, prm.BukenNo);
                db.SetParam(Procedure.UpdateSuryoShosuKetaIkatsu.PRM_MOTO_TEI_KBN_INT, SqlDbType.Int, prm.MotoTeiKbn);
                db.SetParam(Procedure.UpdateSuryoShosuKetaIkatsu.PRM_SHOSU_KETA_INT, SqlDbType.Int, prm.ShosuKeta);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_CHANGE_SURYO_SHOSUKETA_IKATSU.SUCCESS);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_CHANGE_SURYO_SHOSUKETA_IKATSU.ERROR);
                }
            }
            // The void method gives no result; the caller learns the outcome only from the status
            // set above.
            returnResponse();
        }

        #endregion

        #region 物件集計

        /// <summary>
        /// 物件集計一時表を作ります。内訳配色・スケール情報の一時退避を返します。
        /// </summary>
        public IEnumerable<UdtUchiwakeHaitaRet> CreateBukenCdShukei(WsCreateBukenCodeShukei prm)
        {
            // ret is filled before ReturnValue is checked. On failure, the rows read are dropped
            // and null is returned.
            IEnumerable<UdtUchiwakeHaitaRet> ret = null;
            using (var dba = getDataBaseAccess(typeof(Procedure.CreateBukenCodeShukei).Name, "CreateBukenCdShukei"))
            {
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_BUKEN_NO_INT, SqlDbType.Int, prm.BukenNo);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_DATA_COPY_MODE_KBN_INT, SqlDbType.Int, prm.DataCopyMode);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_MASTER_COPY_MODE_KBN_INT, SqlDbType.Int, prm.MstCopyMode);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_SEDAI_KANRI_NO_INT, SqlDbType.Int, prm.SedaiNo);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_MITSUMORICODE_TXT_NVARCHAR, SqlDbType.NVarChar, prm.BukenCode);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_BUKEN_NAME_1_NVARCHAR, SqlDbType.NVarChar, prm.BukenName1);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_BUKEN_NAME_2_NVARCHAR, SqlDbType.NVarChar, prm.BukenName2);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_PROJECT_NO_INT, SqlDbType.Int, prm.ProjectNo);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_RIREKI_MODE_KBN_INT, SqlDbType.Int, prm.RirekiMode);
                // The selected project and property rows are the only list parameter and go as a
                // table-valued parameter.
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_IO_PROJECT_BUKEN_INF, SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.SelectInf));
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_BK_NM_SAVE_AS_FLG, SqlDbType.Bit, prm.BkNmSaveAsFlg);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_OPTION_CD, SqlDbType.Int, prm.OptionCd);
                // The branch-number auto-numbering flag is bound as Bit from
                // AutoNumberingEdabanFlg.
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_EDABAN_FLG_OPCD6, SqlDbType.Bit, prm.AutoNumberingEdabanFlg);
                dba.SetParam(Procedure.CreateBukenCodeShukei.PRM_SELECT_USER_CD_NO, SqlDbType.Int, prm.UserCdNo);

                // The generic ExecProcedure maps the procedure's result rows to
                // UdtUchiwakeHaitaRet. The return value is read afterwards from dba.
                ret = dba.ExecProcedure<UdtUchiwakeHaitaRet>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_CREATE_BUKEN_CD_SHUKEI.SUCCESS);
                    return returnResponse(ret);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_CREATE_BUKEN_CD_SHUKEI.ERROR);
                    // The type argument is given explicitly because a bare null could not fix
                    // which returnResponse to use.
                    return returnResponse<IEnumerable<UdtUchiwakeHaitaRet>>(null);
                }
            }
        }

        #endregion

        #region 掛率編集

        /// <summary>
        /// 掛率編集の対象物件情報を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtKakeritsuHenshu> GetKakeritsuHenshu(WsKakeritsuHenshuPrm prm)
        {
            // The same WsKakeritsuHenshuPrm shape is used for reading here and for writing in
            // UpdateKakeritsuHenshu.
            IEnumerable<UdtKakeritsuHenshu> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadKakeritsuHenshu).Name, "GetKakeritsuHenshu"))
            {
                // The target list goes as a table, so one call reads the rate data for all listed
                // targets under one moto-tei kbn.
                db.SetParam(Procedure.ReadKakeritsuHenshu.PRM_TYPE_KAKERITSU_HENSHU, SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KakeritsuHenshuList));
                db.SetParam(Procedure.ReadKakeritsuHenshu.PRM_MOTO_TEI_KBN, SqlDbType.Int, prm.MotoTeiKbn);

                results = db.ExecProcedure<UdtKakeritsuHenshu>();

                // On failure null is returned even if rows were read into results.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAKERITSU_HENSHU.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAKERITSU_HENSHU.ERROR);
                    return returnResponse<IEnumerable<UdtKakeritsuHenshu>>(null);
                }
            }
        }

        /// <summary>
        /// 掛率編集の結果を物件に更新します。
        /// </summary>
        public void UpdateKakeritsuHenshu(WsKakeritsuHenshuPrm prm)
        {
            // Sends the edited rate rows under the same moto-tei kbn in one call. The caller sees
            // the outcome only through the status.
            using (var db = getDataBaseAccess(typeof(Procedure.WriteKakeritsuHenshu).Name, "UpdateKakeritsuHenshu"))
            {
                db.SetParam(Procedure.WriteKakeritsuHenshu.PRM_TYPE_KAKERITSU_HENSHU, SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KakeritsuHenshuList));
                db.SetParam(Procedure.WriteKakeritsuHenshu.PRM_MOTO_TEI_KBN, SqlDbType.Int, prm.MotoTeiKbn);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_UPDATE_KAKERITSU_HENSHU.SUCCESS);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_UPDATE_KAKERITSU_HENSHU.ERROR);
                }
            }
            returnResponse();
        }

        #endregion

        #region 当初見積

        /// <summary>
        /// 当初見積金額情報を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtMstTou> GetTouMstInfList(WsMstTou prm)
        {
            // Reads the initial-estimate amounts for one property number, the only parameter.
            IEnumerable<UdtMstTou> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadMstTou).Name, "GetTouMstInfList"))
            {
                db.SetParam(Procedure.ReadMstTou.PRM_BUKEN_NO, SqlDbType.Int, prm.BukenNo);

                // Rows are mapped to UdtMstTou, and the success check follows the read.
                results = db.ExecProcedure<UdtMstTou>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_TOU_MST_INF_LIST.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_TOU_MST_INF_LIST.ERROR);
                    return returnResponse<IEnumerable<UdtMstTou>>(null);
                }
            }
        }

        /// <summary>
        /// 当初見積金額情報を書き込みます。
        /// </summary>
        public void WriteTouMstInfList(WsMstTou prm)
        {
            // The property number and the full amount list are sent together in one procedure
            // call.
            using (var db = getDataBaseAccess(typeof(Procedure.WriteMstTou).Name, "WriteTouMstInfList"))
            {
                db.SetParam(Procedure.WriteMstTou.PRM_BUKEN_NO, SqlDbType.Int, prm.BukenNo);
                // The whole MstTouList is converted to one DataTable for the table-valued
                // parameter.
                db.SetParam(Procedure.WriteMstTou.PRM_TYPE_TOU_MST, SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.MstTouList));

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_TOU_MST_INF_LIST.SUCCESS);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_TOU_MST_INF_LIST.ERROR);
                }
            }
            // As in the other void methods, the response comes after the database access is
            // disposed.
            returnResponse();
        }

        #endregion
    }
}
