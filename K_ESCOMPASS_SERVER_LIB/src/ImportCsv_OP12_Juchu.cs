using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// OP12受注情報CSV登録
    /// </summary>
    public static class ImportCsv_OP12_Juchu
    {
        /// <summary>
        /// 受注情報CSV取込Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_IMPORT_CSV_JUCHU_TYPE = "UdtImportCsvJuchu";

        /// <summary>
        /// 受注情報CSV取込Dataクラスのパラメータ型
        /// </summary>
        public static readonly Type TYPE_IMPORT_CSV_JUCHU = typeof(UdtImportCsvJuchu);
    }
}
