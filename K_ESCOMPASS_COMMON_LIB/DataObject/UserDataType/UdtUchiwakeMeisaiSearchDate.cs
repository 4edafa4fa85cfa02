/*
 * A single DateTime? SEARCH_DATE, which is null when no date is set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeMeisaiSearchDate : KUserDataTypeBase
    {
        public DateTime? SEARCH_DATE { get; set; }
    }
}
