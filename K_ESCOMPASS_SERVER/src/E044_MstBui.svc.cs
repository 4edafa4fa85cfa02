/*
 * Reads and writes two masters, the Bui master read by a sedai number and the user code master
 * read by a user code number, through stored procedures. Each getter binds one int, reads the rows
 * and picks one of three outcomes. A non-NORMAL return value gives EXCEPTION, a NORMAL return with
 * zero rows gives NODATA, and anything else gives SEIJO. Each writer sends its full list as one
 * structured parameter and sets only SEIJO or EXCEPTION. All four methods open their own
 * DataBaseAccess in a using block and finish with returnResponse after the block closes.
 */
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Linq;
using System.Data;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    // メモ: サービス名を変更する場合、コード、svc および config ファイルで、クラス名 "E044_MstBui" を忘れずに変更してください。
    public class E044_MstBui : Base.KServiceBase, IE044_MstBui
    {
        /// <summary>
        /// 部位詳細データ取得
        /// </summary>
        /// <param name="sedaiNo">世代区分</param>
        /// <returns>検索結果</returns>
        public IEnumerable<UdtMstBui> GetMstBuiList(int sedaiNo)
        {
            IEnumerable<UdtMstBui> rtnList;

            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ReadMstMainteBuiList).Name, "GetMstBuiList"))
            {
                // sedaiNo is a non-nullable int, so a value is always sent to the procedure.
                dataBase.SetParam("SEDAI_NO", SqlDbType.Int, sedaiNo);
                // The rows are read as UdtMstBui objects, the same type that WriteMstBui sends
                // back.
                rtnList = dataBase.ExecProcedure<UdtMstBui>();

                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // 検索対象が0件の場合
                    if (rtnList.Count() == 0)
                    {
                        // Count() walks the result, so an empty result set gives NODATA rather
                        // than SEIJO. The empty sequence is still returned to the caller.
                        this.setStatus(ServiceStatusConstant.E044_GET_BUI_LIST.NODATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.E044_GET_BUI_LIST.SEIJO);
                    }
                }
                else
                {
                    // A non-NORMAL return value gives EXCEPTION without looking at the row count.
                    this.setStatus(ServiceStatusConstant.E044_GET_BUI_LIST.EXCEPTION);
                }
            }

            // The status chosen above accompanies the rows in the response.
            return this.returnResponse(rtnList);
        }

        /// <summary>
        /// 部位詳細データ登録
        /// </summary>
        /// <param name="mstDataList">部位マスタデータリスト</param>
        public void WriteMstBui(IEnumerable<UdtMstBui> mstDataList)
        {
            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(WriteMstMainteBui).Name, "WriteMstBui"))
            {
                // The whole list goes in as one DataTable, so every row is sent in a single
                // procedure call.
                dataBase.SetParam("UdtMstBui", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
                // The non-generic ExecProcedure is used, so no rows are read back, and only the
                // return value decides the status.
                dataBase.ExecProcedure();

                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E044_GET_BUI_LIST.SEIJO);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E044_GET_BUI_LIST.EXCEPTION);
                }
            }

            this.returnResponse();
        }

        /// <summary>
        /// ユーザーコードマスター取得
        /// </summary>
        /// <param name="userCdNo">ユーザーコード区分</param>
        /// <returns>検索結果</returns>
        public IEnumerable<UdtMstUserCd> GetMstUserCdList(int userCdNo)
        {
            IEnumerable<UdtMstUserCd> rtnList;

            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ReadMstMainteUserCdList).Name, "GetMstUserCdList"))
            {
                dataBase.SetParam("USER_CD_NO", SqlDbType.Int, userCdNo);
                // The row type UdtMstUserCd is the same one WriteMstUserCd accepts.
                rtnList = dataBase.ExecProcedure<UdtMstUserCd>();
                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // This check is only reached when the return value is NORMAL. No rows gives
                    // NODATA, and one or more rows give SEIJO.
                    if (rtnList.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.E044_GET_USER_CD_LIST.NODATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.E044_GET_USER_CD_LIST.SEIJO);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E044_GET_USER_CD_LIST.EXCEPTION);
                }
            }

            return this.returnResponse(rtnList);
        }

        /// <summary>
        /// ユーザーコードマスターデータ登録
        /// </summary>
        /// <param name="mstDataList">ユーザーコードリスト</param>
        public void WriteMstUserCd(IEnumerable<UdtMstUserCd> mstDataList)
        {
            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(WriteMstMainteUserCd).Name, "WriteMstUserCd"))
            {
                // The name UdtMstUserCd serves as both the parameter name and the element type,
                // and the list becomes one table-valued parameter.
                dataBase.SetParam("UdtMstUserCd", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
                dataBase.ExecProcedure();
                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E044_GET_USER_CD_LIST.SEIJO);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E044_GET_USER_CD_LIST.EXCEPTION);
                }
            }
            // Even a method with no result calls returnResponse, with no payload, after the using
            // block.
            this.returnResponse();
        }
    }
}
