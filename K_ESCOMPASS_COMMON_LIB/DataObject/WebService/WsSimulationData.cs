/*
 * Bundles seven record sequences, an int? color value and a sequence of
 * UdtReadIsshikiUwagakiListRet in one object with no logic. Every member is null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSimulationData
    {
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }
        /// <summary>
        /// Uses the UdtIO Yuko types for both the Meisai inf and detail lists, while the Ishiki,
        /// Kohi and keihi lists use the non-IO types.
        /// </summary>
        public IEnumerable<UdtIOMeisaiInfYuko> meisaiInfYukoList { get; set; }
        public IEnumerable<UdtIOMeisaiDetailYuko> meisaiDetailYukoList { get; set; }
        public IEnumerable<UdtIshikiDetail> ishikiDetailList { get; set; }
        public IEnumerable<UdtKohiDetail> kohiDetailList { get; set; }
        public IEnumerable<UdtUchiwakeKeihiInf> uchiwakeKeihiList { get; set; }
        public IEnumerable<UdtSetsubiSimulationInf> setsubiSimulationList { get; set; }
        /// <summary>
        /// An int? that is null until set, so it must be checked before being used as a color.
        /// </summary>
        public int? ishikiNashiColor { get; set; }
        public IEnumerable<UdtReadIsshikiUwagakiListRet> RowUwagakiKbn { get; set; }
    }
}
