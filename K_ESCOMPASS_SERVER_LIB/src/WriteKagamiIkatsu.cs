/*
 * Pairs five parameter names with their Type objects for the Kagami bulk write. Each string equals
 * the simple name of the type in the Type field it pairs with: Kagami, Yoko, Yoko detail, Joken
 * and Joken detail. The class declares no output type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_Kagami_Ikatsu_Write
    /// </summary>
    public static class WriteKagamiIkatsu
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
        /// 見積条件
        /// </summary>
        public const string PRM_MST_JOKEN_TYPE = "UdtDatJoken";
        /// <summary>
        /// 見積条件明細
        /// </summary>
        public const string PRM_MST_JOKEN_DETAIL_TYPE = "UdtDatJokenDetail";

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
        /// <summary>
        /// Pairs with PRM_MST_JOKEN_TYPE, which names UdtDatJoken despite the MST prefix.
        /// </summary>
        public static readonly Type TYPE_MST_JOKEN = typeof(UdtDatJoken);
        /// <summary>
        /// Pairs with PRM_MST_JOKEN_DETAIL_TYPE, whose string is "UdtDatJokenDetail".
        /// </summary>
        public static readonly Type TYPE_MST_JOKEN_DETAIL = typeof(UdtDatJokenDetail);
    }
}
