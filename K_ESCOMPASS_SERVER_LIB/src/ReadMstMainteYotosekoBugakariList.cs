/*
 * Holds the SEDAI_NO input parameter name and the output type UdtMstYotosekoBugakari for
 * ReadMstMainteYotosekoBugakariList.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteYotosekoBugakariList
    {
        public const String PRM_SEDAI_NO_INT = "SEDAI_NO";

        public static readonly Type OUTPUT_TYPE = typeof(UdtMstYotosekoBugakari);
    }
}
