using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 概要分析表の全ての行を取得
    /// </summary>
    public static class ReadGaiyoBunsekiHikakuJohoAll
    {
        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtGaiyoBunsekiJoho);
    }
}
