/*
 * Exposes three read operations that each run one stored procedure through a DataBaseAccess
 * obtained from the base class. Each binds its parameters, maps the result rows to a typed list
 * with ExecProcedure, then reads ReturnValue. A value equal to
 * SqlServerConstant.RETURN_VALUE.NORMAL sets a Normal status and returns the rows. Any other value
 * sets an Error status and passes null to returnResponse, discarding the rows. In each method
 * setStatus is called before returnResponse, and the procedure name and parameter names are plain
 * strings that must match the database side exactly.
 */
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public class G050_HikakuHyo : Base.KServiceBase,  IG050_HikakuHyo
    {
        #region INTERFACE

        #region 比較リスト取得
        /// <summary>
        /// 比較リスト取得
        /// </summary>
        /// <param name="hikakuInf">比較表情報VM</param>
        /// <returns>比較リスト取得</returns>
        public System.Collections.Generic.IEnumerable<UdtReadHikakuListRet> GetHikakuList(VmHikakuInf hikakuInf)
        {
            // nameof yields only the identifier text, so the procedure name sent is the bare
            // string ReadHikakuList; renaming that symbol also changes which procedure is called.
            const string PROC_NAME = nameof(ReadHikakuList);

            // The parameters come in six sets, numbered 0 to 5. Set 0 uses unsuffixed names and
            // sets 1 to 5 add _1 to _5, so each set matches the BukenNo, UchiwakeNoList and
            // MotoTeiKbn properties with the same digit.
            const string BUKEN_NO_PARAM = "BUKEN_NO";
            const string UDT_HIKAKU_INFO_PARAM = "UdtReadUchiwakeTreeRet";
            const string MOTO_TEI_KBN_PARAM = "MOTO_TEI_KBN";

            const string BUKEN_NO_PARAM_1 = "BUKEN_NO_1";
            const string UDT_HIKAKU_INFO_PARAM_1 = "UdtReadUchiwakeTreeRet_1";
            const string MOTO_TEI_KBN_PARAM_1 = "MOTO_TEI_KBN_1";

            const string BUKEN_NO_PARAM_2 = "BUKEN_NO_2";
            const string UDT_HIKAKU_INFO_PARAM_2 = "UdtReadUchiwakeTreeRet_2";
            const string MOTO_TEI_KBN_PARAM_2 = "MOTO_TEI_KBN_2";

            const string BUKEN_NO_PARAM_3 = "BUKEN_NO_3";
            const string UDT_HIKAKU_INFO_PARAM_3 = "UdtReadUchiwakeTreeRet_3";
            const string MOTO_TEI_KBN_PARAM_3 = "MOTO_TEI_KBN_3";

            const string BUKEN_NO_PARAM_4 = "BUKEN_NO_4";
            const string UDT_HIKAKU_INFO_PARAM_4 = "UdtReadUchiwakeTreeRet_4";
            const string MOTO_TEI_KBN_PARAM_4 = "MOTO_TEI_KBN_4";

            const string BUKEN_NO_PARAM_5 = "BUKEN_NO_5";
            const string UDT_HIKAKU_INFO_PARAM_5 = "UdtReadUchiwakeTreeRet_5";
            const string MOTO_TEI_KBN_PARAM_5 = "MOTO_TEI_KBN_5";

            // It is assigned inside the using block and read after it, so it needs a value at
            // declaration.
            IEnumerable<UdtReadHikakuListRet> list = null;

            // The using block disposes cmd on every exit, including the early return in the error
            // branch.
            using (DataBaseAccess cmd = this.getDataBaseAccess(PROC_NAME))
            {
                cmd.SetParam(BUKEN_NO_PARAM, SqlDbType.Int, hikakuInf.BukenNo0);
                // SqlDbType.Structured sends the DataTable built by List2DataTable as a
                // table-valued parameter, with one row per list element.
                cmd.SetParam(UDT_HIKAKU_INFO_PARAM, SqlDbType.Structured, hikakuInf.UchiwakeNoList0.List2DataTable());
                cmd.SetParam(MOTO_TEI_KBN_PARAM, SqlDbType.Int, hikakuInf.MotoTeiKbn0);

                cmd.SetParam(BUKEN_NO_PARAM_1, SqlDbType.Int, hikakuInf.BukenNo1);
                cmd.SetParam(UDT_HIKAKU_INFO_PARAM_1, SqlDbType.Structured, hikakuInf.UchiwakeNoList1.List2DataTable());
                cmd.SetParam(MOTO_TEI_KBN_PARAM_1, SqlDbType.Int, hikakuInf.MotoTeiKbn1);

                cmd.SetParam(BUKEN_NO_PARAM_2, SqlDbType.Int, hikakuInf.BukenNo2);
                cmd.SetParam(UDT_HIKAKU_INFO_PARAM_2, SqlDbType.Structured, hikakuInf.UchiwakeNoList2.List2DataTable());
                cmd.SetParam(MOTO_TEI_KBN_PARAM_2, SqlDbType.Int, hikakuInf.MotoTeiKbn2);

                cmd.SetParam(BUKEN_NO_PARAM_3, SqlDbType.Int, hikakuInf.BukenNo3);
                cmd.SetParam(UDT_HIKAKU_INFO_PARAM_3, SqlDbType.Structured, hikakuInf.UchiwakeNoList3.List2DataTable());
                cmd.SetParam(MOTO_TEI_KBN_PARAM_3, SqlDbType.Int, hikakuInf.MotoTeiKbn3);

                cmd.SetParam(BUKEN_NO_PARAM_4, SqlDbType.Int, hikakuInf.BukenNo4);
                cmd.SetParam(UDT_HIKAKU_INFO_PARAM_4, SqlDbType.Structured, hikakuInf.UchiwakeNoList4.List2DataTable());
                cmd.SetParam(MOTO_TEI_KBN_PARAM_4, SqlDbType.Int, hikakuInf.MotoTeiKbn4);

                cmd.SetParam(BUKEN_NO_PARAM_5, SqlDbType.Int, hikakuInf.BukenNo5);
                cmd.SetParam(UDT_HIKAKU_INFO_PARAM_5, SqlDbType.Structured, hikakuInf.UchiwakeNoList5.List2DataTable());
                cmd.SetParam(MOTO_TEI_KBN_PARAM_5, SqlDbType.Int, hikakuInf.MotoTeiKbn5);

                // ReturnValue is only meaningful once the procedure has run, so the check below
                // must follow this call.
                list = cmd.ExecProcedure<UdtReadHikakuListRet>();

                // Only the exact NORMAL value counts as success; every other return value takes
                // the error path.
                if (cmd.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(ServiceStatusConstant.G050_GET_HIKAKU_LIST.Normal);
                }
                else
                {
                    setStatus(ServiceStatusConstant.G050_GET_HIKAKU_LIST.Error);
                    // The cast picks the returnResponse overload for this element type, because a
                    // bare null literal gives the compiler no type to choose by.
                    return returnResponse((IEnumerable<UdtReadHikakuListRet>)null);
                }
            }
            return returnResponse(list);
        }
        #endregion

        #region 物件精算算出詳細リスト取得
        /// <summary>
        /// 物件精算算出詳細リスト取得
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>物件精算算出詳細リスト</returns>
        public System.Collections.Generic.IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiDetail(int? bukenNo)
        {
            // As with ReadHikakuList, the procedure name is the identifier text
            // ReadBukenSeteiDetailList.
            const string PROC_NAME = nameof(ReadBukenSeteiDetailList);

            const string BUKEN_NO_PARAM = "BUKEN_NO";
            const string MOTO_TEI_KBN_PARAM = "MOTO_TEI_KBN";

            IEnumerable<UdtIOBukenSeteiDetail> list;

            using (DataBaseAccess cmd = this.getDataBaseAccess(PROC_NAME))
            {
                // bukenNo is nullable and is passed through unchanged, so a null argument reaches
                // the procedure as a null parameter.
                cmd.SetParam(BUKEN_NO_PARAM, SqlDbType.Int, bukenNo);
                // MOTO_TEI_KBN is always sent as null, so callers of this method can vary only the
                // 物件No.
                cmd.SetParam(MOTO_TEI_KBN_PARAM, SqlDbType.Int, null);

                list = cmd.ExecProcedure<UdtIOBukenSeteiDetail>();

                if (cmd.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // This method uses the G050_GET_HIKAKU_LIST status codes, the same as
                    // GetHikakuList, so the status alone does not show which of the two ran.
                    setStatus(ServiceStatusConstant.G050_GET_HIKAKU_LIST.Normal);
                    // Unlike the other two methods, both branches return from inside the using
                    // block, so no read of list is needed after it.
                    return returnResponse(list);
                }
                else
                {
                    setStatus(ServiceStatusConstant.G050_GET_HIKAKU_LIST.Error);
                    return returnResponse((IEnumerable<UdtIOBukenSeteiDetail>)null);
                }
            }
        }
        #endregion

        #region 物件No、元邸区分に該当する資材比較表DAT取得
        /// <summary>
        /// 物件No、元邸区分に該当する資材比較表DAT取得
        /// </summary>
        /// <param name="prm">物件No、元邸区分に該当する資材比較表DAT取得</param>
        /// <returns>物件No、元邸区分に該当する資材比較表DAT</returns>
        public IEnumerable<UdtZairyoHikakuHyoRet> GetZairyoHikakuList(List<UdtBukenNoMotoTeiKbn> prm)
        {
            // The procedure name is the identifier text ReadDatMeisaiDetailByBukenNoMotoTeiKbn.
            const string PROC_NAME = nameof(ReadDatMeisaiDetailByBukenNoMotoTeiKbn);

            // nameof on the type gives the string UdtBukenNoMotoTeiKbn, so renaming the type also
            // renames the parameter sent to the procedure.
            const string UDT_BUKEN_NO_MOTO_TEI_KBN_PARAM = nameof(UdtBukenNoMotoTeiKbn);

            IEnumerable<UdtZairyoHikakuHyoRet> list = null;

            using (DataBaseAccess cmd = this.getDataBaseAccess(PROC_NAME))
            {
                // The whole caller list becomes one table-valued parameter. Each
                // UdtBukenNoMotoTeiKbn element is one row, so many pairs of 物件No and 元邸区分 are
                // queried in a single call.
                cmd.SetParam(UDT_BUKEN_NO_MOTO_TEI_KBN_PARAM, SqlDbType.Structured, prm.List2DataTable());
                list = cmd.ExecProcedure<UdtZairyoHikakuHyoRet>();

                if (cmd.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // The status comes from the G090_GET_ZAIRYOHIKAKU_LIST group, not from the
                    // G050 group used by the other two methods.
                    setStatus(ServiceStatusConstant.G090_GET_ZAIRYOHIKAKU_LIST.Normal);
                }
                else
                {
                    setStatus(ServiceStatusConstant.G090_GET_ZAIRYOHIKAKU_LIST.Error);
                    return returnResponse((IEnumerable<UdtZairyoHikakuHyoRet>)null);
                }
            }

            return returnResponse(list);
        }
        #endregion


        #endregion
    }
}
