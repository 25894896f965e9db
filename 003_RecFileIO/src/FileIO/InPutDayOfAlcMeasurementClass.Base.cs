/*
 * Reads daily roll-call alcohol measurement files (*.dat, parsed as CSV) from one directory in
 * batches and turns valid rows into AlcMeasureObject entries on a shared list.
 * ReadDayOfAlcMeasurement drives the flow. For each file it calls InPutCsvFile and then
 * CheckDayOfAlcMeasurement, which validates rows and fills DayOfAlcMeasurementObject items through
 * DoAlcObjectFromArray. SetAlcMeasureObject then converts those items, using SetSokuteiWay for the
 * method code. Each file that reads successfully is copied into a backup subfolder and deleted.
 * The caller keeps stDate and MonthCount between calls to step through the batches, and
 * MoveDirectory copies the backup folder back into the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AlcRecLang;
using RecCore.Object;
using VeltaRel.FileIO;
using RecFileIO.Object;
using TDUtil.FileIO;
using RecCore.Global;
using AlcUtil.PurposeLogic;

namespace RecFileIO.FileIO
{
	/// <summary>
	/// 日常点呼測定結果更新情報の入力処理
	/// </summary>
	public class InPutDayOfAlcMeasurementClass_Base
	{
		#region 本クラスで使用する変数定義
		/// <summary>
		/// ログオブジェクト
		/// </summary>
		protected SystemLogClass _SLC = new SystemLogClass();
		/// <summary>
		/// 日常点呼測定結果更新情報のディレクトリパス
		/// </summary>
		protected string _DayOfAlcMeaPath;

		/// <summary>
		/// 測定結果ファイル内容をセットする為のオブジェクトgetプロパティ
		/// </summary>
		/// <returns>lstDayOfAlcMeaObjリスト (測定結果ファイル内容が入っています)</returns>
		public virtual List<AlcMeasureObject> AlcMeaObjs
		{
			get
			{
				// This getter and ReadDayOfAlcMeasurement lock the same list, so reading the
				// property waits while a batch is being loaded. The value returned is the list
				// itself, so entries added later show through it.
				lock (_AlcMeaObjs)
				{
					List<AlcMeasureObject> lstDayOfAlcMeaObj = new List<AlcMeasureObject>();
					return _AlcMeaObjs;
				}
			}
			protected set
			{
				_AlcMeaObjs = value;
			}
		}

		/// <summary>
		/// 測定結果リスト件数のプロパティ
		/// </summary>
		/// <returns></returns>
		public virtual int AlicMeaObjCount
		{
			get
			{
				return _AlcMeaObjs.Count;
			}
		}

		/// <summary>
		/// フォルダ監視間隔(秒)格納変数
		/// </summary>
		protected int _monitorCD = 1;
		/// <summary>
		/// フォルダ監視間隔(秒)プロパティ
		/// </summary>
		/// <returns></returns>
		public virtual int MonitorCD
		{
			get
			{
				return _monitorCD;
			}
			set
			{
				_monitorCD = value;
			}
		}

		/// <summary>
		/// 日常点呼測定結果更新情報のディレクトリパスプロパティ
		/// </summary>
		/// <returns></returns>
		public virtual string DayOfAlcMeaPath
		{
			get
			{
				return _DayOfAlcMeaPath;
			}
			set
			{
				_DayOfAlcMeaPath = value;
			}
		}
		/// <summary>
		/// 測定結果ファイル数
		/// </summary>
		protected int _fileCount = 1;
		/// <summary>
		/// プロパティ：測定結果ファイル数
		/// </summary>
		public virtual int fileCount
		{
			get
			{
				// Overwritten with the number of .dat files found at the start of each
				// ReadDayOfAlcMeasurement call; the initial 1 only holds until the first call.
				return _fileCount;
			}
			set
			{
				_fileCount = value;
			}
		}
		/// <summary>
		/// 読込件数
		/// </summary>
		protected int _rfileCount = 1;
		/// <summary>
		/// プロパティ：読込件数
		/// </summary>
		public virtual int rfileCount
		{
			get
			{
				// Holds the size of the last batch read, the i at which the read loop stopped. It
				// is left unchanged when the directory has no .dat files.
				return _rfileCount;
			}
			set
			{
				_rfileCount = value;
			}
		}
		/// <summary>
		/// 日常点呼測定結果リスト
		/// </summary>
		protected List<AlcMeasureObject> _AlcMeaObjs = new List<AlcMeasureObject>();
		#endregion

		#region 本クラスで使用しているメソッド定義
		/// <summary>
		/// 日常点呼測定結果入力項目チェック
		/// </summary>
		/// <param name="lstCsvItem">入力した日常点呼測定結果更新情報CSVのデータリスト</param>
		/// <param name="DoAlcObjs">日常点呼測定結果更新情報リスト</param>
		/// <returns>bool true：リストオブジェクトに測定リストを格納 false：リストオブジェクトに測定リストを格納しない</returns>
		protected virtual bool CheckDayOfAlcMeasurement(List<string[]> lstCsvItem, List<DayOfAlcMeasurementObject> DoAlcObjs)
		{
			// Becomes true once any row passes. Rows that fail are logged and dropped, so one bad
			// row does not reject the rest of the file.
			bool result = false;
			int rowNum = 0;
			foreach (string[] csvItem in lstCsvItem)
			{
				bool isError = false;
				FileAccessClass fac = new FileAccessClass();
				// rowNum is 1-based and also counts skipped rows, so warnings give each row's
				// position in the parsed list.
				rowNum++;

				//項目数チェック
				if (csvItem.Length < 16)
				{
					// Short rows are skipped before any field is indexed, because
					// DoAlcObjectFromArray later reads columns 0 to 15.
					_SLC.WarnFormat(65403043, new object[] { rowNum.ToString() });
					continue;
				}

				string pattern;
				int col = 0;
				int digit = 8;

				//乗務員番号
				pattern = "^[0-9]+$";
				// Each check logs its own warning and only sets isError, so one row can log
				// several warnings before it is rejected.
				if (!fac.RequiredCheck(csvItem[col], 1))
				{
					_SLC.WarnFormat(65403013, new object[] { rowNum.ToString(), IndexNumToColumnNum(col), csvItem[col] });
					isError = true;
				}
				if (!fac.DigitCheck(csvItem[col], digit, 1))
				{
					_SLC.WarnFormat(65403023, new object[] { digit.ToString(), rowNum.ToString(), IndexNumToColumnNum(col) });
					isError = true;
				}
				if (!fac.FormatCheck(csvItem[col], pattern))
				{
					_SLC.WarnFormat(65403033, new object[] { pattern, rowNum.ToString(), IndexNumToColumnNum(col), csvItem[col] });
					isError = true;
				}

				//測定値
				col = 1;
				// Accepts an optional single digit, a point and exactly three decimals, such as
				// 0.150 or .150, or the bare value 0; 1.5 and 10.000 fail.
				pattern = "^[0-9]?\\.[0-9]{3}$";
				if (!fac.FormatCheck(csvItem[col], pattern) && !csvItem[col].Equals("0"))
				{
					_SLC.WarnFormat(65403033, new object[] { pattern, rowNum.ToString(), IndexNumToColumnNum(col), csvItem[col] });
					isError = true;
				}

				//測定日
				col = 2;
				pattern = "^[0-9]+$";
				// The range check only runs after the digit pattern has passed, so decimal.Parse
				// never sees non-digit text; 123456 matches the pattern but lies outside 0 to
				// 99999 and logs the same warning.
				if (!fac.FormatCheck(csvItem[col], pattern))
				{
					_SLC.WarnFormat(65403033, new object[] { pattern, rowNum.ToString(), IndexNumToColumnNum(col), csvItem[col] });
					isError = true;
				}
				else if (!fac.NumberRangeCheck(decimal.Parse(csvItem[col]), 0m, 99999m))
				{
					_SLC.WarnFormat(65403033, new object[] { pattern, rowNum.ToString(), IndexNumToColumnNum(col), csvItem[col] });
					isError = true;
				}

				//測定時刻
				col = 3;
				// The time of day is a fraction of a day: an optional digit, a point and digits,
				// or the bare value 0.
				pattern = "^[0-9]?\\.[0-9]+$";
				if (!fac.FormatCheck(csvItem[col], pattern) && !csvItem[col].Equals("0"))
				{
					_SLC.WarnFormat(65403033, new object[] { pattern, rowNum.ToString(), IndexNumToColumnNum(col), csvItem[col] });
					isError = true;
				}
				else
				{
					// A leading point gets a 0 prefix before parsing, so .5 parses as 0.5. The
					// value must then lie in [0, 1): 9.5 passes the pattern but is rejected here,
					// while 0 reaches this branch and passes.
					string timeValue = csvItem[col].IndexOf('.') == 0 ? "0" + csvItem[col] : csvItem[col];
					decimal time = decimal.Parse(timeValue);
					if (time < 0m || time >= 1m)
					{
						_SLC.WarnFormat(65403033, new object[] { pattern, rowNum.ToString(), IndexNumToColumnNum(col), csvItem[col] });
						isError = true;
					}
				}

				//画像ファイルパス
				col = 4;
				// Column 5 and columns 7 to 15 are not validated; only the length of column 4 and
				// the digits of column 6 are checked next.
				digit = 255;
				if (!fac.DigitCheck(csvItem[col], digit, 1))
				{
					_SLC.WarnFormat(65403023, new object[] { digit.ToString(), rowNum.ToString(), IndexNumToColumnNum(col) });
					isError = true;
				}

				//車両番号
				col = 6;
				pattern = "^[0-9]+$";
				if (!fac.FormatCheck(csvItem[col], pattern))
				{
					_SLC.WarnFormat(65403033, new object[] { pattern, rowNum.ToString(), IndexNumToColumnNum(col), csvItem[col] });
					isError = true;
				}

				if (!isError)
				{
					// Only rows with no failed check are converted and appended to DoAlcObjs.
					DoAlcObjectFromArray(DoAlcObjs, csvItem);
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// DayOfAlcClassからlistにセットするメソッド
		/// </summary>
		/// <param name="DoAlcObjs"></param>
		/// <param name="csvItem"></param>
		protected static void DoAlcObjectFromArray(List<DayOfAlcMeasurementObject> DoAlcObjs, string[] csvItem)
		{
			// Maps the fields by position. Callers must supply at least 16 fields, which the
			// length check in CheckDayOfAlcMeasurement ensures.
			DayOfAlcMeasurementObject tmp_dalcObj = new DayOfAlcMeasurementObject();
			tmp_dalcObj.MemberID = csvItem[0];
			tmp_dalcObj.AlcMea = csvItem[1];
			tmp_dalcObj.SDate = csvItem[2];
			tmp_dalcObj.STime = csvItem[3];
			tmp_dalcObj.JpgFilePath = csvItem[4];
			tmp_dalcObj.WorkForm = csvItem[5];
			tmp_dalcObj.CarNo = csvItem[6];
			tmp_dalcObj.LicDayLeft = csvItem[7];
			tmp_dalcObj.Expansion1 = csvItem[8];
			tmp_dalcObj.Expansion2 = csvItem[9];
			tmp_dalcObj.MobileMeaCount = csvItem[10];
			tmp_dalcObj.Expansion3 = csvItem[11];
			tmp_dalcObj.Expansion4 = csvItem[12];
			tmp_dalcObj.Ido = csvItem[13];
			tmp_dalcObj.Keido = csvItem[14];
			tmp_dalcObj.Belongs = csvItem[15];
			DoAlcObjs.Add(tmp_dalcObj);
		}
		/// <summary>
		/// DayOfAlcClassからListに日常点呼測定結果更新情報の設定
		/// </summary>
		/// <param name="DoAlcObjs">日常点呼測定結果更新情報リスト</param>
		/// <param name="alcMeaObjs">測定結果リスト</param>
		protected virtual void SetAlcMeasureObject(List<DayOfAlcMeasurementObject> DoAlcObjs, List<AlcMeasureObject> alcMeaObjs)
		{
			// One CheckFalsification instance serves every row of this call and is released after
			// the loop.
			var fs = new CheckFalsification();

			foreach (DayOfAlcMeasurementObject doAlcObj in DoAlcObjs)
			{
				AlcMeasureObject alcMeaObj = new AlcMeasureObject();
				// member_id stays -1 when the crew number is not an integer; otherwise
				// SetNumberToID formats it.
				alcMeaObj.member_id = "-1";
				int memid = 0;
				//乗務員番号
				if (int.TryParse(doAlcObj.MemberID, out memid) == true)
				{
					alcMeaObj.member_id = AlcRecUtilityClass.SetNumberToID(memid, true);
				}

				//入力データのミリ秒に小数点を付ける
				doAlcObj.STime = doAlcObj.STime.Substring((doAlcObj.STime.IndexOf(".") + 1));
				// STime keeps only the text after its first point, and a value with no point such
				// as 0 stays whole. It is joined to the day number as an OLE Automation date whose
				// fraction is the time of day: SDate 45000 with STime .5 gives 45000.5, noon of
				// that day. doAlcObj.STime is rewritten in place.
				alcMeaObj.sokutei_dateTime = DateTime.FromOADate(double.Parse(doAlcObj.SDate + "." + doAlcObj.STime));

				// When the start time still formats to the sentinel compared here, it takes the
				// measurement time.
				if (alcMeaObj.sokutei_startDateTime.ToString("yyyyMMdd HH:mm:ss") == "99991231 23:59:59")
				{
					alcMeaObj.sokutei_startDateTime = alcMeaObj.sokutei_dateTime;
				}
				alcMeaObj.sokutei_result = float.Parse(doAlcObj.AlcMea);
				alcMeaObj.sokutei_picFileName = doAlcObj.JpgFilePath;
				fs.SetPictureCode(alcMeaObj);

				alcMeaObj.sokutei_way = this.SetSokuteiWay(doAlcObj);

				alcMeaObj.sokutei_endWay = (short)1;	//完了方法:1 正常        

				alcMeaObj.sokutei_placeName = string.Empty;
				// A latitude starting with N is stored without that letter, so N35.6 becomes 35.6.
				// Any other value, including an empty one, is kept whole as the place name and the
				// latitude is left empty.
				if (doAlcObj.Ido.StartsWith("N"))
					alcMeaObj.sokutei_placeIdo = doAlcObj.Ido.Substring(1, (doAlcObj.Ido.Length - 1));
				else
				{
					//Nをつけていない場合は名称
					alcMeaObj.sokutei_placeIdo = string.Empty;
					alcMeaObj.sokutei_placeName = doAlcObj.Ido;
				}
				
				// Longitude is only set when the value starts with E, so E139.7 becomes 139.7;
				// otherwise sokutei_placeKeido keeps the new object's value.
				if (doAlcObj.Keido.StartsWith("E"))
					alcMeaObj.sokutei_placeKeido = doAlcObj.Keido.Substring(1, (doAlcObj.Keido.Length - 1));

				int meaCount = 0;
				// A count that is not an integer leaves sokutei_count at the new object's value.
				if (int.TryParse(doAlcObj.MobileMeaCount, out meaCount) == true)
				{
					//携帯測定回数
					alcMeaObj.sokutei_count = meaCount;
				}

				short limitDays = -1;
				// A parse failure and a parsed -1 both end as -1, which marks the value as not
				// set.
				if (short.TryParse(doAlcObj.LicDayLeft , out limitDays) == true)
				{
					//免許証失効日までの日数
					alcMeaObj.sokutei_licLimitDays = limitDays;
				}
				else
				{
					//免許証失効日までの日数-1（未設定）
					alcMeaObj.sokutei_licLimitDays = -1;
				}

				//CSVにはない
				alcMeaObj.receive_date = alcMeaObj.sokutei_dateTime;

				// Both system dates are derived from the measurement time, not from the current
				// clock.
				alcMeaObj.system_date = AlcRecUtilityClass.GetSystemDate(alcMeaObj.sokutei_dateTime);
				alcMeaObj.sokutei_system_date = AlcRecUtilityClass.GetSystemDate(alcMeaObj.sokutei_dateTime);
				//機器固有番号は出力しない
				alcMeaObj.fw_count = 0;
				alcMeaObj.sensor_cerial = "";

				int carNo = 0;
				//車両番号（固定長10バイト）
				if (int.TryParse(doAlcObj.CarNo, out carNo) == true)
				{
					// A car number that is not an integer leaves car_no at the new object's value.
					alcMeaObj.car_no = carNo;
				}

				

				//勤務区分
				if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing == true)
				{
					// With attendance sections enabled, work form 0 maps to 1 and 1 maps to 2. Any
					// other work form, or the setting being off, leaves kinmu_kubun at the new
					// object's value.
					if (doAlcObj.WorkForm == "0")
					{
						alcMeaObj.kinmu_kubun = (short)1;	//出勤
					}
					if (doAlcObj.WorkForm == "1")
					{
						alcMeaObj.kinmu_kubun = (short)2;	//退出
					}
				}

				alcMeaObj.isUseGroup1 = GlobalData.Setting.GroupSection.isUseGroup1;
				alcMeaObj.isUseGroup2 = GlobalData.Setting.GroupSection.isUseGroup2;
				alcMeaObjs.Add(alcMeaObj);
			}
			fs = null;
		}

		/// <summary>
		/// 測定方法判別（１：手動検知器、２：自動アルコールチェッカー、２１：携帯式（顔認証なし）２２：携帯式（マップ地図上測定）、２３：携帯式（携帯電話の位置から最寄りで測定）２５：携帯式（拠点内測定））
		/// </summary>
		/// <param name="DoAlcObj">入力した日常点呼測定結果更新情報CSVのデータオブジェクト</param>
		/// <returns>１～２、２１～２５、９９</returns>
		protected virtual short SetSokuteiWay(DayOfAlcMeasurementObject DoAlcObj)
		{
			// Work form 9 with an empty Ido gives 25 when MobileMeaCount is exactly 5 characters
			// long, else 23; a non-empty Ido gives 24 or 22 by the same length test. Work form 0
			// or 1 gives 21 when Keido equals the literal below, else 1 when LicDayLeft is -1,
			// else 2. Any other value gives 99.
			switch (DoAlcObj.WorkForm)
			{
				case "9":
					if (DoAlcObj.Ido == string.Empty)
					{
						//携帯式（拠点内測定）
						if (DoAlcObj.MobileMeaCount.Length == 5)
							return 25;

						//携帯式（携帯電話の位置から最寄りで測定）
						return 23;
					}

					if (DoAlcObj.MobileMeaCount.Length == 5)
						return 24;

					//携帯式（マップ地図上測定）
					return 22;
				case "0":
				case "1":
					//携帯式（顔認証なし）
					if (DoAlcObj.Keido == "測定")
					{
						return 21;
					}
					//手動検知器
					if (DoAlcObj.LicDayLeft == "-1")
					{
						return 1;
					}
					//自動アルコールチェッカー
					return 2;
				default:
					return 99;
			}
		}
		/// <summary>
		/// エラーログ出力用のための、項目番号を0start → 1目が1になるように変更
		/// </summary>
		/// <param name="indexNum">入力したIndex番号</param>
		/// <returns>string 項目の番号</returns>
		protected virtual string IndexNumToColumnNum(int indexNum)
		{
			// Index 0 becomes "1", so column index 6 is reported as column 7.
			return (indexNum + 1).ToString();
		}
		#endregion

		#region 本クラスのうち、読み込み処理を行っているメソッド
        /// <summary>
        /// 日常点呼測定結果の入力処理
        /// </summary>
        /// <returns>true：正常終了 false：読込中に例外（ファイルは途中まで移動済み）</returns>
		public bool ReadDayOfAlcMeasurement(ref int MonthCount, ref string stDate, int Daycount)
		{
			// n counts the files visited in this call, starting at 1; i is the batch size, set on
			// the first iteration.
			int n = 1;
			int i = 0;
			string stTmp = string.Empty;
			string stFilepath = string.Empty;
			
			try
			{
				lock (_AlcMeaObjs)
				{
					// The backup folder is created even when there are no .dat files. With no
					// files the loop does not run, the call returns true, and MonthCount, stDate
					// and rfileCount keep their values.
					string[] dirfilePaths = Directory.GetFiles(_DayOfAlcMeaPath, "*.dat");
					string backupPath = _DayOfAlcMeaPath + "\\backup";
					if (!Directory.Exists(backupPath))
					{
						Directory.CreateDirectory(backupPath); //フォルダがなければ新規作成
					}

					//１５ファイルずつ回す為のカウント///////////////////////////////////
					_fileCount = dirfilePaths.Length;
					
					//ファイルがない場合は処理終了
					foreach (string dirfilePath in dirfilePaths)
					{
						// An empty stDate marks the first call. The batch is 15 files when at
						// least 15 exist, otherwise all of them, and MonthCount receives the
						// number of full batches of 15. With 37 files, MonthCount is 2 and 15
						// files are read.
						if (stDate == "") {
							//ファイル件数を15で割る
							if (i == 0)
							{
								MonthCount = _fileCount / 15;
							}
							//リミットが15で割りきれない場合は残りのファイル数を取得して確認
							if (MonthCount > 0)
							{
								i = 15;
							}
							else
							{
								i = _fileCount;
							}
							stFilepath = dirfilePath;
							
							//入力処理をして、CSVファイルからデータテーブルに格納
							List<DayOfAlcMeasurementObject> DoAlcObjs = new List<DayOfAlcMeasurementObject>();
							List<string[]> lstCsvItem = new List<string[]>();
							FileAccessClass fac = new FileAccessClass();
							// Only a read that returns the code checked here leads to conversion
							// and the move to backup. A file that fails to read stays in place but
							// still counts toward n.
							fac.InPutCsvFile(stFilepath, lstCsvItem, true);
							if (fac.MsgLogObj.cd == 14001031) {
								// Converted entries are appended to the shared list, which is not
								// cleared here, so results from earlier calls remain.
								if (this.CheckDayOfAlcMeasurement(lstCsvItem, DoAlcObjs)) {
									SetAlcMeasureObject(DoAlcObjs, _AlcMeaObjs);
								}
								string dirfilePathfile = string.Empty;
								// A separator followed by the file name, so appending it to
								// backupPath gives backup\name.dat.
								dirfilePathfile = Path.DirectorySeparatorChar + Path.GetFileName(dirfilePath);
								// Copy with overwrite followed by delete acts as a move; a file of
								// the same name already in backup is replaced.
								File.Copy(dirfilePath, backupPath + dirfilePathfile, true);
								File.Delete(dirfilePath);
							}
							//１レコード毎に月単位で区切る為のカウント
							if (n == i) {
								//一回の処理終了ファイル数格納
								_rfileCount = i;
								//削除ファイル再格納用リスト=今回処理したファイルのみ格納
								stTmp = dirfilePath.Replace(".dat", "");
								// stDate becomes the last file's name: every ".dat" is removed
								// from the path, then the directory prefix and backslash, so a
								// path ending in \a1.dat yields a1. A non-empty stDate sends the
								// next call into the other branch.
								stDate = stTmp.Replace(_DayOfAlcMeaPath + "\\", "");
								break;
							}
							n++;
						}
						else {
							//出力処理開始時は端数処理を行う
							if (n == 1) {
								//リミットが15で割りきれない場合は残りのファイル数を取得して確認
								i = _fileCount % 15;
								// Later calls use the current file count modulo 15, or 15 when the
								// count divides evenly: with 22 files left, 7 are read; with 30
								// left, 15 are read.
								if (i == 0) { i = 15; }
							}
							stFilepath = dirfilePath;
							
							//入力処理をして、CSVファイルからデータテーブルに格納
							List<DayOfAlcMeasurementObject> DoAlcObjs = new List<DayOfAlcMeasurementObject>();
							List<string[]> lstCsvItem = new List<string[]>();
							FileAccessClass fac = new FileAccessClass();
							fac.InPutCsvFile(stFilepath, lstCsvItem, true);
							if (fac.MsgLogObj.cd == 14001031) {
								if (this.CheckDayOfAlcMeasurement(lstCsvItem, DoAlcObjs)) {
									SetAlcMeasureObject(DoAlcObjs, _AlcMeaObjs);
								}
								string dirfilePathfile = string.Empty;
								dirfilePathfile = Path.DirectorySeparatorChar + Path.GetFileName(dirfilePath);
								File.Copy(dirfilePath, backupPath + dirfilePathfile, true);
								File.Delete(dirfilePath);
							}
							//１レコード毎に月単位で区切る為のカウント
							if (n == i) {
								//一回の処理終了ファイル数格納
								rfileCount = i;
								//削除ファイル再格納用リスト=今回処理したファイルのみ格納
								stTmp = dirfilePath.Replace(".dat", "");
								// Unlike the first branch, this branch stores the batch size
								// through the virtual rfileCount property, so an override of its
								// setter only runs here.
								stDate = stTmp.Replace(_DayOfAlcMeaPath + "\\", "");
								break;
							}
							n++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the call with false. Files already moved to backup and
				// entries already added to the list are kept.
				_SLC.Error(65404014, ex);
				return false;
			}
			return true;
		}
		
		///<summary>  
		///指定されたディレクトリ内の、すべてのファイルをコピーし、  
		///すべてのサブディレクトリをコピーする (サブディレクトリのコピーには再帰を使用する)。
		///</summary>  
		///<param name="sourceDirName">コピーするディレクトリ</param>  
		///<param name="destDirName">コピー先ディレクトリの名前</param>  
		public static void CopyDirectory(string sourceDirName, string destDirName)
		{
			//ディレクトリが存在しなかったら、作成する
			if (!System.IO.Directory.Exists(destDirName))
			{
				// The destination is created first so that the source directory's attributes can
				// be copied onto it.
				System.IO.Directory.CreateDirectory(destDirName);
			}
			//属性もコピー
			System.IO.File.SetAttributes(destDirName,
				System.IO.File.GetAttributes(sourceDirName));

			//コピー先のディレクトリ名の末尾に区切り文字を付ける
			if (destDirName[destDirName.Length - 1] !=
					System.IO.Path.DirectorySeparatorChar)
				destDirName = destDirName + System.IO.Path.DirectorySeparatorChar;

			//コピー元のディレクトリにあるファイルをコピー
			string[] files = System.IO.Directory.GetFiles(sourceDirName);
			// Files of the same name in the destination are overwritten; the separator appended
			// above lets file names be joined directly.
			foreach (string file in files)
				System.IO.File.Copy(file, destDirName +
					System.IO.Path.GetFileName(file), true);

			//コピー元のディレクトリをすべてコピーする（再帰を使用）
			string[] dirs = System.IO.Directory.GetDirectories(sourceDirName);
			foreach (string dir in dirs)
			{
				// Each subdirectory is recreated under the destination by name and copied
				// recursively.
				CopyDirectory(dir, destDirName + System.IO.Path.GetFileName(dir));
			}
		}
		/// <summary>
		/// バックアップフォルダの内容を元のディレクトリに戻し、バックアップフォルダを削除する
		/// </summary>
		public void MoveDirectory() {
			// Restores processed files by copying the backup folder, subfolders included, into the
			// watched directory and overwriting files of the same name. The backup folder is then
			// deleted, so the restored .dat files are picked up by the next read.
			string sourceD, sourceDir;

			//コピー元ディレクトリ設定
			sourceD = _DayOfAlcMeaPath + "\\backup\\";
			sourceDir = _DayOfAlcMeaPath;

			//移動
			CopyDirectory(sourceD , sourceDir);
			// The delete only runs after the copy has finished; an exception in CopyDirectory
			// leaves the backup folder in place.
			Directory.Delete(sourceD , true );

		}
		#endregion
	}
}
