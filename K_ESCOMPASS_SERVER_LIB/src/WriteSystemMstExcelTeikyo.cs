/*
 * Holds the name and Type of the one structured parameter, UdtExcelTeikyo, for
 * WriteSystemMstExcelTeikyo.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteSystemMstExcelTeikyo
    {
        public const String PRM_EXCEL_TEIKYO = "UdtExcelTeikyo";

        public static readonly Type TYPE_EXCEL_TEIKYO = typeof(UdtExcelTeikyo);
    }
}
