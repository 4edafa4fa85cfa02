using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 計算項目データ行挿入処理（WriteIshikimonoKeisanと同じ処理）
    /// </summary>
    public static class ReadIshikiDuplicateRow
    {
        #region プロシージャパラメータ

        /// <summary>
        /// 意識物設定パラメータ　INパラメータ名
        /// </summary>
        public const string PRM_ISHIKI_SETTING_PRM_TYPE = "UdtIshikimonoSettingPrm";

        /// <summary>
        /// 内訳範囲パラメータ　INパラメータ名
        /// </summary>
        public const string PRM_UCHIWAKE_HANI_TYPE = "UdtReadUchiwakeTreeRet";

        /// <summary>
        /// 元帳/帳簿区分パラメータ INパラメータ名
        /// </summary>
        public const string PRM_MOTO_TEI_KBN = "UdtMotoTeiKbnPrm";

        /// <summary>
        /// ロークリック挿入区分 INパラメータ名
        /// </summary>
        public const string PRM_ROW_INSERT_KBN = "ROW_INSERT_KBN";

        /// <summary>
        /// 意識発生取得テーブルパラメータ　INパラメータ名
        /// </summary>
        public const string PRM_ISSHIKI_HASSHEI_LIST = "UdtReadIsshikiUwagakiListRet";


        /// <summary>
        /// 項目コード存在有無確認区分
        /// </summary>
	    public const string PRM_CODECHECK_KBN = "CODECHECK_KBN";


        //アウトプットの型設定
        /// <summary>
        /// 意識物設定パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_ISHIKI_SETTING_PRM = typeof(UdtIshikimonoSettingPrm);

        /// <summary>
        /// 内訳範囲パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_HANI = typeof(UdtReadUchiwakeTreeRet);

        /// <summary>
        /// 元帳/帳簿区分パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_MOTO_TEI_KBN = typeof(UdtMotoTeiKbnPrm);

        /// <summary>
        /// ロークリック挿入区分の型設定
        /// </summary>
        public static readonly Type TYPE_ROW_INSERT_KBN = typeof(int);

        #endregion
    }
}
