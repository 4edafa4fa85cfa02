/*
 * Reads master data and project data from SQL Server stored procedures for the E010 estimate
 * service, with one private method per procedure. Each method gets a DataBaseAccess from
 * getDataBaseAccess, passing the simple name of a procedure-constant type such as ReadTaniList. It
 * then sets any parameters, calls ExecProcedure and checks ReturnValue. A NORMAL status returns
 * the rows and any other status returns null, so callers must treat null as a failed read and an
 * empty sequence as a successful read with no rows. The two export methods share
 * makeProjectBukenInf, which wraps one PROJECT_NO and BUKEN_NO pair into a one-row table-valued
 * parameter.
 */
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Base;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /** 
        * E010_起動時データ取得初期処理
        */

        //起動時データ取得初期処理 単位取得
        IEnumerable<UdtMstTani> readTaniList()
        {
            // ret is always overwritten by ExecProcedure before it is read, so this initial null
            // is never returned by itself. Null reaches the caller only through the else branch.
            IEnumerable<UdtMstTani> ret = null;

            // typeof(ReadTaniList).Name evaluates to the string "ReadTaniList", so renaming that
            // constant type changes the string getDataBaseAccess receives. The using block
            // disposes dba on both return paths.
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadTaniList).Name))
            {
                ret = dba.ExecProcedure<UdtMstTani>();
                // ReturnValue is checked only after ExecProcedure has run. On any status other
                // than NORMAL, whatever ExecProcedure returned is discarded and the caller gets
                // null.
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //起動時データ取得初期処理 部位メンテナンスマスタ取得
        IEnumerable<UdtMstBui> readMstMainteBuiList(int? sedaiNo)
        {
            IEnumerable<UdtMstBui> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadMstMainteBuiList).Name))
            {
                // SEDAI_NO is sent as Int exactly as given. No null check is made, so a null
                // sedaiNo is handed to SetParam unchanged.
                dba.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedaiNo);

                ret = dba.ExecProcedure<UdtMstBui>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //起動時データ取得初期処理 用途取得
        IEnumerable<UdtReadYotoListRet> readYotoList(int? bukenNo, string shumokuCd, string kamokuCd)
        {
            IEnumerable<UdtReadYotoListRet> ret = null;

			using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadYotoList).Name))
			{
                // All three parameters must be set before ExecProcedure runs. BUKEN_NO goes as Int
                // and the two codes go as Char, and none of them is checked for null here.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
				dba.SetParam("SHUMOKU_CD", System.Data.SqlDbType.Char, shumokuCd);
				dba.SetParam("KAMOKU_CD", System.Data.SqlDbType.Char, kamokuCd);

                ret = dba.ExecProcedure<UdtReadYotoListRet>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //起動時データ取得初期処理 施工種類取得
        IEnumerable<UdtReadSekoListRet> readSekoList(int? bukenNo, string shumokuCd, string kamokuCd)
        {
            IEnumerable<UdtReadSekoListRet> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSekoList).Name))
            {
                // This uses the same parameter names and types as readYotoList, but runs against
                // the ReadSekoList procedure and maps the rows to UdtReadSekoListRet.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                dba.SetParam("SHUMOKU_CD", System.Data.SqlDbType.Char, shumokuCd);
                dba.SetParam("KAMOKU_CD", System.Data.SqlDbType.Char, kamokuCd);

                ret = dba.ExecProcedure<UdtReadSekoListRet>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //起動時データ取得初期処理 名称分類取得
        IEnumerable<UdtMstMeishoBunrui> readMeishoBunruiList()
        {
            IEnumerable<UdtMstMeishoBunrui> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadMeishoBunruiList).Name))
            {
                // This procedure takes no parameters, so nothing is set on dba before it runs. The
                // status rule is the same: null on failure, rows otherwise.
                ret = dba.ExecProcedure<UdtMstMeishoBunrui>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //起動時データ取得初期処理 調達分類取得
        IEnumerable<UdtMstChotatsuBunrui> readChotatsuBunruiList()
        {
            IEnumerable<UdtMstChotatsuBunrui> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadChotatsuBunruiList).Name))
            {
                // This is another parameterless read, so the only thing that can make it return
                // null is a status other than NORMAL.
                ret = dba.ExecProcedure<UdtMstChotatsuBunrui>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //起動時データ取得初期処理 掛率取得
        IEnumerable<UdtMstTeiKakeritsu> readTeiKakeritsuList()
        {
            IEnumerable<UdtMstTeiKakeritsu> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadTeiKakeritsuList).Name))
            {
                // This is a parameterless read of the rate master. An empty sequence means the
                // call succeeded but returned no rows, which is different from the null returned
                // on failure.
                ret = dba.ExecProcedure<UdtMstTeiKakeritsu>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //既存案件を選択した場合
        //メーカー情報取得
        IEnumerable<UdtReadMakerListRet> readMakerList(IEnumerable<UdtKeyMakerPrm> maker, IEnumerable<UdtKeyMakerKakeRtPrm> makerKakeRt)
        {
            IEnumerable<UdtReadMakerListRet> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadMakerList).Name))
            {
                // A null maker list is replaced with an empty list, so the UdtKeyMakerPrm
                // parameter is always set and the procedure receives a zero-row table instead of
                // no table.
                if (maker != null)
                {
                    // SqlDbType.Structured marks a table-valued parameter. The sequence is
                    // converted with List2DataTable into the DataTable form in which it is sent.
                    dba.SetParam("UdtKeyMakerPrm", System.Data.SqlDbType.Structured,
                                SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtKeyMakerPrm>(maker));
                }
                else
                {
                    dba.SetParam("UdtKeyMakerPrm", System.Data.SqlDbType.Structured,
                                SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtKeyMakerPrm>(new List<UdtKeyMakerPrm>()));
                }
                // The same null-to-empty substitution is applied to UdtKeyMakerKakeRtPrm,
                // independently of maker. Either argument may be null while the other still
                // carries rows.
                if (makerKakeRt != null)
                {
                    dba.SetParam("UdtKeyMakerKakeRtPrm", System.Data.SqlDbType.Structured,
                                SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtKeyMakerKakeRtPrm>(makerKakeRt));
                }
                else
                {
                    dba.SetParam("UdtKeyMakerKakeRtPrm", System.Data.SqlDbType.Structured,
                                SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtKeyMakerKakeRtPrm>(new List<UdtKeyMakerKakeRtPrm>()));
                }

                // The procedure runs only after both table parameters have been set. With two null
                // arguments it still runs, with two empty tables.
                ret = dba.ExecProcedure<UdtReadMakerListRet>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //起動時データ取得初期処理 端数区分取得
        IEnumerable<UdtMstHasuKbn> readHasuKbnList()
        {
            IEnumerable<UdtMstHasuKbn> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadHasuKbnList).Name))
            {
                // This is a parameterless read of the rounding-class master, with the same
                // null-on-failure rule.
                ret = dba.ExecProcedure<UdtMstHasuKbn>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //案件情報取得
        IEnumerable<UdtBukenInf> readBukenInf(int? bukenNo)
        {
            IEnumerable<UdtBukenInf> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadBukenInf).Name))
            {
                // The case is selected by BUKEN_NO alone. The result is still a sequence, so the
                // caller decides how many rows it expects.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

                ret = dba.ExecProcedure<UdtBukenInf>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //案件情報設定ヘッダ
        IEnumerable<UdtIOBukenSetei> readBukenSeteiList(int? bukenNo)
        {
            IEnumerable<UdtIOBukenSetei> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadBukenSeteiList).Name))
            {
                // Only BUKEN_NO is sent. Its companion readBukenSeteiDetailList also sends
                // MOTO_TEI_KBN.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

                ret = dba.ExecProcedure<UdtIOBukenSetei>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }
        //案件情報設定
        IEnumerable<UdtIOBukenSeteiDetail> readBukenSeteiDetailList(int? bukenNo, int? mototeiKbn)
        {
            IEnumerable<UdtIOBukenSeteiDetail> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadBukenSeteiDetailList).Name))
            {
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                // MOTO_TEI_KBN is sent together with BUKEN_NO, so the detail rows returned depend
                // on both values.
                dba.SetParam("MOTO_TEI_KBN", System.Data.SqlDbType.Int, mototeiKbn);

                ret = dba.ExecProcedure<UdtIOBukenSeteiDetail>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }
		
        /// <summary>
        /// Unlike the list readers, this returns a single UdtMstSedai. It returns the first row
        /// when the status is NORMAL and null otherwise.
        /// </summary>
        UdtMstSedai readSedaiNo(int? bukenNo, int? masterKbn)
        {
            IEnumerable<UdtMstSedai> ret = null;

			using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSedaiNo).Name))
			{
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                // MASTER_KBN is sent together with BUKEN_NO, so the same case can yield a
                // different row for each master class.
                dba.SetParam("MASTER_KBN", System.Data.SqlDbType.Int, masterKbn);

                ret = dba.ExecProcedure<UdtMstSedai>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    // Count() and then First() both enumerate ret. A zero-row result also returns
                    // null, so null here means either a failed call or no matching row, and the
                    // caller cannot tell which.
                    if (ret.Count() == 0)
                    {
                        return null;
                    }
                    else
                    {
                        // When several rows come back, only the first is used, in the order the
                        // procedure returns them.
                        return ret.First();
                    }
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Builds a list with exactly one UdtIOProjectBukenInf holding the two arguments as given.
        /// For example, projectNo 5 and bukenNo 12 give one row (PROJECT_NO 5, BUKEN_NO 12), and
        /// null arguments are stored as null.
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> makeProjectBukenInf(int? projectNo, int? bukenNo)
        {
            List<UdtIOProjectBukenInf> ret = new List<UdtIOProjectBukenInf>();
            UdtIOProjectBukenInf data = new UdtIOProjectBukenInf();
            data.PROJECT_NO = projectNo;
            data.BUKEN_NO = bukenNo;

            ret.Add(data);

            return ret;
        }

        //A010_案件一覧（集計）から案件情報エクスポート
        //E602_種目情報
        IEnumerable<UdtReadShumokuListRet> readShumokuList(int? bukenNo)
        {
            IEnumerable<UdtReadShumokuListRet> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadShumokuList).Name))
            {
                // readShumokuList, readKamokuList and readSaimokuList differ only in procedure and
                // row type. Each sends BUKEN_NO as its only filter.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

                ret = dba.ExecProcedure<UdtReadShumokuListRet>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //E602_科目情報
        IEnumerable<UdtReadKamokuListRet> readKamokuList(int? bukenNo)
        {
            IEnumerable<UdtReadKamokuListRet> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadKamokuList).Name))
            {
                // This reads the 科目 rows for the case, using the same BUKEN_NO-only parameter as
                // readShumokuList.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

                ret = dba.ExecProcedure<UdtReadKamokuListRet>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //E602_細目情報
        IEnumerable<UdtReadSaimokuListRet> readSaimokuList(int? bukenNo)
        {
            IEnumerable<UdtReadSaimokuListRet> ret = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSaimokuList).Name))
            {
                // This reads the 細目 rows for the case. The parameter and status handling match the
                // two methods above.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

                ret = dba.ExecProcedure<UdtReadSaimokuListRet>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //E602_メーカー掛率
        IEnumerable<UdtMakerKakeRtB> exportMakerKakeRt(int? projectNo, int? bukenNo)
        {
            IEnumerable<UdtMakerKakeRtB> ret = null;
            IEnumerable<UdtIOProjectBukenInf> prm = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ExportMakerKakeRt).Name))
            {
                // The one-row list from makeProjectBukenInf is sent as the UdtIOProjectBukenInf
                // table-valued parameter, so each call covers exactly one PROJECT_NO and BUKEN_NO
                // pair.
                prm = makeProjectBukenInf(projectNo, bukenNo);

                dba.SetParam("UdtIOProjectBukenInf", System.Data.SqlDbType.Structured,
                                SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm));

                // Rows come back as UdtMakerKakeRtB. As elsewhere, a status other than NORMAL
                // discards them and the method returns null.
                ret = dba.ExecProcedure<UdtMakerKakeRtB>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }

        //E602_夜間区分
        IEnumerable<UdtYakanKbnB> exportYakanKbn(int? projectNo, int? bukenNo)
        {
            IEnumerable<UdtYakanKbnB> ret = null;
            IEnumerable<UdtIOProjectBukenInf> prm = null;

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ExportYakanKbn).Name))
            {
                // This sends the same one-row parameter as exportMakerKakeRt. Only the procedure
                // name and the row type UdtYakanKbnB differ.
                prm = makeProjectBukenInf(projectNo, bukenNo);

                dba.SetParam("UdtIOProjectBukenInf", System.Data.SqlDbType.Structured,
                                SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtIOProjectBukenInf>(prm));

                // The status check after execution follows the same rule as every other reader in
                // this class.
                ret = dba.ExecProcedure<UdtYakanKbnB>();
                if (dba.ReturnValue == RETURN_VALUE.NORMAL)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
