using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// バージョン出力 出力定数定義クラス
    /// </summary>
    public static class ExportVersionNo
    {
        /// <summary>
        /// バージョン型
        /// </summary>
        public const string PRM_VERSION_NO_TYPE = nameof(UdtKeyNoPrm);

        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE =  typeof(UdtKeyNoPrm);
    }
}
