/*
 * Reads and writes the Keisan pattern master through stored-procedure calls, each opening its own
 * DataBaseAccess inside a using block. GetMstKeisanPattern sends an optional option code and
 * returns the rows the procedure yields. WriteMstKeisanPattern sends the whole list as one
 * table-valued parameter. Both methods turn the procedure's return value into a SEIJO or EXCEPTION
 * status and then finish through returnResponse.
 */
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Data;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    // メモ: サービス名を変更する場合、コード、svc および config ファイルで、クラス名 "E016_MstKeisanPattern" を忘れずに変更してください。
    public class E016_MstKeisanPattern : Base.KServiceBase, IE016_MstKeisanPattern
    {
        /// <summary>
        /// 計算式パターンデータ取得
        /// </summary>
        /// <param name="optionCd">オプションコード</param>
        /// <returns>計算式パターンデータ情報</returns>
        public IEnumerable<UdtMstKeisanPattern> GetMstKeisanPattern(int? optionCd)
        {
            IEnumerable<UdtMstKeisanPattern> rtnList;

            // The procedure is identified by the name of the ReadMstMainteKeisanPatternList type,
            // together with this method's name. rtnList is assigned inside the block but returned
            // after it, so the DataBaseAccess is already disposed when returnResponse runs.
            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ReadMstMainteKeisanPatternList).Name, "GetMstKeisanPattern"))
            {
                // optionCd is an int?, and it is passed through unchanged, null included.
                dataBase.SetParam("OPTION_CD", SqlDbType.Int, optionCd);
                rtnList = dataBase.ExecProcedure<UdtMstKeisanPattern>();

                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST.SEIJO);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST.EXCEPTION);
                }
            }

            return this.returnResponse(rtnList);
        }

        /// <summary>
        /// 計算式パターンデータ登録
        /// </summary>
        /// <param name="prm">登録対象の計算式パターンデータ一覧</param>
        public void WriteMstKeisanPattern(IEnumerable<UdtMstKeisanPattern> prm)
        {
            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(WriteMstMainteKeisanPattern).Name, "WriteMstKeisanPattern"))
            {
                // The whole list becomes one DataTable, so every pattern is written in a single
                // procedure call rather than one call per row.
                dataBase.SetParam("UdtMstKeisanPattern", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm));
                dataBase.ExecProcedure();

                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E016_WRITE_KEISAN_PATTERN.SEIJO);
                }
                else
                {
                    // Any return value other than NORMAL lands here, whatever the procedure did.
                    this.setStatus(ServiceStatusConstant.E016_WRITE_KEISAN_PATTERN.EXCEPTION);
                }
            }

            this.returnResponse();
        }
    }
}
