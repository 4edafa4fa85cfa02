namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    using System;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

    /// <summary>
    /// 用途情報一括取得 定数定義クラス
    /// </summary>
    public class ReadYotoList
    {
        /// <summary>
        /// 物件番号型
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 種目CODE型
        /// </summary>
        public const string PRM_SHUMOKU_CODE_CHAR = "SHUMOKU_CD";

        /// <summary>
        /// 科目CODE型
        /// </summary>
        public const string PRM_KAMOKU_CODE_CHAR = "KAMOKU_CD";

        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadYotoListRet);
    }
}
