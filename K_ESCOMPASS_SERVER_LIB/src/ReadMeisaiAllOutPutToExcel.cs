using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 明細エクセル出力取得用のパラメータクラス
    /// </summary>
    public class ReadMeisaiAllOutPutToExcel
    {
        /// <summary>
        /// 物件番号
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 内訳番号
        /// </summary>
        public const string PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";

        /// <summary>
        /// 完了区分終端
        /// </summary>
        public const string PRM_MOTO_TEI_KBN_1_INT = "MOTO_TEI_KBN_1";

        /// <summary>
        /// 完了区分始端
        /// </summary>
        public const string PRM_MOTO_TEI_KBN_2_INT = "MOTO_TEI_KBN_2";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtExcelReuptake);
    }
}
