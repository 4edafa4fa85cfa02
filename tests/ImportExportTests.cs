/*
 * Tests that drive the host's import, export and file services by posting JSON or raw bytes. Each
 * test follows the same steps: it seeds procedure answers with Server.Rows or Server.Fails, posts
 * a request, then checks the reply status and the parameters the service sent, read back through
 * Server.Calls and Server.Params. The private helpers build the payloads the services take: zips
 * of named entries, XmlSerializer arrays, BinaryFormatter graphs, encrypted packages, and byte
 * arrays in the number-array form JSON uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Properties;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Imports, exports and files (C062, C100, C130, C131, D000, D040, D080, D090, H000) through the running host
    /// </summary>
    public class ImportExportTests
    {
        /// <summary>
        /// Static, so a single GUID folder serves every test of the class in one run; tests keep
        /// apart by using different file numbers (7 and 8). The folder is not created here.
        /// </summary>
        private static readonly string archives = Path.Combine(Path.GetTempPath(), "kes-files-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for each test, so the reset and the FILE_ARCHIVES setting
        /// are applied before every test.
        /// </summary>
        public ImportExportTests()
        {
            Server.Reset();
            Settings.Default.FILE_ARCHIVES = archives;
        }

        /// <summary>Bytes as WCF's JSON carries a byte[]: an array of numbers</summary>
        private static int[] json(byte[] bytes) => bytes.Select(b => (int)b).ToArray();

        /// <summary>
        /// Copies one entry of an in-memory zip. GetEntry gives null for a missing name, so a
        /// missing entry throws and fails the test.
        /// </summary>
        private static byte[] entry(byte[] zip, string name)
        {
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip)))
            using (MemoryStream bytes = new MemoryStream())
            {
                archive.GetEntry(name).Open().CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        /// <summary>A zip holding the named files</summary>
        private static byte[] zip(params (string name, byte[] data)[] files)
        {
            using (MemoryStream bytes = new MemoryStream())
            {
                // The archive must be disposed before the bytes are taken, because ZipArchive
                // writes the zip's central directory on dispose; reading inside this block would
                // give an incomplete zip.
                using (ZipArchive archive = new ZipArchive(bytes, ZipArchiveMode.Create))
                {
                    foreach (var file in files)
                    {
                        using (Stream s = archive.CreateEntry(file.name).Open())
                        {
                            s.Write(file.data, 0, file.data.Length);
                        }
                    }
                }
                return bytes.ToArray();
            }
        }

        /// <summary>
        /// Serializes the rows as a T[] array, the same shape SaveXmlFile writes and
        /// XmlSerializer(typeof(T[])) reads back.
        /// </summary>
        private static byte[] xml<T>(params T[] rows)
        {
            MemoryStream bytes = new MemoryStream();
            new XmlSerializer(typeof(T[])).Serialize(bytes, rows);
            return bytes.ToArray();
        }

        /// <summary>
        /// BinaryFormatter output, the format of the .bin entries in D000's upload and of H000's
        /// reply.
        /// </summary>
        private static byte[] bin(object graph)
        {
            MemoryStream bytes = new MemoryStream();
            new BinaryFormatter().Serialize(bytes, graph);
            return bytes.ToArray();
        }

        /// <summary>Encrypts as SYMETEC_COMMON_LIB.Utility.FileUtility describes: IV, then AES-CBC of the key's text</summary>
        private static byte[] encrypt(byte[] plain)
        {
            // Key is the 32-byte SHA-256 of KEY_TEXT, a 256-bit key. The IV is random and the
            // defaults are CBC and PKCS7, matching FileUtility's format. The IV length is
            // BlockSize / 8, for example 16 bytes for 128.
            using (RijndaelManaged cipher = new RijndaelManaged { BlockSize = Settings.Default.ENCODE_DATA_BLOCK_SIZE, Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(SYMETEC_COMMON_LIB.Utility.FileUtility.KEY_TEXT)) })
            {
                byte[] body = cipher.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                // IV first, then the cipher text, because the reader takes BlockSize / 8 bytes as
                // the IV before decrypting the rest.
                return cipher.IV.Concat(body).ToArray();
            }
        }

        [Fact]
        public void C062_imports_an_encrypted_package_of_xml_files()
        {
            // The SERCHKEY_NO seeded here is the value the test later expects as SeiriNo on the
            // flush call.
            Server.Rows("ImportProjectBukenII_GetSeiriNo", new[] { new { SERCHKEY_NO = 9 } });
            // The nested dataDir.zip holds a file named UdtKagami3.xml. The test expects its rows
            // to arrive under the UdtKagami parameter, whatever the file is called.
            byte[] package = zip(
                ("UdtIOProjectBukenInf.xml", xml(new UdtIOProjectBukenInf_List { BUKEN_NO = 3, USE_LOGIN_ID = "x" })),
                ("UdtProjectInf.xml", xml(new UdtProjectInf())),
                ("dataDir.zip", zip(("UdtKagami3.xml", xml(new UdtKagami { KOKI_5 = "C050" })))));

            Reply reply = Server.Post("C062_ProjectBukenImport.svc/ImportProjectBuken", encrypt(package));

            Assert.Equal("C062_IMPORT_PROJECT_BUKEN.OK", reply.Status);
            // The first append call is expected to carry the UdtIOProjectBukenInf rows.
            var appends = Server.Calls("ImportProjectBukenII_AppendData").Select(c => c["Params"]).ToList();
            Assert.Equal(3, (int)appends[0]["UdtIOProjectBukenInf"].Single()["BUKEN_NO"]);
            // Single(): exactly one append call may carry non-empty UdtKagami rows.
            Assert.Equal("C050", (string)appends.Single(p => p["UdtKagami"].Any())["UdtKagami"].Single()["KOKI_5"]);
            Assert.Equal(9, (int)Server.Params("ImportProjectBukenII_FlushData")["SeiriNo"]);
        }

        [Fact]
        public void C062_refuses_a_bad_package()
        {
            Server.Rows("ImportProjectBukenII_GetSeiriNo", new[] { new { SERCHKEY_NO = 9 } });

            // The two inputs fail at different stages: three bytes are shorter than any IV, and
            // the second decrypts but its plain text is not a zip.
            Assert.Equal("C062_IMPORT_PROJECT_BUKEN.NG", Server.Post("C062_ProjectBukenImport.svc/ImportProjectBuken", new byte[] { 1, 2, 3 }).Status);
            Assert.Equal("C062_IMPORT_PROJECT_BUKEN.NG", Server.Post("C062_ProjectBukenImport.svc/ImportProjectBuken", encrypt(new byte[] { 1, 2, 3 })).Status);
            // No append call at all: the package is refused before any row is written.
            Assert.Empty(Server.Calls("ImportProjectBukenII_AppendData"));
        }

        /// <summary>
        /// Builds the WriteCompassData request: a zip of three BinaryFormatter lists plus the
        /// import settings and the target.
        /// </summary>
        private static object compassUpload()
        {
            byte[] upload = zip(
                ("Meisai.bin", bin(new List<DObjCompassFileWorkDT> { new DObjCompassFileWorkDT { MeisaiNo = 5, Meisho = "pipe", Suryo = 1.5m, Tanka1 = 100, Kikaku = "A\r\nB" } })),
                ("UdtDataTorikomiUchiwakeDetail.bin", bin(new List<UdtDataTorikomiUchiwakeDetail> { new UdtDataTorikomiUchiwakeDetail { UCHIWAKE_NM = "u1" } })),
                ("UdtDataTorikomiUchiwakeTekiyo.bin", bin(new List<UdtDataTorikomiUchiwakeTekiyo>())));
            // The target's Tanka1 of 101 is what the test expects as MOTO_TEI_KBN on each detail
            // row.
            return new { TorikomiSeteiPrm = new { BUKEN_NO = 3 }, CompassTorikomisaki = new { Tanka1 = 101 }, UchiwakeMeisai = json(upload) };
        }

        [Fact]
        public void D000_sends_the_lines_of_the_uploaded_bin_files()
        {
            Server.Rows("WriteDatatorikomiII_GetSeiriNo", new[] { new { SERCHKEY_NO = 9 } });

            Reply reply = Server.Post("D000_DataImport.svc/WriteCompassData", compassUpload());

            Assert.Equal("D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END", reply.Status);
            // The reply carries the seeded SERCHKEY_NO, 9.
            Assert.Equal(9, (int)reply.Json);
            var sent = Server.Calls("WriteDatatorikomiII_AppendData").Select(c => c["Params"]).ToList();
            // The test depends on call order: the second append carries the breakdown details and
            // the last append carries the detail and tekiyo rows.
            Assert.Equal("u1", (string)sent[1]["UdtDataTorikomiUchiwakeDetail"].Single()["UCHIWAKE_NM"]);
            var meisai = sent.Last()["UdtDataTorikomiMeisaiDetail"].Single();
            // Worked values: Suryo 1.5 gives MEISAI_SU 1.5 with MEISAI_SU_SHOSU_KETA 1 (one digit
            // after the point), Tanka1 100 gives MEISAI_TN 100, and the target's 101 gives
            // MOTO_TEI_KBN.
            Assert.Equal(new object[] { "pipe", 1.5m, 100m, 101, 1 }, new object[] { (string)meisai["MEISAI_NM"], (decimal)meisai["MEISAI_SU"], (decimal)meisai["MEISAI_TN"], (int)meisai["MOTO_TEI_KBN"], (int)meisai["MEISAI_SU_SHOSU_KETA"] });
            // The CRLF in Kikaku splits it into one tekiyo row per line.
            Assert.Equal(new[] { "A", "B" }, sent.Last()["UdtDataTorikomiMeisaiTekiyo"].Select(r => (string)r["TEKIYO_NM"]));
        }

        [Fact]
        public void D000_reports_a_failure_return_value()
        {
            Server.Rows("WriteDatatorikomiII_GetSeiriNo", new[] { new { SERCHKEY_NO = 9 } });
            Server.Fails("WriteDatatorikomiII_AppendData");

            // A failing return value on the append gives DB_ERROR.
            Assert.Equal("D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.DB_ERROR", Server.Post("D000_DataImport.svc/WriteCompassData", compassUpload()).Status);
        }

        [Fact]
        public void D000_answers_the_subjects_that_the_search_finds()
        {
            Server.Rows("ReadKamokuKensakuList", new[] { new { KAMOKU_CD = "k1", KAMOKU_NM = "n1" }, new { KAMOKU_CD = "k2", KAMOKU_NM = "n2" } });

            Reply reply = Server.Post("D000_DataImport.svc/GetSearchKamokuList", new { bukenNo = 3, systemType = 1, sedaiKanriNo = 2 });

            Assert.Equal("D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST.SUCCESS", reply.Status);
            // Each seeded row comes back, in order.
            Assert.Equal(new[] { "k1 n1", "k2 n2" }, reply.Json.Select(r => (string)r["KAMOKU_CD"] + " " + (string)r["KAMOKU_NM"]));
            Assert.Equal(3, (int)Server.Params("ReadKamokuKensakuList")["BUKEN_NO"]);
        }

        [Fact]
        public void C100_stores_lists_downloads_and_deletes_a_file_in_FILE_ARCHIVES()
        {
            // The seeded TENPU_FILE_NO, 7, becomes the stored file's name in FILE_ARCHIVES, with
            // no extension.
            Server.Rows("WriteTenpuFile", new[] { new { TENPU_FILE_NO = 7 } });
            Assert.Equal("C100_UPLOAD_FILE.NORMAL", Server.Post("C100_FileTransfer.svc/UploadFile", new { pjNo = 1, fileName = "a.txt", fileData = json(new byte[] { 1, 2, 3 }) }).Status);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(archives, "7")));
            // The original name goes to the procedure in the UdtTenpuFile table parameter.
            Assert.Equal("a.txt", (string)Server.Params("WriteTenpuFile")["UdtTenpuFile"][0]["FILE_NAME"]);

            Server.Rows("ReadTenpuFileList", new[] { new { TENPU_FILE_NO = 7, FILE_NAME = "a.txt" } });
            // GetFileList reports TENPU_FILE_NO as fileNo.
            Assert.Equal(7, (int)Server.Post("C100_FileTransfer.svc/GetFileList", new { pjNo = 1 }).Json.Single()["fileNo"]);

            Reply download = Server.Post("C100_FileTransfer.svc/DownloadFile", new { fileNo = 7 });
            Assert.Equal("C100_DOWNLOAD_FILE.NORMAL", download.Status);
            Assert.Equal(new[] { 1, 2, 3 }, download.Json["fileData"].Select(b => (int)b));

            // DeleteFile takes an array of fileNo and linkFlg pairs.
            Assert.Equal("C100_DELETE_FILE.NORMAL", Server.Post("C100_FileTransfer.svc/DeleteFile", new[] { new { fileNo = 7, linkFlg = false } }).Status);
            Assert.False(File.Exists(Path.Combine(archives, "7")));
            // Once the file is gone, a download answers ERR_0002.
            Assert.Equal("C100_DOWNLOAD_FILE.ERR_0002", Server.Post("C100_FileTransfer.svc/DownloadFile", new { fileNo = 7 }).Status);
        }

        [Fact]
        public void C100_DeleteFile_keeps_the_file_when_the_procedure_fails()
        {
            // No upload runs in this test, so the folder may not exist yet. CreateDirectory does
            // nothing when it already does.
            Directory.CreateDirectory(archives);
            File.WriteAllBytes(Path.Combine(archives, "8"), new byte[] { 1 });
            Server.Fails("DeleteTenpuFile");

            // A failing procedure gives DATA_DELETE_ERR, and the stored file must remain.
            Assert.Equal("C100_DELETE_FILE.DATA_DELETE_ERR", Server.Post("C100_FileTransfer.svc/DeleteFile", new[] { new { fileNo = 8, linkFlg = false } }).Status);
            Assert.True(File.Exists(Path.Combine(archives, "8")));
        }

        [Fact]
        public void C130_export_is_a_zip_of_xml_files_that_C131_imports()
        {
            Server.Rows("ReadColumnPatternDetailAll", new[] { new { LOGIN_ID = "u1", GAMEN_ID = "G1", COL_3_ID = 3 } });

            Reply export = Server.Post("C130_SystemMstExport.svc/makeSystemMstExportFile", new { });

            Assert.Equal("C130_SYSTEM_MST_EXPORT.NORMAL", export.Status);
            // The export is a zip whose dataDir.zip entry holds one XML file per table.
            byte[] dataZip = entry(export.Bytes, "dataDir.zip");
            Assert.Contains("<GAMEN_ID>G1</GAMEN_ID>", System.Text.Encoding.UTF8.GetString(entry(dataZip, "UdtIOColumnPatternDetail.xml")));

            // The inner dataDir.zip, not the whole export, is the file C131 takes as
            // columnPatternDetaliFile.
            Reply import = Server.Post("C131_SystemMstImport.svc/writeSystemMst",
                new { columnPatternFlg = true, columnPatternDetaliFile = json(dataZip), columnPattern = new[] { new { LOGIN_ID = "u1" } }, columnPatternHeader = new object[0],
                    kanriInfFlg = true, iOBukenSeteiDetail = new[] { new { BUKEN_NO = 4 } }, printSetei = new object[0] });

            // NONE is the status expected when everything is written.
            Assert.Equal("C131_SYSTEM_MST_IMPORT.NONE", import.Status);
            var sent = Server.Params("ImportColumnPattern")["UdtIOColumnPatternDetail"].Single();
            Assert.Equal("G1", (string)sent["GAMEN_ID"]);
            Assert.Equal(3, (int)sent["COL_3_ID"]);
            // With kanriInfFlg set, the iOBukenSeteiDetail rows go to WriteMstBukenSetei.
            Assert.Equal(4, (int)Server.Params("WriteMstBukenSetei")["UdtIOBukenSeteiDetail"].Single()["BUKEN_NO"]);
        }

        [Fact]
        public void C130_reports_a_failure_return_value_and_C131_a_bad_package()
        {
            Server.Fails("ReadColumnPatternDetailAll");
            Assert.Equal("C130_SYSTEM_MST_EXPORT.ERROR", Server.Post("C130_SystemMstExport.svc/makeSystemMstExportFile", new { }).Status);

            Reply import = Server.Post("C131_SystemMstImport.svc/writeSystemMst",
                new { columnPatternFlg = true, columnPatternDetaliFile = json(new byte[] { 1, 2, 3 }), columnPattern = new[] { new { LOGIN_ID = "u1" } } });

            // A column pattern file that is not a zip gives ERROR_PROCEDURE before
            // ImportColumnPattern is called.
            Assert.Equal("C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE", import.Status);
            Assert.Empty(Server.Calls("ImportColumnPattern"));

            Server.Fails("WriteMstBukenSetei");
            import = Server.Post("C131_SystemMstImport.svc/writeSystemMst", new { kanriInfFlg = true, printSetei = new object[0] });
            Assert.Equal("C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE", import.Status);
            // The print template procedure is still called in a request whose WriteMstBukenSetei
            // fails.
            Assert.NotEmpty(Server.Calls("WriteMstMaintePrintTemplate"));
        }

        [Fact]
        public void H000_stream_reads_back_with_BinaryFormatter()
        {
            Server.Rows("ReadDatateikyoMeisaiTekiyo", new[] { new { MEISAI_NO = 5, TEKIYO_NM = "t1" } });

            Reply reply = Server.Post("H000_DataExport.svc/GetExportData", new { DataTeikyoInfo = new { BUKEN_NO = 1 } });

            Assert.Equal("H000_GET_DATA_EXPORT.OK", reply.Status);
            // The reply bytes are a BinaryFormatter graph of WsDatateikyoRet.
            WsDatateikyoRet ret = (WsDatateikyoRet)new BinaryFormatter().Deserialize(new MemoryStream(reply.Bytes));
            Assert.Equal("t1", ret.MeisaikeTekiyoRetList.Single().TEKIYO_NM);
            // The single BUKEN_NO reaches the procedure as a row of the UdtDatateikyoPrm table
            // parameter.
            Assert.Equal(1, (int)Server.Params("ReadDatateikyoMeisaiTekiyo")["UdtDatateikyoPrm"][0]["BUKEN_NO"]);

            // Nameless breakdowns after a numbered one get distinct negative numbers.
            Server.Rows("ReadDataTekyoKamokubetsuTreeInf", new object[] { new { UCHIWAKE_NO = 7L }, new { KAMOKU_CD = "0000" }, new { KAMOKU_CD = "0000" } });
            // With KamokubetsuMode 1 the breakdown rows come from ReadDataTekyoKamokubetsuTreeInf,
            // seeded above.
            reply = Server.Post("H000_DataExport.svc/GetExportData", new { DataTeikyoInfo = new { BUKEN_NO = 1 }, KamokubetsuMode = 1 });
            Assert.Equal("H000_GET_DATA_EXPORT.OK", reply.Status);
            ret = (WsDatateikyoRet)new BinaryFormatter().Deserialize(new MemoryStream(reply.Bytes));
            // Worked case: the numbered row keeps 7, and the two later nameless rows get -2 and
            // then -1, in list order.
            Assert.Equal(new long?[] { 7, -2, -1 }, ret.UchiwakeInfRetList.Select(r => r.UCHIWAKE_NO));
        }

        [Fact]
        public void D040_D080_D090_send_their_parameters_and_return_the_rows()
        {
            Server.Rows("ReadExcelTorikomiList", new[] { new { }, new { } });
            // The body is a bare true, which the procedure receives as VER3_FLG.
            Reply excel = Server.Post("D040_ExcelTorikomi.svc/GetExcelTorikomiList", true);
            Assert.Equal("D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST.SUCCESS", excel.Status);
            Assert.Equal(2, excel.Json.Count());
            Assert.True((bool)Server.Params("ReadExcelTorikomiList")["VER3_FLG"]);

            Server.Rows("WriteShitamitsumoriTorikomi", new[] { new { } });
            Reply shitami = Server.Post("D080_ShitamitsumoriFileTorikomi.svc/SetShitamitsumori", new { gyoshaKbn = 101, modeKbn = 2, shitaMitsumoriGyoshaInf = new[] { new { MOTO_TEI_KBN = 101 } } });
            Assert.Equal("D080_WRITE_SHITA_MITSUMORI_TORIKOMI.GETE_SIZE_NORMAL", shitami.Status);
            var prms = Server.Params("WriteShitamitsumoriTorikomi");
            // gyoshaKbn is sent as MOTO_TEI_KBN and modeKbn as MODE_KBN, beside the table rows.
            Assert.Equal(new[] { 101, 2, 101 }, new[] { (int)prms["MOTO_TEI_KBN"], (int)prms["MODE_KBN"], (int)prms["UdtShitamitsumoriGyoshaInf"][0]["MOTO_TEI_KBN"] });

            Server.Rows("SearchMstMainteGaibuTankaToshiName", new[] { new { TOSHI_NM = "Tokyo" } });
            // TOSHI_NM is the partial name searched. The answer is whatever rows the procedure
            // returns.
            Reply toshi = Server.Post("D090_GaibuTankaMasterImport.svc/GetToshiCd", new { GAIBU_TANKA_KBN = 2, TOSHI_NM = "To" });
            Assert.Equal("D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD.SUCCESS", toshi.Status);
            Assert.Equal("Tokyo", (string)toshi.Json.Single()["TOSHI_NM"]);
            Assert.Equal(2, (int)Server.Params("SearchMstMainteGaibuTankaToshiName")["GAIBU_TANKA_KBN"]);
        }

        [Fact]
        public void H000_reports_a_failure_return_value()
        {
            Server.Fails("ReadDatateikyoUchiwakeInf");

            // A failing return value on the breakdown read gives DB_ERROR for the whole export.
            Assert.Equal("H000_GET_DATA_EXPORT.DB_ERROR", Server.Post("H000_DataExport.svc/GetExportData", new { DataTeikyoInfo = new { BUKEN_NO = 1 } }).Status);
        }
    }
}
