/*
 * Collects seventy-two record sequences and one UdtProjectInf into a single object with no logic.
 * Each member is an independent auto-property that is null until assigned, so a consumer must
 * treat any of them as possibly missing, not as empty. The sequences are typed IEnumerable, so if
 * a deferred LINQ query is assigned, it runs again on every enumeration and may give different
 * results each time; calling ToList before assigning prevents that.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsProjectBukenImport
    {
        public IEnumerable<UdtUchiwakeInf> UchiwakeInf { get; set; }
        public IEnumerable<UdtUchiwakeDetail> UchiwakeDetail { get; set; }
        public IEnumerable<UdtUchiwakeTekiyo> UchiwakeTekiyo { get; set; }
        public IEnumerable<UdtUchiwakeKeihiInf> UchiwakeKeihiInf { get; set; }
        public IEnumerable<UdtMeisaiInf> MeisaiInf { get; set; }
        public IEnumerable<UdtKyouryokuGyousha> KyouryokuGyousha { get; set; }
        /// <summary>
        /// This member and the four after it start with a lower-case letter, unlike their
        /// neighbors, so code that matches member names exactly must use this casing.
        /// </summary>
        public IEnumerable<UdtUchiwakeDALRIVOBiko> uchiwakeDALRIVOBiko { get; set; }
        public IEnumerable<UdtMeisaiDALRIVOBiko> meisaiDALRIVOBiko { get; set; }
        public IEnumerable<UdtBukenDALRIVOInf> bukenDALRIVOInf { get; set; }
        /// <summary>
        /// Uses UdtMstTou, whereas WsMstTou.MstTouList uses UdtMstTouPrm; the two element types
        /// differ.
        /// </summary>
        public IEnumerable<UdtMstTou> mstTou { get; set; }
        public IEnumerable<UdtProjectDALRIVOInf> projectDALRIVOInf { get; set; }
        public IEnumerable<UdtOneClickLCASetting> OneCickLCASetting { get; set; }
        public IEnumerable<UdtMeisaiDetail> MeisaiDetail { get; set; }
        public IEnumerable<UdtMeisaiTekiyo> MeisaiTekiyo { get; set; }
        public IEnumerable<UdtKohiDetail> KohiDetail { get; set; }
        public IEnumerable<UdtIshikiDetail> IshikiDetail { get; set; }
        public IEnumerable<UdtLinkMeisaiInf> LinkMeisaiInf { get; set; }
        public IEnumerable<UdtLinkMeisaiDetail> LinkMeisaiDetail { get; set; }
        public IEnumerable<UdtLinkMeisaiTekiyo> LinkMeisaiTekiyo { get; set; }
        public IEnumerable<UdtYotosekoBugakariB> YotoSekoBugakariB { get; set; }
        public IEnumerable<UdtSetsubiIkatsuB> SetsubiIkatsuB { get; set; }
        public IEnumerable<UdtSizeTankaB> SizeTankaB { get; set; }
        public IEnumerable<UdtRomuTankaB> RomuTankaB { get; set; }
        public IEnumerable<UdtMakerKakeRtB> MakerKakeRtB { get; set; }
        public IEnumerable<UdtIshikiB> IshikiB { get; set; }
        public IEnumerable<UdtKeihiB> KeihiB { get; set; }
        public IEnumerable<UdtInjijunB> InjijunB { get; set; }
        public IEnumerable<UdtDannetsuTosoB> DannetsuTosoB { get; set; }
        public IEnumerable<UdtIshikiShuyakuB> IshikiShuyakuB { get; set; }
        public IEnumerable<UdtKaisoHasuB> KaisoHasuChoseiB { get; set; }
        public IEnumerable<UdtIshikiSeigyoB> IshikiHaseiSeigyoB { get; set; }
        public IEnumerable<UdtKingakuTaishogaiB> KingakuTaishogaiB { get; set; }
        public IEnumerable<UdtSizeIshikiKakeB> SizeIshikiKakeRtB { get; set; }
        public IEnumerable<UdtYakanKbnB> YakanKbnB { get; set; }
        public IEnumerable<UdtUchiwakeRomuInf> UchiwakeRomuTanka { get; set; }
        public IEnumerable<UdtYokosho> Yokosho { get; set; }
        public IEnumerable<UdtYokoDetail> YokoshoDetail { get; set; }
        public IEnumerable<UdtBukenSetei> BukenSetei { get; set; }
        public IEnumerable<UdtBukenSeteiDetail> BukenSeteiDetail { get; set; }
        /// <summary>
        /// These five print members use the UdtPrint types, whereas WsSystemMstImport uses the
        /// UdtMstPrint types; the element types differ.
        /// </summary>
        public IEnumerable<UdtPrintSetei> PrintSetei { get; set; }
        public IEnumerable<UdtPrintSeteiDetail> PrintSeteiDetail { get; set; }
        public IEnumerable<UdtPrintKaisoSetei> PrintKaisoSetei { get; set; }
        public IEnumerable<UdtPrintBikoSetei> PrintBikoSetei { get; set; }
        public IEnumerable<UdtPrintIshikiSetei> PrintIshikiSetei { get; set; }
        public IEnumerable<UdtShitamitsumoriGyoshaToroku> ShitamitsumoriGyosha { get; set; }
        public IEnumerable<UdtHyoshiList> HyoshiList { get; set; }
        public IEnumerable<UdtHyoshiInf> HyoshiInf { get; set; }
        public IEnumerable<UdtHyoshiDetail> HyoshiDetail { get; set; }
        public IEnumerable<UdtHyoshiTekiyo> HyoshiTekiyo { get; set; }
        public IEnumerable<UdtMstBangoType> BangoType { get; set; }
        public IEnumerable<UdtMstUchiwakeKigo> UchiwakeKigo { get; set; }
        public IEnumerable<UdtHasuKbn> HasuKbn { get; set; }
        public IEnumerable<UdtHasuKbnDetail> HasuKbnDetail { get; set; }
        /// <summary>
        /// These six Sokatsu sequences have the same element types as the matching members of
        /// WsSokatsuHyo, so they can be assigned from one directly.
        /// </summary>
        public IEnumerable<UdtSokatsuUchiwake> SokatsuUchiwake { get; set; }
        public IEnumerable<UdtSokatsuHeiretsu> SokatsuHeiretsu { get; set; }
        public IEnumerable<UdtSokatsuTou> SokatsuTou { get; set; }
        public IEnumerable<UdtSokatsuTouUchiwake> SokatsuTouUchiwake { get; set; }
        public IEnumerable<UdtSokatsuHeiUchiKg> SokatsuHeiUchiKg { get; set; }
        public IEnumerable<UdtSokatsuTouUchiKg> SokatsuTouUchiKg { get; set; }
        public IEnumerable<UdtDatJoken> DatJoken { get; set; }
        public IEnumerable<UdtDatJokenDetail> DatJokenDetail { get; set; }
        public IEnumerable<UdtMstTeiKakeritsuB> TeikakeB { get; set; }
        public IEnumerable<UdtMeisaiFuzokuDetail> MeisaiFuzokuDetail { get; set; }
        public IEnumerable<UdtSetsubiSimulationInf> SetsubiSimulation { get; set; }
        public IEnumerable<UdtShokeihiShosai> ShokeihiShosai { get; set; }
        public IEnumerable<UdtIOSimulationGenkashukeiT> SetsubiGenkaShukei { get; set; }
        /// <summary>
        /// UchiwakeGroupSimulation and BukenGroupSimulation share the element type
        /// UdtGroupSimulationPrm, so the compiler will not catch the two being swapped.
        /// </summary>
        public IEnumerable<UdtGroupSimulationPrm> UchiwakeGroupSimulation { get; set; }
        public IEnumerable<UdtGroupSimulationPrm> BukenGroupSimulation { get; set; }
        public IEnumerable<UdtKeyNoPrm> VersionNoList { get; set; }
        /// <summary>
        /// Has the same element type as WsProjectBukenExport.ExportList, so an export list can be
        /// assigned here unchanged.
        /// </summary>
        public IEnumerable<UdtIOProjectBukenInf> ImportList { get; set; }
        public IEnumerable<UdtKagami> Kagami { get; set; }
        public IEnumerable<UdtTani> Tani { get; set; }
        /// <summary>
        /// This is the only single-object member; when unset it is null, and there is no collection
        /// to be empty.
        /// </summary>
        public UdtProjectInf ProjectInf { get; set; }
    }
}
