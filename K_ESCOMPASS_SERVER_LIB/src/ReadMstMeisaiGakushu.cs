/*
 * Three classes each expose a single Type and no parameter names: UdtMstMeisaiGakushu,
 * UdtMstMeisaiGakushuTekiyo and UdtMstMeisaiGakushuKaisha.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMeisaiGakushuList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMeisaiGakushu);
    }

    /// <summary>
    /// Its Type matches the one that WriteMstMainteMeisaiGakushuTekiyo and
    /// WriteMstMainteMeisaiGakushu hold for the Tekiyo list.
    /// </summary>
    public static class ReadMstMeisaiGakushuTekiyoList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMeisaiGakushuTekiyo);
    }

    public static class ReadMstMeisaiGakushuKaishaList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMeisaiGakushuKaisha);
    }
}
