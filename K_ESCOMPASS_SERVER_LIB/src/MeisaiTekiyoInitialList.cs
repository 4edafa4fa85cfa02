using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 明細摘要初期取得
    /// </summary>
    public static class MeisaiTekiyoInitialList
    {
        /// <summary>
        /// 初期取得prm（UDT：明細_概総摘要初期取得prm型）
        /// </summary>
        public const string PRM_MEISAI_TEKIYO_INITIAL_PRM_TYPE = nameof(UdtMeisaiTekiyoInitialPrm);

        /// <summary>
        /// 初期取得prm（UDT：明細_概総摘要初期取得prm型）
        /// </summary>
        public static readonly Type TYPE_MEISAI_TEKIYO_INITIAL_PRM = typeof(UdtMeisaiTekiyoInitialPrm);

        /// <summary>
        /// 明細摘要（UDT：明細摘要I/O型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiTekiyo);
    }
}
