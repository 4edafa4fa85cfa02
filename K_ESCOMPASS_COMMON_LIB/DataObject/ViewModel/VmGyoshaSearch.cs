/*
 * Four name strings plus a START_UPDATE_DT and END_UPDATE_DT pair of DateTime?. The class does not
 * order or validate the two dates.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmGyoshaSearch
    {
        public string MITSUMORIGYOSHA_NM { get; set; }
        public string BUKEN_NM { get; set; }
        public string KAMOKU_NM { get; set; }
        public string MEISAI_NM { get; set; }
        public DateTime? START_UPDATE_DT { get; set; }
        public DateTime? END_UPDATE_DT { get; set; }
    }
}
