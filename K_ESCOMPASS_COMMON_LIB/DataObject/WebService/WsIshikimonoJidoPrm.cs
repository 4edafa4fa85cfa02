/*
 * Combines one UdtIshikimonoSettingPrm, three sequences and two nullable integers into one
 * parameter object.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsIshikimonoJidoPrm
    {
        public UdtIshikimonoSettingPrm SettingPrm { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeHani { get; set; }
        public IEnumerable<UdtMotoTeiKbnPrm> MotoTeiKbn { get; set; }
        public int? RowInsertKbn { get; set; }
        /// <summary>
        /// RowUwagakiKbn is a sequence of UdtReadIsshikiUwagakiListRet, not a single number like
        /// RowInsertKbn, despite the similar names.
        /// </summary>
        public IEnumerable<UdtReadIsshikiUwagakiListRet> RowUwagakiKbn { get; set; }
        public int? CodeCheckKbn { get; set; }
    }
}
