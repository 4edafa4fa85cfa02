/*
 * Imports masters and reads them back through stored procedures, each run via a DataBaseAccess
 * that the base class opens from the Name of a procedure constant type. The write packs every list
 * in the WsMstTorikomi request into a structured table parameter and sends it with scalar
 * generation numbers, flags, names, codes and classification values in one procedure call. The two
 * reads send only the few generation numbers each procedure needs and return typed rows. Every
 * method maps the procedure's return value to a success or failure status with setStatus before
 * calling returnResponse, so the status is set by the time the response is built.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Service class over KServiceBase; the three methods share no fields, only the status that
    /// setStatus records on the base and that returnResponse then uses.
    /// </summary>
    public class K0A0_MstTorikomi : KServiceBase, IK0A0_MstTorikomi
    {
        /// <summary>
        /// Sends the whole import request to the WriteMstTorikomi procedure in a single call and
        /// reports the outcome in WRITE_RESULT, plus WRITE_ERR when SQL Server raises an error.
        /// </summary>
        public UdtMstTorikomi_WriteRet writeMstTorikomi(WsMstTorikomi prm)
        {

            // Created before the try so that both the normal path and the SqlException handler can
            // fill in the same object that is returned at the end.
            UdtMstTorikomi_WriteRet wRes = new UdtMstTorikomi_WriteRet();

            try
            {
                // The procedure name is the simple type name taken from typeof(...).Name. The
                // using block disposes the access object even when ExecProcedure throws, before
                // the catch below runs.
                using (DataBaseAccess dacc = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstTorikomi).Name))
                {
                    // Each list is turned into a DataTable by List2DataTable and bound as
                    // SqlDbType.Structured, a table-valued parameter. Each name string must match
                    // a parameter declared by the procedure. Renaming a property on the request
                    // object does not change the name sent.
                    dacc.SetParam("UdtMstTorikomi_Buzai", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.BuzaiMaster));
                    dacc.SetParam("UdtMstTorikomi_GroupMei_8600", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.GroupMei_8600));
                    dacc.SetParam("UdtMstTorikomi_GroupMei_8610", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.GroupMei_8610));
                    dacc.SetParam("UdtMstTorikomi_GroupMei_8620", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.GroupMei_8620));
                    dacc.SetParam("UdtMstTorikomi_GroupMei_8630", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.GroupMei_8630));
                    dacc.SetParam("UdtMstTorikomi_BukenGaiyoBunseki", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.BukenGaiyoBunseki));
                    dacc.SetParam("UdtMstTorikomi_Gentani", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.Gentani));
                    dacc.SetParam("UdtMstTorikomi_Yoto", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.Yoto));
                    dacc.SetParam("UdtMstTorikomi_Seko", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.Seko));
                    dacc.SetParam("UdtMstTorikomi_YotoSekoBugaKari", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YotoSekoBugaKari));
                    dacc.SetParam("UdtMstTorikomi_Kamoku", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KamokuMaster));
                    dacc.SetParam("UdtMstTorikomi_KosuShubetsu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KosuShubetsuMaster));
                    dacc.SetParam("UdtMstTorikomi_RomuTanka", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.RomuTankaMaster));
                    dacc.SetParam("UdtMstTorikomi_Saimoku", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.SaimokuMaster));
                    dacc.SetParam("UdtMstTorikomi_Shumoku", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ShumokuMaster));
                    dacc.SetParam("UdtMstTorikomi_Tani", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TaniMaster));
                    dacc.SetParam("UdtMstTorikomi_TaniHenkan", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TaniHenkanMaster));
                    dacc.SetParam("UdtMstTorikomi_TeiKake", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TeiKakeMaster));
                    dacc.SetParam("UdtMstYakanKbn", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YakanKbnMaster));
                    dacc.SetParam("UdtMstKigakuTaishogai", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KgTaishogaiMaster));
                    dacc.SetParam("UdtMstIshikiShuyaku", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.IsshikiShuyakuMaster));
                    dacc.SetParam("UdtMstKaisoHasu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KaisoHasuMaster));
                    // From here on the request's scalar values are bound: the tree text, a decimal
                    // rate, and one Int generation number per master set. The parameter names are
                    // those the procedure expects and do not always follow the property names, for
                    // example INJI_JUN takes injiSedai.
                    dacc.SetParam("TREE", SqlDbType.NVarChar, prm.tree);
                    dacc.SetParam("KAKERITSU", SqlDbType.Decimal, prm.kakeritsu);
                    dacc.SetParam("BUZAI_TANKA_SD", SqlDbType.Int, prm.buzaiTankaSedai);
                    dacc.SetParam("ISSHIKI_MN_SD", SqlDbType.Int, prm.ishhikiMonoSedai);
                    dacc.SetParam("GAIBU_BUZAI_HENKAN_SD", SqlDbType.Int, prm.gaibuBuzaiHenkanSedai);
                    dacc.SetParam("INJI_JUN", SqlDbType.Int, prm.injiSedai);
                    dacc.SetParam("SHUU_SAI_SD", SqlDbType.Int, prm.shuusaimokukosaiSedai);
                    dacc.SetParam("ROMU_TANKA_SD", SqlDbType.Int, prm.romuTankaSedai);
                    dacc.SetParam("YOSE_BUGAKARI_SD", SqlDbType.Int, prm.yotoSekoBugaKariSedai);
                    dacc.SetParam("YAKAN_SD", SqlDbType.Int, prm.yakanKbnSedai);
                    dacc.SetParam("KINGAI_SD", SqlDbType.Int, prm.kingakuTaishogaiSedai);
                    dacc.SetParam("ISSHIKI_SHUYAKU_SD", SqlDbType.Int, prm.isshikiShuyakuSedai);
                    dacc.SetParam("KAISO_HASU_SD", SqlDbType.Int, prm.kaisoHasuSedai);
                    dacc.SetParam("TEIKAKE_SD", SqlDbType.Int, prm.teiKakeritsuSedai);
                    // Bit parameters, one for each master set plus CreateSedaiKanri, are passed to
                    // the procedure as they stand. The code here does not check them, and any that
                    // are set are sent along with all the table parameters above.
                    dacc.SetParam("Taisho_Buzai", SqlDbType.Bit, prm.bit_Taisho_Buzai);
                    dacc.SetParam("Taisho_TeiKake", SqlDbType.Bit, prm.bit_Taisho_TeiKake);
                    dacc.SetParam("Taisho_GroupMei", SqlDbType.Bit, prm.bit_Taisho_GroupMei);
                    dacc.SetParam("Taisho_BukenGaiyoBunseki", SqlDbType.Bit, prm.bit_Taisho_BukenGaiyoBunseki);
                    dacc.SetParam("Taisho_Gentani", SqlDbType.Bit, prm.bit_Taisho_Gentani);
                    dacc.SetParam("Taisho_Yoto", SqlDbType.Bit, prm.bit_Taisho_Yoto);
                    dacc.SetParam("Taisho_Seko", SqlDbType.Bit, prm.bit_Taisho_Seko);
                    dacc.SetParam("Taisho_YotoSekoBugaKari", SqlDbType.Bit, prm.bit_Taisho_YotoSekoBugaKari);
                    dacc.SetParam("Taisho_Yakan", SqlDbType.Bit, prm.bit_Taisho_Yakan);
                    dacc.SetParam("Taisho_Kingai", SqlDbType.Bit, prm.bit_Taisho_Kingai);
                    dacc.SetParam("Taisho_IshikiShuyaku", SqlDbType.Bit, prm.bit_Taisho_IshikiShuyaku);
                    dacc.SetParam("Taisho_KaisoHasu", SqlDbType.Bit, prm.bit_Taisho_KaisoHasu);
                    dacc.SetParam("Taisho_ShuKaSaimoku", SqlDbType.Bit, prm.bit_Taisho_ShuKaSaimoku);
                    dacc.SetParam("Taisho_KosuShubetsu", SqlDbType.Bit, prm.bit_Taisho_KosuShubetsu);
                    dacc.SetParam("Taisho_RomuTanka", SqlDbType.Bit, prm.bit_Taisho_RomuTanka);
                    dacc.SetParam("Taisho_Tani", SqlDbType.Bit, prm.bit_Taisho_Tani);
                    dacc.SetParam("Taisho_TaniHenkan", SqlDbType.Bit, prm.bit_Taisho_TaniHenkan);
                    dacc.SetParam("CreateSedaiKanri", SqlDbType.Bit, prm.bit_CreateSedaiKanri);
                    // Base, base TEIKAKE and overwrite generation numbers are sent as given. The
                    // procedure alone decides how they combine with CreateSedaiKanri.
                    dacc.SetParam("Base_SedaiKanri_No", SqlDbType.Int, prm.base_SedaiKanri_No);
                    dacc.SetParam("Base_TEIKAKE_SD", SqlDbType.Int, prm.base_Teikake_Sedai_No);
                    dacc.SetParam("Overwrite_SedaiKanri_No", SqlDbType.Int, prm.overwrite_SedaiKanri_No);
                    // Names for new generations, most sent as NVarChar. From New_KAISOHASU_SD_NM
                    // down they are sent as Char instead, as are the SHITEN_CD codes that follow.
                    dacc.SetParam("New_SEDAI_KANRI_NM", SqlDbType.NVarChar, prm.str_New_SEDAI_KANRI_NM);
                    dacc.SetParam("New_BUZAI_TANKA_SD_NM", SqlDbType.NVarChar, prm.str_New_BUZAI_TANKA_SD_NM);
                    dacc.SetParam("New_ISSHIKI_MN_SD_NM", SqlDbType.NVarChar, prm.str_New_ISSHIKI_MN_SD_NM);
                    dacc.SetParam("New_GAIBU_BUZAI_HENKAN_SD_NM", SqlDbType.NVarChar, prm.str_New_GAIBU_BUZAI_HENKAN_SD_NM);
                    dacc.SetParam("New_INJI_JUN_SD_NM", SqlDbType.NVarChar, prm.str_New_INJI_JUN_SD_NM);
                    dacc.SetParam("New_SHUU_SAI_SD_NM", SqlDbType.NVarChar, prm.str_New_SHUU_SAI_SD_NM);
                    dacc.SetParam("New_ROMU_TANKA_SD_NM", SqlDbType.NVarChar, prm.str_New_ROMU_TANKA_SD_NM);
                    dacc.SetParam("New_YOSE_BUGAKARI_SD_NM", SqlDbType.NVarChar, prm.str_New_YOSE_BUGAKARI_SD_NM);
                    dacc.SetParam("New_YAKAN_SD_NM", SqlDbType.NVarChar, prm.str_New_YAKAN_SD_NM);
                    dacc.SetParam("New_KINGAI_SD_NM", SqlDbType.NVarChar, prm.str_New_KINGAI_SD_NM);
                    dacc.SetParam("New_ISSHIKI_SHUYAKU_SD_NM", SqlDbType.NVarChar, prm.str_New_ISSHIKI_SHUYAKU_SD_NM);
                    dacc.SetParam("New_KAISOHASU_SD_NM", SqlDbType.Char, prm.str_New_KAISOHASU_SD_NM);
                    dacc.SetParam("New_TEIKAKE_SD_NM", SqlDbType.Char, prm.str_New_TEI_KAKERITSU_NM);
                    dacc.SetParam("New_BUZAI_TANKA_SHITEN_CD", SqlDbType.Char, prm.char_New_BUZAI_TANKA_SHITEN_CD);
                    dacc.SetParam("New_ISSHIKI_MN_SHITEN_CD", SqlDbType.Char, prm.char_New_ISSHIKI_MN_SHITEN_CD);
                    dacc.SetParam("New_GAIBU_BUZAI_HENKAN_SHITEN_CD", SqlDbType.Char, prm.char_New_GAIBU_BUZAI_HENKAN_SHITEN_CD);
                    dacc.SetParam("New_INJI_JUN_SHITEN_CD", SqlDbType.Char, prm.char_New_INJI_JUN_SHITEN_CD);
                    dacc.SetParam("New_SHUU_SAI_SHITEN_CD", SqlDbType.Char, prm.char_New_SHUU_SAI_SHITEN_CD);
                    dacc.SetParam("New_ROMU_TANKA_SHITEN_CD", SqlDbType.Char, prm.char_New_ROMU_TANKA_SHITEN_CD);
                    dacc.SetParam("New_YOSE_BUGAKARI_SHITEN_CD", SqlDbType.Char, prm.char_New_YOSE_BUGAKARI_SHITEN_CD);
                    dacc.SetParam("New_YAKAN_SHITEN_CD", SqlDbType.Char, prm.char_New_YAKAN_SHITEN_CD);
                    dacc.SetParam("New_KINGAI_SHITEN_CD", SqlDbType.Char, prm.char_New_KINGAI_SHITEN_CD);
                    dacc.SetParam("New_ISSHIKI_SHUYAKU_SHITEN_CD", SqlDbType.Char, prm.char_New_ISSHIKI_SHUYAKU_SHITEN_CD);
                    dacc.SetParam("New_KAISOHASU_SHITEN_CD", SqlDbType.Char, prm.char_New_KAISOHASU_SHITEN_CD);
                    // One Int MITSUMORIKI_KBN value for each new generation kind, in the same
                    // order as the names and codes above.
                    dacc.SetParam("New_BUZAI_TANKA_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_BUZAI_TANKA_MITSUMORIKI_KBN);
                    dacc.SetParam("New_ISSHIKI_MN_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_ISSHIKI_MN_MITSUMORIKI_KBN);
                    dacc.SetParam("New_GAIBU_BUZAI_HENKAN_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_GAIBU_BUZAI_HENKAN_MITSUMORIKI_KBN);
                    dacc.SetParam("New_INJI_JUN_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_INJI_JUN_MITSUMORIKI_KBN);
                    dacc.SetParam("New_SHUU_SAI_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_SHUU_SAI_MITSUMORIKI_KBN);
                    dacc.SetParam("New_ROMU_TANKA_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_ROMU_TANKA_MITSUMORIKI_KBN);
                    dacc.SetParam("New_YOSE_BUGAKARI_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_YOSE_BUGAKARI_MITSUMORIKI_KBN);
                    dacc.SetParam("New_YAKAN_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_YAKAN_MITSUMORIKI_KBN);
                    dacc.SetParam("New_KINGAI_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_KINGAI_MITSUMORIKI_KBN);
                    dacc.SetParam("New_ISSHIKI_SHUYAKU_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_ISSHIKI_SHUYAKU_MITSUMORIKI_KBN);
                    dacc.SetParam("New_KAISOHASU_MITSUMORIKI_KBN", SqlDbType.Int, prm.New_KAISOHASU_MITSUMORIKI_KBN);
                    // Although these request properties carry a bit_ prefix, they are bound here
                    // with SqlDbType.Int, not Bit.
                    dacc.SetParam("Taisho_Buzai_Kaiso", SqlDbType.Int, prm.bit_Taisho_BuzaiKaiso);
                    dacc.SetParam("Taisho_Buzai_Meisho", SqlDbType.Int, prm.bit_Taisho_BuzaiMeisho);
                    dacc.SetParam("Taisho_Buzai_Tekiyo", SqlDbType.Int, prm.bit_Taisho_BuzaiTekiyo);
                    dacc.SetParam("Taisho_Buzai_Detail", SqlDbType.Int, prm.bit_Taisho_BuzaiDetail);
                    dacc.SetParam("Taisho_Yoto_Seko_Ishiki", SqlDbType.Int, prm.bit_Taisho_YotoIshiki);
                    dacc.SetParam("Taisho_Buzai_Tanka", SqlDbType.Int, prm.bit_Taisho_BuzaiTanka);
                    dacc.SetParam("Taisho_Buzai_Ishiki", SqlDbType.Int, prm.bit_Taisho_BuzaiIshiki);
                    dacc.SetParam("Taisho_Gaibu_Buzai_Henkan", SqlDbType.Int, prm.bit_Taisho_GaibuBuzaiHenkan);
                    dacc.SetParam("Taisho_Inji_jun", SqlDbType.Int, prm.bit_Taisho_InjiJun);
                    dacc.SetParam("New_Sys_Common_Name", SqlDbType.Char, prm.str_NEW_SYS_COMMON_NM);

                    // The non-generic ExecProcedure reads no rows. The only outcome used
                    // afterwards is ReturnValue.
                    dacc.ExecProcedure();

                    // Only RETURN_VALUE.NORMAL counts as success. Any other return value gives
                    // WRITE_RESULT false with WRITE_ERR left unset, so the caller gets no message
                    // for that case.
                    if (dacc.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.B010_MST_TORIKOMI.SUCCESS);
                        wRes.WRITE_RESULT = true;
                    }
                    else
                    {
                        // Failure status for a procedure that ran but returned something other
                        // than NORMAL, as opposed to DB_ERROR for a thrown SqlException.
                        this.setStatus(ServiceStatusConstant.B010_MST_TORIKOMI.FAILURE);
                        wRes.WRITE_RESULT = false;
                    }
                }
            }
            catch (SqlException e)
            {
                // Only SqlException is caught. Any other exception type leaves the method without
                // setting a status or calling returnResponse. The message text is copied into
                // WRITE_ERR so the client can display it.
                string strErr = string.Empty;
                strErr = e.Message.ToString();
                wRes.WRITE_RESULT = false;
                wRes.WRITE_ERR = strErr;
                this.setStatus(ServiceStatusConstant.B010_MST_TORIKOMI.DB_ERROR);
            }

            // Reached on the success path, on the failure path and after a caught SqlException,
            // each time with the status already set above.
            this.returnResponse();
            return wRes;

        }

        /// <summary>
        /// Reads rows from the ReadMstShutsuryoku_Buzai procedure, filtered by four generation
        /// numbers and the tree text taken from the same WsMstTorikomi type that the write uses.
        /// This method catches no exceptions.
        /// </summary>
        public IEnumerable<UdtMstShutsuryoku_Buzai> readMstShutsuryokuBuzai(WsMstTorikomi param)
        {

            IEnumerable<UdtMstShutsuryoku_Buzai> wRes = null;

            // The same request properties as in the write are reused. BUZAI_TANKA_SD,
            // ISSHIKI_MN_SD, GAIBU_BUZAI_HENKAN_SD, INJI_JUN and TREE are bound under the same
            // names there.
            using (DataBaseAccess dacc = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstShutsuryoku_Buzai).Name))
            {

                dacc.SetParam("BUZAI_TANKA_SD", SqlDbType.Int, param.buzaiTankaSedai);
                dacc.SetParam("ISSHIKI_MN_SD", SqlDbType.Int, param.ishhikiMonoSedai);
                dacc.SetParam("GAIBU_BUZAI_HENKAN_SD", SqlDbType.Int, param.gaibuBuzaiHenkanSedai);
                dacc.SetParam("INJI_JUN", SqlDbType.Int, param.injiSedai);
                dacc.SetParam("TREE", SqlDbType.NVarChar, param.tree);

                // The rows are read before ReturnValue is checked. The return value of a stored
                // procedure is usually only available once its results have been consumed, so this
                // check has to come after the read.
                wRes = dacc.ExecProcedure<UdtMstShutsuryoku_Buzai>();

                // The status alone tells success from failure. wRes is handed on in both branches,
                // so on failure the caller still receives whatever rows came back.
                if (dacc.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {

                    this.setStatus(ServiceStatusConstant.B010_MST_SHUTSURYOKU.SUCCESS);

                }
                else
                {

                    this.setStatus(ServiceStatusConstant.B010_MST_SHUTSURYOKU.FAILURE);

                }

            }

            // The rows go through the base class's returnResponse, and its result, not wRes
            // itself, is what the service returns.
            return this.returnResponse(wRes);

        }

        /// <summary>
        /// Reads rows from the ReadMstShutsuryoku_YotoSekoBetsu procedure for one combination of
        /// two generation numbers. Its error handling matches readMstShutsuryokuBuzai: none is done
        /// locally.
        /// </summary>
        public IEnumerable<UdtMstShutsuryokuYotoSekoBugakari> readMstShutsuryokuYose(WsMstTorikomi param)
        {

            IEnumerable<UdtMstShutsuryokuYotoSekoBugakari> wRes = null;

            using (DataBaseAccess dacc = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstShutsuryoku_YotoSekoBetsu).Name))
            {

                // The same request properties are bound here under names different from the
                // write's. ishhikiMonoSedai becomes ISHIKI_SEDAI_NO and yotoSekoBugaKariSedai
                // becomes YOTOSEKO_BUGAKARI_SEDAI_NO, matching this procedure's parameters.
                dacc.SetParam("ISHIKI_SEDAI_NO", SqlDbType.Int, param.ishhikiMonoSedai);
                dacc.SetParam("YOTOSEKO_BUGAKARI_SEDAI_NO", SqlDbType.Int, param.yotoSekoBugaKariSedai);

                // As in the other read, the rows are fetched first and ReturnValue is checked
                // afterwards.
                wRes = dacc.ExecProcedure<UdtMstShutsuryokuYotoSekoBugakari>();

                // The status codes are shared with readMstShutsuryokuBuzai (B010_MST_SHUTSURYOKU),
                // so a status does not show which of the two reads produced it.
                if (dacc.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {

                    this.setStatus(ServiceStatusConstant.B010_MST_SHUTSURYOKU.SUCCESS);

                }
                else
                {

                    this.setStatus(ServiceStatusConstant.B010_MST_SHUTSURYOKU.FAILURE);

                }

            }

            // Returns the rows through returnResponse after the status has been set, even when
            // that status is FAILURE.
            return this.returnResponse(wRes);

        }

    }
}
