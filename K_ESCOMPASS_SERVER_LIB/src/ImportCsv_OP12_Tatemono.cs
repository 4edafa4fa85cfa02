using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// OP12建物ＣＳＶ登録
    /// </summary>
    public static class ImportCsv_OP12_Tatemono
    {
        /// <summary>
        /// 建物CSV取込Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_IMPORT_CSV_TATEMONO_TYPE = "UdtImportCsvTatemono";

        /// <summary>
        /// 建物CSV取込Dataクラスのパラメータ型
        /// </summary>
        public static readonly Type TYPE_IMPORT_CSV_TATEMONO = typeof(UdtImportCsvTatemono);
    }
}
