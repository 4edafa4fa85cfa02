/*
 * Exposes only the Type UdtMstMojiNinshiki, the same Type the MojiNinshiki list class uses, with
 * no parameter name.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteMojiAllBuzai
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMojiNinshiki);
    }
}
