using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 単位マスター一括取得 定数定義クラス
    /// </summary>
    public static class ReadTaniList
    {
        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstTani);
    }
}
