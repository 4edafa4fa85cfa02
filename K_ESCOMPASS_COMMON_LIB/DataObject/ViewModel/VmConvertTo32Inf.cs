/*
 * BukenNo and an int? Space sit among seven bool? switches. The Meisai name and Tekiyo options
 * match those in VmConvertTo20Inf, with IsMeisaiNameCutGather and IsBuiMove added.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmConvertTo32Inf
    {
        public bool? IsMeisaiNameCutGather { get; set; }
        public bool? IsMeisaiNameCutSpace { get; set; }
        public bool? IsBuiMove { get; set; }
        public int? BukenNo { get; set; }
        public bool? IsMeisaiTekiyoCutGather { get; set; }
        public bool? IsMeisaiTekiyoCutSpace { get; set; }
        public bool? MeisaiTekiyoFlag { get; set; }
        public bool? MeisaiNameFlag { get; set; }
        public int? Space { get; set; }
    }
}
