using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 細目情報取得用パラメータクラス
    /// </summary>
    public static class ReadSaimokuMst
    {
        /// <summary>
        /// 細目Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_SEDAI_NO = "SEDAI_NO";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadSaimokuListRet);
    }
}
