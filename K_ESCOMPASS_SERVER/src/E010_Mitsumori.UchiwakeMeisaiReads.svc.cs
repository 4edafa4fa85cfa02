/*
 * Reads estimate data for the E010_Mitsumori service through stored procedures, with one private
 * helper per result set. Every helper opens a database access object from getDataBaseAccess,
 * passing the name of a procedure type, its own method name and a source path, then binds its
 * parameters, runs ExecProcedure once and disposes the object when the using block ends. The five
 * Task helpers copy the rows into a property of the response object they are given and return the
 * procedure's RETURN_VALUE for the caller to judge. The other twelve helpers return the rows
 * themselves, or null when the return value is not SUCCESS.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積を取り扱うサービスインタフェースです。
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// 下位の科目振替判定を行います。
        /// </summary>
        /// <param name="wsRet">WebSerivce戻り値</param>
        /// <param name="prmList">当該科目インスペクタに入力された、下位の階層に存在する階層の内、科目振替判定対象の明細データを取得する。</param>
        /// <returns>処理結果を返します。</returns>
        private SqlServerConstant.RETURN_VALUE getKaiHanteiTask(WsCanMoveUchiwakeRet wsRet, IEnumerable<UdtUchiwakemeisaiKaiJugde> prmList)
        {
            // All of prmList goes to the procedure as one table-valued parameter: List2DataTable
            // turns the items into a DataTable, and SqlDbType.Structured sends that table as a
            // single value. Three items therefore cost one procedure call, not three. The rows
            // come back as the same UdtUchiwakemeisaiKaiJugde type and are stored in
            // wsRet.KaiJudge. That property is set even when the return value is not SUCCESS, so
            // callers must check the returned code before they use it.
            using (var db = this.getDataBaseAccess(
                typeof(CheckUchiwakeMeisaiKaiHantei).Name,
                "getKaiHanteiTask",
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                //パラメータにオブジェクトを設定
                db.SetParam(
                    "UdtUchiwakemeisaiKaiJugde",
                    System.Data.SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtUchiwakemeisaiKaiJugde>(prmList));

                //ストアドの実行
                wsRet.KaiJudge = db.ExecProcedure<UdtUchiwakemeisaiKaiJugde>();

                //ストアドの戻り値を返します
                return db.ReturnValue;
            }
        }

        /// <summary>
        /// 科目別明細ツリーの取得を行います。
        /// </summary>
        /// <param name="wsTree">WebSerivce戻り値</param>
        /// <param name="bukenNo">物件No</param>
        /// <returns>実行結果のフラグを返します。</returns>
        private SqlServerConstant.RETURN_VALUE getKamokubetsuMeisaiTreeTask(WsKamokubetsuMeisaiTreeRet wsTree, int? bukenNo)
        {

            // Only BUKEN_NO is bound. The nullable bukenNo is passed as given with no check here,
            // so the procedure decides what a null property number means. ExecProcedure takes no
            // procedure name, so the procedure that runs is tied to the access object built from
            // typeof(ReadKamokubetsuMeisaiTree).Name. The tree list is written into wsTree before
            // the code is read, and the caller uses the returned RETURN_VALUE to decide whether to
            // trust it.
            using (var db = this.getDataBaseAccess(
                typeof(ReadKamokubetsuMeisaiTree).Name,
                "getKamokubetsuMeisaiTreeTask",
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                //パラメータにオブジェクトを設定(BukenNo)
                db.SetParam(
                    "BUKEN_NO",
                    System.Data.SqlDbType.Int,
                    bukenNo);

                //ストアドの実行
                wsTree.KamokubetsuMeisaiTreeList = db.ExecProcedure<UdtKamokubetsuMeisaiTreeRet>();

                //ストアド戻り値を返す
                return db.ReturnValue;
            }
        }

        /// <summary>
        /// 科目別合計ツリーの取得を行います。
        /// </summary>
        /// <param name="wsTree">WebSerivce戻り値</param>
        /// <param name="bukenNo">物件No</param>
        /// <returns>実行結果のフラグを返します。</returns>
        private SqlServerConstant.RETURN_VALUE readKamokubetsuShukeiListTask(WsKamokubetsuMeisaiTreeRet wsTree, int? bukenNo)
        {

            // Fills KamokubetsuShukeiList on the same WsKamokubetsuMeisaiTreeRet type that
            // getKamokubetsuMeisaiTreeTask fills with KamokubetsuMeisaiTreeList. Both can
            // therefore run against one response object, each setting only its own property. Each
            // call returns its own code, so a caller that runs both has to check both.
            using (var db = this.getDataBaseAccess(
                typeof(ReadKamokubetsuShukeiList).Name,
                "readKamokubetsuShukeiListTask",
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                //パラメータにオブジェクトを設定(BukenNo)
                db.SetParam(
                    "BUKEN_NO",
                    System.Data.SqlDbType.Int,
                    bukenNo);

                //ストアドの実行
                wsTree.KamokubetsuShukeiList = db.ExecProcedure<UdtKamokubetsuShukeiListRet>();

                //ストアド戻り値を返す
                return db.ReturnValue;
            }
        }

        /// <summary>
        /// 業者別明細ツリー一覧を取得します。
        /// </summary> 
        /// <param name="wsTree">WebSerivce戻り値</param>
        /// <param name="bukenNo">物件No</param>
        /// <returns>実行結果のフラグを返します。</returns>
        private SqlServerConstant.RETURN_VALUE getGyoushabetsuMeisaiTreeTask(WsGyoushabetsuMeisaiTreeRet wsTree, int? bukenNo)
        {
            // This is the contractor-side twin of getKamokubetsuMeisaiTreeTask. It binds the same
            // single BUKEN_NO key, stores the rows in GyoushabetsuMeisaiTreeList and returns the
            // procedure's code unchanged.
            using (var db = this.getDataBaseAccess(
                typeof(ReadGyoushabetsuMeisaiTree).Name,
                "getGyoushabetsuMeisaiTreeTask",
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                //パラメータにオブジェクトを設定(BukenNo)
                db.SetParam(
                    "BUKEN_NO",
                    System.Data.SqlDbType.Int,
                    bukenNo);

                //業者別明細ツリーの取得を実行
                wsTree.GyoushabetsuMeisaiTreeList = db.ExecProcedure<UdtGyoushabetsuMeisaiTreeRet>();

                //ストアド戻り値を返す
                return db.ReturnValue;
            }
        }

        /// <summary>
        /// 業者別合計ツリーの取得を行います。
        /// </summary>
        /// <param name="wsTree">WebSerivce戻り値</param>
        /// <param name="bukenNo">物件No</param>
        /// <returns>実行結果のフラグを返します。</returns>
        private SqlServerConstant.RETURN_VALUE readGyoushabetsuShukeiListTask(WsGyoushabetsuMeisaiTreeRet wsTree, int? bukenNo)
        {

            // Pairs with getGyoushabetsuMeisaiTreeTask on WsGyoushabetsuMeisaiTreeRet and writes
            // only GyoushabetsuShukeiList. A caller can fill tree and totals on one response
            // object, provided it checks both returned codes.
            using (var db = this.getDataBaseAccess(
                typeof(ReadGyoushabetsuShukeiList).Name,
                "readGyoushabetsuShukeiListTask",
                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                //パラメータにオブジェクトを設定(BukenNo)
                db.SetParam(
                    "BUKEN_NO",
                    System.Data.SqlDbType.Int,
                    bukenNo);

                //ストアドの実行
                wsTree.GyoushabetsuShukeiList = db.ExecProcedure<UdtGyoushabetsuShukeiListRet>();

                //ストアド戻り値を返す
                return db.ReturnValue;
            }
        }

        /// <summary>
        /// 科目別ツリーを選択した場合、内訳書情報の取得を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns>UdtIOUchiwakeInfのリスト</returns>
        private IEnumerable<UdtIOUchiwakeInf> readUchiwakeInfList(
            int? bukenNo,
            long? uchiwakeNo,
            int? kaisoKbn)
        {
            // rtLst starts as null but ExecProcedure overwrites it before it is ever read. What
            // the method returns depends only on the return-code check below, not on this initial
            // value.
            IEnumerable<UdtIOUchiwakeInf> rtLst = null;

            // Every 内訳書 reader in this file binds the same three keys in the same order: BUKEN_NO
            // as Int, UCHIWAKE_NO as BigInt to match the long? argument, and KAISO_KBN as Int.
            // Only the procedure type and the row type change between them.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadUchiwakeInfList).Name,
                    "readUchiwakeInfList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                // uchiwakeNo is a long?, so it is bound as BigInt. Binding it as Int would not
                // match the width of the argument.
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);

                // ストアドプロシージャを実行する
                rtLst = db.ExecProcedure<UdtIOUchiwakeInf>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Null is the only failure signal a caller gets from this method. A SUCCESS
                    // run that finds no rows still returns whatever ExecProcedure produced, not
                    // null, so callers should not read null as "no rows".
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }

        /// <summary>
        /// 科目別ツリーを選択した場合、内訳書内訳情報の取得を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns>UdtIOUchiwakeDetailのリスト</returns>
        private IEnumerable<UdtIOUchiwakeDetail> readUchiwakeDetailList(
            int? bukenNo,
            long? uchiwakeNo,
            int? kaisoKbn)
        {
            // Same key set and flow as readUchiwakeInfList, but it reads UdtIOUchiwakeDetail rows
            // through ReadUchiwakeDetailList.
            IEnumerable<UdtIOUchiwakeDetail> rtLst = null;

            // The second argument must match this method's own name, as it does in every helper in
            // this file. Each helper passes its own name here.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadUchiwakeDetailList).Name,
                    "readUchiwakeDetailList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);

                // ストアドプロシージャを実行する
                rtLst = db.ExecProcedure<UdtIOUchiwakeDetail>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Rows are discarded whenever the code is anything other than SUCCESS, even if
                    // ExecProcedure returned some, so the caller sees either the full result or
                    // null.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }


        /// <summary>
        /// 業者別ツリーを選択した場合、内訳書情報の取得を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns>UdtIOUchiwakeInfのリスト</returns>
        private IEnumerable<UdtIOUchiwakeInf> readGyoushabetsuUchiwakeInfList(
            int? bukenNo,
            long? uchiwakeNo,
            int? kaisoKbn)
        {
            // Returns the same UdtIOUchiwakeInf row type as readUchiwakeInfList, so one caller
            // path can consume either tree's result. Only the procedure type passed below differs.
            IEnumerable<UdtIOUchiwakeInf> rtLst = null;

            // ReadGyoushabetsuUchiwakeInfList chooses the contractor-side procedure. The three
            // keys and their order match the subject-side reader exactly.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadGyoushabetsuUchiwakeInfList).Name,
                    "readGyoushabetsuUchiwakeInfList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);

                // ストアドプロシージャを実行する
                rtLst = db.ExecProcedure<UdtIOUchiwakeInf>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Same contract as the subject-side reader: the rows on SUCCESS, null
                    // otherwise.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }

        /// <summary>
        /// 業者別ツリーを選択した場合、内訳書内訳情報の取得を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns>UdtIOUchiwakeDetailのリスト</returns>
        private IEnumerable<UdtIOUchiwakeDetail> readGyoushabetsuUchiwakeDetailList(
            int? bukenNo,
            long? uchiwakeNo,
            int? kaisoKbn)
        {
            // The contractor-side counterpart of readUchiwakeDetailList. It returns
            // UdtIOUchiwakeDetail rows, so the row shape is the same for both trees.
            IEnumerable<UdtIOUchiwakeDetail> rtLst = null;

            // ReadGyoushabetsuUchiwakeDetailList is the only thing that separates this helper from
            // readUchiwakeDetailList. Parameter names and types are identical.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadGyoushabetsuUchiwakeDetailList).Name,
                    "readGyoushabetsuUchiwakeDetailList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);

                // ストアドプロシージャを実行する
                rtLst = db.ExecProcedure<UdtIOUchiwakeDetail>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // A null here tells the caller the procedure did not report SUCCESS. An empty
                    // result is still returned as-is.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }
        /// <summary>
        /// 科目別ツリーを選択した場合、内訳書摘要情報の取得を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns>UdtIOUchiwakeTekiyoのリスト</returns>
        private IEnumerable<UdtIOUchiwakeTekiyo> readUchiwakeTekiyoList(
            int? bukenNo,
            long? uchiwakeNo,
            int? kaisoKbn)
        {
            // Reads the 摘要 rows for one 内訳書 with the same three keys. There is no contractor-side
            // variant of this reader in this file.
            IEnumerable<UdtIOUchiwakeTekiyo> rtLst = null;

            // ReadUchiwakeTekiyoList selects the procedure, and UdtIOUchiwakeTekiyo below fixes
            // the row type the results are mapped into.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadUchiwakeTekiyoList).Name,
                    "readUchiwakeTekiyoList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);

                // ストアドプロシージャを実行する
                rtLst = db.ExecProcedure<UdtIOUchiwakeTekiyo>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // The rows are returned only when the code is SUCCESS. Any other code yields
                    // null even if rows were read.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }

        /// <summary>
        /// 科目別ツリーを選択した場合、内訳書工事経費情報の取得を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns>UdtIOUchiwakeKeihiInfのリスト</returns>
        private IEnumerable<UdtIOUchiwakeKeihiInf> readUchiwakeKeihiList(
            int? bukenNo,
            long? uchiwakeNo,
            int? kaisoKbn)
        {
            // Reads 工事経費 rows for the subject tree as UdtIOUchiwakeKeihiInf, keyed by property,
            // 内訳書 and hierarchy class.
            IEnumerable<UdtIOUchiwakeKeihiInf> rtLst = null;

            // ReadUchiwakeKeihiList here is also the type that readGyoushabetsuUchiwakeKeihiList
            // passes.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadUchiwakeKeihiList).Name,
                    "readUchiwakeKeihiList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);

                // ストアドプロシージャを実行する
                rtLst = db.ExecProcedure<UdtIOUchiwakeKeihiInf>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Same null-on-failure contract as the other readers, so callers test for null
                    // rather than inspecting a return code.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }

        /// <summary>
        /// 業者別ツリーを選択した場合、内訳書工事経費情報の取得を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns>UdtIOUchiwakeKeihiInfのリスト</returns>
        private IEnumerable<UdtIOUchiwakeKeihiInf> readGyoushabetsuUchiwakeKeihiList(
            int? bukenNo,
            long? uchiwakeNo,
            int? kaisoKbn)
        {
            // Returns the same UdtIOUchiwakeKeihiInf rows as readUchiwakeKeihiList and takes the
            // same three keys.
            IEnumerable<UdtIOUchiwakeKeihiInf> rtLst = null;

            // The first argument is typeof(ReadUchiwakeKeihiList).Name, the same value
            // readUchiwakeKeihiList passes. The two helpers differ only in the method name given
            // as the second argument, and they bind identical parameters.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadUchiwakeKeihiList).Name,
                    "readGyoushabetsuUchiwakeKeihiList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);

                // ストアドプロシージャを実行する
                rtLst = db.ExecProcedure<UdtIOUchiwakeKeihiInf>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Returns the rows on SUCCESS and null otherwise, so for the same keys the
                    // result has the same form as readUchiwakeKeihiList.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }

        /// <summary>
        /// 科目別ツリーを選択した場合、内訳書労務仮設情報の取得を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns>UdtIOUchiwakeRomuInfのリスト</returns>
        private IEnumerable<UdtIOUchiwakeRomuInf> readUchiwakeRomuList(
            int? bukenNo,
            long? uchiwakeNo,
            int? kaisoKbn)
        {
            // Reads 労務仮設 rows for the subject tree. The key set and the null-on-failure contract
            // are the same as for the other 内訳書 readers.
            IEnumerable<UdtIOUchiwakeRomuInf> rtLst = null;

            // ReadUchiwakeRomuList selects the procedure, and UdtIOUchiwakeRomuInf is the row type
            // the results are mapped into.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadUchiwakeRomuList).Name,
                    "readUchiwakeRomuList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);

                // ストアドプロシージャを実行する
                rtLst = db.ExecProcedure<UdtIOUchiwakeRomuInf>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Null means the code was not SUCCESS. Callers that merge this with other 内訳書
                    // lists need to handle a null from each reader separately.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }

        /// <summary>
        /// 見積明細情報を取得します
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="meisaiNo">明細No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns></returns>
        private IEnumerable<UdtIOMeisaiInf> readMeisaiInfList(
            int? bukenNo,
            long? uchiwakeNo,
            long? meisaiNo,
            int? kaisoKbn)
        {
            // Moves one level down from the 内訳書 readers by adding the 明細 number as a fourth key,
            // then binds two more fixed parameters before running ReadMeisaiInfList.
            IEnumerable<UdtIOMeisaiInf> rtLst = null;

            // The procedure type and method name identify this call, and the source-path string is
            // the same one every helper in this file passes.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadMeisaiInfList).Name,
                    "readMeisaiInfList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                // The name for the 明細 number comes from the KEY_MEISAI_NO member rather than a
                // string literal, so every 明細 reader here binds it under the same name.
                db.SetParam(
                    KEY_MEISAI_NO, System.Data.SqlDbType.BigInt, meisaiNo);
                // kaisoKbn is passed through without a null check, like every key in this method.
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.BigInt, kaisoKbn);
                //抽出区分はデータ取得済みか否かしかないので常に0を入れる（2013.05.21）
                db.SetParam(
                    "CHUSHUTSU_KBN", System.Data.SqlDbType.Int, 0);
                //識別Noは名称が合体する前の明細NO:2013.05.21
                db.SetParam(
                    "SHIKIICHI", System.Data.SqlDbType.Int, null);

                //見積名称、ツリー階層は呼び出し先プロシージャで補完されるので、指定しない。
                rtLst = db.ExecProcedure<UdtIOMeisaiInf>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Returns the rows on SUCCESS. A caller that gets null cannot tell which part
                    // of the procedure failed, only that it did not succeed.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }
        /// <summary>
        /// 見積明細情報の明細データ情報を取得します
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="meisaiNo">明細No</param>
        /// <param name="kaisoKbn">階層区分（disabledを許容）</param>
        /// <returns></returns>
        private IEnumerable<UdtIOMeisaiDetail> readMeisaiDetailList(
            int? bukenNo,
            long? uchiwakeNo,
            long? meisaiNo,
            int? mototeiKbn,
            int? kaisoKbn)
        {
            // Takes five arguments: mototeiKbn sits between the 明細 number and kaisoKbn.
            // readMeisaiTekiyoList takes the same five arguments in the same order, so calls to
            // the two can be written side by side.
            IEnumerable<UdtIOMeisaiDetail> rtLst = null;

            // ReadMeisaiDetailList selects the procedure for 明細 detail rows of type
            // UdtIOMeisaiDetail.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadMeisaiDetailList).Name,
                    "readMeisaiDetailList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    KEY_MEISAI_NO, System.Data.SqlDbType.BigInt, meisaiNo);
                // mototeiKbn is bound as TAISHO_MOTO_TEI_KBN as an Int. It is the only key this
                // reader adds over readMeisaiInfList.
                db.SetParam(
                    "TAISHO_MOTO_TEI_KBN", System.Data.SqlDbType.Int, mototeiKbn);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.BigInt, kaisoKbn);
                //抽出区分はデータ取得済みか否かしかないので常に0を入れる（2013.05.21）
                db.SetParam(
                    "CHUSHUTSU_KBN", System.Data.SqlDbType.Int, 0);
                //識別Noは名称が合体する前の明細NO:2013.05.21
                db.SetParam(
                    "SHIKIICHI", System.Data.SqlDbType.Int, null);

                // All six parameters, including the constant CHUSHUTSU_KBN of 0 and the null
                // SHIKIICHI, must be set before this call. Setting them afterwards would leave
                // them out of this run.
                rtLst = db.ExecProcedure<UdtIOMeisaiDetail>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Rows on SUCCESS, null on any other code, the same as for every list reader
                    // in this file.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }

        /// <summary>
        /// 見積明細情報の摘要情報を取得します
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="meisaiNo">明細No</param>
        /// <param name="kaisoKbn">階層区分（disabledを許容）</param>
        /// <returns></returns>
        private IEnumerable<UdtIOMeisaiTekiyo> readMeisaiTekiyoList(
            int? bukenNo,
            long? uchiwakeNo,
            long? meisaiNo,
            int? mototeiKbn,
            int? kaisoKbn)
        {
            // Reads 明細 摘要 rows with the same six parameters as readMeisaiDetailList.
            IEnumerable<UdtIOMeisaiTekiyo> rtLst = null;

            // ReadMeisaiTekiyoList selects the procedure, and UdtIOMeisaiTekiyo fixes the row
            // type.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadMeisaiTekiyoList).Name,
                    "readMeisaiTekiyoList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                db.SetParam(
                    KEY_MEISAI_NO, System.Data.SqlDbType.BigInt, meisaiNo);
                // Same TAISHO_MOTO_TEI_KBN binding as in readMeisaiDetailList, taken from
                // mototeiKbn.
                db.SetParam(
                    "TAISHO_MOTO_TEI_KBN", System.Data.SqlDbType.Int, mototeiKbn);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.Int, kaisoKbn);
                //抽出区分はデータ取得済みか否かしかないので常に0を入れる（2013.05.21）
                db.SetParam(
                    "CHUSHUTSU_KBN", System.Data.SqlDbType.Int, 0);
                //識別Noは名称が合体する前の明細NO:2013.05.21
                db.SetParam(
                    "SHIKIICHI", System.Data.SqlDbType.Int, null);

                // Runs once, after all six parameters are bound. The rows are kept only if the
                // code below is SUCCESS.
                rtLst = db.ExecProcedure<UdtIOMeisaiTekiyo>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // The caller gets the rows here. On failure it gets null, never a partial
                    // list.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }

        /// <summary>
        /// 見積明細情報の色区分情報を取得します
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">内訳書No</param>
        /// <param name="meisaiNo">明細No</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <returns></returns>
        private IEnumerable<UdtIOIshikiDetail> readIshikiDetailList(
            int? bukenNo,
            long? uchiwakeNo,
            long? meisaiNo,
            int? kaisoKbn)
        {
            // Binds four keys only. It has no CHUSHUTSU_KBN, SHIKIICHI or TAISHO_MOTO_TEI_KBN,
            // unlike the other 明細 readers, so it cannot be narrowed by 元締 class.
            IEnumerable<UdtIOIshikiDetail> rtLst = null;

            // ReadIshikiDetailList selects the procedure, and UdtIOIshikiDetail is the row type
            // the results are mapped into.
            using (var db = this.getDataBaseAccess(
                    typeof(ReadIshikiDetailList).Name,
                    "readIshikiDetailList",
                    "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs"))
            {
                // DBパラメータをセットする
                db.SetParam(
                    "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                db.SetParam(
                    "UCHIWAKE_NO", System.Data.SqlDbType.BigInt, uchiwakeNo);
                // The 明細 number is bound under the shared KEY_MEISAI_NO name, the same as in the
                // other three 明細 readers.
                db.SetParam(
                    KEY_MEISAI_NO, System.Data.SqlDbType.BigInt, meisaiNo);
                db.SetParam(
                    "KAISO_KBN", System.Data.SqlDbType.BigInt, kaisoKbn);

                // Runs with the four keys set above, and the rows are held until the return code
                // has been checked.
                rtLst = db.ExecProcedure<UdtIOIshikiDetail>();

                // 正常終了の場合、リストを返す
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Returns the rows only on SUCCESS. Any other code makes the method return
                    // null, the same contract as for every reader in this file.
                    return rtLst;
                }
                else
                {
                    // 異常終了の場合、null
                    return null;
                }
            }
        }
    }
}
