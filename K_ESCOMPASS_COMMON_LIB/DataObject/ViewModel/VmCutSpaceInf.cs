/*
 * BukenNo plus seventeen bool? options, paired across Meisai and Uchiwake. NameGather,
 * BikoUpper/BikoLower, NameUpper/NameLower, Tani, TekiyoFlag and DetailFlag appear on both sides,
 * while MeisaiBui has no Uchiwake partner. The properties are not declared in pair order, so a
 * change to one side is best checked against its twin by name. Every option that is unset is null,
 * not false.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmCutSpaceInf
    {
        public bool? IsUchiwakeNameGather { get; set; }
        public bool? UchiwakeBikoUpper { get; set; }
        public bool? UchiwakeBikoLower { get; set; }
        public int? BukenNo { get; set; }
        public bool? MeisaiTekiyoFlag { get; set; }
        public bool? UchiwakeTekiyoFlag { get; set; }
        public bool? MeisaiDetailFlag { get; set; }
        public bool? IsMeisaiNameGather { get; set; }
        public bool? MeisaiBikoUpper { get; set; }
        public bool? MeisaiBikoLower { get; set; }
        public bool? UchiwakeDetailFlag { get; set; }
        public bool? UchiwakeNameUpper { get; set; }
        public bool? UchiwakeNameLower { get; set; }
        public bool? UchiwakeTani { get; set; }
        public bool? MeisaiBui { get; set; }
        public bool? MeisaiNameUpper { get; set; }
        public bool? MeisaiNameLower { get; set; }
        public bool? MeisaiTani { get; set; }
    }
}
