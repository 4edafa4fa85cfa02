/*
 * Carries five record sequences together with a nullable decimal commentLimit and a nullable
 * OptionCode.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsIOProjectBuken
    {
        public IEnumerable<UdtProjectInf> ProjectInf { get; set; }
        public IEnumerable<UdtProjectDALRIVOInf> ProjectDALRIVOInf { get; set; }
        public IEnumerable<UdtPermitedUserList> PermitedUserList { get; set; }
        /// <summary>
        /// ProjectBukenInfo and ProjectBukenInfo_List hold different element types,
        /// UdtIOProjectBukenInf and UdtIOProjectBukenInf_List.
        /// </summary>
        public IEnumerable<UdtIOProjectBukenInf> ProjectBukenInfo { get; set; }
        public IEnumerable<UdtIOProjectBukenInf_List> ProjectBukenInfo_List { get; set; }
        public decimal? commentLimit { get; set; }
        public int? OptionCode { get; set; }
    }
}
