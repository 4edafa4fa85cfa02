/*
 * Reads and writes the detail-learning masters (meisai gakushu), their tekiyo association lists
 * and their company lists, each through one stored procedure. The three Get methods run
 * parameterless procedures and return their rows. The Write methods send changed rows as
 * table-valued parameters for the procedure to merge and return no data. GetMeisaiGakushuRefList
 * sends a list of character-recognition rows and returns the rows the procedure reads back. Each
 * method sets a status from the procedure's return value before calling returnResponse.
 */
using System.Collections.Generic;
using System.ServiceModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Service implementation behind IK0A0_MstMeisaiGakushu, using the database and response
    /// helpers of KServiceBase.
    /// </summary>
    public class K0A0_MstMeisaiGakushu : K_ESCOMPASS_SERVER.Base.KServiceBase, IK0A0_MstMeisaiGakushu 
    {
        /// <summary>
        /// 明細学習マスタ一覧を取得
        /// </summary>
        public IEnumerable<UdtMstMeisaiGakushu> GetMeisaiGakushuList()
        {
            IEnumerable<UdtMstMeisaiGakushu> ret;

            // The procedure name is the simple class name of ReadMstMeisaiGakushuList; no
            // parameters are bound, so the procedure alone decides which rows come back.
            using (var dba = base.getDataBaseAccess(typeof(ReadMstMeisaiGakushuList).Name))
            {
                ret = dba.ExecProcedure<UdtMstMeisaiGakushu>();
                // A non-SUCCESS return value sets the ERROR status.
                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_LIST.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_LIST.ERROR);
            }
            // The rows are returned with the status set inside the using block.
            return returnResponse(ret);
        }

        /// <summary>
        /// 明細学習摘要連想一覧を取得
        /// </summary>
        public IEnumerable<UdtMstMeisaiGakushuTekiyo> GetMeisaiGakushuTekiyoList()
        {
            IEnumerable<UdtMstMeisaiGakushuTekiyo> ret;

            // Parameterless read of the tekiyo association list, handled the same way as the
            // master list.
            using (var dba = base.getDataBaseAccess(typeof(ReadMstMeisaiGakushuTekiyoList).Name))
            {
                ret = dba.ExecProcedure<UdtMstMeisaiGakushuTekiyo>();
                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST.ERROR);
            }
            return returnResponse(ret);
        }

        /// <summary>
        /// 明細学習会社一覧を取得
        /// </summary>
        public IEnumerable<UdtMstMeisaiGakushuKaisha> GetMeisaiGakushuKaishaList()
        {
            IEnumerable<UdtMstMeisaiGakushuKaisha> ret;

            // Parameterless read of the company list.
            using (var dba = base.getDataBaseAccess(typeof(ReadMstMeisaiGakushuKaishaList).Name))
            {
                ret = dba.ExecProcedure<UdtMstMeisaiGakushuKaisha>();
                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST.ERROR);
            }
            return returnResponse(ret);
        }

        /// <summary>
        /// 明細学習リストをマージ
        /// </summary>
        /// <param name="writeList">変更のあったリスト</param>
        public void WriteMeisaiGakushuList(WsMeisaiGakushu writeList)
        {
            // A single procedure takes both tables, so master rows and their tekiyo rows travel in
            // one call rather than two.
            using (var dba = base.getDataBaseAccess(typeof(WriteMstMainteMeisaiGakushu).Name))
            {
                // Each list in the WsMeisaiGakushu argument becomes its own DataTable, bound under
                // the name of its row type.
                dba.SetParam("UdtMstMeisaiGakushu", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstMeisaiGakushu>(writeList.MeisaiGakushuList));
                dba.SetParam("UdtMstMeisaiGakushuTekiyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstMeisaiGakushuTekiyo>(writeList.MeisaiGakushuTekiyoList));

                // Runs the merge and reads no rows; success is judged only from the return value.
                dba.ExecProcedure();

                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_LIST.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_LIST.ERROR);
            }
            // Builds the response with no payload, carrying only the status.
            returnResponse();

        }

        /// <summary>
        /// 明細学習摘要連想リストをマージ
        /// </summary>
        /// <param name="writeList">変更のあったリスト</param>
        public void WriteMeisaiGakushuTekiyoList(IEnumerable<UdtMstMeisaiGakushuTekiyo> writeList)
        {
            using (var dba = base.getDataBaseAccess(typeof(WriteMstMainteMeisaiGakushuTekiyo).Name))
            {
                // The row type is inferred from writeList, so the table takes the shape of
                // UdtMstMeisaiGakushuTekiyo.
                dba.SetParam("UdtMstMeisaiGakushuTekiyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(writeList));

                dba.ExecProcedure();

                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST.ERROR);
            }
            returnResponse();

        }

        /// <summary>
        /// 明細学習会社リストをマージ
        /// </summary>
        /// <param name="writeList">変更のあったリスト</param>
        public void WriteMeisaiGakushuKaishaList(IEnumerable<UdtMstMeisaiGakushuKaisha> writeList)
        {
            // Merges company rows through the WriteMstMeisaiGakushuKaishaList procedure.
            using (var dba = base.getDataBaseAccess(typeof(WriteMstMeisaiGakushuKaishaList).Name))
            {
                // The row type UdtMstMeisaiGakushuKaisha is inferred from writeList.
                dba.SetParam("UdtMstMeisaiGakushuKaisha", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(writeList));

                dba.ExecProcedure();

                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST.ERROR);
            }
            returnResponse();

        }
        /// <summary>
        /// 明細学習文字認識参照リスト取得
        /// </summary>
        public IEnumerable<UdtMstMojiNinshiki> GetMeisaiGakushuRefList(IEnumerable<UdtMstMojiNinshiki> list)
        {
            // Unlike the other Get methods, this lookup takes input rows.
            IEnumerable<UdtMstMojiNinshiki> ret;

            using (var dba = base.getDataBaseAccess(typeof(ReadMstMainteMojiNinshikiRef).Name))
            {
                // The input rows go as a UdtMstMojiNinshiki table, and the procedure returns rows
                // of that same type.
                dba.SetParam("UdtMstMojiNinshiki", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(list));

                ret = dba.ExecProcedure<UdtMstMojiNinshiki>();

                SqlServerConstant.RETURN_VALUE abend = dba.ReturnValue;
                if (abend == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    setStatus(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_LIST.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_LIST.ERROR);
            }
            // The looked-up rows are returned with the status set inside the using block.
            return returnResponse(ret);

        }
    }
}
