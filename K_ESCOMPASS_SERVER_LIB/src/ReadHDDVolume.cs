using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///HDDの余容量確認用パラメータクラス
    /// </summary>
    public static class ReadHDDVolume
    {
        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtDataCapacity);
    }
}
