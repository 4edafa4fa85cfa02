/*
 * Bundles eight sequences of lookup and setting records into one result, mixing types from this
 * library with UdtHanyoNameRet from SYMETEC_COMMON_LIB.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsGaiyoBunsekiHikaku
    {
        public IEnumerable<UdtHanyoNameRet> HanyoNameList { get; set; }
        public IEnumerable<UdtReadShitenListRet> ShitenList { get; set; }
        public IEnumerable<UdtMstSedaiKanri> SedaiKanriList { get; set; }
        /// <summary>
        /// SedaiKanriList holds UdtMstSedaiKanri and TeiKakeritsuList holds UdtSedaiRet; the two
        /// use different element types.
        /// </summary>
        public IEnumerable<UdtSedaiRet> TeiKakeritsuList { get; set; }
        public IEnumerable<UdtReadUserListRet> UserList { get; set; }
        /// <summary>
        /// ColumnPattern, ColumnPatternHeader and ColumnPatternDetail hold the same types as
        /// ColPatternList, ColPatternHeaderList and ColPatternDetailList in WsDispColPatternInf.
        /// </summary>
        public IEnumerable<UdtIOColumnPattern> ColumnPattern { get; set; }
        public IEnumerable<UdtIOColumnPatternHeader> ColumnPatternHeader { get; set; }
        public IEnumerable<UdtIOColumnPatternDetail> ColumnPatternDetail { get; set; }
    }
}
