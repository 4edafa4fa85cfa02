/*
 * Implements the export contract on KServiceBase. Each method opens a DataBaseAccess through
 * getDataBaseAccess with two names, runs ExecProcedure typed to its result, and hands the rows to
 * returnResponse. The class has no fields, and no method depends on another having run.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB.DataBase;
using K_COLLECTION_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_COLLECTION_COMMON_LIB.DataObject.UserDataType.BATCHES;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// TSV出力
    /// </summary>
    public class OP1_ExportTsv : KServiceBase, IOP1_ExportTsv
    {
        /// <summary>
        /// (クエリー)
        /// 建物抽出
        /// </summary>
        /// <returns>建物</returns>
        public IEnumerable<UdtTatemono> GetTatemono()
        {
            // The using block disposes the connection when the method leaves, after returnResponse
            // has produced the return value.
            using (DataBaseAccess dataBase = getDataBaseAccess("ReadTatemono", "GetTatemono"))
            {
                // ExecProcedure gets no arguments, so nothing from the caller shapes the query.
                var tatemono = dataBase.ExecProcedure<UdtTatemono>();
                return returnResponse(tatemono);
            }
        }

        /// <summary>
        /// (クエリー)
        /// 設備概要
        /// </summary>
        /// <returns>設備概要</returns>
        public IEnumerable<UdtSetsubiGaiyo> GetSetsubiGaiyo()
        {
            using (DataBaseAccess dataBase = getDataBaseAccess("ReadSetsubiGaiyo", "GetSetsubiGaiyo"))
            {
                var setsubi = dataBase.ExecProcedure<UdtSetsubiGaiyo>();
                return returnResponse(setsubi);
            }
        }

        /// <summary>
        /// (クエリー)
        /// 見積
        /// </summary>
        /// <returns>見積</returns>
        public IEnumerable<UdtMitsumori> GetMitsumori()
        {
            using (DataBaseAccess dataBase = getDataBaseAccess("ReadMitsumori", "GetMitsumori"))
            {
                var mitsumori = dataBase.ExecProcedure<UdtMitsumori>();
                return returnResponse(mitsumori);
            }
        }

        /// <summary>
        /// (クエリー)
        /// 工事費
        /// </summary>
        /// <returns>工事費</returns>
        public IEnumerable<UdtKojiHiyo> GetKojiHiyo()
        {
            // Unlike the other three methods, the first name passed here does not begin with Read.
            using (DataBaseAccess dataBase = getDataBaseAccess("CalcKojiHiyo", "GetKojiHiyo"))
            {
                var kojihiyo = dataBase.ExecProcedure<UdtKojiHiyo>();
                return returnResponse(kojihiyo);
            }
        }
    }
}
