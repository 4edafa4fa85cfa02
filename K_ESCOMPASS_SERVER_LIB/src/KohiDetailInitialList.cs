using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 工費明細初期取得
    /// </summary>
    public static class KohiDetailInitialList
    {
        /// <summary>
        /// 初期取得prm（UDT：工費明細初期取得prm型）
        /// </summary>
        public const string PRM_KOHI_DETAIL_INITIAL_PRM_TYPE = nameof(UdtKohiDetailInitialPrm);

        /// <summary>
        /// 初期取得prm（UDT：工費明細初期取得prm型）
        /// </summary>
        public static readonly Type TYPE_KOHI_DETAIL_INITIAL_PRM = typeof(UdtKohiDetailInitialPrm);

        /// <summary>
        /// 工費明細（UDT：工費明細I/O型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOKohiDetail);
    }
}
