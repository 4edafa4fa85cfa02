using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{

    /// <summary>
    /// 受注情報
    /// </summary>
    public static class ReadMstJuchu
    {

        /// <summary>
        /// 受注情報Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_READ_MST_JUCHU_TYPE = "UdtReadMstJuchuRet";


        /// <summary>
        /// 受注情報Dataクラスのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_READ_MST_JUCHU = typeof(UdtReadMstJuchuRet);
    }
}
