/*
 * Holds a nullable BukenNo and two bool? flags, Comment1Flg and Comment2Flg, each unset until
 * assigned.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsCommentColor
    {
        public int? BukenNo { get; set; }
        public bool? Comment1Flg { get; set; }
        public bool? Comment2Flg { get; set; }
    }
}
