/*
 * Holds the BUKEN_NO parameter name and the structured UdtMstKyouryokuGyousha list parameter, by
 * name and by Type, for WriteBukenKyouryokuGyousha.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteBukenKyouryokuGyousha
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const String PRM_BUKEN_KYOURYOKU_GYOUSHA_LIST_TYPE = "UdtMstKyouryokuGyousha";

        public static readonly Type TYPE_MST_KYOURYOKU_GYOUSHA_LIST = typeof(UdtMstKyouryokuGyousha);
    }
}
