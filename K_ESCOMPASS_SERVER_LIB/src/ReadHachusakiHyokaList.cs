using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 発注先評価リスト情報取得用のパラメータクラス
    /// </summary>
    public static class ReadHachusakiHyokaList
    {
        /// <summary>
        /// 発注先CDのパラメータ
        /// </summary>
        public const string PRM_HACHUSAKI_CD_TYPE = "HACHUSAKI_CD";

        /// <summary>
        /// 対象年数のパラメータ
        /// </summary>
        public const string PRM_TAISHO_NENSU_TYPE = "TAISHO_NENSU";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadHachusakiHyokaListRet);
    }
}
