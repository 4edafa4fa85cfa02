/*
 * Pairs a sequence of UdtMstUchiwakeKigo records with an int? bukenNo. Both are null until set.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUchiwakeKigo
    {
        public IEnumerable<UdtMstUchiwakeKigo> mstUchiwakeKigo { get; set; }
        public int? bukenNo { get; set; }
    }
}
