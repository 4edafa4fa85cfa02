/*
 * Posts the E010_Mitsumori detail reads to the host with seeded procedure rows, then checks which
 * lines come back in each reply list and the status reported, including on failure.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The E010 detail reads, through the running host
    /// </summary>
    public class MitsumoriPartsTests
    {
        public MitsumoriPartsTests()
        {
            Server.Reset();
        }

        [Fact]
        public void GetMeisaiData_returns_the_lines_read_then_appends_only_the_reply_lines_shown_and_input()
        {
            Server.Rows("ReadMeisaiInfList", new[] { new { MEISAI_NO = 5, MEISAI_KAI_DISP_FLG = 1, MEISAI_INPUT_FLG = 1 }, new { MEISAI_NO = 6, MEISAI_KAI_DISP_FLG = 0, MEISAI_INPUT_FLG = 1 } });
            Server.Rows("ReadMeisaiTekiyoList", new[] { new { MEISAI_NO = 5 } });
            Server.Rows("ReadKohiDetailList", new[] { new { MEISAI_NO = 6 } });

            Reply reply = Server.Post("E010_Mitsumori.svc/GetMeisaiData", new { BukenNo = 1, UchiwakeNo = 2, MeisaiNo = 5, IsKaiMeisai = true, IsGetMeisaiKohi = true });

            Assert.Equal("E010_GET_MEISAI_DATA.OK", reply.Status);
            Assert.Equal(new[] { 5, 6, 5 }, reply.Json["MeisaiList"].Select(r => (int)r["MEISAI_NO"]));
            Assert.Equal(new[] { 5 }, reply.Json["MeisaiTekiyoList"].Select(r => (int)r["MEISAI_NO"]));
            Assert.Equal(new[] { 6 }, reply.Json["KohiDetailList"].Select(r => (int)r["MEISAI_NO"]));

            Server.Fails("ReadMeisaiInfList");
            // The failing post leaves out IsGetMeisaiKohi; only the NG status is checked.
            Assert.Equal("E010_GET_MEISAI_DATA.NG", Server.Post("E010_Mitsumori.svc/GetMeisaiData", new { BukenNo = 1, UchiwakeNo = 2, MeisaiNo = 5, IsKaiMeisai = true }).Status);
        }

        [Fact]
        public void Tekiyo_reads_with_floor_lines_answer_the_remarks_read()
        {
            Server.Rows("ReadMeisaiTekiyoList", new[] { new { MEISAI_NO = 5, KAI_NO = 1 } });
            // One select, reused for both remarks reads.
            var select = new { BukenNo = 1, UchiwakeNo = 2, MeisaiNo = 5, IsKaiMeisai = true, MeisaiShoriKbn = 3 };

            Reply reply = Server.Post("E010_Mitsumori.svc/GetMeisaiDataTekiyo", select);
            Assert.Equal("E010_GET_MEISAI_DATA_TEKIYO.SUCCESS", reply.Status);
            Assert.NotEmpty(reply.Json["MeisaiTekiyoList"]);

            Reply gyosha = Server.Post("E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataTekiyo", select);
            // ReadGyoushabetsuMeisaiTekiyoList is not seeded yet, so only a 200 code and some
            // status are required, not a particular member.
            Assert.Equal(200, gyosha.Code);
            Assert.NotNull(gyosha.Status);

            Server.Rows("ReadGyoushabetsuMeisaiTekiyoList", new[] { new { MEISAI_NO = 5 } });
            // Processing kind 0, sent without MeisaiNo or IsKaiMeisai, after the procedure has
            // been seeded.
            Reply yousan = Server.Post("E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataTekiyo", new { BukenNo = 1, UchiwakeNo = 2, MeisaiShoriKbn = 0 });
            Assert.Equal("E010_GET_MEISAI_DATA_TEKIYO.NORMAL_END", yousan.Status);
            Assert.NotEmpty(yousan.Json["MeisaiTekiyoList"]);
        }
    }
}
