/*
 * Holds two input names, BUKEN_NO and KEY_BUZAI_DETAIL_PRM, the key's type UdtKeyBuzaiDetailPrm,
 * and the output type UdtMstMakerKakeRtB.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteMakerKakeRtBList
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary>
        /// This parameter string does not match its type's name UdtKeyBuzaiDetailPrm.
        /// </summary>
        public const String PRM_KEY_BUZAI_DETAIL_PRM_TYPE = "KEY_BUZAI_DETAIL_PRM";

        public static readonly Type TYPE_KEY_BUZAI_DETAIL_PRM = typeof(UdtKeyBuzaiDetailPrm);
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstMakerKakeRtB);
    }
}
