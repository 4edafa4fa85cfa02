using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 意識明細初期取得
    /// </summary>
    public static class IshikiDetailInitialList
    {
        /// <summary>
        /// 初期取得prm（UDT：意識明細初期取得prm型）
        /// </summary>
        public const string PRM_ISHIKI_DETAIL_INITIAL_PRM_TYPE = nameof(UdtIshikiDetailInitialPrm);

        /// <summary>
        /// 初期取得prm（UDT：意識明細初期取得prm型）
        /// </summary>
        public static readonly Type TYPE_ISHIKI_DETAIL_INITIAL_PRM = typeof(UdtIshikiDetailInitialPrm);

        /// <summary>
        /// 意識明細（UDT：意識明細I/O型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOIshikiDetail);
    }
}
