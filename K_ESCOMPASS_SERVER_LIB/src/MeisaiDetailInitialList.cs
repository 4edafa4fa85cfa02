using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 明細明細初期取得
    /// </summary>
    public static class MeisaiDetailInitialList
    {
        /// <summary>
        /// 初期取得prm（UDT：明細_概総明細初期取得prm型）
        /// </summary>
        public const string PRM_MEISAI_DETAIL_INITIAL_PRM_TYPE = nameof(UdtMeisaiDetailInitialPrm);

        /// <summary>
        /// 初期取得prm（UDT：明細_概総明細初期取得prm型）
        /// </summary>
        public static readonly Type TYPE_MEISAI_DETAIL_INITIAL_PRM = typeof(UdtMeisaiDetailInitialPrm);

        /// <summary>
        /// 明細明細（UDT：明細明細I/O型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiDetail);
    }
}
