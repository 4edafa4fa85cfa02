/*
 * Holds one int? and six string values in one object with no logic. The strings default to null,
 * so comparisons and string calls on them must allow for null.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstGaibuTanka
    {
        public int? GAIBU_TANKA_KBN { get; set; }
        public string UNYO_YM { get; set; }
        public string TEIKYO_TOSHI_CODE_TXT { get; set; }
        public string GAIBU_DAIBUNRUI_CODE_TXT { get; set; }
        public string GAIBU_CHUBUNRUI_CODE_TXT { get; set; }
        public string GAIBU_SHOBUNRUI_CODE_TXT { get; set; }
        public string GAIBU_SAIBUNRUI_CODE_TXT { get; set; }
    }
}
