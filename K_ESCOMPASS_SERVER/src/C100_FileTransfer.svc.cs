/*
 * Exposes service operations that list, download, upload, register and delete attached-file
 * records keyed by project number, BUKEN number and file number, plus a lookup of project/BUKEN
 * rows. Each operation opens a DataBaseAccess named after a stored-procedure type and passes its
 * parameters, either table-valued rows built by DataObjectUtility.List2DataTable or scalar values.
 * It then runs the procedure, checks ReturnValue and calls setStatus before handing its result to
 * returnResponse. The inherited isCloud flag decides where file bytes live. In cloud mode they
 * travel in the FILE_ORG column of the database row; otherwise they are files in the
 * Settings.Default.FILE_ARCHIVES folder, named by the file number. UploadFile writes the record
 * before the disk file so that the returned number can name the file, and removes the record again
 * if the disk write fails.
 */
using System.IO;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_SERVER_LIB.DataBase;
using System.Data;
using SYMETEC_SERVER_LIB.Constant;
using System.Web;
using System.Web.Configuration;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Properties;
using System.Collections.Generic;
using K_ESCOMPASS_SERVER.Base;

namespace K_ESCOMPASS_SERVER
{
    public class C100_FileTransfer : KServiceBase, IC100_FileTransfer
    {
        /// <summary>
        /// Values compared against VmUploadFile.linkFlg: false marks an uploaded file and true a
        /// link entry. DeleteFile removes archive files only for rows equal to typeFile.
        /// </summary>
        private readonly bool typeFile = false;
        private readonly bool typeLink = true;

