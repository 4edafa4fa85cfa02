using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 物件コード存在確認用 定数定義クラス
    /// </summary>
    public static class CheckImportBukenCode
    {
        /// <summary>
        /// 工事情報管理
        /// </summary>
        public const string PRM_PROJECT_INF_TYPE = nameof(UdtProjectInf);

        /// <summary>
        /// 建物情報管理
        /// </summary>
        public const string PRM_BUKEN_INF_TYPE = nameof(UdtBukenInf);

        /// <summary>
        /// 工事情報管理
        /// </summary>
        public static readonly Type TYPE_PROJECT_INF = typeof(UdtProjectInf);

        /// <summary>
        /// 建物情報管理
        /// </summary>
        public static readonly Type TYPE_BUKEN_INF = typeof(UdtBukenInf);
    }
}
