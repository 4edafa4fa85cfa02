/*
 * Returns four sequences: UdtIOColumnPattern rows with their detail and header rows, and
 * UdtMstKeisanPattern rows; WsGaiyoBunsekiHikaku carries the same three column-pattern types under
 * other property names.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsDispColPatternInf
    {
        public IEnumerable<UdtIOColumnPattern> ColPatternList { get; set; }
        public IEnumerable<UdtIOColumnPatternDetail> ColPatternDetailList { get; set; }
        public IEnumerable<UdtIOColumnPatternHeader> ColPatternHeaderList { get; set; }
        public IEnumerable<UdtMstKeisanPattern> KeisanPatternList { get; set; }
    }
}
