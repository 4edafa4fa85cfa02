using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 科目名称一括取得 定数定義クラス
    /// </summary>
    public static class ReadKamokuList
    {
        /// <summary>
        /// 物件番号型
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadKamokuListRet);
    }
}
