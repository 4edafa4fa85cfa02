// Stand-in for K_BH_COMMON_LIB (a sister product's common library, not to be had here):
// the COMPASS outline-import request and result that C010 echoes and fills.
using K_BH_COMMON_LIB.DataObject.UserDataType;

namespace K_BH_COMMON_LIB.DataObject.WebService
{
    public class WsCompassBuken
    {
        public int? TORIKOMI_PROJECT_NO { get; set; }
        public int? TORIKOMI_BUKEN_NO { get; set; }
        public bool? GAIYO_TORIKOMI_FLG { get; set; }
        public int? SENTAKU_BUKEN_NO { get; set; }
        public string TO_NM { get; set; }
        public string TOU_CD { get; set; }
        public UdtBukenInf torikomiBukenInf { get; set; }
        public UdtUchiwakeInf[] torikomiUchiwakeInf { get; set; }
        public UdtUchiwakeDetail[] torikomiUchiwakeDetail { get; set; }
        public UdtBukenDALRIVOInfBH torikomiBukenDALRIVOInf { get; set; }
        public UdtUchiwakeDetail_DALRIVO[] torikomiUchiwakeDetailDALRIVO { get; set; }
    }
}
