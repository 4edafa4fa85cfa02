using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Mst_MainteKagami_List
    /// </summary>
    public static class ReadMstMainteKagamiList
    {
        /// <summary>
        /// 型 見積鏡資料
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstKagami);
    }


    /// <summary>
    /// SP_Mst_MainteYokosho_List
    /// </summary>
    public static class ReadMstMainteYokoshoList
    {
        /// <summary>
        /// 型 物件諸条件
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstYoko);
    }

    /// <summary>
    /// SP_Mst_MainteYokoshoOption_List
    /// </summary>
    public static class ReadMstMainteYokoshoDetailList
    {
        /// <summary>
        /// 型 物件諸条件明細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstYokoDetail);
    }
}
