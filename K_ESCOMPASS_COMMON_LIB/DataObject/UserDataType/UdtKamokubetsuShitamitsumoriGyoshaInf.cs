namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The contractor row of a per-subject quote file: D080.GetKamokubetsuAkiGyoshaKbnTable answers it as UdtShitamitsumoriGyoshaInf
    public class UdtKamokubetsuShitamitsumoriGyoshaInf : UdtShitamitsumoriGyoshaInf
    {
    }
}
