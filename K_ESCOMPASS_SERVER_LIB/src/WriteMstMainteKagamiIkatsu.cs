/*
 * Uses the same name-and-type pairs as WriteKagamiIkatsu for the master-maintenance bulk write,
 * but only the Kagami, Yoko and Yoko detail pairs. It has no Joken pairs and no output type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Mst_MainteKagami_Ikatsu_Write
    /// </summary>
    public static class WriteMstMainteKagamiIkatsu
    {
        /// <summary>
        /// 見積鏡資料情報
        /// </summary>
        public const string PRM_MST_KAGAMI_TYPE = "UdtMstKagami";
        /// <summary>
        /// 物件諸条件
        /// </summary>
        public const string PRM_MST_YOKO_TYPE = "UdtMstYoko";
        /// <summary>
        /// 物件諸条件明細
        /// </summary>
        public const string PRM_MST_YOKO_DETAIL_TYPE = "UdtMstYokoDetail";

        /// <summary>
        /// 型
        /// </summary>
        public static readonly Type TYPE_MST_KAGAMI = typeof(UdtMstKagami);
        /// <summary>
        /// Pairs with PRM_MST_YOKO_TYPE.
        /// </summary>
        public static readonly Type TYPE_MST_YOKO = typeof(UdtMstYoko);
        /// <summary>
        /// Pairs with PRM_MST_YOKO_DETAIL_TYPE.
        /// </summary>
        public static readonly Type TYPE_MST_YOKO_DETAIL = typeof(UdtMstYokoDetail);
    }
}
