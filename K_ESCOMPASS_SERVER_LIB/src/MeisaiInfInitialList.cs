using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 明細情報初期取得
    /// </summary>
    public static class MeisaiInfInitialList
    {
        /// <summary>
        /// 初期取得prm（UDT：明細_概総情報初期取得prm型）
        /// </summary>
        public const string PRM_MEISAI_INF_INITIAL_PRM_TYPE = nameof(UdtMeisaiInfInitialPrm);

        /// <summary>
        /// 初期取得prm（UDT：明細_概総情報初期取得prm型）
        /// </summary>
        public static readonly Type TYPE_MEISAI_INF_INITIAL_PRM = typeof(UdtMeisaiInfInitialPrm);

        /// <summary>
        /// 明細情報（UDT：明細情報I/O型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiInf);
    }
}
