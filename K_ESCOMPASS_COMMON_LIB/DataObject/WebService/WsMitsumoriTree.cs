/*
 * Holds tree rows, amount rows, a bool? switch and setting details in one object with no logic.
 * Every member is null until set.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMitsumoriTree
    {
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeTreeList { get; set; }
        public IEnumerable<UdtKagamiKingakuRet> BukenKingaku { get; set; }
        public bool? IsTopShohizei { get; set; }
        /// <summary>
        /// The elements are long?, so a single entry can be null even when the list itself is set.
        /// </summary>
        public IEnumerable<long?> TopShohizeiList { get; set; }
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetailList { get; set; }
    }
}
