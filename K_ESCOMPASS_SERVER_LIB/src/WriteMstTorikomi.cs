/*
 * Holds every name this class offers as compile-time string constants, grouped by the pattern of
 * their values. The groups are twenty-two Udt-prefixed names, fourteen names from BUZAI_TANKA_SD
 * to TEIKAKE_SD, seventeen and then nine Taisho_ names, the CreateSedaiKanri and Base_ names, one
 * Overwrite_ name and the New_ names. Const values are copied into callers at compile time, so a
 * changed string takes effect only after the callers are rebuilt.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_MST_TORIKOMI
    ///     マスタ取込一時マスタ設定　変数クラス
    /// </summary>
    public static class WriteMstTorikomi
    {
        /// <summary>
        /// Twenty-two Udt-prefixed values start here. Most read UdtMstTorikomi_ plus a suffix, and
        /// some constant names shorten that suffix, such as ROMU_TN for RomuTanka.
        /// </summary>
        public const string PRM_MST_BUZAI = "UdtMstTorikomi_Buzai";
        /// <summary>
        /// The four GroupMei constants differ only in their numeric suffix, which is part of both
        /// the value and the constant name.
        /// </summary>
        public const string PRM_MST_GRP_MEI_8600 = "UdtMstTorikomi_GroupMei_8600";
        public const string PRM_MST_GRP_MEI_8610 = "UdtMstTorikomi_GroupMei_8610";
        public const string PRM_MST_GRP_MEI_8620 = "UdtMstTorikomi_GroupMei_8620";
        public const string PRM_MST_GRP_MEI_8630 = "UdtMstTorikomi_GroupMei_8630";
        public const string PRM_MST_BUKEN_GAIYO_BUNSEKI = "UdtMstTorikomi_BukenGaiyoBunseki";
        public const string PRM_MST_GENTANI = "UdtMstTorikomi_Gentani";
        public const string PRM_MST_YOTO = "UdtMstTorikomi_Yoto";
        public const string PRM_MST_SEKO = "UdtMstTorikomi_Seko";
        public const string PRM_MST_YOTO_SEKO_BUGAKARI = "UdtMstTorikomi_YotoSekoBugaKari";
        public const string PRM_MST_KAMOKU = "UdtMstTorikomi_Kamoku";
        public const string PRM_MST_KOSU_SHUBETSU = "UdtMstTorikomi_KosuShubetsu";
        public const string PRM_MST_ROMU_TN = "UdtMstTorikomi_RomuTanka";
        public const string PRM_MST_SAIMOKU = "UdtMstTorikomi_Saimoku";
        public const string PRM_MST_SHUMOKU = "UdtMstTorikomi_Shumoku";
        public const string PRM_MST_TANI = "UdtMstTorikomi_Tani";
        public const string PRM_MST_TANI_HENKAN = "UdtMstTorikomi_TaniHenkan";
        public const string PRM_MST_TEI_KAKE = "UdtMstTorikomi_TeiKake";
        /// <summary>
        /// These last four values drop the UdtMstTorikomi_ part: UdtMstYakanKbn,
        /// UdtMstKigakuTaishogai, UdtMstIshikiShuyaku and UdtMstKaisoHasu. The last one equals
        /// WriteMstMainteKaisoHasu.PRM_MST_KAISO_HASU_LIST_TYPE.
        /// </summary>
        public const string PRM_MST_YAKAN_KBN = "UdtMstYakanKbn";
        public const string PRM_MST_KG_TAISHOGAI = "UdtMstKigakuTaishogai";
        public const string PRM_MST_ISHIKI_SHUYAKU = "UdtMstIshikiShuyaku";
        public const string PRM_MST_KAISO_HASU = "UdtMstKaisoHasu";

        /// <summary>
        /// Fourteen names follow, most ending in _SD. INJI_JUN, TREE and KAKERITSU have no such
        /// suffix, and several values are longer or shorter than their constant names, such as
        /// BUZAI_TANKA_SD for PRM_BUZAI_TN_SEDAI.
        /// </summary>
        public const string PRM_BUZAI_TN_SEDAI = "BUZAI_TANKA_SD";
        public const string PRM_ISSHIKI_MONO_SEDAI = "ISSHIKI_MN_SD";
        public const string PRM_GAIBU_BUZAI_HENKAN_SEDAI = "GAIBU_BUZAI_HENKAN_SD";
        public const string PRM_INJI_JUN = "INJI_JUN";
        public const string PRM_TREE = "TREE";
        public const string PRM_KAKERITSU = "KAKERITSU";
        public const string PRM_SHUU_SAI_SEDAI = "SHUU_SAI_SD";
        public const string PRM_ROMU_TN_SEDAI = "ROMU_TANKA_SD";
        public const string PRM_YOSE_BG_SEDAI = "YOSE_BUGAKARI_SD";
        public const string PRM_YAKAN_SEDAI = "YAKAN_SD";
        /// <summary>
        /// The value KINGAI_SD does not repeat the constant's KG_TAISHOGAI wording. The value, not
        /// the constant name, is the string callers get.
        /// </summary>
        public const string PRM_KG_TAISHOGAI_SEDAI = "KINGAI_SD";
        /// <summary>
        /// The value is spelled ISSHIKI_SHUYAKU_SD, while the constant name says ISHIKI.
        /// </summary>
        public const string PRM_ISHIKI_SHUYAKU_SEDAI = "ISSHIKI_SHUYAKU_SD";
        /// <summary>
        /// The value is KAISO_HASU_SD, even though the constant name has SEDAI twice.
        /// </summary>
        public const string PRM_KAISO_SEDAI_SEDAI = "KAISO_HASU_SD";
        public const string PRM_TEI_KAKE_SEDAI = "TEIKAKE_SD";
        /// <summary>
        /// Seventeen Taisho_ names follow, in mixed case such as Taisho_TeiKake. Many share their
        /// wording with a Udt value above, as Taisho_Buzai does with UdtMstTorikomi_Buzai.
        /// </summary>
        public const string PRM_TAISHO_BUZAI = "Taisho_Buzai";
        public const string PRM_TAISHO_TEIKAKE = "Taisho_TeiKake";
        public const string PRM_TAISHO_GRPMEI = "Taisho_GroupMei";
        public const string PRM_TAISHO_BUKEN_GAIYO_BUNSEKI = "Taisho_BukenGaiyoBunseki";
        public const string PRM_TAISHO_GENTANI = "Taisho_Gentani";
        public const string PRM_TAISHO_YOTO = "Taisho_Yoto";
        public const string PRM_TAISHO_SEKO = "Taisho_Seko";
        public const string PRM_TAISHO_YOTO_SEKO_BG = "Taisho_YotoSekoBugaKari";
        public const string PRM_TAISHO_YAKAN = "Taisho_Yakan";
        public const string PRM_TAISHO_KINGAI = "Taisho_Kingai";
        public const string PRM_TAISHO_ISHIKI_YAKU = "Taisho_IshikiShuyaku";
        public const string PRM_TAISHO_KAISO_HASU = "Taisho_KaisoHasu";
        public const string PRM_TAISHO_SHUKASAIMOKU = "Taisho_ShuKaSaimoku";
        public const string PRM_TAISHO_KOSU_SHUBETSU = "Taisho_KosuShubetsu";
        public const string PRM_TAISHO_ROMUTANKA = "Taisho_RomuTanka";
        public const string PRM_TAISHO_TANI = "Taisho_Tani";
        public const string PRM_TAISHO_TANIHENKAN = "Taisho_TaniHenkan";

        /// <summary>
        /// CreateSedaiKanri has no prefix or suffix, while Base_SedaiKanri_No and the
        /// Base_TEIKAKE_SD below use a Base_ prefix.
        /// </summary>
        public const string PRM_CREATE_SEDAIKANRI = "CreateSedaiKanri";
        public const string PRM_BASE_SEDAIKANRI_NO = "Base_SedaiKanri_No";

        /// <summary>
        /// Base_TEIKAKE_SD is TEIKAKE_SD from the group above with a Base_ prefix added.
        /// </summary>
        public const string PRM_BASE_TEI_KAKE_SEDAI = "Base_TEIKAKE_SD";

        /// <summary>
        /// Overwrite_SedaiKanri_No is the only Overwrite_ name. The names that follow carry a New_
        /// prefix in their values only, not in their constant names.
        /// </summary>
        public const string PRM_OVERWRITE_SEDAIKANRI_NO = "Overwrite_SedaiKanri_No";
        /// <summary>
        /// New_SEDAI_KANRI_NM is followed by twelve _SD_NM names. They cover the items of the _SD
        /// group except TREE and KAKERITSU, and KAISOHASU here drops the underscore that
        /// KAISO_HASU_SD has.
        /// </summary>
        public const string PRM_SEDAI_KANRI_NM = "New_SEDAI_KANRI_NM";
        public const string PRM_BUZAI_TANKA_SD_NM = "New_BUZAI_TANKA_SD_NM";
        public const string PRM_ISSHIKI_MN_SD_NM = "New_ISSHIKI_MN_SD_NM";
        public const string PRM_GAIBU_BUZAI_HENKAN_SD_NM = "New_GAIBU_BUZAI_HENKAN_SD_NM";
        public const string PRM_INJI_JUN_SD_NM = "New_INJI_JUN_SD_NM";
        public const string PRM_SHUU_SAI_SD_NM = "New_SHUU_SAI_SD_NM";
        public const string PRM_ROMU_TANKA_SD_NM = "New_ROMU_TANKA_SD_NM";
        public const string PRM_YOSE_BUGAKARI_SD_NM = "New_YOSE_BUGAKARI_SD_NM";
        public const string PRM_YAKAN_SD_NM = "New_YAKAN_SD_NM";
        public const string PRM_KINGAI_SD_NM = "New_KINGAI_SD_NM";
        public const string PRM_ISSHIKI_SHUYAKU_SD_NM = "New_ISSHIKI_SHUYAKU_SD_NM";
        public const string PRM_KAISOHASU_SD_NM = "New_KAISOHASU_SD_NM";
        public const string PRM_TEI_KAKE_SD_NM = "New_TEIKAKE_SD_NM";
        /// <summary>
        /// Eleven _SHITEN_CD names follow, covering the same items as the _SD_NM names except
        /// TEIKAKE.
        /// </summary>
        public const string PRM_BUZAI_TANKA_SHITEN_CD = "New_BUZAI_TANKA_SHITEN_CD";
        public const string PRM_ISSHIKI_MN_SHITEN_CD = "New_ISSHIKI_MN_SHITEN_CD";
        public const string PRM_GAIBU_BUZAI_HENKAN_SHITEN_CD = "New_GAIBU_BUZAI_HENKAN_SHITEN_CD";
        public const string PRM_INJI_JUN_SHITEN_CD = "New_INJI_JUN_SHITEN_CD";
        public const string PRM_SHUU_SAI_SHITEN_CD = "New_SHUU_SAI_SHITEN_CD";
        public const string PRM_ROMU_TANKA_SHITEN_CD = "New_ROMU_TANKA_SHITEN_CD";
        public const string PRM_YOSE_BUGAKARI_SHITEN_CD = "New_YOSE_BUGAKARI_SHITEN_CD";
        public const string PRM_YAKAN_SHITEN_CD = "New_YAKAN_SHITEN_CD";
        public const string PRM_KINGAI_SHITEN_CD = "New_KINGAI_SHITEN_CD";
        /// <summary>
        /// The constant name reads ISSHI_SHUYAKU, but the value is New_ISSHIKI_SHUYAKU_SHITEN_CD,
        /// matching the other ISSHIKI_SHUYAKU values.
        /// </summary>
        public const string PRM_ISSHI_SHUYAKU_SHITEN_CD = "New_ISSHIKI_SHUYAKU_SHITEN_CD";
        public const string PRM_KAISOHASU_SHITEN_CD = "New_KAISOHASU_SHITEN_CD";
        /// <summary>
        /// Eleven _MITSUMORIKI_KBN names follow, covering the same eleven items as the _SHITEN_CD
        /// group.
        /// </summary>
        public const string PRM_BUZAI_TANKA_MITSUMORIKI_KBN = "New_BUZAI_TANKA_MITSUMORIKI_KBN";
        public const string PRM_ISSHIKI_MN_MITSUMORIKI_KBN = "New_ISSHIKI_MN_MITSUMORIKI_KBN";
        public const string PRM_GAIBU_BUZAI_HENKAN_MITSUMORIKI_KBN = "New_GAIBU_BUZAI_HENKAN_MITSUMORIKI_KBN";
        public const string PRM_INJI_JUN_MITSUMORIKI_KBN = "New_INJI_JUN_MITSUMORIKI_KBN";
        public const string PRM_SHUU_SAI_MITSUMORIKI_KBN = "New_SHUU_SAI_MITSUMORIKI_KBN";
        public const string PRM_ROMU_TANKA_MITSUMORIKI_KBN = "New_ROMU_TANKA_MITSUMORIKI_KBN";
        public const string PRM_YOSE_BUGAKARI_MITSUMORIKI_KBN = "New_YOSE_BUGAKARI_MITSUMORIKI_KBN";
        public const string PRM_YAKAN_MITSUMORIKI_KBN = "New_YAKAN_MITSUMORIKI_KBN";
        public const string PRM_KINGAI_MITSUMORIKI_KBN = "New_KINGAI_MITSUMORIKI_KBN";
        public const string PRM_ISSHIKI_SHUYAKU_MITSUMORIKI_KBN = "New_ISSHIKI_SHUYAKU_MITSUMORIKI_KBN";
        public const string PRM_KAISOHASU_MITSUMORIKI_KBN = "New_KAISOHASU_MITSUMORIKI_KBN";

        /// <summary>
        /// Nine more Taisho_ names follow, with underscores between words, such as
        /// Taisho_Buzai_Kaiso, unlike the joined words of the first Taisho_ group.
        /// </summary>
        public const string PRM_TAISHO_BUZAI_KAISO = "Taisho_Buzai_Kaiso";
        public const string PRM_TAISHO_BUZAI_MEISHO = "Taisho_Buzai_Meisho";
        public const string PRM_TAISHO_BUZAI_TEKIYO = "Taisho_Buzai_Tekiyo";
        public const string PRM_TAISHO_BUZAI_DETAIL = "Taisho_Buzai_Detail";
        public const string PRM_TAISHO_YOTO_SEKO_ISHIKI = "Taisho_Yoto_Seko_Ishiki";
        public const string PRM_TAISHO_BUZAI_TANKA = "Taisho_Buzai_Tanka";
        public const string PRM_TAISHO_BUZAI_ISHIKI = "Taisho_Buzai_Ishiki";
        public const string PRM_TAISHO_GAIBU_BUZAI_HENKAN = "Taisho_Gaibu_Buzai_Henkan";
        /// <summary>
        /// The value ends in lowercase jun, Taisho_Inji_jun, unlike the capitalized words of its
        /// neighbours.
        /// </summary>
        public const string PRM_TAISHO_INJI_JUN = "Taisho_Inji_jun";
        /// <summary>
        /// New_Sys_Common_Name stands apart from the other New_ names and has no _SD_NM, _SHITEN_CD
        /// or _MITSUMORIKI_KBN ending.
        /// </summary>
        public const string PRM_SYS_COMMON_NAME = "New_Sys_Common_Name";
    }
}
