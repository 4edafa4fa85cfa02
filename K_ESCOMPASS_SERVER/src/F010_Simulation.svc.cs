/*
 * Serves simulation data for a bukenNo by running stored procedures and reporting each result as a
 * status. Every public operation follows the same path: it gets a DataBaseAccess from
 * getDataBaseAccess using a procedure type name, sets named parameters, calls ExecProcedure,
 * compares db.ReturnValue with NO_ERROR to choose an F010_00 or F010_01 status for setStatus, and
 * passes its result through returnResponse, with setStatus coming first on normal completion.
 * GetSimulationData and GetSimulationData2 run private helpers as parallel tasks; each helper
 * fills one property of a shared WsSimulationData and returns true only on NO_ERROR.
 * UpdateSimulation and UpdateSimulationNew send those lists back as table-valued parameters.
 * GetGenkashukeiT and WriteGenkashukeiT form a similar read and write pair around WsGenkaShukeiT.
 */
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Utility;
using System.Data;
using System.Collections.Generic;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB;
using System.Reflection;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    // メモ: サービス名"F010_Simulation"はコードおよび構成ファイルの両方で変更できます。
    public class F010_Simulation : KServiceBase, IF010_Simulation
    {
        /// <summary>
        /// シミュレーションツリー情報を取得する。
        /// </summary>
        /// <param name="keyInfo">物件番号</param>
        /// <returns>シミュレーションツリー情報</returns>
        public IEnumerable<UdtSimulationTreeRet> GetSimulationTree(WsSimulationTreeKey keyInfo)
        {
            // Starts as an empty list so a value exists before the procedure runs, and
            // ExecProcedure then replaces it. The rows go to returnResponse whether or not the
            // procedure reported NO_ERROR, so a caller tells success from failure by the status,
            // not by whether the list is present.
            IEnumerable<UdtSimulationTreeRet> setRetInfo = new List<UdtSimulationTreeRet>();

            // The procedure is picked by the name of the ReadSimulationTree type, and the literal
            // second argument matches this operation's own name. The using block disposes the
            // access object before returnResponse runs.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadSimulationTree).Name, "GetSimulationTree"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);
                // kaisoKey1 and kaisoKey2 go out as KAISO_KEY1 and KAISO_KEY2, while
                // GetSimulationDispOnly sends the same two keys as KAISOKEY1 and KAISOKEY2. The
                // parameter names differ per procedure and have to match each procedure exactly.
                db.SetParam("KAISO_KEY1", SqlDbType.Int, keyInfo.kaisoKey1);
                db.SetParam("KAISO_KEY2", SqlDbType.Int, keyInfo.kaisoKey2);

                //プロシージャを実行する
                setRetInfo = db.ExecProcedure<UdtSimulationTreeRet>();

                // Any ReturnValue other than NO_ERROR, not one particular code, selects the
                // F010_01 status.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }
            return this.returnResponse(setRetInfo);
        }

        /// <summary>
        /// Rt情報を返す
        /// </summary>
        /// <param name="keyInfo">BUKEN_NO</param>
        /// <returns>Rt情報</returns>
        public IEnumerable<UdtIOTeikakeritsuRtInf> GetRtInfData(WsSimulationTreeKey keyInfo)
        {
            // Same read pattern as GetSimulationTree, but only BUKEN_NO is sent, and it goes to
            // ReadTeikakeritsuRtInf. GetTabukenRtInfData returns the same row type,
            // UdtIOTeikakeritsuRtInf, from a different procedure that takes three more filters.
            IEnumerable<UdtIOTeikakeritsuRtInf> setRetInfo = new List<UdtIOTeikakeritsuRtInf>();

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadTeikakeritsuRtInf).Name, "GetRtInfData"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);

                //プロシージャを実行する
                setRetInfo = db.ExecProcedure<UdtIOTeikakeritsuRtInf>();

                // The status constants come from the F010_SIMULATION_GET_RT group, which
                // GetTabukenRtInfData and GetBukenSeteiData also use.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_SIMULATION_GET_RT.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_SIMULATION_GET_RT.F010_01);
                }
            }
            return this.returnResponse(setRetInfo);
        }

        /// <summary>
        /// Rt情報を返す
        /// </summary>
        /// <param name="keyInfo">BUKEN_NO</param>
        /// <returns>Rt情報</returns>
        public IEnumerable<UdtIOTeikakeritsuRtInf> GetTabukenRtInfData(WsMeisaiDetailYukoListKey keyInfo)
        {
            // Takes a WsMeisaiDetailYukoListKey, which carries inMotoTeiKbn, outMotoTeiKbn and
            // shukeiKey1 next to bukenNo. All four of them reach the procedure.
            IEnumerable<UdtIOTeikakeritsuRtInf> setRetInfo = new List<UdtIOTeikakeritsuRtInf>();

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadTabukenRtInf).Name, "GetTabukenRtInfData"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);
                // The in and out values go as two separate scalar Int parameters here. The private
                // helpers behind GetSimulationData instead pack the same two values into one
                // UdtMotoTeiKbnPrm table.
                db.SetParam("IN_MOTO_TEI_KBN", SqlDbType.Int, keyInfo.inMotoTeiKbn);
                db.SetParam("OUT_MOTO_TEI_KBN", SqlDbType.Int, keyInfo.outMotoTeiKbn);
                // shukeiKey1 is sent as SHUKEIKEY1 exactly as received, null included.
                // GetGenkashukeiT fixes this parameter at 12 instead.
                db.SetParam("SHUKEIKEY1", SqlDbType.Int, keyInfo.shukeiKey1);

                //プロシージャを実行する
                setRetInfo = db.ExecProcedure<UdtIOTeikakeritsuRtInf>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_SIMULATION_GET_RT.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_SIMULATION_GET_RT.F010_01);
                }
            }
            return this.returnResponse(setRetInfo);
        }

        /// <summary>
        /// 物件設定情報を返す
        /// </summary>
        /// <param name="keyInfo">BUKEN_NO</param>
        /// <returns>物件設定情報</returns>
        public IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiData(WsMeisaiDetailYukoListKey keyInfo)
        {
            // Of the key, only bukenNo reaches the procedure.
            IEnumerable<UdtIOBukenSeteiDetail> setRetInfo = new List<UdtIOBukenSeteiDetail>();

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadBukenSeteiDetailList).Name, "GetBukenSeteiData"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);
                // MOTO_TEI_KBN is always sent as null, so the key's inMotoTeiKbn and outMotoTeiKbn
                // have no effect on this read.
                db.SetParam("MOTO_TEI_KBN", SqlDbType.Int, null);

                //プロシージャを実行する
                setRetInfo = db.ExecProcedure<UdtIOBukenSeteiDetail>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_SIMULATION_GET_RT.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_SIMULATION_GET_RT.F010_01);
                }
            }

            return this.returnResponse(setRetInfo);
        }

        /// <summary>
        /// Simulationのポップアップ用のRet変数
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public IEnumerable<UdtIOMeisaiDetailYuko> GetSimulationLite(WsSimulationTreeKey keyInfo)
        {
            // Reads UdtIOMeisaiDetailYuko rows, the same row type the detail helpers put into
            // meisaiDetailYukoList. It goes through ReadSimulationLite with BUKEN_NO alone and no
            // UdtMotoTeiKbnPrm filter table.
            IEnumerable<UdtIOMeisaiDetailYuko> setRetInfo = new List<UdtIOMeisaiDetailYuko>();

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadSimulationLite).Name, "GetSimulationLite"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);

                //プロシージャを実行する
                setRetInfo = db.ExecProcedure<UdtIOMeisaiDetailYuko>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }
            return this.returnResponse(setRetInfo);
        }
        /// <summary>
        /// データ取得(表示のみComboB用)
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public IEnumerable<UdtIOSimulationDispOnly> GetSimulationDispOnly(WsMeisaiDetailYukoListKey keyInfo)
        {
            // Sends eight parameters: six Int keys and two VarChar keys. Every field it reads from
            // WsMeisaiDetailYukoListKey is passed through unchanged.
            IEnumerable<UdtIOSimulationDispOnly> setRetInfo = new List<UdtIOSimulationDispOnly>();

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadSimulationDispOnly).Name, "GetSimulationDispOnly"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);
                db.SetParam("IN_MOTO_TEI_KBN", SqlDbType.Int, keyInfo.inMotoTeiKbn);
                db.SetParam("OUT_MOTO_TEI_KBN", SqlDbType.Int, keyInfo.outMotoTeiKbn);
                db.SetParam("SHUKEIKEY1", SqlDbType.Int, keyInfo.shukeiKey1);
                db.SetParam("KAISOKEY1", SqlDbType.Int, keyInfo.kaisoKey1);
                db.SetParam("KAISOKEY2", SqlDbType.Int, keyInfo.kaisoKey2);
                // KEY1 and KEY2 carry kaisoKey1Item and kaisoKey2Item as VarChar, next to the Int
                // KAISOKEY1 and KAISOKEY2. The procedure therefore receives both the numeric keys
                // and their item values.
                db.SetParam("KEY1", SqlDbType.VarChar, keyInfo.kaisoKey1Item);
                db.SetParam("KEY2", SqlDbType.VarChar, keyInfo.kaisoKey2Item);

                //プロシージャを実行する
                setRetInfo = db.ExecProcedure<UdtIOSimulationDispOnly>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }
            return this.returnResponse(setRetInfo);
        }

        /// <summary>
        /// シミュレーション情報を取得
        /// </summary>
        /// <param name="keyInfo">明細情報取得キー</param>
        /// <returns>明細情報</returns>
        public WsSimulationData GetSimulationData2(WsMeisaiDetailYukoListKey keyInfo)
        {
            // All the tasks below share this single WsSimulationData. Each helper assigns a
            // different property of it, so no two running tasks write the same member. A task
            // added here has to fill a property that no other task touches, because the order in
            // which tasks finish is not fixed.
            WsSimulationData response = new WsSimulationData();
            // Each task yields its helper's bool, which is true only when that helper's procedure
            // returned NO_ERROR.
            IList<Task<bool>> tasks = new List<Task<bool>>();

            //   対象建物設計用のＲｔ用のデータを取得する
            tasks.Add(Task.Run(() => this.getMeisaiDetailYukoList2(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn)));
            // Compared with GetSimulationData, this list uses the ...2 helpers for the detail and
            // info lists and adds getUchiwakeInf, giving seven tasks instead of six.
            tasks.Add(Task.Run(() => this.getMeisaiInfYukoList2(response, keyInfo.bukenNo)));
            tasks.Add(Task.Run(() => this.getIshikiDetailList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn)));
            tasks.Add(Task.Run(() => this.getKohiDetailList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn)));
            tasks.Add(Task.Run(() => this.getuchiwakeKeihiListList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn)));
            // Only the setsubi helper receives shukeiKey1. The other helpers filter by bukenNo and
            // the in and out values, or by bukenNo alone.
            tasks.Add(Task.Run(() => this.getsetsubiSimulationList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn, keyInfo.shukeiKey1)));
            // Fills UchiwakeInfList, which GetSimulationData never sets and neither update method
            // sends back.
            tasks.Add(Task.Run(() => this.getUchiwakeInf(response, keyInfo.bukenNo)));

            // Blocks the request thread until all seven tasks end. If any helper throws, WaitAll
            // throws an AggregateException, and this method sets no status.
            Task.WaitAll(tasks.ToArray());

            // Results are checked in the order the tasks were added. Every task has already
            // finished, so reading Result does not block.
            foreach (var task in tasks)
            {
                if (task != null && !task.Result)
                {
                    // The first false ends the method, so one failed procedure discards the data
                    // that the other tasks loaded successfully.
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_DATA.F010_01);
                    // Returns null rather than the partly filled response.
                    return this.returnResponse(null as WsSimulationData);
                }
            }

            this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_DATA.F010_00);
            return this.returnResponse(response);
        }



        /// <summary>
        /// 内訳情報取得
        /// </summary>
        /// <param name="data">シミュレーション情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getUchiwakeInf(WsSimulationData data, int? bukenNo)
        {
            // The second argument is the helper's own name taken by reflection, here
            // "getUchiwakeInf". The public methods write their names as literals instead.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadUchiwakeInfList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                // UCHIWAKE_NO is always null and KAISO_KBN is always 2. Nothing from the caller's
                // key except bukenNo reaches this procedure.
                db.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, null);
                db.SetParam("KAISO_KBN", SqlDbType.Int, 2);

                // <データの取得>
                data.UchiwakeInfList = db.ExecProcedure<UdtIOUchiwakeInf>();

                // UchiwakeInfList is assigned before this check, so on failure it still holds
                // whatever ExecProcedure returned. The caller drops the whole response when it
                // sees false.
                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }
            }
            return true;
        }




        /// <summary>
        /// シミュレーション情報を取得
        /// </summary>
        /// <param name="keyInfo">明細情報取得キー</param>
        /// <returns>明細情報</returns>
        public WsSimulationData GetSimulationData(WsMeisaiDetailYukoListKey keyInfo)
        {
            // Same fan-out as GetSimulationData2, but with six tasks: it uses the non-2 detail and
            // info helpers and has no getUchiwakeInf task. UchiwakeInfList stays as the new
            // WsSimulationData left it.
            WsSimulationData response = new WsSimulationData();
            IList<Task<bool>> tasks = new List<Task<bool>>();

            tasks.Add(Task.Run(() => this.getMeisaiDetailYukoList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn)));
            tasks.Add(Task.Run(() => this.getMeisaiInfYukoList(response, keyInfo.bukenNo)));
            tasks.Add(Task.Run(() => this.getIshikiDetailList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn)));
            tasks.Add(Task.Run(() => this.getKohiDetailList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn)));
            tasks.Add(Task.Run(() => this.getuchiwakeKeihiListList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn)));
            tasks.Add(Task.Run(() => this.getsetsubiSimulationList(response, keyInfo.bukenNo, keyInfo.inMotoTeiKbn, keyInfo.outMotoTeiKbn, keyInfo.shukeiKey1)));

            // Waits for all six tasks. An exception in any helper comes out of here as an
            // AggregateException.
            Task.WaitAll(tasks.ToArray());

            foreach (var task in tasks)
            {
                // A response reaches the caller only if all six procedures returned NO_ERROR. Any
                // false returns null with status F010_01.
                if (task != null && !task.Result)
                {
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_DATA.F010_01);
                    return this.returnResponse(null as WsSimulationData);
                }
            }

            this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_DATA.F010_00);
            return this.returnResponse(response);
        }

        /// <summary>
        /// 明細情報を取得
        /// </summary>
        /// <param name="info">明細情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getMeisaiInfYukoList2(WsSimulationData info, int? bukenNo)
        {
            // Differs from getMeisaiInfYukoList only in reading through ReadMeisaiInfYukoList2.
            // Both assign meisaiInfYukoList, and each GetSimulationData variant runs exactly one
            // of them.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadMeisaiInfYukoList2).Name, MethodBase.GetCurrentMethod().Name))
            {
                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // <データの取得>
                info.meisaiInfYukoList = db.ExecProcedure<UdtIOMeisaiInfYuko>();

                // meisaiInfYukoList is already set at this point. A false result only tells
                // GetSimulationData2 to return null.
                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 明細情報を取得
        /// </summary>
        /// <param name="info">明細情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getMeisaiInfYukoList(WsSimulationData info, int? bukenNo)
        {
            // Used by GetSimulationData. GetSimulationData2 calls getMeisaiInfYukoList2 instead.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadMeisaiInfYukoList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // <データの取得>
                info.meisaiInfYukoList = db.ExecProcedure<UdtIOMeisaiInfYuko>();

                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }
            }
            return true;
        }




        /// <summary>
        /// 明細情報を取得
        /// </summary>
        /// <param name="info">明細情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="inMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <param name="outMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getMeisaiDetailYukoList2(WsSimulationData info, int? bukenNo, int? inMotoTeiKbn, int? outMotoTeiKbn)
        {
            // Same as getMeisaiDetailYukoList except for the procedure, ReadMeisaiDetailYukoList2.
            // Both fill meisaiDetailYukoList.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadMeisaiDetailYukoList2).Name, MethodBase.GetCurrentMethod().Name))
            {

                //  明細区分の抽出条件のデータ設定(My/Rの明細区分を連結)
                List<UdtMotoTeiKbnPrm> motoTeiKbnList = new List<UdtMotoTeiKbnPrm>();
                // The filter list gets exactly two entries, inMotoTeiKbn first and outMotoTeiKbn
                // second. For example, in = 0 and out = 2 give two entries built from 0 and 2,
                // while in = 2 and out = 2 give two entries built from the same value.
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(inMotoTeiKbn));
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(outMotoTeiKbn));

                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                // List2DataTable turns the two-entry list into a DataTable sent as one Structured,
                // table-valued parameter named UdtMotoTeiKbnPrm. The procedure receives both
                // values in a single argument.
                db.SetParam("UdtMotoTeiKbnPrm", SqlDbType.Structured, motoTeiKbnList.List2DataTable());

                // <データの取得>
                info.meisaiDetailYukoList = db.ExecProcedure<UdtIOMeisaiDetailYuko>();

                // meisaiDetailYukoList is assigned before this check. A false result only signals
                // the caller to drop the response.
                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// 明細情報を取得
        /// </summary>
        /// <param name="info">明細情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="inMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <param name="outMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getMeisaiDetailYukoList(WsSimulationData info, int? bukenNo, int? inMotoTeiKbn, int? outMotoTeiKbn)
        {
            // Used by GetSimulationData. It is the counterpart of getMeisaiDetailYukoList2, which
            // GetSimulationData2 runs.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadMeisaiDetailYukoList).Name, MethodBase.GetCurrentMethod().Name))
            {

                //  明細区分の抽出条件のデータ設定(My/Rの明細区分を連結)
                List<UdtMotoTeiKbnPrm> motoTeiKbnList = new List<UdtMotoTeiKbnPrm>();
                // Built in the same in-then-out order as in every helper that sends
                // UdtMotoTeiKbnPrm.
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(inMotoTeiKbn));
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(outMotoTeiKbn));

                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                db.SetParam("UdtMotoTeiKbnPrm", SqlDbType.Structured, motoTeiKbnList.List2DataTable());

                // <データの取得>
                info.meisaiDetailYukoList = db.ExecProcedure<UdtIOMeisaiDetailYuko>();

                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 意志情報を取得
        /// </summary>
        /// <param name="info">シミュ情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="inMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <param name="outMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getIshikiDetailList(WsSimulationData info, int? bukenNo, int? inMotoTeiKbn, int? outMotoTeiKbn)
        {
            // Shared by both GetSimulationData variants. It fills ishikiDetailList, which
            // UpdateSimulation and UpdateSimulationNew send back as the UdtIshikiDetail table.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadSimIshikiDetailList).Name, MethodBase.GetCurrentMethod().Name))
            {
                //  明細区分の抽出条件のデータ設定(My/Rの明細区分を連結)
                List<UdtMotoTeiKbnPrm> motoTeiKbnList = new List<UdtMotoTeiKbnPrm>();
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(inMotoTeiKbn));
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(outMotoTeiKbn));

                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                // The same two-entry filter table as in the detail helpers goes under the
                // parameter name UdtMotoTeiKbnPrm.
                db.SetParam("UdtMotoTeiKbnPrm", SqlDbType.Structured, motoTeiKbnList.List2DataTable());

                // <データの取得>
                info.ishikiDetailList = db.ExecProcedure<UdtIshikiDetail>();

                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 交費情報を取得
        /// </summary>
        /// <param name="info">シミュ情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="inMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <param name="outMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getKohiDetailList(WsSimulationData info, int? bukenNo, int? inMotoTeiKbn, int? outMotoTeiKbn)
        {
            // Shared by both variants. kohiDetailList returns to the database as UdtKohiDetail in
            // both update methods.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadSimKohiDetailList).Name, MethodBase.GetCurrentMethod().Name))
            {
                //  明細区分の抽出条件のデータ設定(My/Rの明細区分を連結)
                List<UdtMotoTeiKbnPrm> motoTeiKbnList = new List<UdtMotoTeiKbnPrm>();
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(inMotoTeiKbn));
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(outMotoTeiKbn));

                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                db.SetParam("UdtMotoTeiKbnPrm", SqlDbType.Structured, motoTeiKbnList.List2DataTable());

                // <データの取得>
                info.kohiDetailList = db.ExecProcedure<UdtKohiDetail>();

                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 内訳経費情報を取得
        /// </summary>
        /// <param name="info">シミュ情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="inMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <param name="outMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getuchiwakeKeihiListList(WsSimulationData info, int? bukenNo, int? inMotoTeiKbn, int? outMotoTeiKbn)
        {
            // Shared by both variants. It fills uchiwakeKeihiList, which both update methods send
            // as UdtUchiwakeKeihiInf.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadSimUchiwakeKeihiList).Name, MethodBase.GetCurrentMethod().Name))
            {
                //  明細区分の抽出条件のデータ設定(My/Rの明細区分を連結)
                List<UdtMotoTeiKbnPrm> motoTeiKbnList = new List<UdtMotoTeiKbnPrm>();
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(inMotoTeiKbn));
                motoTeiKbnList.Add(new UdtMotoTeiKbnPrm(outMotoTeiKbn));

                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                db.SetParam("UdtMotoTeiKbnPrm", SqlDbType.Structured, motoTeiKbnList.List2DataTable());

                // <データの取得>
                info.uchiwakeKeihiList = db.ExecProcedure<UdtUchiwakeKeihiInf>();

                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 設備情報を取得
        /// </summary>
        /// <param name="info">シミュ情報</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="inMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <param name="outMotoTeiKbn">My邸管理='0'／ Your邸=2</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool getsetsubiSimulationList(WsSimulationData info, int? bukenNo, int? inMotoTeiKbn, int? outMotoTeiKbn, int? shukeiKey)
        {

            // Unlike the sibling helpers, it sends in and out as two scalar Int parameters plus
            // SHUKEIKEY1 instead of a UdtMotoTeiKbnPrm table. setsubiSimulationList is written
            // back only by UpdateSimulationNew.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(ReadSetsubiSimulationList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // <プロシージャパラメータ>
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                db.SetParam("IN_MOTO_TEI_KBN", SqlDbType.Int, inMotoTeiKbn);
                db.SetParam("OUT_MOTO_TEI_KBN", SqlDbType.Int, outMotoTeiKbn);
                // shukeiKey is the calling method's keyInfo.shukeiKey1.
                db.SetParam("SHUKEIKEY1", SqlDbType.Int, shukeiKey);

                // <データの取得>
                info.setsubiSimulationList = db.ExecProcedure<UdtSetsubiSimulationInf>();

                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// シミュレーションを保存
        /// </summary>
        /// <param name="simInfo">シミュレーション情報</param>
        public void UpdateSimulation(WsSimulationData simInfo)
        {

            // Sends four lists from the WsSimulationData in one procedure call, each converted by
            // List2DataTable into its own table-valued parameter. setsubiSimulationList,
            // meisaiInfYukoList and UchiwakeInfList are not sent.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(WriteSimulation).Name, "UpdateSimulation"))
            {
                // <プロシージャパラメータ>
                db.SetParam("UdtIOMeisaiDetailYuko", SqlDbType.Structured, simInfo.meisaiDetailYukoList.List2DataTable());
                db.SetParam("UdtUchiwakeKeihiInf", SqlDbType.Structured, simInfo.uchiwakeKeihiList.List2DataTable());
                db.SetParam("UdtKohiDetail", SqlDbType.Structured, simInfo.kohiDetailList.List2DataTable());
                db.SetParam("UdtIshikiDetail", SqlDbType.Structured, simInfo.ishikiDetailList.List2DataTable());

                // <プロシージャ実行>
                db.ExecProcedure();

                // A single ReturnValue covers all four tables together, and there is no separate
                // status for each table.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_00);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_01);
                }
                // Called with no argument because the operation returns nothing. It runs inside
                // the using block, before the access object is disposed.
                this.returnResponse();
            }

        }

        /// <summary>
        /// シミュレーションを保存(帳長以降)
        /// </summary>
        /// <param name="simInfo">シミュレーション情報</param>
        public void UpdateSimulationNew(WsSimulationData simInfo)
        {

            // Sends the same four tables as UpdateSimulation plus setsubiSimulationList and
            // meisaiInfYukoList. This is every list GetSimulationData2 fills except
            // UchiwakeInfList.
            using (DataBaseAccess db = this.getDataBaseAccess(
                typeof(WriteSimulationNew).Name, "UpdateSimulationNew"))
            {
                // <プロシージャパラメータ>
                db.SetParam("UdtIOMeisaiDetailYuko", SqlDbType.Structured, simInfo.meisaiDetailYukoList.List2DataTable());
                db.SetParam("UdtUchiwakeKeihiInf", SqlDbType.Structured, simInfo.uchiwakeKeihiList.List2DataTable());
                db.SetParam("UdtKohiDetail", SqlDbType.Structured, simInfo.kohiDetailList.List2DataTable());
                db.SetParam("UdtIshikiDetail", SqlDbType.Structured, simInfo.ishikiDetailList.List2DataTable());
                db.SetParam("UdtSetsubiSimulationInf", SqlDbType.Structured, simInfo.setsubiSimulationList.List2DataTable());
                db.SetParam("UdtIOMeisaiInfYuko", SqlDbType.Structured, simInfo.meisaiInfYukoList.List2DataTable());

                // ishikiNashiColor goes as a plain Int next to the tables, and RowUwagakiKbn
                // becomes one more table under the name UdtReadIsshikiUwagakiListRet. The
                // procedure receives eight parameters in total.
                db.SetParam("IshikiNashiColor", SqlDbType.Int, simInfo.ishikiNashiColor);
                db.SetParam("UdtReadIsshikiUwagakiListRet", SqlDbType.Structured, simInfo.RowUwagakiKbn.List2DataTable());


                // <プロシージャ実行>
                db.ExecProcedure();

                // One ReturnValue covers the whole write, all seven tables and the Int together.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_00);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_01);
                }
                this.returnResponse();
            }

        }


        /// <summary>
        /// シミュレーション経費データ集計を返す
        /// </summary>
        /// <param name="keyInfo">物件番号</param>
        /// <returns>原価集計</returns>
        public IEnumerable<UdtIOGenkaShukei> GetGenkashukeiData(WsMeisaiDetailYukoListKey keyInfo)
        {

            // Runs the same procedure, ReadGenkashukei, that GetGenkashukeiT calls first. This
            // operation returns only those UdtIOGenkaShukei rows.
            IEnumerable<UdtIOGenkaShukei> setRetInfo = new List<UdtIOGenkaShukei>();

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadGenkashukei).Name, "GetGenkashukeiData"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);

                //プロシージャを実行する
                setRetInfo = db.ExecProcedure<UdtIOGenkaShukei>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }
            return this.returnResponse(setRetInfo);
        }


        /// <summary>
        /// Reads UdtShokeihiShosai rows from ReadShokeihiShosai using three values from a
        /// WsMeisaiInfAndDetailPrm. SetShokeihiShosai takes rows of the same type, so rows read
        /// here can be passed straight back to it.
        /// </summary>
        public IEnumerable<UdtShokeihiShosai> GetShokeihiShosai(WsMeisaiInfAndDetailPrm keyInfo)
        {

            IEnumerable<UdtShokeihiShosai> setRetInfo = new List<UdtShokeihiShosai>();

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadShokeihiShosai).Name, "GetShokeihiShosai"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.BUKEN_NO);
                // MEISAI_NO and the next parameter are declared Decimal, while BUKEN_NO is Int.
                db.SetParam("MEISAI_NO", SqlDbType.Decimal, keyInfo.MEISAI_NO);
                db.SetParam("MOTO_TEI_KBN", SqlDbType.Decimal, keyInfo.OYA_MEISAI_NO);

                //プロシージャを実行する
                setRetInfo = db.ExecProcedure<UdtShokeihiShosai>();

                // Status constants come from F010_GET_SIMULATION_TREE, the group the tree and
                // GenkaShukei reads also use.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }
            return this.returnResponse(setRetInfo);
        }


        /// <summary>
        /// 諸経費詳細を更新
        /// </summary>
        /// <param name="keyInfo">諸経費詳細</param>
        public void SetShokeihiShosai(IEnumerable<UdtShokeihiShosai> keyInfo)
        {

            // Sends every row in keyInfo as one UdtShokeihiShosai table in a single call, so the
            // procedure gets the whole set at once. It reports through the
            // F010_UPDATE_SIMULATION_DATA constants, the same ones UpdateSimulation uses.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(WriteShokeihiShosai).Name, "SetShokeihiShosai"))
            {

                //プロシージャパラメータ
                db.SetParam("UdtShokeihiShosai", SqlDbType.Structured, keyInfo.List2DataTable());

                // プロシージャ実行
                db.ExecProcedure();

                // プロシージャの実行をチェック
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_01);
                }
                this.returnResponse();
            }
        }


        /// <summary>
        /// シミュレーション専用画面　明細詳細の情報を返す
        /// </summary>
        /// <param name="prm">物件番号、集計区分、集計キー</param>
        /// <returns>明細詳細</returns>
        public IEnumerable<UdtReadMeisaiAll> readMeisaishosai(WsBunsekiHyoKey prm)
        {
            // Starts as null, and a failed call returns null explicitly. Unlike GetSimulationTree
            // and the other list reads, a failure here hands the caller null rather than the
            // procedure's rows.
            IEnumerable<UdtReadMeisaiAll> response = null;
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadSimulationMeisaiShosai).Name, "readMeisaishosai"))
            {

                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, prm.bukenNo);
                // bunsekiHyoNo is sent as SHUKEIKBM, and keydata is sent as the VarChar SHUKEIKEY.
                db.SetParam("SHUKEIKBM", SqlDbType.Int, prm.bunsekiHyoNo);
                db.SetParam("SHUKEIKEY", SqlDbType.VarChar, prm.keydata);

                //プロシージャを実行する
                response = db.ExecProcedure<UdtReadMeisaiAll>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_01);
                    // Leaves the method from inside the using block. The access object is still
                    // disposed on the way out.
                    return this.returnResponse(null as IEnumerable<UdtReadMeisaiAll>);
                }
            }

            return this.returnResponse(response);
        }


        /// <summary>
        /// シミュレーション専用画面　内訳グループ一覧情報を返す
        /// </summary>
        /// <param name="keyInfo">物件番号、内訳番号、明細番号</param>
        /// <returns>内訳グループ一覧</returns>
        public IEnumerable<UdtGroupSimulation> readUchiwakeGroupSimulation(WsSimulationListKey keyInfo)
        {
            // Same null-on-failure shape as readMeisaishosai, but it reports through the
            // F010_GROUP_SIMULATION_DATA_GET constants.
            IEnumerable<UdtGroupSimulation> response = null;
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadUchiwakeGroupSimulation).Name, "readUchiwakeGroupSimulation"))
            {

                //プロシージャパラメータ
                db.SetParam("MODE", SqlDbType.Int, keyInfo.mode);
                // BUKEN_NO comes from the key's bukkenNo field. UCHIWAKE_NO and MEISAI_NO go as
                // BigInt, wider than the Int used for BUKEN_NO.
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukkenNo);
                db.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, keyInfo.uchiwakeNo);
                db.SetParam("MEISAI_NO", SqlDbType.BigInt, keyInfo.meisaiNo);

                //プロシージャを実行する
                response = db.ExecProcedure<UdtGroupSimulation>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GROUP_SIMULATION_DATA_GET.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GROUP_SIMULATION_DATA_GET.F010_01);
                    return this.returnResponse(null as IEnumerable<UdtGroupSimulation>);
                }
            }
            return this.returnResponse(response);
        }




        /// <summary>
        /// 原価集計と単位区分明細、端数区分明細のＤＳを呼ぶ
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public WsGenkaShukeiT GetGenkashukeiT(WsMeisaiDetailYukoListKey keyInfo)
        {

            // Builds one WsGenkaShukeiT from four procedure calls run one after another, each in
            // its own using block, rather than as parallel tasks.
            WsGenkaShukeiT setRetInfo = new WsGenkaShukeiT();

            //空のリストで初期化する
            setRetInfo.GenkaShukeiDataList = new List<UdtIOGenkaShukei>();
            // The two lists start empty and are replaced by ExecProcedure results. HasuKubnList
            // and GenkaShukeiList are not preset and get set only by their own calls below.
            setRetInfo.HasuKbnDetailList = new List<UdtMstHasuKbnDetail>();
            // The request keys are copied into the result so the same object can go to
            // WriteGenkashukeiT. That method reads BukenNo, InMotoTeiKbn, OutMotoTeiKbn and
            // ShukeiKey from it.
            setRetInfo.BukenNo = keyInfo.bukenNo;
            setRetInfo.InMotoTeiKbn = keyInfo.inMotoTeiKbn;
            setRetInfo.OutMotoTeiKbn = keyInfo.outMotoTeiKbn;
            setRetInfo.ShukeiKey = keyInfo.shukeiKey1;

            // Runs ReadGenkashukei, the same procedure as GetGenkashukeiData. All four calls in
            // this method pass "GetGenkashukeiT" as the second argument.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadGenkashukei).Name, "GetGenkashukeiT"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);

                //プロシージャを実行する
                setRetInfo.GenkaShukeiDataList = db.ExecProcedure<UdtIOGenkaShukei>();

                // A failed call sets F010_01 but does not stop the method. The next call still
                // runs and calls setStatus again, so the status standing when returnResponse runs
                // is the one from the last call, the setsubi read.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }

            //  単位・端数を呼ぶ
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadBukenHasuKbnDetailList).Name, "GetGenkashukeiT"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);

                //プロシージャを実行する
                setRetInfo.HasuKbnDetailList = db.ExecProcedure<UdtMstHasuKbnDetail>();

                // Same status handling. These rows go to HasuKbnDetailList.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }

            //  端数区分を呼ぶ
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadBukenHasuKbnList).Name, "GetGenkashukeiT"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);

                //プロシージャを実行する
                setRetInfo.HasuKubnList = db.ExecProcedure<UdtMstHasuKbn>();

                // Fills HasuKubnList. Its status is again overwritten by the call that follows.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }

            //  設備情報を呼ぶ
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadSetsubiGenkashukeiT).Name, "GetGenkashukeiT"))
            {
                //プロシージャパラメータ
                db.SetParam("BUKEN_NO", SqlDbType.Int, keyInfo.bukenNo);
                // Only this call sends the in and out values. The first three calls filter by
                // bukenNo alone.
                db.SetParam("IN_MOTO_TEI_KBN", SqlDbType.Int, keyInfo.inMotoTeiKbn);
                db.SetParam("OUT_MOTO_TEI_KBN", SqlDbType.Int, keyInfo.outMotoTeiKbn);
                // SHUKEIKEY1 is fixed at 12 whatever keyInfo.shukeiKey1 holds, while the result's
                // ShukeiKey still carries the caller's shukeiKey1.
                db.SetParam("SHUKEIKEY1", SqlDbType.Int, 12);    //  設備情報は１２で固定

                //プロシージャを実行する
                setRetInfo.GenkaShukeiList = db.ExecProcedure<UdtIOSimulationGenkashukeiT>().ToList();

                // ToList has already copied the rows into a list while the access object was open.
                // The status chosen here is the one the whole method ends with.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_GET_SIMULATION_TREE.F010_01);
                }
            }

            return this.returnResponse(setRetInfo);
        }

        /// <summary>
        /// 設備の原価集計情報を更新する
        /// </summary>
        /// <param name="key"></param>
        public void WriteGenkashukeiT(WsGenkaShukeiT key)
        {
            // Writes back the object GetGenkashukeiT returns: the four keys plus GenkaShukeiList
            // as one UdtIOSimulationGenkashukeiT table. GenkaShukeiDataList, HasuKbnDetailList and
            // HasuKubnList are carried in the object but not sent.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(WriteSetsubiGenkashukeiT).Name, "WriteGenkashukeiT"))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, key.BukenNo);
                db.SetParam("IN_MOTO_TEI_KBN", SqlDbType.Int, key.InMotoTeiKbn);
                db.SetParam("OUT_MOTO_TEI_KBN", SqlDbType.Int, key.OutMotoTeiKbn);
                // ShukeiKey is sent as SHUKEIKEY1 exactly as stored in the object.
                db.SetParam("SHUKEIKEY1", SqlDbType.Int, key.ShukeiKey);
                db.SetParam("UdtIOSimulationGenkashukeiT", SqlDbType.Structured, key.GenkaShukeiList.List2DataTable());

                // プロシージャ実行
                db.ExecProcedure();

                // プロシージャの実行をチェック
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NO_ERROR)
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_00);
                }
                else
                {
                    // ステータスをセットする
                    this.setStatus(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.F010_01);
                }
            }
            // Unlike UpdateSimulation, returnResponse runs here after the using block has disposed
            // the access object.
            this.returnResponse();
        }
    }
}
