/*
 * Carries BUKEN_NO, UdtMstHasuKbn header and detail sequences, and one separate OyaMstHasuKbn
 * record. There is no logic, and all members start as null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstMainteHasuKbn
    {
        public int? BUKEN_NO { get; set; }
        public IEnumerable<UdtMstHasuKbn> MstHasuKbnList { get; set; }
        public IEnumerable<UdtMstHasuKbnDetail> MstHasuKbnDetailList { get; set; }
        /// <summary>
        /// This is a single record, not a sequence, so there is no collection to be empty; unset
        /// simply means null.
        /// </summary>
        public UdtMstHasuKbn OyaMstHasuKbn { get; set; }
    }
}
