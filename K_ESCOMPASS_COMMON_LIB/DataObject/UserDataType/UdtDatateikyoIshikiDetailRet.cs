/*
 * Adds no members to UdtIOIshikiDetail and only carries [Serializable].
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    [Serializable]
    public class UdtDatateikyoIshikiDetailRet : UdtIOIshikiDetail
    {
    }
}
