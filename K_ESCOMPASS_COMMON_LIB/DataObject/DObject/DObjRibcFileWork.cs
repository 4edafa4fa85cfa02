namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    public class DObjRibcFileWork
    {
    }
}
