using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// OP12仕入先ＣＳＶ登録
    /// </summary>
    public static class ImportCsv_OP12_Shiiresaki
    {
        /// <summary>
        /// 仕入先CSV取込Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_IMPORT_CSV_SHIIRESAKI_TYPE = "UdtImportCsvShiiresaki";

        /// <summary>
        /// 仕入先CSV取込Dataクラスのパラメータ型
        /// </summary>
        public static readonly Type TYPE_IMPORT_CSV_SHIIRESAKI = typeof(UdtImportCsvShiiresaki);
    }
}
