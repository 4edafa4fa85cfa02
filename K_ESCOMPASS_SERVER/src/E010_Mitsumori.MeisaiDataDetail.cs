/*
 * Loads detail rows for one record group and returns them in a service response. It chooses which
 * database reads to run from the request flags and the processing kind, then runs them as tasks
 * started together. The parent-row reads fill wsMeisai and the child-row reads fill wsKai. When
 * child rows were requested, it appends the child rows whose parent row is present. In AllRead
 * mode, an oversized result is cut down to one page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.Constant;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
	public partial class E010_Mitsumori : K_ESCOMPASS_SERVER.Base.KServiceBase, IE010_Mitsumori
	{
		/// <summary>
		/// MeisaiShoriKbn must have a value in every request, even when IsKaiMeisaiAll is true,
		/// because the paging check reads its Value.
		/// </summary>
		public K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData GetMeisaiDataDetail(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiSelect info)
		{
			var wsMeisai = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData();
			long? bukenNo = info.BukenNo;
			long? uchiwakeNo = info.UchiwakeNo;
			long? meisaiNo = info.MeisaiNo;
			int? cnt = info.MeisaiCount;
			// Holds the child rows separately so they can be filtered against the parent rows
			// before being merged into wsMeisai.
			var wsKai = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData();
			// Filter value passed to every parent-row query. It is YET_REGISTERED unless
			// IsShtaMitsumoriGyosha is true, and it is never null, so the fallback to 0 is not
			// reached.
			int? taishoMototei = (int)K_ESCOMPASS_COMMON_LIB.Constant.TableConstant.A_MITSUMORI_MEISAI.MEISAI_TORIHIKISAKI_TEI.YET_REGISTERED;
			if(info.IsShtaMitsumoriGyosha == true)
			{
				taishoMototei = (int)K_ESCOMPASS_COMMON_LIB.Constant.TableConstant.A_MITSUMORI_MEISAI.MEISAI_TORIHIKISAKI_TEI.DELETED;
			}

			// Each task is created unstarted, so all of them can be collected first and then
			// started together.
			ArrayList workTaskList = new ArrayList();

			// When IsKaiMeisaiAll is true, it overrides the processing kind and only the full
			// parent read runs.
			if(info.IsKaiMeisaiAll == true)
			{
				workTaskList.Add(new Task<RETURN_VALUE>(() =>
				{
					// 見積用明細（全明細情報を取得する場合）
					return this.Dba.GetMitsumoriMeisaiInfoAll(bukenNo, uchiwakeNo, taishoMototei ?? 0, cnt, wsMeisai);
				}));
			}
			else
			{
				// 引数によってデータベースからの取得方法変更
				switch(info.MeisaiShoriKbn.Value)
				{
					// New reads parent rows only. A kind with no matching case adds no task, so
					// WaitAll returns at once and the empty result object is returned.
					case (int)K_ESCOMPASS_COMMON_LIB.Constant.ServiceConstant.MeisaiShoriKbn.New:
						// 見積明細情報（親明細）
						workTaskList.Add(new Task<RETURN_VALUE>(() =>
						{
							// 明細情報取得
							return this.Dba.GetMitsumoriMeisaiInfo(bukenNo, uchiwakeNo, taishoMototei ?? 0, cnt, wsMeisai);
						}));

						break;
					// Upd and Add run the same reads. The child read is added only when
					// IsKaiMeisai is true and a MeisaiNo is given.
					case (int)K_ESCOMPASS_COMMON_LIB.Constant.ServiceConstant.MeisaiShoriKbn.Upd:
						// 見積明細情報（親明細）
						workTaskList.Add(new Task<RETURN_VALUE>(() =>
						{
							// 明細情報取得
							return this.Dba.GetMitsumoriMeisaiInfo(bukenNo, uchiwakeNo, taishoMototei ?? 0, cnt, wsMeisai);
						}));

						// 見積会社情報（子明細）
						if(info.IsKaiMeisai == true && meisaiNo != null)
						{
							workTaskList.Add(new Task<RETURN_VALUE>(() =>
							{
								// 会社別明細情報取得
								return this.Dba.GetMitsumoriKaisyaInfo(bukenNo, uchiwakeNo, wsKai, meisaiNo ?? 0);
							}));
						}

						break;
					case (int)K_ESCOMPASS_COMMON_LIB.Constant.ServiceConstant.MeisaiShoriKbn.Add:
						// 見積明細情報（親明細）
						workTaskList.Add(new Task<RETURN_VALUE>(() =>
						{
							// 明細情報取得
							return this.Dba.GetMitsumoriMeisaiInfo(bukenNo, uchiwakeNo, taishoMototei ?? 0, cnt, wsMeisai);
						}));

						// 見積会社情報（子明細）
						if(info.IsKaiMeisai == true && meisaiNo != null)
						{
							workTaskList.Add(new Task<RETURN_VALUE>(() =>
							{
								// 会社別明細情報取得
								return this.Dba.GetMitsumoriKaisyaInfo(bukenNo, uchiwakeNo, wsKai, meisaiNo ?? 0);
							}));
						}

						break;
					// AllRead uses the full variants of both the parent read and the child read.
					case (int)K_ESCOMPASS_COMMON_LIB.Constant.ServiceConstant.MeisaiShoriKbn.AllRead:
						// 見積明細情報（親明細）
						workTaskList.Add(new Task<RETURN_VALUE>(() =>
						{
							// 見積用明細（全明細情報を取得する場合）
							return this.Dba.GetMitsumoriMeisaiInfoAll(bukenNo, uchiwakeNo, taishoMototei ?? 0, cnt, wsMeisai);
						}));

						// 見積会社情報（子明細）
						if(info.IsKaiMeisai == true && meisaiNo != null)
						{
							workTaskList.Add(new Task<RETURN_VALUE>(() =>
							{
								// 会社別明細情報取得
								return this.Dba.GetMitsumoriKaisyaInfoAll(bukenNo, uchiwakeNo, wsKai, meisaiNo ?? 0);
							}));
						}

						break;
				}
			}

			Task<RETURN_VALUE>[] workTasks = (Task<RETURN_VALUE>[])workTaskList.ToArray(typeof(Task<RETURN_VALUE>));

			// タスクを開始する。
			foreach(var workTask in workTasks)
			{
				if(workTask != null)
				{
					workTask.Start();
				}
			}
			// タスクの終了を待機する。
			Task.WaitAll(workTasks);

			// タスクの実行結果を判定する。
			foreach(var workTask in workTasks)
			{
				// Only NG_OTHER counts as failure. Any failing task makes the method return a null
				// payload with NG_DB status, after all tasks have finished.
				if(workTask != null && workTask.Result == RETURN_VALUE.NG_OTHER)
				{
					// エラーが発生している場合は、処理を終了する。
					this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL.NG_DB);
					return this.returnResponse<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData>(null);
				}
			}

			if(info.IsKaiMeisai == true && meisaiNo != null)
			{
				// 親と子を合成した情報を作成
				if(info.IsOyaMeisaiRemove == true)
				{
					// 親明細情報削除時

					// 指定親番号の子明細情報を除外する
					wsKai.MeisaiDetailList = wsKai.MeisaiDetailList.Where(x => x.MEISAI_NO != meisaiNo).ToArray();
				}

				// 親番号リスト取得
				var oyaMeisaiNoList = wsKai.MeisaiDetailList.Select(x => x.MEISAI_NO).Distinct().ToArray();

				// 親明細が存在する親番号のリスト
				var removeNoList = new List<long?>();
				// Keeps each distinct parent number that has a row in wsMeisai. Example: child
				// rows numbered 3, 3 and 5, with only parent 3 loaded, give removeNoList {3}, so
				// both rows numbered 3 are appended.
				foreach(long? kaiNo in oyaMeisaiNoList)
				{
					var workMeisai = wsMeisai.MeisaiDetailList.Where(x => x.MEISAI_NO == kaiNo).ToArray();

					// 親情報があったら、対象に登録しておく。
					if(workMeisai.Count() > 0)
					{
						removeNoList.Add(kaiNo);
					}
				}

				// 紐づく親明細がある子明細を探して明細情報に追加する
				var otherMeisaiList = wsKai.MeisaiDetailList
					.SelectMany(x => removeNoList, (x, y) => new { udt = x, kaiNo = y })
					.Where(x => x.udt.MEISAI_NO == x.kaiNo)
					.Select(x => x.udt)
					.ToArray();

				// Child rows are added after all parent rows, without sorting. Sorting happens
				// only in the AllRead paging step.
				wsMeisai.MeisaiDetailList = wsMeisai.MeisaiDetailList.Concat(otherMeisaiList).ToArray();
			}

			//最大表示件数を超える場合は　ユーザーに再検索を促す
			int cntTableRow = wsMeisai.MeisaiDetailList.Count();
			// Pages only when the row count exceeds MeisaiMaxCount, with RequestTimes as a
			// zero-based page index. Example: 250 rows, a maximum of 100 and RequestTimes 1 give
			// start 100 and end 200. Rows are sorted by MEISAI_NO and numbered from 1, rows 101 to
			// 200 are kept, and IsMeisaiShutokuUnfinished becomes true because 250 is greater than
			// 200.
			if(info.MeisaiShoriKbn.Value == (int)K_ESCOMPASS_COMMON_LIB.Constant.ServiceConstant.MeisaiShoriKbn.AllRead)
			{
				if(cntTableRow > info.MeisaiMaxCount)
				{
					int start = info.RequestTimes.Value * info.MeisaiMaxCount.Value;
					int end = start + info.MeisaiMaxCount.Value;
					wsMeisai.IsMeisaiShutokuUnfinished = cntTableRow > end; //まだ取ってない子明細が存在する
					// 明細NOでソート☆
					wsMeisai.MeisaiDetailList = wsMeisai.MeisaiDetailList
													.OrderBy(x => x.MEISAI_NO)
													.Select((detail, index) => new { Key = index + 1, Value = detail })
													.ToDictionary(x => x.Key, x => x.Value)
													.Where(keyValuePairs => (start < keyValuePairs.Key && keyValuePairs.Key <= end))
													.Select(keyValuePairs => keyValuePairs.Value);
				}
			}

			// 正常に処理が完了した。
			this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL.OK);
			return this.returnResponse(wsMeisai);
		}
	}
}
