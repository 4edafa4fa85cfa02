/*
 * Pairs an ExportList of UdtIOProjectBukenInf with two int? codes. All three members are null
 * until assigned.
 */
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsProjectBukenExport
    {
        public IEnumerable<UdtIOProjectBukenInf> ExportList { get; set; }
        public int? OptionCode { get; set; }
        public int? ModeKbn { get; set; }
    }
}
