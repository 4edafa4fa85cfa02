/*
 * Loads, saves and maps estimate print settings for one project and for the maintenance master,
 * all through stored procedures. Each read method runs its procedures in a fixed order, one
 * database access per step, and collects the lists into a single WsMitsumoriPrintSeteiData. When a
 * project has no rows of its own for a kind of setting, the read falls back to the master rows and
 * stamps them with the project number. Footer, zero-print and line-style codes are stored as -1
 * but reach the client as null, so every read maps -1 to null and every write maps null back to -1
 * before sending the lists as table-valued parameters in one call. GetPrintSeteiDataKaiPage loads
 * a subset of the same data through four private helpers run as parallel tasks; the helpers report
 * only true or false and leave the status to their caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER {
    /// <summary>
    /// WCF service for estimate print layouts. Every method runs stored procedures through
    /// getDataBaseAccess and treats ReturnValue 0 as success. Results and errors go back through
    /// setStatus and returnResponse, not through exceptions.
    /// </summary>
    public class G010_MitsumoriShoshiki : KServiceBase, IG010_MitsumoriShoshiki {
        /// <summary>
        /// 印刷設定データ取得
        /// </summary>
        /// <returns>印刷設定データ</returns>
        public WsMitsumoriPrintSeteiData GetPrintSeteiData(int? Buken) {
            //印刷設定データを取得
            WsMitsumoriPrintSeteiData printconfigData = new WsMitsumoriPrintSeteiData();
            //帳票テンプレートマスタ
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintTemplate).Name, "GetPrintSeteiData")) {
                // Templates come from the master table for every project; no BUKEN_NO is passed.
                var printconfig = dba.ExecProcedure<UdtMstPrintTemplate>();
                // Each step checks ReturnValue right after its own ExecProcedure and judges only
                // that step. A NORMAL return with zero rows still counts as success, so an empty
                // template list is passed on as it is.
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.templateInf = printconfig;
                } else {
                    // The first failing step returns a null response at once. Fields filled by
                    // earlier steps are dropped, and later steps do not run.
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    // The client gets no partial data and only the error status. That status does
                    // not say which step failed, except that the print settings and detail
                    // fallbacks report the master-data status instead.
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //内訳記号表示
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadUchiwakeKigoList).Name, "GetPrintSeteiData")) {
                // Buken is the project number. Every project-scoped read below sends it as an Int
                // parameter named BUKEN_NO, and the master fallbacks copy the same value into
                // their rows.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                IEnumerable<UdtUchiwakeKigoListRet> printconfig = null;
                printconfig = dba.ExecProcedure<UdtUchiwakeKigoListRet>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // The fallback is chosen only by an empty project result, never by a failure.
                    // For example, a project with no symbol rows gets the full master symbol list,
                    // while a project with even one row keeps only its own rows and sees no master
                    // rows at all.
                    if (printconfig.Count() == 0) {
                        // The master access is opened while the project access is still inside its
                        // using block, so both are alive until the inner block ends.
                        using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstUchiwakeKigoList).Name, "GetPrintSeteiData")) {
                            printconfig = dbaM.ExecProcedure<UdtUchiwakeKigoListRet>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                foreach(var mstConfig in printconfig) {
                                    // The symbol fallback stamps only BUKEN_NO on the master rows;
                                    // unlike the print settings, no UPDATE_CD is set.
                                    mstConfig.BUKEN_NO = Buken;
                                }
                                // In this block kigoInfo is assigned inside the fallback success
                                // branch and in the non-empty branch below. Either way it is set
                                // exactly once before the block is left.
                                printconfigData.kigoInfo = printconfig;
                            } else {
                                // A failed master symbol read reports this method's own error
                                // status, unlike the print settings fallback further down, which
                                // reports the master-data status.
                                this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                                return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                            }
                        }
                    } else {
                        printconfigData.kigoInfo = printconfig;
                    }
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //印刷設定
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadPrintSetei).Name, "GetPrintSeteiData")) {
                // The print settings rows go through the -1/null mapping below whether they came
                // from the project or from the master fallback. The mapping runs after the
                // fallback, so master rows are mapped too.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var printconfig = dba.ExecProcedure<UdtMstPrintSetei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    //値が無い場合、メンテンナンスマスタの設定を表示する
                    if (printconfig.Count() == 0) {
                        // Master rows stand in for the missing project rows. After stamping, the
                        // client receives them in the same list shape as rows the project stored
                        // itself.
                        using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintSetei).Name, "GetPrintSeteiData")) {
                            printconfig = dbaM.ExecProcedure<UdtMstPrintSetei>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                foreach (var mstConfig in printconfig) {
                                    // Worked example: Buken 12 has no print settings rows, and the
                                    // master has one row with UCHI_FOOTER_LEFT_INJI_KBN -1 and
                                    // HEADER_PRT_KBN null. That row is returned with BUKEN_NO 12,
                                    // UPDATE_CD "I", the footer code null and the header code -1.
                                    mstConfig.BUKEN_NO = Buken;
                                    // Only rows copied from the master get UPDATE_CD "I" and this
                                    // project's BUKEN_NO. Rows read for the project itself keep
                                    // the values they were stored with.
                                    mstConfig.UPDATE_CD = "I";
                                }
                            } else {
                                // A failure in the master fallback reports the master-data status
                                // rather than this method's own error status.
                                this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                                return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                            }
                        }
                    }

                    //NULLではString.EmptyでStringの検索をしているため
                    //-1をNullに置きかえる
                    foreach (var config in printconfig) {
                        //[印刷設定(フッター左(内訳印刷))]
                        if (config.UCHI_FOOTER_LEFT_INJI_KBN == -1 && config.UCHI_FOOTER_LEFT_INJI_KBN != null) {
                            // The write methods turn null back into -1, so a footer value is
                            // stored as -1, reaches the client as null and is saved as -1 again.
                            // Any other value, say 2, passes through both ways unchanged. Change
                            // the read and write sides together, or stored values drift between -1
                            // and null.
                            config.UCHI_FOOTER_LEFT_INJI_KBN = null;
                        }
                        //[印刷設定(フッター左(内訳区分))]
                        if (config.UCHI_FOOTER_LEFT_DETAIL_KBN == -1 && config.UCHI_FOOTER_LEFT_DETAIL_KBN != null) {
                            // Each field is checked on its own. In one row,
                            // UCHI_FOOTER_LEFT_DETAIL_KBN -1 becomes null while
                            // UCHI_FOOTER_LEFT_INJI_KBN 1 stays 1.
                            config.UCHI_FOOTER_LEFT_DETAIL_KBN = null;
                        }
                        //[印刷設定(フッター中央(内訳印刷))]
                        if (config.UCHI_FOOTER_CENTER_INJI_KBN == -1 && config.UCHI_FOOTER_CENTER_INJI_KBN != null) {
                            // The centre footer codes follow the same rule as the left ones. Only
                            // an exact -1 is changed, so 0 and other negative numbers pass through
                            // as stored.
                            config.UCHI_FOOTER_CENTER_INJI_KBN = null;
                        }
                        //[印刷設定(フッター中央(内訳区分))]
                        if (config.UCHI_FOOTER_CENTER_DETAIL_KBN == -1 && config.UCHI_FOOTER_CENTER_DETAIL_KBN != null) {
                            config.UCHI_FOOTER_CENTER_DETAIL_KBN = null;
                        }
                        //[印刷設定(フッター右(内訳印刷))]
                        if (config.UCHI_FOOTER_RIGHT_INJI_KBN == -1 && config.UCHI_FOOTER_RIGHT_INJI_KBN != null) {
                            // The right footer print code is mapped the same way as the other
                            // footer codes.
                            config.UCHI_FOOTER_RIGHT_INJI_KBN = null;
                        }
                        //[印刷設定(フッター右(内訳区分))]
                        if (config.UCHI_FOOTER_RIGHT_DETAIL_KBN == -1 && config.UCHI_FOOTER_RIGHT_DETAIL_KBN != null) {
                            config.UCHI_FOOTER_RIGHT_DETAIL_KBN = null;
                        }
                        //[印刷設定(小数下ゼロ印刷区分)]
                        if (config.SHOSUIKA_ZERO_INJI_KBN == -1 && config.SHOSUIKA_ZERO_INJI_KBN != null) {
                            // SHOSUIKA_ZERO_INJI_KBN is not a footer field, but it belongs to the
                            // same -1/null pair, and WritePrintSeteiData reverses it in the same
                            // way.
                            config.SHOSUIKA_ZERO_INJI_KBN = null;
                        }
                        //[印刷設定(外枠線_区分)]
                        if (config.SOTO_LINE_STYLE_KBN == -1 && config.SOTO_LINE_STYLE_KBN != null) {
                            // The outer and inner line style codes follow the same mapping. For
                            // example, a stored SOTO_LINE_STYLE_KBN of -1 reaches the client as
                            // null, and a stored 2 stays 2.
                            config.SOTO_LINE_STYLE_KBN = null;
                        }
                        //[印刷設定(内枠線_区分)]
                        if (config.UCHI_LINE_STYLE_KBN == -1 && config.UCHI_LINE_STYLE_KBN != null) {
                            config.UCHI_LINE_STYLE_KBN = null;
                        }
                        //ヘッダー印刷区分
                        if (config.HEADER_PRT_KBN == null) {
                            // HEADER_PRT_KBN goes the other way from the fields above: a null
                            // becomes -1 and a stored -1 stays -1. The client therefore always
                            // sees -1 for it, never null.
                            config.HEADER_PRT_KBN = -1;
                        }
                    }

                    // printsetei is assigned only after the loop has rewritten every row, so in
                    // the mapped fields a returned row carries null where storage had -1.
                    printconfigData.printsetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //印刷設定明細
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadPrintSeteiDetail).Name, "GetPrintSeteiData")) {
                // Print setting details are read per project and fall back to the master in the
                // same way as the print settings.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var printconfig = dba.ExecProcedure<UdtMstPrintSeteiDetail>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    //値が無い場合、メンテンナンスマスタの設定を表示する
                    if(printconfig.Count() == 0) {
                        // The detail fallback mirrors the print settings one. Master rows get this
                        // project's number and UPDATE_CD "I", and a failure reports
                        // G010_GET_PRINT_SETEI_MST_DATA.E.
                        using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintSeteiDetail).Name, "GetPrintSeteiData")) {
                            printconfig = dbaM.ExecProcedure<UdtMstPrintSeteiDetail>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                //印刷設定取得
                                foreach (var mstConfig in printconfig) {
                                    mstConfig.BUKEN_NO = Buken;
                                    mstConfig.UPDATE_CD = "I";
                                }
                            } else {
                                this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                                return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                            }
                        }
                    }
                    // Details pass through without any -1/null mapping; only the print settings
                    // rows are rewritten that way.
                    printconfigData.printSeteiDatail = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //印刷設定回号
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadPrintKaisoSetei).Name, "GetPrintSeteiData")) {
                // Level settings are read per project, with a master fallback when the project has
                // none.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var printconfig = dba.ExecProcedure<UdtMstPrintKaisoSetei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    //帳表種別回号レベルが存在しない場合作成

                    if (!printconfig.Any()) {
                        // Any() is used here where the other blocks use Count() == 0. Both choose
                        // the fallback exactly when the project returned no rows.
                        using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintKaisoSetei).Name, "GetPrintSeteiData")) {
                            printconfig = dbaM.ExecProcedure<UdtMstPrintKaisoSetei>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                //印刷設定取得
                                foreach (var mstConfig in printconfig) {
                                    // Master level rows get only BUKEN_NO. UPDATE_CD is left as
                                    // the master stored it, unlike the print settings and detail
                                    // fallbacks.
                                    mstConfig.BUKEN_NO = Buken;
                                }
                            } else {
                                // This fallback failure reports G010_GET_PRINT_SETTEI_DATA.E, not
                                // the master-data status used by the settings and detail
                                // fallbacks.
                                this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                                return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                            }
                        }
                    }

                    printconfigData.printKaisoSetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //印刷設定備考
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadPrintBikoSetei).Name, "GetPrintSeteiData")) {
                // Remarks, overhead, cover and notes are read per project with no master fallback.
                // An empty project list is returned empty.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var printconfig = dba.ExecProcedure<UdtMstPrintBikoSetei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.printBikoSetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //印刷設定諸経費
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadPrintIshikiSetei).Name, "GetPrintSeteiData")) {
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var printconfig = dba.ExecProcedure<UdtMstPrintIshikiSetei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // The overhead settings list is stored as returned.
                    printconfigData.printIshikiSetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //印刷設定鏡
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadKagami).Name, "GetPrintSeteiData")) {
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var settingInfo = dba.ExecProcedure<UdtMstKagami>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // The cover settings (UdtMstKagami) are taken as returned by ReadKagami, with
                    // no fallback or mapping.
                    printconfigData.kagamiInf = settingInfo;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //印刷設定注書
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadYokosho).Name, "GetPrintSeteiData")) {
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var settingInfo = dba.ExecProcedure<UdtMstYoko>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // The notes list (UdtMstYoko) is handled the same way as the cover list.
                    printconfigData.yokoshoInf = settingInfo;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //データ連携
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadExcelTeikyoList).Name, "GetPrintSeteiData")) {
                // The flag is fixed to true and the list is not filtered by project.
                dba.SetParam("MITSUMORISHO_FLG", System.Data.SqlDbType.Bit, true);
                // This is the only read besides templates that sends no BUKEN_NO.
                var printconfig = dba.ExecProcedure<UdtExcelTeikyo>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.excelTeikyo = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //種目マスタ
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadShumokuList).Name, "GetPrintSeteiData")) {
                // The category, item and sub-item master reads are per project and are stored as
                // returned, with no fallback or stamping.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var classInfo = dba.ExecProcedure<UdtReadShumokuListRet>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.syumokuMst = classInfo;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //科目マスタ
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadKamokuList).Name, "GetPrintSeteiData")) {
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var CategoryInfo = dba.ExecProcedure<UdtReadKamokuListRet>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // kamokuMst is filled from the BUKEN_NO-scoped ReadKamokuList result.
                    printconfigData.kamokuMst = CategoryInfo;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //細目マスタ
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadSaimokuList).Name, "GetPrintSeteiData")) {
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                var scategoryinfo = dba.ExecProcedure<UdtReadSaimokuListRet>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // saimokuMst is the last master list before the number types.
                    printconfigData.saimokuMst = scategoryinfo;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //番号タイプマスタ
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadBangoType).Name, "GetPrintSeteiData")) {
                IEnumerable<UdtMstBangoType> bangoTypeResult = null;
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                // Number types are read per project and, like the symbols, fall back to the master
                // when the project returned nothing.
                bangoTypeResult = dba.ExecProcedure<UdtMstBangoType>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    //値が無い場合メンテンナンスマスタの設定を表示する
                    if(bangoTypeResult.Count() == 0) {
                        using(var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMainteBangoType).Name, "GetPrintSeteiData")) {
                            bangoTypeResult = dbaM.ExecProcedure<UdtMstBangoType>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                //印刷設定取得
                                foreach(var mstResult in bangoTypeResult) {
                                    // Master number type rows get only BUKEN_NO stamped; no
                                    // UPDATE_CD is set.
                                    mstResult.BUKEN_NO = Buken;
                                }
                            } else {
                                this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                                return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                            }
                        }
                    }
                    // bangoTypeMst holds either the project rows or the stamped master rows, never
                    // a mix of both.
                    printconfigData.bangoTypeMst = bangoTypeResult;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            // This is reached only when every step above returned 0, so an OK status always comes
            // with a fully filled object.
            this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.OK);
            // The filled object is returned whole, carrying every field this method assigns, from
            // templateInf through bangoTypeMst.
            return this.returnResponse(printconfigData);
        }

        /// <summary>
        /// 印刷設定入力
        /// </summary>
        public void WritePrintSeteiData(WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData) {
            // All five lists are saved in one procedure call. printsetei must be non-null because
            // it is iterated here; the other four lists are handed to List2DataTable as they are.
            using (var dba = getDataBaseAccess(typeof(Procedure.WritePrintSeteiIkatsu).Name, "WritePrintSeteiData")) {
                //[印刷設定]
                foreach (var config in mitsumoriPrintSeteiData.printsetei) {
                    //[印刷設定(フッター左(内訳印刷))]
                    if (config.UCHI_FOOTER_LEFT_INJI_KBN == null) {
                        // This is the inverse of the -1-to-null step in GetPrintSeteiData. It
                        // changes the caller's objects in place, and it must run before
                        // List2DataTable below, which builds the table-valued parameter from these
                        // same objects.
                        config.UCHI_FOOTER_LEFT_INJI_KBN = -1;
                    }

                    //[印刷設定(フッター左(内訳区分))]
                    if (config.UCHI_FOOTER_LEFT_DETAIL_KBN == null) {
                        // The same null-to-minus-one rule applies to all ten fields. For example,
                        // a row sent with UCHI_FOOTER_LEFT_DETAIL_KBN null and SOTO_LINE_STYLE_KBN
                        // 3 is saved with -1 and 3.
                        config.UCHI_FOOTER_LEFT_DETAIL_KBN = -1;
                    }

                    //[印刷設定(フッター中央(内訳印刷))]
                    if (config.UCHI_FOOTER_CENTER_INJI_KBN == null) {
                        config.UCHI_FOOTER_CENTER_INJI_KBN = -1;
                    }

                    //[印刷設定(フッター中央(内訳区分))]
                    if (config.UCHI_FOOTER_CENTER_DETAIL_KBN == null) {
                        // A centre footer code that the client cleared to null is stored as -1,
                        // and the next read shows it as null again.
                        config.UCHI_FOOTER_CENTER_DETAIL_KBN = -1;
                    }

                    //[印刷設定(フッター右(内訳印刷))]
                    if (config.UCHI_FOOTER_RIGHT_INJI_KBN == null) {
                        config.UCHI_FOOTER_RIGHT_INJI_KBN = -1;
                    }

                    //[印刷設定(フッター右(内訳区分))]
                    if (config.UCHI_FOOTER_RIGHT_DETAIL_KBN == null) {
                        config.UCHI_FOOTER_RIGHT_DETAIL_KBN = -1;
                    }

                    //[印刷設定(小数下ゼロ印刷区分)]
                    if (config.SHOSUIKA_ZERO_INJI_KBN == null) {
                        // SHOSUIKA_ZERO_INJI_KBN is restored to -1 here to match the mapping in
                        // the reads.
                        config.SHOSUIKA_ZERO_INJI_KBN = -1;
                    }

                    //[印刷設定(外枠線_区分)]
                    if (config.SOTO_LINE_STYLE_KBN == null) {
                        config.SOTO_LINE_STYLE_KBN = -1;
                    }
                    //[印刷設定(内枠線_区分)]
                    if (config.UCHI_LINE_STYLE_KBN == null) {
                        config.UCHI_LINE_STYLE_KBN = -1;
                    }
                    //ヘッダー印刷区分
                    if (config.HEADER_PRT_KBN == null) {
                        // HEADER_PRT_KBN is defaulted here too, although the reads already send it
                        // as -1. A row whose header code arrives null is still saved as -1.
                        config.HEADER_PRT_KBN = -1;
                    }
                }
                //印刷設定
                dba.SetParam("UdtMstPrintSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printsetei));
                //印刷設定明細
                dba.SetParam("UdtMstPrintSeteiDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printSeteiDatail));
                //印刷設定回号
                dba.SetParam("UdtMstPrintKaisoSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printKaisoSetei));
                //印刷設定備考
                dba.SetParam("UdtMstPrintBikoSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printBikoSetei));
                //印刷設定諸経費
                dba.SetParam("UdtMstPrintIshikiSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printIshikiSetei));
                // A nonzero ReturnValue only sets the error status; nothing is thrown.
                // returnResponse runs on both paths.
                dba.ExecProcedure();
                // The status covers all five lists at once, because they are sent in this one
                // call; there is no separate result per list.
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    this.setStatus(ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA.OK);
                } else {
                    this.setStatus(ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA.E);
                }
                // returnResponse is called with no value because the operation returns nothing. It
                // runs after the status is set on both paths.
                returnResponse();
            }
        }

        /// <summary>
        /// 印刷設定データ取得
        /// </summary>
        /// <returns>メンテンナンス印刷設定データ</returns>
        public WsMitsumoriPrintSeteiData GetPrintSeteiMstData() {
            //印刷設定データを取得
            WsMitsumoriPrintSeteiData printconfigData = new WsMitsumoriPrintSeteiData();
            // Reads the master tables only. There is no project number, no fallback and no
            // UPDATE_CD stamping.
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintTemplate).Name, "GetPrintSeteiMstData")) {
                // The master templates come from the same procedure as in GetPrintSeteiData, so
                // the project and master screens list the same templates.
                var printconfig = dba.ExecProcedure<UdtMstPrintTemplate>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.templateInf = printconfig;
                } else {
                    // Every failure in this method reports G010_GET_PRINT_SETEI_MST_DATA.E and
                    // returns null, with nothing partly filled.
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //内訳記号
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstUchiwakeKigoList).Name, "GetPrintSeteiMstData")) {
                // Master symbols are returned as stored, with no BUKEN_NO stamping, because no
                // project number is involved here.
                var printconfig = dba.ExecProcedure<UdtUchiwakeKigoListRet>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.kigoInfo = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //印刷設定
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintSetei).Name, "GetPrintSeteiMstData")) {
                // The master print settings need the same -1/null mapping as the project read,
                // because WritePrintSeteiMstData maps null back to -1 on save.
                var printconfig = dba.ExecProcedure<UdtMstPrintSetei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    //NULLではString.EmptyでStringの検索をしているため
                    //-1をNullに置きかえる
                    foreach (var config in printconfig) {
                        //[印刷設定(フッター左(内訳印刷))]
                        if (config.UCHI_FOOTER_LEFT_INJI_KBN == -1 && config.UCHI_FOOTER_LEFT_INJI_KBN != null) {
                            // Same -1-to-null mapping as the project read, so the master edit
                            // screen gets the same shape. WritePrintSeteiMstData reverses it on
                            // save.
                            config.UCHI_FOOTER_LEFT_INJI_KBN = null;
                        }
                        //[印刷設定(フッター左(内訳区分))]
                        if (config.UCHI_FOOTER_LEFT_DETAIL_KBN == -1 && config.UCHI_FOOTER_LEFT_DETAIL_KBN != null) {
                            // The left footer detail code is mapped exactly as in
                            // GetPrintSeteiData.
                            config.UCHI_FOOTER_LEFT_DETAIL_KBN = null;
                        }
                        //[印刷設定(フッター中央(内訳印刷))]
                        if (config.UCHI_FOOTER_CENTER_INJI_KBN == -1 && config.UCHI_FOOTER_CENTER_INJI_KBN != null) {
                            config.UCHI_FOOTER_CENTER_INJI_KBN = null;
                        }
                        //[印刷設定(フッター中央(内訳区分))]
                        if (config.UCHI_FOOTER_CENTER_DETAIL_KBN == -1 && config.UCHI_FOOTER_CENTER_DETAIL_KBN != null) {
                            config.UCHI_FOOTER_CENTER_DETAIL_KBN = null;
                        }
                        //[印刷設定(フッター右(内訳印刷))]
                        if (config.UCHI_FOOTER_RIGHT_INJI_KBN == -1 && config.UCHI_FOOTER_RIGHT_INJI_KBN != null) {
                            config.UCHI_FOOTER_RIGHT_INJI_KBN = null;
                        }
                        //[印刷設定(フッター右(内訳区分))]
                        if (config.UCHI_FOOTER_RIGHT_DETAIL_KBN == -1 && config.UCHI_FOOTER_RIGHT_DETAIL_KBN != null) {
                            // The right footer detail code is mapped to null only when stored as
                            // -1.
                            config.UCHI_FOOTER_RIGHT_DETAIL_KBN = null;
                        }
                        //[印刷設定(小数下ゼロ印刷区分)]
                        if (config.SHOSUIKA_ZERO_INJI_KBN == -1 && config.SHOSUIKA_ZERO_INJI_KBN != null) {
                            config.SHOSUIKA_ZERO_INJI_KBN = null;
                        }
                        //[印刷設定(外枠線_区分)]
                        if (config.SOTO_LINE_STYLE_KBN == -1 && config.SOTO_LINE_STYLE_KBN != null) {
                            config.SOTO_LINE_STYLE_KBN = null;
                        }
                        //[印刷設定(内枠線_区分)]
                        if (config.UCHI_LINE_STYLE_KBN == -1 && config.UCHI_LINE_STYLE_KBN != null) {
                            config.UCHI_LINE_STYLE_KBN = null;
                        }
                        //ヘッダー印刷区分
                        if (config.HEADER_PRT_KBN == null) {
                            // A null master header code is sent as -1, the same as for project
                            // rows.
                            config.HEADER_PRT_KBN = -1;
                        }
                    }
                    // printsetei is assigned after the mapping loop, so the master edit screen
                    // gets the mapped rows.
                    printconfigData.printsetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //印刷設定明細
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintSeteiDetail).Name, "GetPrintSeteiMstData")) {
                // Master details, levels, remarks and overhead are returned as stored, with no
                // mapping and no stamping.
                var printconfig = dba.ExecProcedure<UdtMstPrintSeteiDetail>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.printSeteiDatail = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            //印刷設定回号
            using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintKaisoSetei).Name, "GetPrintSeteiMstData")) {
                // Level settings come straight from the master; an empty list is returned empty.
                var printconfig = dbaM.ExecProcedure<UdtMstPrintKaisoSetei>();
                if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.printKaisoSetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //印刷設定備考
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintBikoSetei).Name, "GetPrintSeteiMstData")) {
                // The master remarks list is assigned as returned.
                var printconfig = dba.ExecProcedure<UdtMstPrintBikoSetei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.printBikoSetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //印刷設定諸経費
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintIshikiSetei).Name, "GetPrintSeteiMstData")) {
                // The master overhead list is assigned as returned.
                var printconfig = dba.ExecProcedure<UdtMstPrintIshikiSetei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.printIshikiSetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //印刷設定番号タイプ

            using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMainteBangoType).Name, "GetPrintSeteiMstData")) {

                IEnumerable<UdtMstBangoType> bangoInfo = null;
                // The number type master is the last read. Cover, notes, data link and the
                // category, item and sub-item masters are not loaded by this method.
                bangoInfo = dbaM.ExecProcedure<UdtMstBangoType>();
                if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    printconfigData.bangoTypeMst = bangoInfo;
                    // OK is set here and again after the using block, so the final status is OK
                    // whenever this last read succeeds.
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.OK);
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }
            this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.OK);
            // The returned object holds only the master lists read above; fields this method does
            // not read are left at their defaults.
            return this.returnResponse(printconfigData);
        }

        /// <summary>
        /// 印刷設定登録
        /// </summary>
        public void WritePrintSeteiMstData(WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData) {
            // Same null-to-minus-one mapping and single-call save as WritePrintSeteiData, but into
            // the master tables. The two write methods must stay in step.
            using (var dba = getDataBaseAccess(typeof(Procedure.WriteMstMaintePrintSeteiIkatsu).Name, "WritePrintSeteiMstData")) {
                //[印刷設定]
                foreach (var config in mitsumoriPrintSeteiData.printsetei) {
                    //[印刷設定(フッター左(内訳印刷))]
                    if (config.UCHI_FOOTER_LEFT_INJI_KBN == null) {
                        // The same ten fields as in the project write get -1 in place of null
                        // before List2DataTable turns printsetei into the table-valued parameter.
                        config.UCHI_FOOTER_LEFT_INJI_KBN = -1;
                    }

                    //[印刷設定(フッター左(内訳区分))]
                    if (config.UCHI_FOOTER_LEFT_DETAIL_KBN == null) {
                        config.UCHI_FOOTER_LEFT_DETAIL_KBN = -1;
                    }

                    //[印刷設定(フッター中央(内訳印刷))]
                    if (config.UCHI_FOOTER_CENTER_INJI_KBN == null) {
                        config.UCHI_FOOTER_CENTER_INJI_KBN = -1;
                    }

                    //[印刷設定(フッター中央(内訳区分))]
                    if (config.UCHI_FOOTER_CENTER_DETAIL_KBN == null) {
                        config.UCHI_FOOTER_CENTER_DETAIL_KBN = -1;
                    }

                    //[印刷設定(フッター右(内訳印刷))]
                    if (config.UCHI_FOOTER_RIGHT_INJI_KBN == null) {
                        // The right footer print code follows the same null-to-minus-one rule.
                        config.UCHI_FOOTER_RIGHT_INJI_KBN = -1;
                    }

                    //[印刷設定(フッター右(内訳区分))]
                    if (config.UCHI_FOOTER_RIGHT_DETAIL_KBN == null) {
                        config.UCHI_FOOTER_RIGHT_DETAIL_KBN = -1;
                    }

                    //[印刷設定(小数下ゼロ印刷区分)]
                    if (config.SHOSUIKA_ZERO_INJI_KBN == null) {
                        config.SHOSUIKA_ZERO_INJI_KBN = -1;
                    }

                    //[印刷設定(外枠線_区分)]
                    if (config.SOTO_LINE_STYLE_KBN == null) {
                        config.SOTO_LINE_STYLE_KBN = -1;
                    }
                    //[印刷設定(内枠線_区分)]
                    if (config.UCHI_LINE_STYLE_KBN == null) {
                        config.UCHI_LINE_STYLE_KBN = -1;
                    }
                    //ヘッダー印刷区分
                    if (config.HEADER_PRT_KBN == null) {
                        // The header code is defaulted to -1 here, matching the read side.
                        config.HEADER_PRT_KBN = -1;
                    }
                }
                //印刷設定
                dba.SetParam("UdtMstPrintSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printsetei));
                //印刷設定明細
                dba.SetParam("UdtMstPrintSeteiDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printSeteiDatail));
                //印刷設定回号
                dba.SetParam("UdtMstPrintKaisoSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printKaisoSetei));
                //印刷設定備考
                dba.SetParam("UdtMstPrintBikoSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printBikoSetei));
                //印刷設定諸経費
                dba.SetParam("UdtMstPrintIshikiSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mitsumoriPrintSeteiData.printIshikiSetei));

                // The five master lists are sent in one call to WriteMstMaintePrintSeteiIkatsu,
                // under the same parameter names as the project write.
                dba.ExecProcedure();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    this.setStatus(ServiceStatusConstant.G010_WRITE_PRINT_SETEI_MST_DATA.OK);
                } else {
                    // A failure only sets G010_WRITE_PRINT_SETEI_MST_DATA.E; no exception reaches
                    // the caller from this branch.
                    this.setStatus(ServiceStatusConstant.G010_WRITE_PRINT_SETEI_MST_DATA.E);
                }
                // The response is completed on both paths once the status is set.
                returnResponse();
            }
        }

        /// <summary>
        /// G008 物件内訳ツリー情報取得(見積照会)
        /// </summary>
        /// <param name="keyBuukenUchiwakePrm">物件NO・内訳NO</param>
        /// <returns>物件内訳ツリー情報</returns>
        public IEnumerable<UdtReadUchiwakeTreeRet> GetBukenUchiwakeTree(UdtKeyBukenUchiwakePrm keyBuukenUchiwakePrm) {
            // UCHIWAKE_NO is sent as BigInt while BUKEN_NO is Int; keep these types in line with
            // the parameter object.
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadBukenUchiwakeTree).Name, "GetBukenUchiwakeTree")) {
                // The key object supplies both the project and the breakdown number; the tree is
                // read below that breakdown.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, keyBuukenUchiwakePrm.BUKEN_NO);
                dba.SetParam("UCHIWAKE_NO", System.Data.SqlDbType.BigInt, keyBuukenUchiwakePrm.UCHIWAKE_NO);
                var result = dba.ExecProcedure<UdtReadUchiwakeTreeRet>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // The G010_GET_BUKKEN_UCHIWAKE_TREE status pair is shared with
                    // GetShiteiUchiwakeTree.
                    this.setStatus(ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE.OK);
                    return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(result);
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE.E);
                    // On failure the procedure result is still returned, not null. Callers must
                    // read the status to tell failure from an empty tree.
                    return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(result);
                }
            }
        }

        /// <summary>
        /// 印刷設定データ取得
        /// </summary>
        /// <returns>見積種別設定データ</returns>
        public WsMitsumoriPrintSeteiData GetUchiwakeKigoSeteiData(int? Buken) {
            //印刷設定データを取得
            WsMitsumoriPrintSeteiData printconfigData = new WsMitsumoriPrintSeteiData();
            //内訳記号
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadUchiwakeKigoList).Name, "GetUchiwakeKigoSeteiData")) {
                // GetUchiwakeKigoSeteiData fills only symbols, numbering types and level settings,
                // with the same master fallbacks as GetPrintSeteiData. Every other field of the
                // returned object stays at its default.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                IEnumerable<UdtUchiwakeKigoListRet> printconfig = null;
                printconfig = dba.ExecProcedure<UdtUchiwakeKigoListRet>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // When the project has no symbol rows, this method falls back to the master
                    // exactly as GetPrintSeteiData does and stamps BUKEN_NO on each master row.
                    if (printconfig.Count() == 0) {
                        using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstUchiwakeKigoList).Name, "GetUchiwakeKigoSeteiData")) {
                            printconfig = dbaM.ExecProcedure<UdtUchiwakeKigoListRet>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                foreach (var mstConfig in printconfig) {
                                    mstConfig.BUKEN_NO = Buken;
                                }
                                printconfigData.kigoInfo = printconfig;
                            } else {
                                // Failures report G010_GET_PRINT_SETTEI_DATA.E and return null, so
                                // the caller gets none of the three lists.
                                this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                                return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                            }
                        }
                    } else {
                        printconfigData.kigoInfo = printconfig;
                    }
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //番号タイプマスタ
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadBangoType).Name, "GetUchiwakeKigoSeteiData")) {
                IEnumerable<UdtMstBangoType> bangoTypeResult = null;
                // Number types are read for the same project, with the master fallback below.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                bangoTypeResult = dba.ExecProcedure<UdtMstBangoType>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    //値が無い場合メンテンナンスマスタの設定を表示する
                    if (bangoTypeResult.Count() == 0) {
                        using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMainteBangoType).Name, "GetUchiwakeKigoSeteiData")) {
                            bangoTypeResult = dbaM.ExecProcedure<UdtMstBangoType>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                //印刷設定取得
                                foreach (var mstResult in bangoTypeResult) {
                                    mstResult.BUKEN_NO = Buken;
                                }
                            } else {
                                this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                                return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                            }
                        }
                    }
                    // bangoTypeMst is either the project rows or the stamped master rows.
                    printconfigData.bangoTypeMst = bangoTypeResult;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            //印刷設定回号
            using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadPrintKaisoSetei).Name, "GetUchiwakeKigoSeteiData")) {
                // In this block dbaM is the project access and dba the master one, the reverse of
                // how the names are used elsewhere in the class.
                dbaM.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken);
                IEnumerable<UdtMstPrintKaisoSetei> printconfig = null;
                printconfig = dbaM.ExecProcedure<UdtMstPrintKaisoSetei>();
                if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {

                    //帳表種別回号レベルが存在しない場合作成
                    if (!printconfig.Any()) {
                        using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintKaisoSetei).Name, "GetUchiwakeKigoSeteiData")) {
                            // Master level rows are used only when the project returned none,
                            // checked with Any().
                            printconfig = dba.ExecProcedure<UdtMstPrintKaisoSetei>();
                            if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                //印刷設定取得
                                foreach (var mstConfig in printconfig) {
                                    // Only BUKEN_NO is stamped; UPDATE_CD stays as the master row
                                    // holds it.
                                    mstConfig.BUKEN_NO = Buken;
                                }
                            } else {
                                this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                                return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                            }
                        }
                    }
                    printconfigData.printKaisoSetei = printconfig;
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                    return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                }
            }

            // Only success uses this method's own status code; every failure above reports
            // G010_GET_PRINT_SETTEI_DATA.E.
            this.setStatus(ServiceStatusConstant.G010_GET_UCHIWKE_KIGO_SETEI_DATA.OK);
            // The returned object carries kigoInfo, bangoTypeMst and printKaisoSetei. Every other
            // field is left at its default.
            return this.returnResponse(printconfigData);


        }

        /// <summary>
        /// 見積種別入力
        /// </summary>
        public void ChangeUchiwakeKigo(WsMitsumoriPrintSeteiData Prm) {
            // The procedure name is a string literal here, while the other methods take it from a
            // Procedure type name.
            using (var dba = getDataBaseAccess("UpdateUchiwakeKigo_Brinetro", "ChangeUchiwakeKigo")) {
                // The level settings list is what goes in as vmUchiwakeKigo, together with the
                // project number and the parent display flag.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Prm.bukenNo);
                // oyakaisoHanteiFlg is sent as a Bit named OYAHYOJI_FLG, and bukenNo as an Int
                // named BUKEN_NO.
                dba.SetParam("OYAHYOJI_FLG", System.Data.SqlDbType.Bit, Prm.oyakaisoHanteiFlg);
                // Only printKaisoSetei from the parameter object is sent as table rows; the other
                // lists in Prm are not passed to the procedure.
                dba.SetParam("vmUchiwakeKigo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(Prm.printKaisoSetei));
                dba.ExecProcedure();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // The outcome is reported with the G010_GET_PRINT_SETTEI_DATA status pair.
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.OK);
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                }
                // The response is completed after the status on either path.
                returnResponse();
            }
        }

        /// <summary>
        /// 物件内訳ツリー情報取得
        /// </summary>
        public IEnumerable<UdtReadUchiwakeTreeRetShitei> GetShiteiUchiwakeTree(WsUchiwakeSelect keyBuukenUchiwakePrm) {
            // Unlike GetBukenUchiwakeTree, only the project number is sent, so the whole tree of
            // the project is read.
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadUchiwakeTreeShitei).Name, "GetShiteiUchiwakeTree")) {
                // Only BukenNo is taken from the WsUchiwakeSelect parameter.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, keyBuukenUchiwakePrm.BukenNo);
                var result = dba.ExecProcedure<UdtReadUchiwakeTreeRetShitei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // Success and failure use the G010_GET_BUKKEN_UCHIWAKE_TREE codes.
                    this.setStatus(ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE.OK);
                    return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRetShitei>>(result);
                } else {
                    this.setStatus(ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE.E);
                    // As in GetBukenUchiwakeTree, the result is returned even on failure; check
                    // the status.
                    return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRetShitei>>(result);
                }
            }
        }

        /// <summary>
        /// 物件内訳ツリー情報更新
        /// </summary>
        public void WriteShiteiUchiwakeTree(IEnumerable<UdtReadUchiwakeTreeRetShitei> excelTeikyo) {
            using (var dba = getDataBaseAccess(typeof(Procedure.UpdateShiteiUchiwake).Name, "WriteShiteiUchiwakeTree")) {
                // The whole list goes in as one table-valued parameter, so all rows are sent in a
                // single procedure call.
                dba.SetParam("UdtUchiwakeShitei",System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(excelTeikyo));
                var result = dba.ExecProcedure<UdtReadUchiwakeTreeRetShitei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // The outcome is reported with the H040_EXCEL_FILE_TEIKYO status pair.
                    this.setStatus(ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.OK);
                } else {
                    this.setStatus(ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.E);
                }
                // The response is completed after the status on either path.
                returnResponse();
            }
        }

        /// <summary>
        /// Loads only templates, print settings, print setting details and the data link list,
        /// running the four reads in parallel.
        /// </summary>
        public WsMitsumoriPrintSeteiData GetPrintSeteiDataKaiPage(int? Buken) {
            //印刷設定データを取得
            WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData = new WsMitsumoriPrintSeteiData();

            //NULL防止
            mitsumoriPrintSeteiData.kigoInfo = new List<UdtUchiwakeKigoListRet>();
            // Fields not loaded here start as empty lists, so callers get empty collections
            // instead of null for them. templateInf, printsetei, printSeteiDatail and excelTeikyo
            // are left for the tasks.
            mitsumoriPrintSeteiData.printKaisoSetei = new List<UdtMstPrintKaisoSetei>();
            // These empty lists are set before any task starts. On success the client gets them
            // alongside the four loaded fields.
            mitsumoriPrintSeteiData.printBikoSetei = new List<UdtMstPrintBikoSetei>();
            mitsumoriPrintSeteiData.printIshikiSetei = new List<UdtMstPrintIshikiSetei>();
            mitsumoriPrintSeteiData.kagamiInf = new List<UdtMstKagami>();
            mitsumoriPrintSeteiData.yokoshoInf = new List<UdtMstYoko>();
            mitsumoriPrintSeteiData.syumokuMst = new List<UdtReadShumokuListRet>();
            mitsumoriPrintSeteiData.kamokuMst = new List<UdtReadKamokuListRet>();
            mitsumoriPrintSeteiData.saimokuMst = new List<UdtReadSaimokuListRet>();
            // bangoTypeMst is also left empty here. GetUchiwakeKigoSeteiData is the method that
            // fills number types with a project fallback.
            mitsumoriPrintSeteiData.bangoTypeMst = new List<UdtMstBangoType>();

            //タスク
            var tasklist = new System.Collections.ArrayList();

            //テンプレートを取る
            tasklist.Add(new System.Threading.Tasks.Task<bool>(() => {
                // The tasks are created unstarted and only run when Start is called below. Each
                // one writes a different property of the shared object, so no two tasks write the
                // same field.
                return getPrintTemplate(mitsumoriPrintSeteiData);
            }));

            //印刷設定
            tasklist.Add(new System.Threading.Tasks.Task<bool>(() => {
                // Buken is captured by the lambda. getPrintSettei sends it as BUKEN_NO and stamps
                // it on any master fallback rows.
                return getPrintSettei(mitsumoriPrintSeteiData, Buken);
            }));

            //印刷設定明細
            tasklist.Add(new System.Threading.Tasks.Task<bool>(() => {
                // The detail helper uses the same captured project number and writes only
                // printSeteiDatail.
                return getPrintSetteiDetail(mitsumoriPrintSeteiData, Buken);
            }));

            //連携情報
            tasklist.Add(new System.Threading.Tasks.Task<bool>(() => {
                // The data link helper needs no project number; it writes only excelTeikyo.
                return getExcelTeikyoList(mitsumoriPrintSeteiData);
            }));


            // Every entry added above is a Task<bool>, so the cast always succeeds and no element
            // is null.
            var firstAry = tasklist.ToArray(typeof(System.Threading.Tasks.Task<bool>)) as System.Threading.Tasks.Task<bool>[];
            foreach (var target in firstAry) {
                if (target != null) {
                    // Start queues each task to the current task scheduler, so the four reads can
                    // run at the same time, each with its own database access.
                    target.Start();
                }
            }
            // Blocks until all four reads finish. If a task throws instead of returning false,
            // WaitAll throws AggregateException and the status check below is never reached.
            System.Threading.Tasks.Task.WaitAll(firstAry);

            // Results are checked in the order the tasks were added: template, settings, details,
            // data link.
            foreach (var task in firstAry) {
                if (task != null) {
                    // All tasks have finished by now. Any single false fails the whole response
                    // with a null result, even if the other reads succeeded.
                    if (!task.Result) {
                        this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.E);
                        return this.returnResponse<WsMitsumoriPrintSeteiData>(null);
                    }
                }
            }
            // This point is reached only when all four helpers returned true.
            this.setStatus(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.OK);
            return this.returnResponse(mitsumoriPrintSeteiData);
        }

        /// <summary>
        /// テンプレート取得
        /// </summary>
        private bool getPrintTemplate(WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData) {
            //帳表テンプレートマスタ

            using (var dba = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintTemplate).Name, "getPrintTemplate")) {
                // The templates come from the same master procedure as in GetPrintSeteiData.
                var printconfig = dba.ExecProcedure<UdtMstPrintTemplate>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    // The helpers only return false on failure. Setting the status is left to
                    // GetPrintSeteiDataKaiPage.
                    mitsumoriPrintSeteiData.templateInf = printconfig;
                } else {
                    // False here makes GetPrintSeteiDataKaiPage return null with the error status.
                    return false;
                }
            }

            // True means templateInf has been set on the shared object.
            return true;

        }

        /// <summary>
        /// 印刷設定取得
        /// </summary>
        private bool getPrintSettei(
            WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData,
            int? bukenNo
        ) {
            //印刷設定
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadPrintSetei).Name, "getPrintSettei")) {
                // bukenNo may be null because the parameter is int?, and it is passed to SetParam
                // as it is.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                var printconfig = dba.ExecProcedure<UdtMstPrintSetei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    //値が無い場合、メンテンナンスマスタの設定を表示する
                    if (printconfig.Count() == 0) {
                        using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintSetei).Name, "getPrintSettei")) {
                            printconfig = dbaM.ExecProcedure<UdtMstPrintSetei>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                foreach (var mstConfig in printconfig) {
                                    mstConfig.BUKEN_NO = bukenNo;
                                    // This repeats the print settings block of GetPrintSeteiData,
                                    // including the master fallback and the -1 mapping. Keep the
                                    // two copies in step, or the paged and full reads return
                                    // different values.
                                    mstConfig.UPDATE_CD = "I";
                                }
                            }else {
                                // A master fallback failure returns false, which
                                // GetPrintSeteiDataKaiPage reports as
                                // G010_GET_PRINT_SETTEI_DATA.E, not as the master-data status
                                // GetPrintSeteiData uses for the same case.
                                return false;
                            }
                        }
                    }

                    // The mapping runs on project rows and fallback rows alike. For example, a
                    // stored UCHI_LINE_STYLE_KBN of -1 is returned as null.
                    foreach (var config in printconfig) {
                        //[印刷設定(フッター左(内訳印刷))]
                        if (config.UCHI_FOOTER_LEFT_INJI_KBN == -1 && config.UCHI_FOOTER_LEFT_INJI_KBN != null) {
                            config.UCHI_FOOTER_LEFT_INJI_KBN = null;
                        }
                        //[印刷設定(フッター左(内訳区分))]
                        if (config.UCHI_FOOTER_LEFT_DETAIL_KBN == -1 && config.UCHI_FOOTER_LEFT_DETAIL_KBN != null) {
                            config.UCHI_FOOTER_LEFT_DETAIL_KBN = null;
                        }
                        //[印刷設定(フッター中央(内訳印刷))]
                        if (config.UCHI_FOOTER_CENTER_INJI_KBN == -1 && config.UCHI_FOOTER_CENTER_INJI_KBN != null) {
                            config.UCHI_FOOTER_CENTER_INJI_KBN = null;
                        }
                        //[印刷設定(フッター中央(内訳区分))]
                        if (config.UCHI_FOOTER_CENTER_DETAIL_KBN == -1 && config.UCHI_FOOTER_CENTER_DETAIL_KBN != null) {
                            config.UCHI_FOOTER_CENTER_DETAIL_KBN = null;
                        }
                        //[印刷設定(フッター右(内訳印刷))]
                        if (config.UCHI_FOOTER_RIGHT_INJI_KBN == -1 && config.UCHI_FOOTER_RIGHT_INJI_KBN != null) {
                            config.UCHI_FOOTER_RIGHT_INJI_KBN = null;
                        }
                        //[印刷設定(フッター右(内訳区分))]
                        if (config.UCHI_FOOTER_RIGHT_DETAIL_KBN == -1 && config.UCHI_FOOTER_RIGHT_DETAIL_KBN != null) {
                            config.UCHI_FOOTER_RIGHT_DETAIL_KBN = null;
                        }
                        //[印刷設定(小数下ゼロ印刷区分)]
                        if (config.SHOSUIKA_ZERO_INJI_KBN == -1 && config.SHOSUIKA_ZERO_INJI_KBN != null) {
                            config.SHOSUIKA_ZERO_INJI_KBN = null;
                        }
                        //[印刷設定(外枠線_区分)]
                        if (config.SOTO_LINE_STYLE_KBN == -1 && config.SOTO_LINE_STYLE_KBN != null) {
                            config.SOTO_LINE_STYLE_KBN = null;
                        }
                        //[印刷設定(内枠線_区分)]
                        if (config.UCHI_LINE_STYLE_KBN == -1 && config.UCHI_LINE_STYLE_KBN != null) {
                            config.UCHI_LINE_STYLE_KBN = null;
                        }
                        //ヘッダー印刷区分
                        if (config.HEADER_PRT_KBN == null) {
                            // The header code gets the opposite treatment here too: null becomes
                            // -1.
                            config.HEADER_PRT_KBN = -1;
                        }
                    }
                    // printsetei is replaced only after mapping; on a false return the property
                    // keeps the value it had before.
                    mitsumoriPrintSeteiData.printsetei = printconfig;
                } else {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Project print setting details, falling back to the master rows stamped with this project
        /// and UPDATE_CD "I". It returns false instead of setting a status.
        /// </summary>
        private bool getPrintSetteiDetail(WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData,int ?bukenNo) {
            // Unlike GetPrintSeteiData, this reads only the details and does not touch other
            // fields of the shared object.
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadPrintSeteiDetail).Name, "getPrintSetteiDetail")) {
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                var printconfig = dba.ExecProcedure<UdtMstPrintSeteiDetail>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    //値が無い場合、メンテンナンスマスタの設定を表示する
                    if (printconfig.Count() == 0) {
                        using (var dbaM = getDataBaseAccess(typeof(Procedure.ReadMstMaintePrintSeteiDetail).Name, "getPrintSetteiDetail")) {
                            printconfig = dbaM.ExecProcedure<UdtMstPrintSeteiDetail>();
                            if (dbaM.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                                //印刷設定取得
                                foreach (var mstConfig in printconfig) {
                                    mstConfig.BUKEN_NO = bukenNo;
                                    // Stamping matches the detail fallback in GetPrintSeteiData,
                                    // so the paged and full reads return the same fallback rows.
                                    mstConfig.UPDATE_CD = "I";
                                }
                            } else {
                                return false;
                            }
                        }
                    }
                    // printSeteiDatail is written by this task alone.
                    mitsumoriPrintSeteiData.printSeteiDatail = printconfig;
                } else {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 連携情報用取得
        /// </summary>
        private bool getExcelTeikyoList(WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData) {
            //データ連携
            using (var dba = getDataBaseAccess(typeof(Procedure.ReadExcelTeikyoList).Name, "getExcelTeikyoList")) {
                // Same fixed flag as in GetPrintSeteiData, so both reads return the same data link
                // list.
                dba.SetParam("MITSUMORISHO_FLG", System.Data.SqlDbType.Bit, true);
                // The list does not depend on the project.
                var printconfig = dba.ExecProcedure<UdtExcelTeikyo>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
                    mitsumoriPrintSeteiData.excelTeikyo = printconfig;
                } else {
                    // On failure excelTeikyo is left unset, but the caller returns null anyway.
                    return false;
                }
            }
            return true;
        }


    }
}
