namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The cover sheet row (C031 reads an estimate's own with ReadKagami, C062 imports it as UdtKagami)
    public class UdtMstKagami : UdtKagami
    {
        public int? BUKEN_NO { get; set; }
    }
}
