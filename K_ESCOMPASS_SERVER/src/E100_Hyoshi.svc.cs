/*
 * Each public method runs one or more stored procedures through KServiceBase and reports the
 * outcome in two ways: it sets an E100_HYOSHI_INSATSU status (RET_OK or RET_NG), then passes the
 * result through returnResponse. Every database call follows the same steps: getDataBaseAccess is
 * opened with the name of a type from the Procedure constants, parameters are bound with SetParam,
 * the procedure runs with ExecProcedure, and ReturnValue is compared with the OK constant. Single
 * input objects are wrapped in one-element lists, because List2DataTable turns lists into
 * Structured (table-valued) parameters. ReadHyoshiData chains four procedures into one
 * WsHyoshiData and stops at the first failure. Update_HyoshiTenkai converts a set of nullable
 * check flags into rows of a table parameter before its single call.
 */
using System;
using System.Collections.Generic;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;


namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The class has no fields of its own, so calls share nothing here. Everything they share goes
    /// through the base members getDataBaseAccess, setStatus and returnResponse.
    /// </summary>
    public class E100_Hyoshi : KServiceBase, IE100_Hyoshi
    {
        #region IE100_Hyoshi メンバ

        /// <summary>
        /// Returns the rows for one bukenNo. A non-OK return value and any exception are treated
        /// alike: the status becomes RET_NG and null is sent through returnResponse instead of a
        /// sequence.
        /// </summary>
        public IEnumerable<UdtIOHyoshiList> Read_HyoshiList(int bukenNo)
        {
            try
            {
                // The using block disposes the access object on every exit, including the early
                // return inside the failure branch.
                using (var dai = this.getDataBaseAccess(typeof(ReadHyoshiList).Name))
                {
                    dai.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

                    // The rows are fetched before ReturnValue is read. When the procedure reports
                    // failure, whatever ret holds is discarded and null is returned in its place.
                    IEnumerable<UdtIOHyoshiList> ret = dai.ExecProcedure<UdtIOHyoshiList>();

                    if (dai.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        //サービスステータスををセットして、デフォルトを返す
                        this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                        return this.returnResponse<IEnumerable<UdtIOHyoshiList>>(null);
                    }

                    //サービスステータスチェック
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_OK);
                    return this.returnResponse<IEnumerable<UdtIOHyoshiList>>(ret);
                }
            }
            catch (Exception)
            {
                //サービスステータスををセットして、デフォルトを返す
                this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                return this.returnResponse<IEnumerable<UdtIOHyoshiList>>(null);
            }
        }

        /// <summary>
        /// The whole list becomes one table parameter, so every row is handled by a single
        /// procedure call. Because the method returns void, the caller learns the outcome only from
        /// the status.
        /// </summary>
        public void Delete_HyoshiData(IEnumerable<UdtIOHyoshiList> ioHyoshiList)
        {
            try
            {
                using (var dai = this.getDataBaseAccess(typeof(DeleteHyoshiData).Name))
                {
                    dai.SetParam("UdtIOHyoshiList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOHyoshiList>(ioHyoshiList));
                    dai.ExecProcedure();

                    // Both branches fall through to the same returnResponse call. Only the status
                    // differs between success and failure.
                    if (dai.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        //サービスステータスををセットして、デフォルトを返す
                        this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                    }
                    else
                    {
                        //サービスステータスチェック
                        this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_OK);
                    }

                    this.returnResponse();
                }
            }
            catch (Exception)
            {
                //サービスステータスををセットして、デフォルトを返す
                this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                // The catch also covers failures while converting the list to a DataTable, not
                // only failures of the procedure itself.
                this.returnResponse();
            }
        }

        /// <summary>
        /// The procedure expects a table parameter, so the single item is wrapped in a one-element
        /// list before conversion.
        /// </summary>
        public void Rename_HyoshiData(UdtIOHyoshiList ioHyoshiList)
        {
            try
            {
                using (var dai = this.getDataBaseAccess(typeof(RenameHyoshiData).Name))
                {
                    List<UdtIOHyoshiList> ioHyoshis = new List<UdtIOHyoshiList>();
                    ioHyoshis.Add(ioHyoshiList);
                    dai.SetParam("UdtIOHyoshiList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOHyoshiList>(ioHyoshis));
                    dai.ExecProcedure();

                    if (dai.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        //サービスステータスををセットして、デフォルトを返す
                        this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                    }
                    else
                    {
                        //サービスステータスチェック
                        this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_OK);
                    }

                    this.returnResponse();
                }
            }
            catch (Exception)
            {
                //サービスステータスををセットして、デフォルトを返す
                this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                this.returnResponse();
            }
        }

        /// <summary>
        /// This read follows the same steps as Read_HyoshiList but has no try/catch. An exception
        /// from the data access therefore propagates to the caller instead of being turned into
        /// RET_NG.
        /// </summary>
        public IEnumerable<UdtReadUchiwakeTreeRet> Read_Kaiso1Data(int bukenNo)
        {
            using (var dai = this.getDataBaseAccess(typeof(ReadKaiso1Data).Name))
            {
                dai.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

                IEnumerable<UdtReadUchiwakeTreeRet> ret = dai.ExecProcedure<UdtReadUchiwakeTreeRet>();

                if (dai.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                {
                    //サービスステータスををセットして、デフォルトを返す
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                    return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
                }

                //サービスステータスチェック
                this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_OK);
                return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(ret);
            }
        }

        /// <summary>
        /// Sends one UdtHyoshiCreatePrm as a one-row table and returns the UdtKeyNoPrm rows that
        /// the procedure produces. On a non-OK return value or an exception, the result is null
        /// with RET_NG.
        /// </summary>
        public IEnumerable<UdtKeyNoPrm> Create_HyoshiData(UdtHyoshiCreatePrm hyoshiCreatePrm)
        {
            try
            {
                using (var dai = this.getDataBaseAccess(typeof(CreateHyoshiData).Name))
                {
                    List<UdtHyoshiCreatePrm> hyoshiCreatePrms = new List<UdtHyoshiCreatePrm>();
                    hyoshiCreatePrms.Add(hyoshiCreatePrm);
                    dai.SetParam("UdtHyoshiCreatePrm", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHyoshiCreatePrm>(hyoshiCreatePrms));
                    IEnumerable<UdtKeyNoPrm> ret = dai.ExecProcedure<UdtKeyNoPrm>();

                    if (dai.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        //サービスステータスををセットして、デフォルトを返す
                        this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                        return this.returnResponse<IEnumerable<UdtKeyNoPrm>>(null);
                    }

                    //サービスステータスチェック
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_OK);
                    return this.returnResponse<IEnumerable<UdtKeyNoPrm>>(ret);
                }
            }
            catch (Exception)
            {
                //サービスステータスををセットして、デフォルトを返す
                this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                return this.returnResponse<IEnumerable<UdtKeyNoPrm>>(null);
            }
        }

        /// <summary>
        /// Builds one WsHyoshiData by running four procedures in a fixed order, each filling one
        /// property. If any step is not OK, the method returns null at once and the later steps
        /// never run, so a non-null result always has all four lists set. There is no try/catch, so
        /// exceptions propagate.
        /// </summary>
        public WsHyoshiData ReadHyoshiData(UdtIOHyoshiList IOHyoshiList)
        {
            // inParam is built once and reused by the first three procedures. Each of them
            // converts it to a fresh DataTable.
            IEnumerable<UdtIOHyoshiList> inParam = new List<UdtIOHyoshiList> { IOHyoshiList };
            WsHyoshiData wsHyoshKeyData = new WsHyoshiData();

            using (var dai = this.getDataBaseAccess(typeof(ReadHyoshiInfList).Name))
            {
                dai.SetParam("UdtIOHyoshiList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOHyoshiList>(inParam));
                IEnumerable<UdtIOHyoshiInf> ret = dai.ExecProcedure<UdtIOHyoshiInf>();
                // The test here is the reverse of the other methods. Success stores the rows and
                // continues; only failure returns early.
                if (dai.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                {
                    wsHyoshKeyData.HyoshiList = ret;
                }
                else
                {
                    //サービスステータスををセットして、デフォルトを返す
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                    return this.returnResponse<WsHyoshiData>(null);
                }
            }

            // The second step sends the same one-row key table as the first and stores the detail
            // rows.
            using (var dai = this.getDataBaseAccess(typeof(ReadHyoshiDetailList).Name))
            {
                dai.SetParam("UdtIOHyoshiList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOHyoshiList>(inParam));
                IEnumerable<UdtIOHyoshiDetail> ret = dai.ExecProcedure<UdtIOHyoshiDetail>();
                if (dai.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                {
                    wsHyoshKeyData.UdtIOHyoshiDetailList = ret;
                }
                else
                {
                    //サービスステータスををセットして、デフォルトを返す
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                    return this.returnResponse<WsHyoshiData>(null);
                }
            }

            // The third step again sends the same key table and stores the UdtIOHyoshiTekiyo rows.
            using (var dai = this.getDataBaseAccess(typeof(ReadHyoshiTekiyoList).Name))
            {
                dai.SetParam("UdtIOHyoshiList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOHyoshiList>(inParam));
                IEnumerable<UdtIOHyoshiTekiyo> ret = dai.ExecProcedure<UdtIOHyoshiTekiyo>();
                if (dai.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                {
                    wsHyoshKeyData.UdtIOHyoshiTekiyoList = ret;
                }
                else
                {
                    //サービスステータスををセットして、デフォルトを返す
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                    return this.returnResponse<WsHyoshiData>(null);
                }
            }

            // No parameters are bound here. This procedure runs without input, so its UdtMstTani
            // list does not depend on IOHyoshiList.
            using (var dai = this.getDataBaseAccess(typeof(ReadMstMainteTaniList).Name))
            {
                IEnumerable<UdtMstTani> ret = dai.ExecProcedure<UdtMstTani>();
                if (dai.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                {
                    wsHyoshKeyData.UdtMstTaniList = ret;
                }
                else
                {
                    //サービスステータスををセットして、デフォルトを返す
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                    return this.returnResponse<WsHyoshiData>(null);
                }
            }

            //サービスステータスチェック
            this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_OK);
            return this.returnResponse<WsHyoshiData>(wsHyoshKeyData);
        }

        /// <summary>
        /// Sends BukenNo and HyoshiNo as scalars and the three lists as table parameters in one
        /// procedure call, so all three are written by a single execution. There is no try/catch,
        /// so exceptions propagate without a status being set.
        /// </summary>
        public void Write_HyoshiData(WsWriteHyoshiPrm WriteHyoshiPrm)
        {
            using (var dai = this.getDataBaseAccess(typeof(WriteHyoshiData).Name))
            {
                dai.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, WriteHyoshiPrm.BukenNo);
                dai.SetParam("HYOSHI_NO", System.Data.SqlDbType.Int, WriteHyoshiPrm.HyoshiNo);
                dai.SetParam("UdtIOHyoshiInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOHyoshiInf>(WriteHyoshiPrm.HyoshiInf));
                dai.SetParam("UdtIOHyoshiDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOHyoshiDetail>(WriteHyoshiPrm.HyoshiDetailList));
                dai.SetParam("UdtIOHyoshiTekiyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOHyoshiTekiyo>(WriteHyoshiPrm.HyoshiTekiyoList));

                dai.ExecProcedure();

                // The outcome is reported only through the status, followed by the same
                // returnResponse call on either branch.
                if (dai.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                {
                    //サービスステータスチェック
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_OK);
                }
                else
                {
                    //サービスステータスををセットして、デフォルトを返す
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                }

                this.returnResponse();
            }
        }

        /// <summary>
        /// Converts ten nullable flags (chk_moto, chk_tei, chk_yobi1 to chk_yobi8) into rows of a
        /// table parameter whose MOTO_TEI_KBN values run from 0 to 9, in that order. The remaining
        /// seven flags go to the procedure as separate Bit parameters. There is no try/catch, so
        /// exceptions propagate.
        /// </summary>
        public void Update_HyoshiTenkai(UdtHyoshiTenkaiPrm hyoshiTenkaiPrm)
        {
            using (var dai = this.getDataBaseAccess(typeof(UpdateHyoshiTenkai).Name))
            {

                //MOTO_TEI_KBN表示フラグ
                IEnumerable<UdtMotoTeiKbnPrm> udtMotoTeiKbnPrm;
                // paramList receives one row for each flag that is set. Each row is a newly
                // constructed UdtMotoTeiKbnPrm.
                List<UdtMotoTeiKbnPrm> paramList = new List<UdtMotoTeiKbnPrm>();
                UdtMotoTeiKbnPrm udtParam = new UdtMotoTeiKbnPrm(1);

                // A row is added only when the flag is true; false and null both skip it. Example:
                // chk_moto true, chk_yobi2 true and all others false or null give two rows, with
                // MOTO_TEI_KBN 0 and 3. If every flag is unset, paramList stays empty.
                if (hyoshiTenkaiPrm.chk_moto == true && hyoshiTenkaiPrm.chk_moto != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 0;
                    paramList.Add(udtParam);
                }
                // chk_tei maps to 1. Each following flag maps to the next value, so chk_yobi1 is
                // 2.
                if (hyoshiTenkaiPrm.chk_tei == true && hyoshiTenkaiPrm.chk_tei != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 1;
                    paramList.Add(udtParam);
                }
                if (hyoshiTenkaiPrm.chk_yobi1 == true && hyoshiTenkaiPrm.chk_yobi1 != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 2;
                    paramList.Add(udtParam);
                }
                if (hyoshiTenkaiPrm.chk_yobi2 == true && hyoshiTenkaiPrm.chk_yobi2 != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 3;
                    paramList.Add(udtParam);
                }
                // chk_yobi3 maps to 4. The index stays two ahead of the yobi number all the way
                // down.
                if (hyoshiTenkaiPrm.chk_yobi3 == true && hyoshiTenkaiPrm.chk_yobi3 != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 4;
                    paramList.Add(udtParam);
                }
                if (hyoshiTenkaiPrm.chk_yobi4 == true && hyoshiTenkaiPrm.chk_yobi4 != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 5;
                    paramList.Add(udtParam);
                }
                if (hyoshiTenkaiPrm.chk_yobi5 == true && hyoshiTenkaiPrm.chk_yobi5 != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 6;
                    paramList.Add(udtParam);
                }
                if (hyoshiTenkaiPrm.chk_yobi6 == true && hyoshiTenkaiPrm.chk_yobi6 != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 7;
                    paramList.Add(udtParam);
                }
                if (hyoshiTenkaiPrm.chk_yobi7 == true && hyoshiTenkaiPrm.chk_yobi7 != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 8;
                    paramList.Add(udtParam);
                }
                // The last flag, chk_yobi8, maps to 9, the highest value this method can produce.
                if (hyoshiTenkaiPrm.chk_yobi8 == true && hyoshiTenkaiPrm.chk_yobi8 != null)
                {
                    udtParam = new UdtMotoTeiKbnPrm(1);
                    udtParam.MOTO_TEI_KBN = 9;
                    paramList.Add(udtParam);
                }
                // The list is used through the IEnumerable variable when it is passed to
                // List2DataTable below.
                udtMotoTeiKbnPrm = paramList;

                // BUKEN_NO and HYOSHI_NO identify the target. They are bound before the flag
                // table, which the procedure receives under the name UdtMotoTeiKbnPrm.
                dai.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, hyoshiTenkaiPrm.BUKEN_NO);
                dai.SetParam("HYOSHI_NO", System.Data.SqlDbType.Int, hyoshiTenkaiPrm.HYOSHI_NO);
                dai.SetParam("UdtMotoTeiKbnPrm", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMotoTeiKbnPrm>(udtMotoTeiKbnPrm));
                // These seven flags are not expanded into rows. Each one is handed to the
                // procedure directly as a Bit parameter.
                dai.SetParam("CHK_NAME", System.Data.SqlDbType.Bit, hyoshiTenkaiPrm.chk_name);
                dai.SetParam("CHK_TEKIYO", System.Data.SqlDbType.Bit, hyoshiTenkaiPrm.chk_tekiyo);
                dai.SetParam("CHK_SURYO", System.Data.SqlDbType.Bit, hyoshiTenkaiPrm.chk_suryo);
                dai.SetParam("CHK_TANI", System.Data.SqlDbType.Bit, hyoshiTenkaiPrm.chk_tani);
                dai.SetParam("CHK_TANKA", System.Data.SqlDbType.Bit, hyoshiTenkaiPrm.chk_tanka);
                dai.SetParam("CHK_KINGAKU", System.Data.SqlDbType.Bit, hyoshiTenkaiPrm.chk_kingaku);
                dai.SetParam("CHK_BIKO", System.Data.SqlDbType.Bit, hyoshiTenkaiPrm.chk_biko);

                dai.ExecProcedure();

                // As in the other void methods, the procedure result is reported only through the
                // status before returnResponse.
                if (dai.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                {
                    //サービスステータスををセットして、デフォルトを返す
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_NG);
                }
                else
                {
                    //サービスステータスチェック
                    this.setStatus<E100_HYOSHI_INSATSU>(E100_HYOSHI_INSATSU.RET_OK);
                }

                this.returnResponse();
            }
        }

        #endregion
    }
}
