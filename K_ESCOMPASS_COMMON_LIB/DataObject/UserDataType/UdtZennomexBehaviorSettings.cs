namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The individual behaviour settings (個別動作設定): the same row as UdtBehaviorSettings
    public class UdtZennomexBehaviorSettings : UdtBehaviorSettings
    {
    }
}
