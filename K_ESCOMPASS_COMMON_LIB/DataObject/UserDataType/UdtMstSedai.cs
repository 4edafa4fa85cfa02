/*
 * Holds a SEDAI_NO and its SEDAI_NM under a MASTER_KBN, with an UPDATE_DT; every member is
 * nullable.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstSedai : KUserDataTypeBase
    {
        public DateTime? UPDATE_DT { get; set; }
        public int? MASTER_KBN { get; set; }
        public int? SEDAI_NO { get; set; }
        public string SEDAI_NM { get; set; }
    }
}
