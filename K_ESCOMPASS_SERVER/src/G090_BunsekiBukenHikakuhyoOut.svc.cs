/*
 * Exposes the comparison-table analysis operations of the service, each as a thin wrapper around
 * one stored procedure call. Every method opens a database access object with getDataBaseAccess
 * inside a using block and binds its inputs: single keys as Int parameters, collections as one
 * structured (table-valued) parameter built with List2DataTable. It then runs ExecProcedure<T>,
 * maps the procedure's return value to a status with setStatus, and hands the rows to
 * returnResponse after the access object is disposed. Reads and writes alike draw their statuses
 * from the G090_WRITE_BUNSEKI_SUBJECT group, and setStatus is always called before returnResponse.
 */
namespace K_ESCOMPASS_SERVER
{
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.Utility;
    using K_ESCOMPASS_SERVER.Base;
    using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
    using SYMETEC_COMMON_LIB.Utility;
    using SYMETEC_SERVER_LIB.Constant;
    using SYMETEC_SERVER_LIB.DataBase;
    using SYMETEC_SERVER_LIB.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Implements IG090_BunsekiBukenHikakuhyoOut on top of KServiceBase, which supplies
    /// getDataBaseAccess, setStatus and returnResponse. The class declares no fields of its own, so
    /// calls share no state here beyond what the base class keeps.
    /// </summary>
    public class G090_BunsekiBukenHikakuhyoOut : KServiceBase, IG090_BunsekiBukenHikakuhyoOut
    {
        #region IG090_BunsekiBukenHikakuhyoOut メンバ