        /// <summary>
        /// Returns the attachments of one project/BUKEN pair. The pair is sent as a one-row
        /// table-valued parameter together with OPTION_CD, and each returned UdtTenpuFile row is
        /// copied field by field into a new VmUploadFile. If the procedure reports ERROR, the
        /// status is DATA_GET_ERR, the returned rows are not read and an empty list is returned.
        /// </summary>
        public IEnumerable<VmUploadFile> GetFileList(VmUploadFile uploadFileInfo)
        {
            UdtProjectBukenNoPrm projectNo = new UdtProjectBukenNoPrm();
            projectNo.PROJECT_NO = uploadFileInfo.pjNo;
            projectNo.BUKEN_NO = uploadFileInfo.bukkenNo;

            #region データベース接続

            IEnumerable<UdtTenpuFile> fileList;
            IList<VmUploadFile> fileInfo = new List<VmUploadFile>();
            using (DataBaseAccess dba = getDataBaseAccess(
                typeof(ReadTenpuFileList).Name, 
                System.Reflection.MethodInfo.GetCurrentMethod().Name, 
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\C100_FileTransfer.svc.cs"))
            {
                // The structured parameter takes a DataTable built from a sequence, so the single
                // key row is wrapped in an array before conversion.
                dba.SetParam("UdtProjectBukenNoPrm", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtProjectBukenNoPrm>(new[] { projectNo }));
                // チェックボックス非表示対応 2018/12/05 ADD BEGIN
                dba.SetParam("OPTION_CD", SqlDbType.Int, uploadFileInfo.OptionCode);
                // チェックボックス非表示対応 2018/12/05 ADD END
                //ストアド実行
                fileList = dba.ExecProcedure<UdtTenpuFile>();
                //リターンバリュー
                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;

                if (returnValue == SqlServerConstant.RETURN_VALUE.ERROR)
                {
                    setStatus(ServiceStatusConstant.C100_GET_FILE_LIST.DATA_GET_ERR);
                }
                else
                {
                    setStatus(ServiceStatusConstant.C100_GET_FILE_LIST.NORMAL);
                    // The mapping copies names and link data but not FILE_ORG, so fileData stays
                    // unset in list results; DownloadFile fetches content separately by fileNo.
                    foreach (var row in fileList)
                    {
                        VmUploadFile row1 = new VmUploadFile();
                        row1.pjNo = row.PROJECT_NO;
                        row1.bukkenNo = row.BUKEN_NO;
                        row1.fileNo = row.TENPU_FILE_NO;
                        row1.fileName = row.FILE_NAME;
                        row1.fileSize = row.FILE_SIZE;
                        row1.fileTypeKbn = row.TENPU_SHUBETSU_KBN;
                        row1.linkFlg = row.LINK_FILE_FLG;
                        row1.linkFilePath = row.LINK_FILE_FULLPATH;

                        row1.BUKEN_NM = row.BUKEN_NM;
                        row1.PROJECT_NM = row.PROJECT_NM;
                        fileInfo.Add(row1);
                    }
                }
            }

            #endregion
            return returnResponse(fileInfo);
        }

        /// <summary>
        /// Uses the same mapping as GetFileList but sends no project/BUKEN key, only OPTION_CD, so
        /// this method does not narrow the request to one pair. Keep the field mapping in both
        /// methods alike when changing either.
        /// </summary>
        public IEnumerable<VmUploadFile> GetAllFileList(VmUploadFile uploadFileInfo)
        {
            UdtProjectBukenNoPrm projectNo = new UdtProjectBukenNoPrm();
            projectNo.PROJECT_NO = uploadFileInfo.pjNo;
            projectNo.BUKEN_NO = uploadFileInfo.bukkenNo;

            #region データベース接続

            IEnumerable<UdtTenpuFile> fileList;
            IList<VmUploadFile> fileInfo = new List<VmUploadFile>();
            using (DataBaseAccess dba = getDataBaseAccess(
                typeof(ReadAllTenpuFileList).Name, 
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\C100_FileTransfer.svc.cs")
                )
            {
                // チェックボックス非表示対応 2018/12/05 ADD BEGIN
                dba.SetParam("OPTION_CD", SqlDbType.Int, uploadFileInfo.OptionCode);
                // チェックボックス非表示対応 2018/12/05 ADD END

                //ストアド実行
                fileList = dba.ExecProcedure<UdtTenpuFile>();
                //リターンバリュー
                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;

                if (returnValue == SqlServerConstant.RETURN_VALUE.ERROR)
                {
                    setStatus(ServiceStatusConstant.C100_GET_FILE_LIST.DATA_GET_ERR);
                }
                else
                {
                    setStatus(ServiceStatusConstant.C100_GET_FILE_LIST.NORMAL);
                    foreach (var row in fileList)
                    {
                        VmUploadFile row1 = new VmUploadFile();
                        row1.pjNo = row.PROJECT_NO;
                        row1.bukkenNo = row.BUKEN_NO;
                        row1.fileNo = row.TENPU_FILE_NO;
                        row1.fileName = row.FILE_NAME;
                        row1.fileSize = row.FILE_SIZE;
                        row1.fileTypeKbn = row.TENPU_SHUBETSU_KBN;
                        row1.linkFlg = row.LINK_FILE_FLG;
                        row1.linkFilePath = row.LINK_FILE_FULLPATH;

                        row1.BUKEN_NM = row.BUKEN_NM;
                        row1.PROJECT_NM = row.PROJECT_NM;
                        fileInfo.Add(row1);
                    }
                }
            }

            #endregion
            return returnResponse(fileInfo);
        }

        /// <summary>
        /// Fills fileData on the incoming object and returns that same object, using only fileNo to
        /// find the content. For example, fileNo 1234 reads FILE_ARCHIVES\1234 from disk, or in
        /// cloud mode takes the first row of the procedure called with TENPU_FILE_NO 1234. A
        /// missing file or an empty result leaves fileData as it came in and sets ERR_0002.
        /// </summary>
        public VmUploadFile DownloadFile(VmUploadFile uploadFileInfo)
        {
            #region クラウド選択に伴う分岐

            if (!isCloud)
            {
                // DirectoryInfo.FullName turns a relative FILE_ARCHIVES setting into an absolute
                // path against the process's current directory.
                DirectoryInfo directoryInfo = new DirectoryInfo(Settings.Default.FILE_ARCHIVES);
                FileInfo fileInfo = new FileInfo(Path.Combine(directoryInfo.FullName, uploadFileInfo.fileNo.ToString()));
                if (fileInfo.Exists)
                {
                    uploadFileInfo.fileData = File.ReadAllBytes(fileInfo.FullName);
                    setStatus(ServiceStatusConstant.C100_DOWNLOAD_FILE.NORMAL);
                }
                else { setStatus(ServiceStatusConstant.C100_DOWNLOAD_FILE.ERR_0002); }
            }
            else
            {
                using (DataBaseAccess dba = getDataBaseAccess(
                    typeof(ReadTenpuFileBinary).Name, 
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, 
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\C100_FileTransfer.svc.cs"))
                {
                    dba.SetParam("TENPU_FILE_NO", SqlDbType.BigInt, uploadFileInfo.fileNo);

                    // If several rows come back, only the first row's FILE_ORG is used.
                    var results = dba.ExecProcedure<UdtTenpuFile>();
                    if (results.Any())
                    {
                        uploadFileInfo.fileData = results.First().FILE_ORG;
                        setStatus(ServiceStatusConstant.C100_DOWNLOAD_FILE.NORMAL);
                    }
                    else { setStatus(ServiceStatusConstant.C100_DOWNLOAD_FILE.ERR_0002); }
                }
            }

            #endregion

            return returnResponse(uploadFileInfo);
        }

        /// <summary>
        /// Saves one attachment in two steps. The record goes to the database first; then, outside
        /// cloud mode, the bytes are written to disk under the TENPU_FILE_NO found in the row the
        /// procedure returns, not the request's fileNo. Nothing is returned, so the outcome is
        /// signalled only through setStatus and returnResponse.
        /// </summary>
        public void UploadFile(VmUploadFile uploadFileInfo)
        {
            UdtTenpuFile fileInfo = new UdtTenpuFile();
            fileInfo.PROJECT_NO = uploadFileInfo.pjNo;
            fileInfo.BUKEN_NO = uploadFileInfo.bukkenNo;
            fileInfo.TENPU_FILE_NO = uploadFileInfo.fileNo;
            fileInfo.FILE_NAME = uploadFileInfo.fileName;
            fileInfo.FILE_SIZE = uploadFileInfo.fileSize;
            fileInfo.TENPU_SHUBETSU_KBN = uploadFileInfo.fileTypeKbn;
            fileInfo.LINK_FILE_FLG = uploadFileInfo.linkFlg;
            fileInfo.LINK_FILE_FULLPATH = uploadFileInfo.linkFilePath;

            // Outside cloud mode the row carries no bytes (FILE_ORG null) because they go to the
            // archive folder instead; in cloud mode the row itself holds them.
            if (!isCloud) { fileInfo.FILE_ORG = null; }
            else { fileInfo.FILE_ORG = uploadFileInfo.fileData; }

            #region データベース接続

            using (DataBaseAccess dba = getDataBaseAccess(
                typeof(WriteTenpuFile).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name, 
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\C100_FileTransfer.svc.cs"))
            {
                dba.SetParam("UdtTenpuFile", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtTenpuFile>(new[] { fileInfo }));
                // The first returned row replaces fileInfo. The disk file name and the cleanup
                // delete below therefore use the values the procedure returned, including its
                // TENPU_FILE_NO.
                fileInfo = dba.ExecProcedure<UdtTenpuFile>().First();
                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;

                // On a database error no file is written and the method ends with EXECPTION_ERROR.
                if (returnValue == SqlServerConstant.RETURN_VALUE.ERROR)
                {
                    setStatus(ServiceStatusConstant.C100_UPLOAD_FILE.EXECPTION_ERROR);
                    returnResponse();
                    return;
                }
            }

            #endregion

            #region ファイル保存

            if (!isCloud)
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(Settings.Default.FILE_ARCHIVES);
                FileInfo fileInfo2 = new FileInfo(Path.Combine(directoryInfo.FullName, fileInfo.TENPU_FILE_NO.ToString()));

                try
                {
                    // The archive folder is created on first use; an exception here is handled the
                    // same way as a failed write.
                    if (!directoryInfo.Exists) { directoryInfo.Create(); }

                    File.WriteAllBytes(fileInfo2.FullName, uploadFileInfo.fileData);
                }
                catch
                {
                    // Any exception from creating the folder or writing the bytes passes the same
                    // row to the delete procedure, so the record written above is removed again;
                    // the status is then EXECPTION_ERROR.
                    using (DataBaseAccess dba = getDataBaseAccess(
                        typeof(DeleteTenpuFile).Name, 
                        System.Reflection.MethodInfo.GetCurrentMethod().Name, 
                        "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\C100_FileTransfer.svc.cs"))
                    {
                        dba.SetParam("UdtTenpuFile", SqlDbType.Structured,
                            DataObjectUtility.List2DataTable<UdtTenpuFile>(new[] { fileInfo }));
                        dba.ExecProcedure();
                    }

                    setStatus(ServiceStatusConstant.C100_UPLOAD_FILE.EXECPTION_ERROR);
                    returnResponse();
                    return;
                }
            }

            #endregion

            setStatus(ServiceStatusConstant.C100_UPLOAD_FILE.NORMAL);
            returnResponse();
            return;
        }

        /// <summary>
        /// Writes any number of rows in one call through the same write procedure that UploadFile
        /// uses. The built rows leave FILE_ORG unset, and neither the bytes nor the archive folder
        /// are touched. The procedure's returned rows are discarded; only ReturnValue decides
        /// between DATA_REGIST_ERR and NORMAL.
        /// </summary>
        public void RegistLink(IEnumerable<VmUploadFile> uploadFileInfo)
        {
            #region ユーザ型用データ生成

            // Select is deferred, so these rows are built when List2DataTable enumerates them.
            IEnumerable<UdtTenpuFile> fileInfo = uploadFileInfo.Select(x => new UdtTenpuFile
            {
                PROJECT_NO = x.pjNo,
                BUKEN_NO = x.bukkenNo,
                TENPU_FILE_NO = x.fileNo,
                FILE_NAME = x.fileName,
                FILE_SIZE = x.fileSize,
                TENPU_SHUBETSU_KBN = x.fileTypeKbn,
                LINK_FILE_FLG = x.linkFlg,
                LINK_FILE_FULLPATH = x.linkFilePath
            });

            #endregion

            #region データベース接続

            using (DataBaseAccess dba = getDataBaseAccess(
                typeof(WriteTenpuFile).Name, 
                System.Reflection.MethodInfo.GetCurrentMethod().Name, 
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\C100_FileTransfer.svc.cs"))
            {
                dba.SetParam("UdtTenpuFile", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtTenpuFile>(fileInfo));
                dba.ExecProcedure<UdtTenpuFile>();
                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;

                if (returnValue == SqlServerConstant.RETURN_VALUE.ERROR)
                {
                    setStatus(ServiceStatusConstant.C100_REGIST_LINK.DATA_REGIST_ERR);
                }
                else
                {
                    setStatus(ServiceStatusConstant.C100_REGIST_LINK.NORMAL);
                }
            }

            #endregion

            returnResponse();
        }

        /// <summary>
        /// Deletes the records first and only then, if the procedure did not report ERROR and
        /// outside cloud mode, removes the matching archive files. uploadFileInfo is enumerated
        /// twice, once through Select here and once in the loop below, so the caller's sequence
        /// must yield the same rows both times.
        /// </summary>
        public void DeleteFile(IEnumerable<VmUploadFile> uploadFileInfo)
        {
            #region ユーザ型用データ生成

            IEnumerable<UdtTenpuFile> fileInfo = uploadFileInfo.Select(x => new UdtTenpuFile
            {
                PROJECT_NO = x.pjNo,
                BUKEN_NO = x.bukkenNo,
                TENPU_FILE_NO = x.fileNo,
                FILE_NAME = x.fileName,
                FILE_SIZE = x.fileSize,
                TENPU_SHUBETSU_KBN = x.fileTypeKbn,
                LINK_FILE_FLG = x.linkFlg,
                LINK_FILE_FULLPATH = x.linkFilePath
            });

            #endregion

            #region データベース接続

            using (DataBaseAccess dba = getDataBaseAccess(
                typeof(DeleteTenpuFile).Name, 
                System.Reflection.MethodInfo.GetCurrentMethod().Name, 
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\C100_FileTransfer.svc.cs"))
            {
                dba.SetParam("UdtTenpuFile", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtTenpuFile>(fileInfo));
                dba.ExecProcedure();

                var returnValue = dba.ReturnValue;
                // Returning here leaves every disk file in place when the database delete reports
                // ERROR.
                if (returnValue == SqlServerConstant.RETURN_VALUE.ERROR)
                {
                    setStatus(ServiceStatusConstant.C100_DELETE_FILE.DATA_DELETE_ERR);
                    returnResponse();
                    return;
                }
            }

            #endregion

            #region ファイル削除

            if (!isCloud)
            {
                foreach (var row in uploadFileInfo)
                {
                    // Link rows have no archive file, so only rows whose linkFlg equals typeFile
                    // are looked up on disk.
                    if (row.linkFlg == typeFile)
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(Settings.Default.FILE_ARCHIVES);
                        FileInfo targetFile = new FileInfo(Path.Combine(directoryInfo.FullName, row.fileNo.ToString()));
                        // Exceptions from the delete are ignored and the method still reports
                        // NORMAL. FileInfo.Delete does not throw when the file is already missing.
                        try { targetFile.Delete(); }
                        catch { }
                    }
                }
            }

            #endregion

            setStatus(ServiceStatusConstant.C100_DELETE_FILE.NORMAL);
            returnResponse();
            return;
        }

        /// <summary>
        /// Reads project/BUKEN rows with PROJECT_NO passed as null, so no project number narrows
        /// the request. OptionCode is the only value read from viewJoken, and a null OptionCode is
        /// sent as 0.
        /// </summary>
        public IEnumerable<UdtIOProjectBukenInf> GetProjectBukenList(VmUploadFile viewJoken)
        {
            #region データベース接続
            IEnumerable<UdtIOProjectBukenInf> projectBukenList;
            using (DataBaseAccess dba = getDataBaseAccess(
                typeof(ReadProjectBukenList).Name, 
                System.Reflection.MethodInfo.GetCurrentMethod().Name, 
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\C100_FileTransfer.svc.cs"))
            {
                //パラメータセット
                dba.SetParam("PROJECT_NO", SqlDbType.Int, null);
                // チェックボックス非表示対応 2018/12/05 ADD BEGIN
                dba.SetParam("OPTION_CD", SqlDbType.Int, viewJoken.OptionCode ?? 0);
                // チェックボックス非表示対応 2018/12/05 ADD END

                //ストアド実行
                projectBukenList = dba.ExecProcedure<UdtIOProjectBukenInf>();

                //リターンバリュー
                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;

                if (returnValue == SqlServerConstant.RETURN_VALUE.ERROR)
                {
                    setStatus(ServiceStatusConstant.C010_GET_PROJECT_BUKEN_DATA_LIST.DATA_GET_ERR);
                }
                else
                {
                    setStatus(ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST.NORMAL);
                }
            }
            #endregion

            // The procedure's rows are returned in both branches; the status alone tells the
            // caller whether ReturnValue was ERROR.
            return returnResponse(projectBukenList);
        }
    }
}
