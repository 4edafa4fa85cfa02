/*
 * Loads the detail rows for one estimate request by choosing a set of database select tasks from
 * the request flags and the detail processing type. The tasks run in parallel and write their rows
 * into the captured result objects through ref. A single failed select ends the call with a
 * select-error status. Otherwise, when a floor detail is asked for, floor rows gathered separately
 * are merged into the main result, but only for floors the main result already holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
	public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
	{
		#region 明細データ取得
		public WsMeisaiData GetMeisaiDataTekiyo(WsMeisaiSelect info)
		{
			WsMeisaiData wsMeisai = new WsMeisaiData();

			// 変数を設定
			var bukenNo = info.BukenNo;
			var uchiwakeNo = info.UchiwakeNo;
			var meisaiNo = info.MeisaiNo;
			var cnt = info.MeisaiCount;
			// Holds floor detail rows in the SAGYODO and TEIDAN cases apart from wsMeisai, so only
			// the matching floors are merged in later.
			WsMeisaiData wsKai = new WsMeisaiData();
			// Defaults to CENTER and becomes SHITADORI only when IsShtaMitsumoriGyosha is true; it
			// goes as a string to the SAGYODO and TEIDAN selects.
			var taishoMototei = (int)MTM03_BUKEN.TAISHO_MOTOTEI.CENTER;

			if (info.IsShtaMitsumoriGyosha == true)	taishoMototei = (int)MTM03_BUKEN.TAISHO_MOTOTEI.SHITADORI;

			// Taskを作成
			ArrayList tasks = new ArrayList();
			var isKaiMeisaiAll = info.IsKaiMeisaiAll;
			if (isKaiMeisaiAll == true && isKaiMeisaiAll.HasValue)
			{
				// 階明細を取得
				tasks.Add(new Task<RETURN_VALUE>(() => selectKaiMeisai(ref wsMeisai, meisaiNo, cnt)));
			}
			else
			{
				// MeisaiShoriKbn must have a value, since .Value on a null nullable throws; a
				// value matching no case leaves the list empty, and WaitAll then returns at once.
				switch (info.MeisaiShoriKbn.Value)
				{
					case CONSTANCE.T3_BUKKEN.MEISAI_SHORI.SHUKEI:
						// 集計元明細を取得
						tasks.Add(new Task<RETURN_VALUE>(() => selectShukeiMoto(ref wsMeisai, bukenNo)));
						break;
					case CONSTANCE.T3_BUKKEN.MEISAI_SHORI.TATETE_OROSHI:
						// 建値明細を取得
						tasks.Add(new Task<RETURN_VALUE>(() => selectTateneMeisai(ref wsMeisai, bukenNo, uchiwakeNo)));

						// 内訳明細を取得
						if (info.IsKaiMeisai == true && info.IsKaiMeisai == true && meisaiNo != null)
							tasks.Add(new Task<RETURN_VALUE>(() => selectUchiwakeMeisai(ref wsMeisai, bukenNo, uchiwakeNo, meisaiNo, cnt)));
						break;
					case CONSTANCE.T3_BUKKEN.MEISAI_SHORI.SAGYODO:
						// 作業土明細を取得
						tasks.Add(new Task<RETURN_VALUE>(() => selectSagyoudoMeisai(ref wsMeisai, bukenNo, uchiwakeNo, cnt, taishoMototei.ToString())));

						// 階明細を取得
						if (info.IsKaiMeisai == true && info.IsKaiMeisai == true && meisaiNo != null)
							tasks.Add(new Task<RETURN_VALUE>(() => selectKaiMeisai(ref wsKai, meisaiNo, cnt)));

						break;
					case CONSTANCE.T3_BUKKEN.MEISAI_SHORI.TEIDAN:
						// 明細層別を取得
						tasks.Add(new Task<RETURN_VALUE>(() => selectMeisaiSoubetsu(ref wsMeisai, bukenNo, uchiwakeNo, cnt, taishoMototei.ToString())));

						// 階明細を取得
						if (info.IsKaiMeisai == true && info.IsKaiMeisai == true && meisaiNo != null)
							tasks.Add(new Task<RETURN_VALUE>(() => selectKaiMeisai(ref wsKai, meisaiNo, cnt)));
						break;
				}
			}

			// Do Task
			var tasksArray = (Task<RETURN_VALUE>[])tasks.ToArray(typeof(Task<RETURN_VALUE>));
			// The tasks are created unstarted, so each one must be started here or WaitAll would
			// never return.
			foreach (var task in tasksArray)
			{
				if (task != null)
					task.Start();
			}
			// Wait All
			Task.WaitAll(tasksArray);

			// Get result
			foreach (var task in tasksArray)
			{
				// One NG result fails the whole request with a null payload, dropping rows that
				// the other tasks loaded.
				if (task != null && task.Result == RETURN_VALUE.NG)
				{
					base.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.SELECT_ERROR);
					return base.returnResponse<WsMeisaiData>(null);
				}
			}

			// 階明細を削除する
			var isKaiMeisai = info.IsKaiMeisai;
			// Runs only after every task has finished, because it reads both wsKai and wsMeisai.
			if (isKaiMeisai == true && isKaiMeisai == true && meisaiNo != null && isKaiMeisaiAll != true)
			{

				var isOyaMeisaiRemove = info.IsOyaMeisaiRemove;
				if (isOyaMeisaiRemove == true && isOyaMeisaiRemove == true)
				{
					wsKai.MeisaiTekiyoList = wsKai.MeisaiTekiyoList.Where(m => m.OYA_MEISAI_NO == null || m.OYA_MEISAI_NO == "").ToArray();
				}

				// Example: floor rows with KAI_NO 1, 2, 3 and main rows with KAI_NO 2 and 5 give
				// removeNoList [2], so only the floor rows for floor 2 are appended.
				var kaiNoList = wsKai.MeisaiTekiyoList.Select(k => k.KAI_NO).Distinct().ToArray();
				List<long?> removeNoList = new List<long?>();
				foreach (long? kaiNo in kaiNoList)
				{
					int count = wsMeisai.MeisaiTekiyoList.Where(m => m.KAI_NO == kaiNo).ToArray().Count();
					if (count > 0)
					{
						removeNoList.Add(kaiNo);
					}

				}

				// removeNoList holds distinct numbers, so this join yields each matching floor row
				// once.
				var kaiList =
					(from m in wsKai.MeisaiTekiyoList
					 from no in removeNoList
					 where m.KAI_NO == no
					 select m).ToArray();

				wsMeisai.MeisaiTekiyoList = wsMeisai.MeisaiTekiyoList.Concat(kaiList).ToArray();
			}

			// ステータスを設定
			base.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.SUCCESS);

			return base.returnResponse(wsMeisai);
		}
		#endregion

	}
}