        /// <summary>
        /// 分析パラメータ読込
        /// </summary>
        /// <param name="bunsekiQuery">分析パラメータ</param>
        /// <returns>Object UdtBunsekiParam</returns>
        public IEnumerable<UdtBunsekiParam> ReadBunsekiParam(UdtBunsekiParam bunsekiQuery)
        {
            // Declared outside the using block so the rows can still be returned after the access
            // object is disposed.
            IEnumerable<UdtBunsekiParam> rt = null;
            // The first two arguments here are both the method name; in some other methods below
            // the first argument differs from the second.
            using (var procedureObj = this.getDataBaseAccess("ReadBunsekiParam", "ReadBunsekiParam", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // パラメーター
                procedureObj.SetParam("BUKEN_NO", SqlDbType.Int, bunsekiQuery.BUKEN_NO);
                // BUKEN_NO and MOTO_TEI_KBN together select the rows; both are sent as Int.
                procedureObj.SetParam("MOTO_TEI_KBN", SqlDbType.Int, bunsekiQuery.MOTO_TEI_KBN);

                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtBunsekiParam>();
                // The return value is read only after ExecProcedure has run, so it reflects that
                // call.
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                // Only a NORMAL return counts as success. Any other value gives ERR_NODATA, but rt
                // is still passed on as it came back and is not cleared to null.
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            // An empty result with a NORMAL return still gets the NORMAL status, because row count
            // is not checked here.
            return this.returnResponse<IEnumerable<UdtBunsekiParam>>(rt);
        }
        /// <summary>パラメータ更新
        /// </summary>
        /// <param name="data">パラメータ</param>
        /// <returns>IEnumerable<UdtBunsekiParam></returns>
        public IEnumerable<UdtBunsekiParam> WriteBunsekiParam(IEnumerable<UdtBunsekiParam> data)
        {
            // Whatever rows the procedure sends back after the write become the result.
            IEnumerable<UdtBunsekiParam> rt = null;
            // The whole input collection is sent in a single procedure call rather than one call
            // per item.
            using (var procedureObj = this.getDataBaseAccess("WriteBunsekiParam", "WriteBunsekiParam", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // パラメーター
                procedureObj.SetParam("UdtBunsekiParam", SqlDbType.Structured, data.List2DataTable());

                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtBunsekiParam>();
                // A failed write is reported with the same ERR_NODATA status the read methods use.
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            return this.returnResponse<IEnumerable<UdtBunsekiParam>>(rt);
        }
        /// <summary>パラメータ表SU読込み
        /// </summary>
        /// <param name="bunsekiQuery">分析パラメータ</param>
        /// <returns>Object UdtBunsekiParam</returns>
        public IEnumerable<UdtBunsekiParam> ReadForParamHyoSU(UdtBunsekiParam bunsekiQuery)
        {
            IEnumerable<UdtBunsekiParam> rt = null;
            // The first argument is the Name of the ReadForParamHyoSU type, not a string literal,
            // so renaming that type changes the value passed.
            using (var procedureObj = this.getDataBaseAccess(typeof(ReadForParamHyoSU).Name, "ReadForParamHyoSU", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // パラメーター
                procedureObj.SetParam("BUKEN_NO", SqlDbType.Int, bunsekiQuery.BUKEN_NO);
                // Takes the same two keys as ReadBunsekiParam and maps to the same row type. Only
                // the procedure reached through the access object differs.
                procedureObj.SetParam("MOTO_TEI_KBN", SqlDbType.Int, bunsekiQuery.MOTO_TEI_KBN);

                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtBunsekiParam>();
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    // As in the other list reads, a non-NORMAL return still lets rt through to
                    // returnResponse.
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            return this.returnResponse<IEnumerable<UdtBunsekiParam>>(rt);
        }

        /// <summary>
        /// 概要分析情報取得
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        /// <returns>Object UdtGaiyoBunsekiJoho</returns>
        public IEnumerable<UdtGaiyoBunsekiJoho> GetGaiyoBunseki(IEnumerable<UdtIOProjectBukenInf> bukenInf)
        {
            IEnumerable<UdtGaiyoBunsekiJoho> rt = null;

            // The first argument comes from the ReadGaiyoBunsekiHikakuJoho type's Name and does
            // not match this method's name; the second argument does.
            using (var procedureObj = this.getDataBaseAccess(typeof(ReadGaiyoBunsekiHikakuJoho).Name, "GetGaiyoBunseki", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // Every supplied item becomes one row of the structured parameter, so several
                // items are handled in one call.
                procedureObj.SetParam("UdtIOProjectBukenInf", SqlDbType.Structured, bukenInf.List2DataTable());
                // CALC_KBN is fixed at 0 here, so callers of this method cannot choose another
                // value.
                procedureObj.SetParam("CALC_KBN", SqlDbType.Int, 0);

                // The input rows and the output rows are different types. The returned sequence is
                // not matched to the input count here.
                rt = procedureObj.ExecProcedure<UdtGaiyoBunsekiJoho>();
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            return this.returnResponse<IEnumerable<UdtGaiyoBunsekiJoho>>(rt);
        }

        /// <summary>ひな型比較表　分析対象情報登録
        /// </summary>
        /// <param name="bukens">U_分析対象案件情報</param>
        /// <returns>Object U_分析対象案件情報</returns>
        public UdtIOBunsekiSubject WriteBunsekiSubject(UdtIOBunsekiSubject bukens)
        {
            using (var procedureObj = this.getDataBaseAccess("WriteBunsekiSubject", "WriteBunsekiSubject", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // Wraps the single object in a one-element array so it can go through
                // List2DataTable as a one-row structured parameter.
                var udtParam = new[] { bukens };
                procedureObj.SetParam("UdtIOBunsekiSubject", SqlDbType.Structured, udtParam.List2DataTable());

                // The returned rows are only used when BUKEN_NO is missing on input; otherwise the
                // input object is echoed back.
                var rt = procedureObj.ExecProcedure<UdtIOBunsekiSubject>();
                // A missing BUKEN_NO takes the branch that expects the procedure to return the
                // stored row. For example, NORMAL with 1 row gives that row, while NORMAL with 0
                // or 2 rows gives ERR_UPDATECLASHING and null.
                if (!bukens.BUKEN_NO.HasValue)
                {
                    if (procedureObj.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // Exactly one row is required; any other count is treated like a failed
                        // return.
                        if (rt.Count() == 1)
                        {
                            this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                            return this.returnResponse(rt.First());
                        }
                        else
                        {
                            // Here, and in the two branches below, failure maps to
                            // ERR_UPDATECLASHING rather than ERR_NODATA, unlike every other method
                            // in this class.
                            this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_UPDATECLASHING);
                            return this.returnResponse<UdtIOBunsekiSubject>(null);
                        }
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_UPDATECLASHING);
                        return this.returnResponse<UdtIOBunsekiSubject>(null);
                    }
                }
                else
                {
                    // With BUKEN_NO already set, only the return value decides the outcome, and no
                    // returned rows are read.
                    if (procedureObj.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                        // Returns the caller's own object unchanged, so nothing the procedure
                        // changed in the rows reaches the caller through this path.
                        return this.returnResponse(bukens);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_UPDATECLASHING);
                        return this.returnResponse<UdtIOBunsekiSubject>(null);
                    }
                }
            }
        }

        /// <summary>ひな型比較表 分析対象情報取得
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <returns>Object UdtIOBunsekiSubject</returns>
        public UdtIOBunsekiSubject ReadBunsekiSubject(UdtIOBunsekiSubject param)
        {
            using (var procedureObj = this.getDataBaseAccess("ReadBunsekiSubject", "ReadBunsekiSubject", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // Only BUKEN_NO from the parameter object is used; its other members are ignored.
                procedureObj.SetParam("BUKEN_NO", SqlDbType.Int, param.BUKEN_NO);
                var rt = procedureObj.ExecProcedure<UdtIOBunsekiSubject>();
                if (procedureObj.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // A NORMAL return with no rows is still reported as ERR_NODATA with a null
                    // result, so First below never runs on an empty sequence.
                    if (rt.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                        return this.returnResponse<UdtIOBunsekiSubject>(null);
                    }
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);

                }
                else
                {
                    // A non-NORMAL return gives null even if rows came back.
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                    return this.returnResponse<UdtIOBunsekiSubject>(null);
                }

                // Only reached on NORMAL with at least one row; if several rows come back, all but
                // the first are dropped.
                return this.returnResponse(rt.First());
            }
        }

        /// <summary>総経費およびRT参照分析情報取得
        /// </summary>
        /// <param name="bunsekiQuery">分析パラメータ</param>
        /// <returns>Object UdtTotalShokeihiAndRT</returns>
        public UdtTotalShokeihiAndRT ReadTotalShokeihiAndRT(UdtBunsekiParam bunsekiQuery)
        {
            // Declared outside the using block because the first row is taken after the access
            // object is disposed.
            IEnumerable<UdtTotalShokeihiAndRT> rt = null;
            // The first argument is the Name of the ReadTotalShokeihiAndRT type, which shares its
            // name with this method.
            using (var procedureObj = this.getDataBaseAccess(typeof(ReadTotalShokeihiAndRT).Name, "ReadTotalShokeihiAndRT", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // パラメーター
                procedureObj.SetParam("BUKEN_NO", SqlDbType.Int, bunsekiQuery.BUKEN_NO);
                procedureObj.SetParam("MOTO_TEI_KBN", SqlDbType.Int, bunsekiQuery.MOTO_TEI_KBN);

                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtTotalShokeihiAndRT>();
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Exactly one row means success. Zero rows, or two or more, give ERR_NODATA.
                    if (rt.Count() == 1)
                    {
                        this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            // FirstOrDefault yields null when no rows came back. With two or more rows the status
            // is ERR_NODATA, yet the first row is still returned.
            return this.returnResponse(rt.FirstOrDefault());
        }


        /// <summary>分析パラメータ定義インポート
        /// </summary>
        /// <param name="param">分析パラメータ定義</param>
        /// <returns>分析パラメータ定義</returns>
        public IEnumerable<UdtBunsekiMst> WriteMstBunsekiParam(IEnumerable<UdtBunsekiMst> param)
        {
            // The rows the procedure sends back after the import become the result.
            IEnumerable<UdtBunsekiMst> rt = null;
            // The definitions go in as one structured parameter named UdtBunsekiMst, so the whole
            // set is written in a single call.
            using (var procedureObj = this.getDataBaseAccess("WriteMstBunsekiParam", "WriteMstBunsekiParam", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // パラメーター
                procedureObj.SetParam("UdtBunsekiMst", SqlDbType.Structured, param.List2DataTable());

                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtBunsekiMst>();
                // As with the other writes, a non-NORMAL return maps to ERR_NODATA.
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }
            return this.returnResponse<IEnumerable<UdtBunsekiMst>>(rt);
        }

        /// <summary>分析パラメータ定義読込
        /// </summary>
        /// <returns>分析パラメータ</returns>
        public IEnumerable<UdtBunsekiMst> ReadMstBunsekiParam()
        {
            // Takes no input, so the same procedure returns the full definition set to every
            // caller.
            IEnumerable<UdtBunsekiMst> rt = null;
            using (var procedureObj = this.getDataBaseAccess("ReadMstBunsekiParam", "ReadMstBunsekiParam", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtBunsekiMst>();
                // No parameters are bound before execution; the procedure runs with only what
                // getDataBaseAccess set up.
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            return this.returnResponse<IEnumerable<UdtBunsekiMst>>(rt);
        }

        /// <summary>分析比較KG表読込
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <returns>Object UdtBunsekiHikakuKG</returns>
        public IEnumerable<UdtBunsekiHikakuKG> ReadBunsekHikakuKG(UdtBunsekiHikakuKG param)
        {
            // The row type here is both the parameter type and the result type; only three of its
            // members are sent.
            IEnumerable<UdtBunsekiHikakuKG> rt = null;
            // The first argument, "ReadBunsekiParamsForHikaku", differs from the method name,
            // while the second argument matches it.
            using (var procedureObj = this.getDataBaseAccess("ReadBunsekiParamsForHikaku", "ReadBunsekHikakuKG", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // パラメーター
                procedureObj.SetParam("BUKEN_NO", SqlDbType.Int, param.BUKEN_NO);
                procedureObj.SetParam("MOTO_TEI_KBN", SqlDbType.Int, param.MOTO_TEI_KBN);
                // SYUKEICHI_KBN is a third key beside BUKEN_NO and MOTO_TEI_KBN, so the same case
                // can yield different rows per value.
                procedureObj.SetParam("SYUKEICHI_KBN", SqlDbType.Int, param.SYUKEICHI_KBN);

                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtBunsekiHikakuKG>();
                // An empty result with a NORMAL return still counts as NORMAL.
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            return this.returnResponse<IEnumerable<UdtBunsekiHikakuKG>>(rt);
        }

        /// <summary>分析比較表備考表読込
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <returns>Object UdtBunsekiHikakuBiko</returns>
        public IEnumerable<UdtBunsekiHikakuBiko> ReadBunsekiHikakuBiko(UdtBunsekiHikakuBiko param)
        {
            // Reads by BUKEN_NO alone, unlike the KG read, which also needs MOTO_TEI_KBN and
            // SYUKEICHI_KBN.
            IEnumerable<UdtBunsekiHikakuBiko> rt = null;
            using (var procedureObj = this.getDataBaseAccess("ReadBunsekiHikakuBiko", "ReadBunsekiHikakuBiko", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // パラメーター
                procedureObj.SetParam("BUKEN_NO", SqlDbType.Int, param.BUKEN_NO);

                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtBunsekiHikakuBiko>();
                // A non-NORMAL return gives ERR_NODATA, yet rt is still returned as it came back.
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            return this.returnResponse<IEnumerable<UdtBunsekiHikakuBiko>>(rt);
        }

        /// <summary>分析比較表備考表更新
        /// </summary>
        /// <param name="data">パラメータ</param>
        /// <returns>Object UdtBunsekiHikakuBiko</returns>
        public IEnumerable<UdtBunsekiHikakuBiko> WriteBunsekiHikakuBiko(IEnumerable<UdtBunsekiHikakuBiko> data)
        {
            // The write's result holds the rows the procedure returns. This method does not check
            // them against the input.
            IEnumerable<UdtBunsekiHikakuBiko> rt = null;
            // All memo rows go in one structured parameter, so a single call writes the whole set.
            using (var procedureObj = this.getDataBaseAccess("WriteBunsekiHikakuBiko", "WriteBunsekiHikakuBiko", "c:\\開発\\src\\selvodor\\K-ESCOMPASS\\K-ESCOMPASS_SERVER\\G090_BunsekiBukenHikakuhyoOut.svc.cs"))
            {
                // パラメーター
                procedureObj.SetParam("UdtBunsekiHikakuBiko", SqlDbType.Structured, data.List2DataTable());

                // プロシージャ名称を指定してストアドプロシージャ実行
                rt = procedureObj.ExecProcedure<UdtBunsekiHikakuBiko>();
                // Failure here uses ERR_NODATA, the same code the read methods use, not a
                // write-specific status.
                SqlServerConstant.RETURN_VALUE returnValue = procedureObj.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA);
                }
            }

            return this.returnResponse<IEnumerable<UdtBunsekiHikakuBiko>>(rt);
        }

        #endregion
    }
}
