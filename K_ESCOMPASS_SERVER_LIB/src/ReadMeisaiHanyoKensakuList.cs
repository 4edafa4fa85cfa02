using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 汎用検索取得用のパラメータクラス
    /// </summary>
    public static class ReadMeisaiHanyoKensakuList
    {

        /// <summary>
        /// 明細情報Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_IO_MEISAI_INF_TYPE = "UdtIOMeisaiInf";

        /// <summary>
        /// 汎用検索Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_MY_JOKEN_TYPE = "UdtMyJoken";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadMeisaiHanyoKensakuListRet);

    }
}
