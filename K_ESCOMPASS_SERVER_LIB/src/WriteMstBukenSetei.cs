/*
 * Holds names and Type objects for two structured parameters, UdtIOBukenSetei and
 * UdtIOBukenSeteiDetail; WriteBukenSetei declares the same pairs with the same values.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstBukenSetei
    {
        public const String PRM_BUKEN_SETEI_TYPE = "UdtIOBukenSetei";
        public const String PRM_BUKEN_SETEI_DETAIL_TYPE = "UdtIOBukenSeteiDetail";

        public static readonly Type TYPE_BUKEN_SETEI = typeof(UdtIOBukenSetei);
        public static readonly Type TYPE_BUKEN_SETEI_DETAIL = typeof(UdtIOBukenSeteiDetail);
    }
}
