/*
 * Holds a HachusakiCd string and a nullable integer TaishoNensu, both null until set.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsHachusakiHyokaPrm
    {
        public string HachusakiCd { get; set; }
        public int? TaishoNensu { get; set; }
    }
}
