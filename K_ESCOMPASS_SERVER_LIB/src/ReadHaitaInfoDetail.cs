/*
 * Holds the OPTION_CD input parameter name and the output type UdtHaitaInfoDetail for
 * ReadHaitaInfoDetail.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadHaitaInfoDetail
    {
        public const String PRM_OPTION_CD = "OPTION_CD";

        public static readonly Type OUTPUT_TYPE = typeof(UdtHaitaInfoDetail);
    }
}
