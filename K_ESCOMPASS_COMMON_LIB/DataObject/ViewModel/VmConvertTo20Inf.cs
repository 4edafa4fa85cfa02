/*
 * An option set of BukenNo plus seventeen bool? switches. The Name and Tekiyo options appear for
 * both Meisai and Uchiwake with matching suffixes (CutSpace, CutInner, CutOver, EachOther,
 * CutGather), each side with its own TekiyoFlag and NameFlag. IsMaisaiNameMove alone has no
 * Uchiwake twin. Every switch has three states, so code that reads one must treat null apart from
 * false.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmConvertTo20Inf
    {
        public bool? IsMaisaiNameMove { get; set; }
        public bool? IsMeisaiNameCutSpace { get; set; }
        public bool? IsMeisaiNameCutInner { get; set; }
        public bool? IsMeisaiNameCutOver { get; set; }
        public bool? IsMeisaiNameEachOther { get; set; }
        public bool? IsMeisaiTekiyoCutGather { get; set; }
        public bool? IsMeisaiTekiyoCutSpace { get; set; }
        public int? BukenNo { get; set; }
        public bool? MeisaiTekiyoFlag { get; set; }
        public bool? MeisaiNameFlag { get; set; }
        public bool? UchiwakeTekiyoFlag { get; set; }
        public bool? UchiwakeNameFlag { get; set; }
        public bool? IsUchiwakeNameCutSpace { get; set; }
        public bool? IsUchiwakeNameCutInner { get; set; }
        public bool? IsUchiwakeNameCutOver { get; set; }
        public bool? IsUchiwakeNameEachOther { get; set; }
        public bool? IsUchiwakeTekiyoCutGather { get; set; }
        public bool? IsUchiwakeTekiyoCutSpace { get; set; }
    }
}
