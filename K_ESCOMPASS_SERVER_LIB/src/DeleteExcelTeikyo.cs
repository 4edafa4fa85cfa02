/*
 * Holds one parameter name; the string sent is UdtKeyNoPrm, unlike the constant's own name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class DeleteExcelTeikyo
    {
        ///<summary>"削除する列"</summary>
        public const string PRM_KEY_NO = "UdtKeyNoPrm";
    }
}
