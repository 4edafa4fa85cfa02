/*
 * Holds the MOTO_TEI_KBN input parameter name and the output type UdtIOBukenSeteiDetail for
 * ReadMstBukenSeteiDetailList.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstBukenSeteiDetailList
    {
        public const String PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";

        public static readonly Type OUTPUT_TYPE = typeof(UdtIOBukenSeteiDetail);
    }
}
