/*
 * Two static matching tests over pairs of UdtOneClickLCASetting. One requires an exact name and
 * unit; the other needs only the first name to contain the second, with the same unit.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ワンクリックLCA設定: LCA設定キー (明細名称・単位) の照合
    /// </summary>
    public class VmOneClickLCASetting : UdtOneClickLCASetting
    {
        /// <summary>
        /// LCA設定キーが一致するか (単価を含まない厳密な照合: 名称・単位が同じ)
        /// </summary>
        public static bool equalLcaKeyNotContainsTanka(UdtOneClickLCASetting meisai, UdtOneClickLCASetting master)
        {
            // Both == tests are ordinal and case-sensitive, and two null names count as equal. For
            // example, "Pipe"/"Pipe" with "m"/"m" gives true, while "Pipe"/"pipe" gives false. A
            // null argument throws NullReferenceException.
            return meisai.MEISAI_NM == master.MEISAI_NM && meisai.TANI_NM == master.TANI_NM;
        }

        /// <summary>
        /// LCA設定キーが一致するか (明細名称がマスタの名称を含み、単位が同じ)
        /// </summary>
        public static bool EqualLcaKeyMeisaiContain(UdtOneClickLCASetting meisai, UdtOneClickLCASetting master)
        {
            // An empty or null master name returns false at once, which also keeps null away from
            // Contains; otherwise Contains("") would match every row. A null meisai name becomes
            // "", which contains no non-empty name. Contains is ordinal: "Steel Pipe 50A" contains
            // "Pipe", giving true when the units match, but not "pipe".
            return !string.IsNullOrEmpty(master.MEISAI_NM) && (meisai.MEISAI_NM ?? string.Empty).Contains(master.MEISAI_NM)
                && meisai.TANI_NM == master.TANI_NM;
        }
    }
}
