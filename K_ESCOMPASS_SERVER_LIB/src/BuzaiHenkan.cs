using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 部内訳明細_材料費取込NO生成取得処理
    /// </summary>
    public static class BuzaiHenkan
    {
        #region プロシージャパラメータ

        /// <summary>
        /// 部材変換処理の部材変換内訳明細型パラメータ
        /// INパラメータ名
        /// </summary>
        public const string PRM_IO_BUZAI_HENKAN_TYPE = "UdtIOBuzaiHenkan";

        //アウトプットの型設定

        /// <summary>
        /// 部材変換処理の部材変換内訳明細型パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_IO_BUZAI_HENKAN = typeof(UdtIOBuzaiHenkan);

        #endregion
    }
}
