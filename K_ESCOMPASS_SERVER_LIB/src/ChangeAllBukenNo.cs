using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_Change_AllBukenNo
    /// </summary>
    public static class ChangeAllBukenNo
    {
        /// <summary>
        /// 変更前物件No
        /// </summary>
        public const string PRM_OLD_BUKEN_NO_INT = "OLD_BUKEN_NO";

        /// <summary>
        /// 変更後物件No
        /// </summary>
        public const string PRM_NEW_BUKEN_NO_INT = "NEW_BUKEN_NO";

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";

        /// <summary>
        /// 型 物件欄未入力チェック結果
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtWriteMitsumoriRet);
    }
}
