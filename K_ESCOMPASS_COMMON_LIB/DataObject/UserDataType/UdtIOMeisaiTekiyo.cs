using SYMETEC_COMMON_LIB.DataObject.Base;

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
    }
}
