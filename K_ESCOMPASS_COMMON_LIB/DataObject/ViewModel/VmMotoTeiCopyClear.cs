/*
 * Target is a sequence of UdtKeyBukenUchiwakeMeisaiPrm rows. InputKbn, OutputKbn and ShoriModeKbn
 * are int? choices, and the six bool? flags SuryoFlg, TaniFlg, TankaFlg, BikoFlg, RelationFlg and
 * ChangeHasuDefaultFlg sit beside them. Each flag can be null as well as true or false.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmMotoTeiCopyClear
    {
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> Target { get; set; }
        public int? InputKbn { get; set; }
        public int? OutputKbn { get; set; }
        public bool? SuryoFlg { get; set; }
        public bool? TaniFlg { get; set; }
        public bool? TankaFlg { get; set; }
        public bool? BikoFlg { get; set; }
        public bool? RelationFlg { get; set; }
        public int? ShoriModeKbn { get; set; }
        public bool? ChangeHasuDefaultFlg { get; set; }
    }
}
