using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 単価・原単位データ用のパラメータクラス
    /// </summary>
    public static class ReadMeisaiTankaKingaku
    {

        /// <summary>
        /// 単価・原単位の対象年数を渡すパラメータ
        /// </summary>
        public const string PRM_TAISHO_NENSU_INT = "TAISHO_NENSU";

        /// <summary>
        /// 単価・原単位の摘要を返すDataクラスのパラメータ名
        /// </summary>
        public const string PRM_READ_MEISAI_TANKA_KINGAKU_LIST_TYPE = "UdtMeishoTekiyoPrm";

        /// <summary>
        /// 単価・原単位の物件番号を渡すパラメータ
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 単価・原単位の価格拠点CDを渡すパラメータ
        /// </summary>
        public const string PRM_SHITEN_CD_LIST_TYPE = "UdtShitenCd";

        /// <summary>
        /// 単価・原単位の摘要を返すDataクラスのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_PRM_READ_MEISAI_TANKA_KINGAKU_LIST = typeof(UdtMeishoTekiyoPrm);

        /// <summary>
        /// 単価・原単位の価格拠点CDを渡すパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_PRM_SHITEN_CD_LIST = typeof(UdtShitenCd);


    }
}
