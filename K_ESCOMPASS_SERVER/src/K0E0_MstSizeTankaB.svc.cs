/*
 * Reads UdtMstSizeTankaB rows for one BUKEN_NO, reads UdtMeishoTekiyoTree entries, and writes a
 * batch of UdtMstSizeTankaB rows, each by running one stored procedure through the accessor from
 * getDataBaseAccess. Every method opens the accessor in a using block, binds its parameters,
 * executes, maps db.ReturnValue to a status with setStatus, and calls returnResponse after the
 * accessor is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 仕切寸法単価を処理するクラス。
    /// </summary>
    public class K0E0_MstSizeTankaB : KServiceBase, IK0E0_MstSizeTankaB
    {
        /// <summary>
        /// 仕切寸法単価List取得
        /// </summary>
        /// <param name="buken_No">物件NO</param>
        /// <returns>仕切寸法単価List</returns>
        public IEnumerable<UdtMstSizeTankaB> GetMstSizeTankaBList(int? buken_No)
        {
            // This is assigned inside the using block and returned after it, so the status is set
            // before returnResponse runs. If SetParam or ExecProcedure throws, neither setStatus
            // nor returnResponse is reached.
            IEnumerable<UdtMstSizeTankaB> retMst;

            //DB通信開始
            using (var db = getDataBaseAccess(typeof (ReadMstMainteSizeTankaBList).Name, "GetMstSizeTankaBList"))
            {
                //パラメータ設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);

                //ストアド実行
                retMst = db.ExecProcedure<UdtMstSizeTankaB>();

                //(返却結果 == 0 )ならば、DB取得成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // The row count is checked only after a normal return value. For example, 3
                    // rows give SUCCESS and 0 rows give SUCCESS_NO_DATA, which is a success status
                    // rather than an error.
                    if (retMst.Count() == 0)
                    {
                        //取得データ無し
                        setStatus(K0E0_MST_SIZE_TANKA_B.SUCCESS_NO_DATA);
                    }
                    else
                    {
                        //取得データ有り
                        setStatus(K0E0_MST_SIZE_TANKA_B.SUCCESS);
                    }
                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_MST_SIZE_TANKA_B.ERROR_DB);
                }
            }
            // retMst is handed on under every status, including ERROR_DB.
            return returnResponse(retMst);
        }

        /// <summary>
        /// 名称摘要ツリー情報List取得
        /// </summary>
        /// <param name="mstMeishoTekiyoKey">名称摘要パラメータ</param>
        /// <returns>名称摘要ツリー情報List</returns>
        public IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            // mstMeishoTekiyoKey is dereferenced to build the structured parameter, so passing
            // null throws before the procedure runs.
            IEnumerable<UdtMeishoTekiyoTree> retMst;

            //DB通信開始
            using (var db = getDataBaseAccess(typeof (ReadMstMainteMeishoTekiyoTree).Name, "GetMstMeishoTekiyoTree"))
            {
                //パラメータ設定
                db.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured,
                    mstMeishoTekiyoKey.MeishoTekiyoPrm.List2DataTable());

                //ストアド実行
                retMst = db.ExecProcedure<UdtMeishoTekiyoTree>();

                //(返却結果 == 0 )ならば、DB取得成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // This uses the K0E0_GET_MEISHO_TEKIYO_TREE status set, not this class's own,
                    // with the same three-way split between rows, no rows and a non-normal return.
                    if (retMst.Count() == 0)
                    {
                        //取得データ無し
                        setStatus(K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS_NO_DATA);
                    }
                    else
                    {
                        //取得データ有り
                        setStatus(K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS);
                    }
                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_GET_MEISHO_TEKIYO_TREE.ERROR_DB);
                }
            }
            return returnResponse(retMst);
        }

        /// <summary>
        /// 仕切寸法単価書込
        /// </summary>
        /// <param name="mstSizeTankaB">仕切寸法単価書込情報</param>
        public void WriteMstSizeTankaB(IEnumerable<UdtMstSizeTankaB> mstSizeTankaB)
        {
            //DB通信開始
            using (
                var db = getDataBaseAccess(typeof (WriteMstMainteSizeTankaB).Name, "WriteMstSizeTankaB"))
            {
                // Only the first row's BUKEN_NO is bound, and the other rows are not compared
                // against it. An empty collection makes First throw InvalidOperationException, so
                // no status is set.
                var buken_NO = mstSizeTankaB.First().BUKEN_NO;
                
                //パラメータ設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_NO);
                // The whole collection, first row included, goes as one table-valued parameter, so
                // 50 rows still take a single procedure call.
                db.SetParam("UdtMstSizeTankaB", SqlDbType.Structured, mstSizeTankaB.List2DataTable());

                //ストアド実行
                db.ExecProcedure();

                //(返却結果 == 0 )ならば、DB更新成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //更新成功
                    setStatus(K0E0_MST_SIZE_TANKA_B.SUCCESS);
                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_MST_SIZE_TANKA_B.ERROR_DB);
                }
            }
            // A write has no rows to count, so success rests on the return value alone.
            returnResponse();
        }
    }
}
