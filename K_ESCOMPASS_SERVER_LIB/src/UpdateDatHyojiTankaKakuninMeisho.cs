using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// UpdateDatHyojiTankaKakuninMeisho
    /// </summary>
    public static class UpdateDatHyojiTankaKakuninMeisho
    {

        /// <summary>
        /// 物件設定明細
        /// </summary>
        public const string PRM_BUKEN_SETEI_DETAIL_TYPE = "UdtIOBukenSeteiDetail";

        /// <summary>
        /// 型 表示項目・改ざん防止情報取得
        /// </summary>
        public static readonly Type TYPE_BUKEN_SETEI_DETAIL = typeof(UdtIOBukenSeteiDetail);
    }
}
