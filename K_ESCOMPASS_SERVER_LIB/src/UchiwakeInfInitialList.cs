using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 内訳情報初期取得
    /// </summary>
    public static class UchiwakeInfInitialList
    {
        /// <summary>
        /// 初期取得prm（UDT：内訳概総情報初期取得prm型）
        /// </summary>
        public const string PRM_UCHIWAKE_INF_INITIAL_PRM_TYPE = nameof(UdtUchiwakeInfInitialPrm);

        /// <summary>
        /// 初期取得prm（UDT：内訳概総情報初期取得prm型）
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_INF_INITIAL_PRM = typeof(UdtUchiwakeInfInitialPrm);

        /// <summary>
        /// 内訳情報（UDT：内訳I/O型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOUchiwakeInf);
    }
}
