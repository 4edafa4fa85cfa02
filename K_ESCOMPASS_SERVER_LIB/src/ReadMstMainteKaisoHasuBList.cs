/*
 * Holds the BUKEN_NO input parameter name and the output type UdtMstKaisoHasuB for
 * ReadMstMainteKaisoHasuBList.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteKaisoHasuBList
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";

        public static readonly Type OUTPUT_TYPE = typeof(UdtMstKaisoHasuB);
    }
}
