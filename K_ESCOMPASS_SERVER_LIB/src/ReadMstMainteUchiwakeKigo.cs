/*
 * Holds only the output type UdtMstUchiwakeKigo for ReadMstMainteUchiwakeKigo; no input names are
 * declared.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteUchiwakeKigo
    {
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstUchiwakeKigo);
    }
}
