/*
 * Holds a TEKIYO_NM text with its UPDATE_CD, MEISAI_NO, MOTO_TEI_KBN, DISP_NO and BUKEN_NO. These
 * are followed by a long set of nullable kubun numbers, flags, names, quantities, prices, date
 * ranges and ten Mitsumorivariable strings. The class is a plain set of auto-properties: no
 * property is derived from another and nothing checks that paired values agree. Callers therefore
 * fill and read each value themselves.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOMeisaiTekiyo : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }
        public long? MEISAI_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public int? DISP_NO { get; set; }
        public int? BUKEN_NO { get; set; }
        public string TEKIYO_NM { get; set; }
        public int? InputKbn { get; set; }
        public int? SagyouKbn { get; set; }
        /// <summary>
        /// MeisaiNo is a separate property from MEISAI_NO, although both are long?. Setting one
        /// leaves the other as it was, so code must set whichever one its reader uses.
        /// </summary>
        public long? MeisaiNo { get; set; }
        public bool? MeisaiChuuFlg { get; set; }
        public int? GenkaTankaSaiyouKbn { get; set; }
        public int? DaikakaJyutenKbn { get; set; }
        public bool? ChousetsuFlg { get; set; }
        public bool? DentouFlg { get; set; }
        public bool? SiyouChuuFlg { get; set; }
        public bool? KanrenShiyouhinFlg { get; set; }
        public int? HoujinKbn { get; set; }
        public bool? HoteiFlg { get; set; }
        public int? MeisaiKbn { get; set; }
        public int? MeisaiDannkaKbn { get; set; }
        public int? ShiyouchuiKbn { get; set; }
        public bool? ManualTuuchiFlg { get; set; }
        public int? ManualLpsKbn { get; set; }
        public bool? ManualKanrenShiyouhinFlg { get; set; }
        public bool? AnbunAllMeisaiKanrenChuFlg { get; set; }
        /// <summary>
        /// OYA_MEISAI_NO is a string here, unlike the long? MEISAI_NO. Comparing the two needs a
        /// conversion, and long.Parse throws on an empty or non-numeric value.
        /// </summary>
        public string OYA_MEISAI_NO { get; set; }
        public long? KAI_NO { get; set; }
        public int? MEISAI_KAI_DISP_FLG { get; set; }
        public int? KbnNo { get; set; }
        public string Hinmei { get; set; }
        public string Kikaku { get; set; }
        public string SeisakuKaisha { get; set; }
        public string HanbaiKaisha { get; set; }
        /// <summary>
        /// Su1, Su2, Tanka1, Tanka2 and Kingaku are decimal?, so they keep exact decimal digits.
        /// Nothing here computes Kingaku from the others.
        /// </summary>
        public decimal? Su1 { get; set; }
        public decimal? Su2 { get; set; }
        /// <summary>
        /// MeisaiTankaRangeFrom and MeisaiTankaRangeTo are independent. Nothing keeps From at or
        /// below To, and either one may be null.
        /// </summary>
        public decimal? MeisaiTankaRangeFrom { get; set; }
        public decimal? MeisaiTankaRangeTo { get; set; }
        public string MeisaiTanni1 { get; set; }
        public string TantoushaMei { get; set; }
        /// <summary>
        /// ShukkinbiFrom and ShukkinbiTo follow the same rule: no order is enforced between them,
        /// and either one may be null.
        /// </summary>
        public DateTime? ShukkinbiFrom { get; set; }
        public DateTime? ShukkinbiTo { get; set; }
        public DateTime? EgyoushaNohinbi { get; set; }
        public string Tekiyousetsuu1 { get; set; }
        public string Tekiyousetsuu2 { get; set; }
        public string Jyu1 { get; set; }
        public string Jyu2 { get; set; }
        public string Sample1 { get; set; }
        public string Sample2 { get; set; }
        public string Sample3 { get; set; }
        public string ShiyouchiCode { get; set; }
        public string Shiyouchi1 { get; set; }
        public string Shiyouchi2 { get; set; }
        public DateTime? ManualIraiDate { get; set; }
        public string ManualManualKeisyoName { get; set; }
        public string ManualTakushiyouKbnName { get; set; }
        public string ManualSiyouKbnName { get; set; }
        public string ManualManualSiyouKbnCode { get; set; }
        public string MeisaiTekiyo { get; set; }
        public string Tanni { get; set; }
        public decimal? Tanka1 { get; set; }
        public decimal? Tanka2 { get; set; }
        public decimal? Kingaku { get; set; }
        public string TekiyousetsuuOrKy { get; set; }
        public string JyuOrA4wariCut { get; set; }
        public int? SettingKaisu { get; set; }
        /// <summary>
        /// Mitsumorivariable1 through Mitsumorivariable10 are ten plain strings with no shared
        /// storage, so an eleventh would need a new property.
        /// </summary>
        public string Mitsumorivariable1 { get; set; }
        public string Mitsumorivariable2 { get; set; }
        public string Mitsumorivariable3 { get; set; }
        public string Mitsumorivariable4 { get; set; }
        public string Mitsumorivariable5 { get; set; }
        public string Mitsumorivariable6 { get; set; }
        public string Mitsumorivariable7 { get; set; }
        public string Mitsumorivariable8 { get; set; }
        public string Mitsumorivariable9 { get; set; }
        public string Mitsumorivariable10 { get; set; }
    }
}
