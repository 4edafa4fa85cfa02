using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Edit_BUKEN_Temp_By_Project_No
    /// </summary>
    public static class WriteBukenInf
    {
        /// <summary>
        /// パラメーターに物件取引情報コード
        /// </summary>
        public const string PRM_BUKEN_INF_TYPE = "UdtBukenInf";

        /// <summary>
        /// 型物件情報
        /// </summary>
        public static readonly Type TYPE_BUKEN_INF = typeof(UdtBukenInf);

        /// <summary>
        /// 戻り値型 プロジェクト物件情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOProjectBukenInf);
    }
}
