using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Properties;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Issue 10: imports, exports and files (C100, C130, C131, H000) through the running host
    /// </summary>
    public class ImportExportTests
    {
        private static readonly string archives = Path.Combine(Path.GetTempPath(), "kes-files-" + Guid.NewGuid().ToString("N"));

        public ImportExportTests()
        {
            Server.Reset();
            Settings.Default.FILE_ARCHIVES = archives;
        }

        /// <summary>Bytes as WCF's JSON carries a byte[]: an array of numbers</summary>
        private static int[] json(byte[] bytes) => bytes.Select(b => (int)b).ToArray();

        private static byte[] entry(byte[] zip, string name)
        {
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip)))
            using (MemoryStream bytes = new MemoryStream())
            {
                archive.GetEntry(name).Open().CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        [Fact]
        public void C100_stores_lists_downloads_and_deletes_a_file_in_FILE_ARCHIVES()
        {
            Server.Rows("WriteTenpuFile", new[] { new { TENPU_FILE_NO = 7 } });
            Assert.Equal("C100_UPLOAD_FILE.NORMAL", Server.Post("C100_FileTransfer.svc/UploadFile", new { pjNo = 1, fileName = "a.txt", fileData = json(new byte[] { 1, 2, 3 }) }).Status);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(archives, "7")));
            Assert.Equal("a.txt", (string)Server.Params("WriteTenpuFile")["UdtTenpuFile"][0]["FILE_NAME"]);

            Server.Rows("ReadTenpuFileList", new[] { new { TENPU_FILE_NO = 7, FILE_NAME = "a.txt" } });
            Assert.Equal(7, (int)Server.Post("C100_FileTransfer.svc/GetFileList", new { pjNo = 1 }).Json.Single()["fileNo"]);

            Reply download = Server.Post("C100_FileTransfer.svc/DownloadFile", new { fileNo = 7 });
            Assert.Equal("C100_DOWNLOAD_FILE.NORMAL", download.Status);
            Assert.Equal(new[] { 1, 2, 3 }, download.Json["fileData"].Select(b => (int)b));

            Assert.Equal("C100_DELETE_FILE.NORMAL", Server.Post("C100_FileTransfer.svc/DeleteFile", new[] { new { fileNo = 7, linkFlg = false } }).Status);
            Assert.False(File.Exists(Path.Combine(archives, "7")));
            Assert.Equal("C100_DOWNLOAD_FILE.ERR_0002", Server.Post("C100_FileTransfer.svc/DownloadFile", new { fileNo = 7 }).Status);
        }

        [Fact]
        public void C100_DeleteFile_keeps_the_file_when_the_procedure_fails()
        {
            Directory.CreateDirectory(archives);
            File.WriteAllBytes(Path.Combine(archives, "8"), new byte[] { 1 });
            Server.Fails("DeleteTenpuFile");

            Assert.Equal("C100_DELETE_FILE.DATA_DELETE_ERR", Server.Post("C100_FileTransfer.svc/DeleteFile", new[] { new { fileNo = 8, linkFlg = false } }).Status);
            Assert.True(File.Exists(Path.Combine(archives, "8")));
        }

        [Fact]
        public void C130_export_is_a_zip_of_xml_files_that_C131_imports()
        {
            Server.Rows("ReadColumnPatternDetailAll", new[] { new { LOGIN_ID = "u1", GAMEN_ID = "G1", COL_3_ID = 3 } });

            Reply export = Server.Post("C130_SystemMstExport.svc/makeSystemMstExportFile", new { });

            Assert.Equal("C130_SYSTEM_MST_EXPORT.NORMAL", export.Status);
            byte[] dataZip = entry(export.Bytes, "dataDir.zip");
            Assert.Contains("<GAMEN_ID>G1</GAMEN_ID>", System.Text.Encoding.UTF8.GetString(entry(dataZip, "UdtIOColumnPatternDetail.xml")));

            Reply import = Server.Post("C131_SystemMstImport.svc/writeSystemMst",
                new { columnPatternFlg = true, columnPatternDetaliFile = json(dataZip), columnPattern = new[] { new { LOGIN_ID = "u1" } }, columnPatternHeader = new object[0] });

            Assert.Equal("C131_SYSTEM_MST_IMPORT.NONE", import.Status);
            var sent = Server.Params("ImportColumnPattern")["UdtIOColumnPatternDetail"].Single();
            Assert.Equal("G1", (string)sent["GAMEN_ID"]);
            Assert.Equal(3, (int)sent["COL_3_ID"]);
        }

        [Fact]
        public void C130_reports_a_failure_return_value_and_C131_a_bad_package()
        {
            Server.Fails("ReadColumnPatternDetailAll");
            Assert.Equal("C130_SYSTEM_MST_EXPORT.ERROR", Server.Post("C130_SystemMstExport.svc/makeSystemMstExportFile", new { }).Status);

            Reply import = Server.Post("C131_SystemMstImport.svc/writeSystemMst",
                new { columnPatternFlg = true, columnPatternDetaliFile = json(new byte[] { 1, 2, 3 }), columnPattern = new[] { new { LOGIN_ID = "u1" } } });

            Assert.Equal("C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE", import.Status);
            Assert.Empty(Server.Calls("ImportColumnPattern"));
        }

        [Fact]
        public void H000_stream_reads_back_with_BinaryFormatter()
        {
            Server.Rows("ReadDatateikyoMeisaiTekiyo", new[] { new { MEISAI_NO = 5, TEKIYO_NM = "t1" } });

            Reply reply = Server.Post("H000_DataExport.svc/GetExportData", new { DataTeikyoInfo = new { BUKEN_NO = 1 } });

            Assert.Equal("H000_GET_DATA_EXPORT.OK", reply.Status);
            WsDatateikyoRet ret = (WsDatateikyoRet)new BinaryFormatter().Deserialize(new MemoryStream(reply.Bytes));
            Assert.Equal("t1", ret.MeisaikeTekiyoRetList.Single().TEKIYO_NM);
            Assert.Equal(1, (int)Server.Params("ReadDatateikyoMeisaiTekiyo")["UdtDatateikyoPrm"][0]["BUKEN_NO"]);
        }

        [Fact]
        public void H000_reports_a_failure_return_value()
        {
            Server.Fails("ReadDatateikyoUchiwakeInf");

            Assert.Equal("H000_GET_DATA_EXPORT.DB_ERROR", Server.Post("H000_DataExport.svc/GetExportData", new { DataTeikyoInfo = new { BUKEN_NO = 1 } }).Status);
        }
    }
}
