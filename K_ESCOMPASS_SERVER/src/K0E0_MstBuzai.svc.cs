/*
 * Exposes a WCF service, which needs ASP.NET compatibility mode, that reads and writes material
 * master records (names, details, summaries, unit prices) and a field and category tree through
 * stored procedures. Every operation takes the same path: open a data-access object from a
 * procedure type's name, bind parameters, execute, then turn the procedure's return value into a
 * service status with setStatus before passing the result to returnResponse. Read operations have
 * three outcomes: failure, no rows, or rows found. Write operations send the whole incoming
 * collection as one table-valued parameter and have only two outcomes, success or failure.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel.Activation;
using ServiceStatusConstant = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// サービス・資材外部情報取得WCFのImplementation
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    public class K0E0_MstBuzai : KServiceBase, IK0E0_MstBuzai
    {        
        #region 物Excel用

        /// <summary>
        /// 物Excel情報　分野／大中小分類／細分類情報取得
        /// </summary>
        public IEnumerable<UdtBunyaDaiChuShoBunruiTree> GetBunyaDaiChuShoSaiBunruiTree()
        {
            // Declared outside the using block so the rows read inside it can still be returned
            // after the data-access object is disposed.
            IEnumerable<UdtBunyaDaiChuShoBunruiTree> dataCollection;

            // The procedure type's simple name is the only thing passed to getDataBaseAccess, so
            // renaming that type changes the string the data layer receives.
            using (var dataAccess = this.getDataBaseAccess(typeof(ReadMstMainteBunDaiChuShobunruiTree).Name))
            {
                // SEDAI_NO is bound as a null int, so this query always sends the parameter with
                // no value. GetMstBuzaiTanka instead passes the caller's value.
                dataAccess.SetParam("SEDAI_NO", SqlDbType.Int, null);

                // A one-element array of a default-constructed key object, so the table-valued
                // parameter always carries exactly one row with default field values rather than
                // no rows.
                var dataParam = new[] {
                    new UdtKeyBunyaDaiChuShoBunruiPrm(),
                };

                // List2DataTable turns the array into a DataTable so it can be bound as a
                // SqlDbType.Structured, table-valued, parameter named after the row type.
                dataAccess.SetParam("UdtKeyBunyaDaiChuShoBunruiPrm", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtKeyBunyaDaiChuShoBunruiPrm>(dataParam));

                // All parameters must be bound before this call. The returned rows are mapped to
                // the tree type.
                dataCollection = dataAccess.ExecProcedure<UdtBunyaDaiChuShoBunruiTree>();

                // ReturnValue is read only after execution, because it holds the procedure's
                // return status.
                var proResult = dataAccess.ReturnValue;
                // Status choice: any return value other than Normal gives Fail, whatever rows came
                // back. A Normal return gives NoData for zero rows and Normal otherwise. For
                // example, Normal with 0 rows sets NoData, and Normal with 12 rows sets Normal.
                if (proResult == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    // Count() enumerates the sequence to size it; only the test for zero matters
                    // here.
                    if (dataCollection.Count() == 0)
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE.NoData);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE.Normal);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE.Fail);
                }
            }

            // Runs after the using block, so the status has already been set when the collection
            // reaches the base-class response helper.
            return returnResponse(dataCollection);
        }
        #endregion

        #region 物品情報メンテ用

        /// <summary>
        /// 資材名称情報取得
        /// </summary>
        public IEnumerable<UdtMstBuzaiMeisho> GetMstBuzaiMeisho()
        {
            IEnumerable<UdtMstBuzaiMeisho> dataCollection;

            using (var dataAccess = this.getDataBaseAccess(typeof(ReadMstMainteBuzaiMeishoList).Name))
            {
                // As in the tree query, one default key row is sent, so the procedure gets a
                // non-empty table-valued parameter.
                var dataParam = new[] {
                  new UdtMeishoTekiyoPrm(),
                };

                dataAccess.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtMeishoTekiyoPrm>(dataParam));

                dataCollection = dataAccess.ExecProcedure<UdtMstBuzaiMeisho>();

                // Same three-way status choice as the tree query, using this operation's own
                // status group.
                if (dataAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    if (dataCollection.Count() == 0)
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO.NoData);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO.Normal);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO.Fail);
                }
            }

            return returnResponse(dataCollection);
        }

        /// <summary>
        /// 資材明細情報取得
        /// </summary>
        public IEnumerable<UdtMstBuzaiDetail> GetMstBuzaiDetail()
        {
            IEnumerable<UdtMstBuzaiDetail> dataCollection;

            using (var dataAccess = this.getDataBaseAccess(typeof(ReadMstMainteBuzaiDetailList).Name))
            {
                // No parameters are bound. The procedure runs as it is, and every row it returns
                // is mapped to the detail type.
                dataCollection = dataAccess.ExecProcedure<UdtMstBuzaiDetail>();

                if (dataAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    if (dataCollection.Count() == 0)
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.NoData);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.Normal);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.Fail);
                }
            }

            return returnResponse(dataCollection);
        }

        /// <summary>
        /// 資材摘要情報取得
        /// </summary>
        public IEnumerable<UdtMstBuzaiTekiyo> GetMstBuzaiTekiyo()
        {
            IEnumerable<UdtMstBuzaiTekiyo> dataCollection;

            using (var dataAccess = this.getDataBaseAccess(typeof(ReadMstMainteBuzaiTekiyoList).Name))
            {
                // Like the detail query, this runs with no parameters.
                dataCollection = dataAccess.ExecProcedure<UdtMstBuzaiTekiyo>();

                // The return value is checked first, and the row count only decides between NoData
                // and Normal once the procedure has returned Normal.
                if (dataAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    if (dataCollection.Count() == 0)
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.NoData);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.Normal);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.Fail);
                }
            }

            return returnResponse(dataCollection);
        }

        /// <summary>
        /// 資材単価情報取得
        /// </summary>
        /// <param name="sedaiNo">世代NO</param>
        public IEnumerable<UdtMstBuzaiTanka> GetMstBuzaiTanka(int? sedaiNo)
        {
            IEnumerable<UdtMstBuzaiTanka> dataCollection;

            using (var dataAccess = this.getDataBaseAccess(typeof(ReadMstMainteBuzaiTankaList).Name))
            {
                // The caller's generation number is passed through unchanged. A null sedaiNo is
                // bound as a null int, the same value the tree query always sends.
                dataAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedaiNo);

                dataCollection = dataAccess.ExecProcedure<UdtMstBuzaiTanka>();

                // Three-way status choice: Fail on a return value other than Normal, then NoData
                // or Normal depending on whether any price rows came back.
                if (dataAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    if (dataCollection.Count() == 0)
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.NoData);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.Normal);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL.Fail);
                }
            }

            return returnResponse(dataCollection);
        }

        /// <summary>
        /// 資材名称情報登録
        /// </summary>
        /// <param name="buzaiMeishoCollection">値コレクション</param>
        public void EditMstBuzaiMeisho(IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoCollection)
        {
            // Writes send the whole collection in one procedure call rather than one call per row,
            // so the procedure sees every row at once.
            using (var dataAccess = this.getDataBaseAccess(typeof(WriteMstMainteBuzaiMeisho).Name))
            {
                // The parameter name matches the row type's name. The DataTable built from the
                // collection becomes the single table-valued argument.
                dataAccess.SetParam("UdtMstBuzaiMeisho", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtMstBuzaiMeisho>(buzaiMeishoCollection));

                // Uses the ExecProcedure overload without a row type, because only the return
                // value is examined afterwards.
                dataAccess.ExecProcedure();

                // Writes have only two outcomes: Normal when the procedure returns Normal, Fail
                // for any other value. There is no NoData case.
                if (dataAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO.Normal);
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO.Fail);
                }
            }

            // The parameterless returnResponse is used because writes return no data. It runs
            // after the status has been set inside the using block.
            returnResponse();
        }

        /// <summary>
        /// 資材明細情報登録
        /// </summary>
        /// <param name="buzaiDetailCollection">値コレクション</param>
        public void EditMstBuzaiDetail(IEnumerable<UdtMstBuzaiDetail> buzaiDetailCollection)
        {
            // Same write sequence as EditMstBuzaiMeisho: bind the collection as one table-valued
            // parameter, execute, then map the return value to Normal or Fail.
            using (var dataAccess = this.getDataBaseAccess(typeof(WriteMstMainteBuzaiDetail).Name))
            {
                // The structured parameter is named UdtMstBuzaiDetail, after the row type of the
                // collection.
                dataAccess.SetParam("UdtMstBuzaiDetail", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtMstBuzaiDetail>(buzaiDetailCollection));

                dataAccess.ExecProcedure();

                if (dataAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL.Normal);
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL.Fail);
                }
            }

            returnResponse();
        }

        /// <summary>
        /// 資材摘要情報登録
        /// </summary>
        /// <param name="buzaiTekiyoCollection">値コレクション</param>
        public void EditMstBuzaiTekiyo(IEnumerable<UdtMstBuzaiTekiyo> buzaiTekiyoCollection)
        {
            // Same write sequence, with the summary procedure and the summary row type.
            using (var dataAccess = this.getDataBaseAccess(typeof(WriteMstMainteBuzaiTekiyo).Name))
            {
                // The structured parameter is named UdtMstBuzaiTekiyo, after the row type of the
                // collection.
                dataAccess.SetParam("UdtMstBuzaiTekiyo", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtMstBuzaiTekiyo>(buzaiTekiyoCollection));

                dataAccess.ExecProcedure();

                if (dataAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO.Normal);
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO.Fail);
                }
            }

            returnResponse();
        }

        /// <summary>
        /// 資材単価情報登録
        /// </summary>
        /// <param name="buzaiTankaCollection">値コレクション</param>
        public void EditMstBuzaiTanka(IEnumerable<UdtMstBuzaiTanka> buzaiTankaCollection)
        {
            // The procedure type here is WriteMstMainteBuzaiTankaList, a List variant, unlike the
            // other three write operations, so its name passed to getDataBaseAccess differs in
            // form.
            using (var dataAccess = this.getDataBaseAccess(typeof(WriteMstMainteBuzaiTankaList).Name))
            {
                // The whole price collection goes in as one table named UdtMstBuzaiTanka. No
                // generation number is bound here, unlike the price query.
                dataAccess.SetParam("UdtMstBuzaiTanka", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtMstBuzaiTanka>(buzaiTankaCollection));

                dataAccess.ExecProcedure();

                // Normal sets the Normal status for this operation; any other return value sets
                // Fail.
                if (dataAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal)
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA.Normal);
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA.Fail);
                }
            }

            // The status must already be set before this response call, as in every operation
            // here.
            returnResponse();
        }

        #endregion
    }
}
