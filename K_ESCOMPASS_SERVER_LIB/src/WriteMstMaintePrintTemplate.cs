/*
 * Holds the name and Type of the one structured parameter, UdtMstPrintTemplate, for
 * WriteMstMaintePrintTemplate.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMaintePrintTemplate
    {
        public const String PRM_MST_PRINT_TEMPLATE = "UdtMstPrintTemplate";

        public static readonly Type MST_PRINT_TEMPLATE = typeof(UdtMstPrintTemplate);
    }
}
