/*
 * Holds the SEDAI_NO input parameter name and the output type UdtMstIshikiShuyaku for
 * ReadMstMainteIshikiShuyakuList.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteIshikiShuyakuList
    {
        public const String PRM_SEDAI_NO_INT = "SEDAI_NO";

        public static readonly Type OUTPUT_TYPE = typeof(UdtMstIshikiShuyaku);
    }
}
