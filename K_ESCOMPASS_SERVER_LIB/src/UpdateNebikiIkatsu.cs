using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 値引き一括変更用のパラメータクラス
    /// </summary>
    public static class UpdateNebikiIkatsu
    {

        /// <summary>
        /// 物件番号のパラメータ
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 内訳番号のパラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";

        /// <summary>
        /// 端数調整区分のパラメータ
        /// </summary>
        public const string PRM_HASU_CHOSEI_CD = "HASU_CHOSEI_CD";

        /// <summary>
        /// 完了区分のパラメータ
        /// </summary>
        public const string PRM_MOTO_TEI_KBN = "MOTO_TEI_KBN";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMeisaiDetail);

    
        
    
    }
}
