using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Edit_BUKEN_Temp_By_Project_No
    /// </summary>
    public static class WriteBukenDALRIVOInf
    {
        /// <summary>
        /// パラメーターに協販物件取引情報コード
        /// </summary>
        public const string PRM_BUKEN_INF_DALRIVO_TYPE = "UdtBukenDALRIVOInf";

        /// <summary>
        /// 型 物件FJT取引情報
        /// </summary>
        public static readonly Type TYPE_BUKEN_DALRIVO_INF = typeof(UdtBukenDALRIVOInf);

        /// <summary>
        /// 戻り値型 物件FJT取引情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtBukenDALRIVOInf);
    }
}
