using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_SelectProjectBukenDelflgList
    /// </summary>
    public static class ReadProjectBukenDelflgList
    {

        /// <summary>
        /// 戻り値型 プロジェクト物件情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOProjectBukenInf);
    }
}
