using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{

    /// <summary>
    /// 内訳情報取得用パラメータクラス
    /// </summary>
    public static class ReadUchiwakeDetail
    {

        /// <summary>
        /// 完了区分のパラメータ名
        /// </summary>
        public static string PRM_MOTO_TEI_KBN = "MOTO_TEI_KBN";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeDetail);
    }
}
