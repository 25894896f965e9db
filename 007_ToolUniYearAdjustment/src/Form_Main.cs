/*
 * Shifts stored measurement records back one year and then writes the changes to the measurement
 * database, driven by one button and a BackgroundWorker. The constructor checks for conflicting
 * processes, takes the data folder from the registry, and wires a blink timer and the worker. The
 * start click disables input and runs bgWork_DoWorkUniDataRecover on the worker thread. That
 * method prepares working .000 tables (from .rdb files when only the main .rdb exists), backs up
 * the main table and reads two record sets. UpdateDataJudgment splits them into update and cleanup
 * lists, which are then written before the working tables are copied back. The outcome travels as
 * a RecoveryStatus code in e.Result to bgWork_Complete, which reads updateNum/deleteNum and
 * re-enables the UI.
 */
using RecCore.Global;
using RecCore.Object;
using RecCore.SubForm;
using RecDB;
using RecDB.Object;
using RecRegistry.SystemIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeltaRel.Global;
using static TDUtil.DB.DBCommon;
using System.IO;
using Tool_UniYearAdjustment.Properties;

namespace Tool_UniYearAdjustment
{
    public class Form_Main : Form
    {
		/// <summary>
		/// True from the start click until bgWork_Complete runs; Form_Main_FormClosing cancels any
		/// close while it is set.
		/// </summary>
		protected bool RcvrNow;
		/// <summary>
		/// Number of records UpdateDataJudgment has judged so far; the progress helpers read it
		/// together with FileDataCount.
		/// </summary>
		protected int rFileDataCount;
		/// <summary>
		/// Total records to judge, taken from the size of the first read list.
		/// </summary>
		protected int FileDataCount;
		//RDBファイル関連
		private bool is_rdb = false;
		/// <summary>
		/// Main and sub .rdb names; the working copies use the matching .000 names built inline.
		/// </summary>
		protected const string ALC_TABLE_RDBMAIN = "alctable_main.rdb";
		protected const string ALC_TABLE_RDB_SUB = "alctable_sub.rdb";
		//更新した件数と再送データを削除した件数
		private int updateNum = 0;
		private int deleteNum = 0;        
		
		/// <summary>
		/// InitializeComponent must run first because CheckAnotherWorkingProcess writes to
		/// label_waiting and the panel; the worker handlers are attached here once, so repeated
		/// runs reuse them.
		/// </summary>
		public Form_Main()
		{
            InitializeComponent();
            CheckAnotherWorkingProcess();

			if (ReadRegistry() == false)
				return;
            // Setting the index raises SelectedIndexChanged, so the path controls and progress bar
            // take the visibility of the first entry.
            this.cmb_reCovSelect.SelectedIndex = 0;
            
			//Timer_Setting
			this._timer.Interval = 500;
			// Each 500 ms tick toggles label_waiting, making it blink during a run.
			this._timer.Tick += new EventHandler(label_Blink);
			//バックグラウンドワーク_Setting
            bgWorkDBRecover.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork_Complete);
            // DoWork runs on a thread-pool thread; RunWorkerCompleted comes back on the UI thread
            // because RunWorkerAsync is called from the click handler.
            bgWorkDBRecover.DoWork += new DoWorkEventHandler(bgWork_DoWorkUniDataRecover);

        }
        /// <summary>
        /// Blocks a run when a process with one of the listed names is active: the panel and start
        /// button are disabled and the message shown. With several matches, the last one met in
        /// enumeration order sets the text.
        /// </summary>
        protected virtual void CheckAnotherWorkingProcess()
        {
            // アプリケーションが起動中か確認
            System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();
            bool flag = false;
            // Any exception while reading process names ends the scan; flag keeps whatever earlier
            // matches set.
            try
            {
                foreach (System.Diagnostics.Process p in ps)
                {
                    //測定アプリが起動中
                    if (p.ProcessName.Equals("AlcRec"))
                    {
                        flag = true;
                        this.label_waiting.Text = "測定アプリは起動中です。\nアプリを停止して再起動してください。";
                    }
                    //アップデートのプログラムアップロードが起動中
                    else if (p.ProcessName.Equals("ProgramPlacement.vshost") || p.ProcessName.Equals("ProgramPlacement"))
                    {
                        flag = true;
                        this.label_waiting.Text = "測定アプリはプログラムアップデート中です。\nアプリを停止して再起動してください。";
                    }
                    //関連アプリが起動中
                    else if (p.ProcessName.Equals("ALCRecDsds"))
                    {
                        flag = true;
                        this.label_waiting.Text = "関連するアプリが起動中です。\nアプリを停止して再起動してください。";
                    }
                }
            }
            catch (Exception)
            {
                // 何もしない
            }

            if(flag == true)
            {
                this.panel_PathInput.Enabled = false;
                this.button_RecoveryStart.Enabled = false;
                this.label_waiting.Visible = true;
            }
        }

        // レジストリからデータベースパスと定型メッセージパスを取得
        private bool ReadRegistry()
		{
			// The registry path replaces applicationDataFolder only when ReadDataPath succeeds;
			// otherwise the folder already in GlobalData is used for the text box.
			RecRegistry.SystemIO.RegistrySettingClass rs = new RecRegistry.SystemIO.RegistrySettingClass();
			MsgObject messObj = new MsgObject();
			// レジストリの読み込み
			if (rs.ReadDataPath(messObj))
			{
				RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder = rs.AlcRecData;
			}
			//DBファイル格納パス取得
			this.textBox_DBFilePath.Text = RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder + "\\Database";
			return true;
		}

		/// <summary>
		/// Accepts only a folder whose path ends in "\database", ignoring case, and stores its
		/// parent as the data folder.
		/// </summary>
		private void button_ReferenceDB_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fd = new FolderBrowserDialog();
			if (fd.ShowDialog() == DialogResult.OK)
			{
                string path = Path.GetFullPath(fd.SelectedPath);

                // 9 is the length of "\database"; shorter paths fail the first test, so Substring
                // never gets a negative start.
                if (path.Length < 9 || path.Substring(path.Length - 9, 9).ToLower() != "\\database")
                {
                    Form_MsgPopup_S f1 = new Form_MsgPopup_S(3, "Databaseフォルダを指定してください。", String.Empty);
                    f1.ShowDialog();
                    return;
                }
                // Example: "D:\X\Database" stores "D:\X", so Path.Combine(folder, "Database", ...)
                // elsewhere leads back to the chosen folder.
                RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder = path.Substring(0, path.Length - 9);
                textBox_DBFilePath.Text = path;
            }
		}

        private void button_ReferenceDat_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                string path = Path.GetFullPath(fd.SelectedPath);
                this.textBox_DatFilePath.Text = path;
            }
        }

        #region 復旧関数
        // 復旧開始ボタンクリック
        private void button_RecoveryStart_Click(object sender, EventArgs e)
		{
			// 表現
			this.panel_PathInput.Enabled = false;
			// The label starts hidden and the timer toggles it; the combined effect is a blinking
			// "please wait" text.
			this.button_RecoveryStart.Enabled = false;
			this.label_waiting.Visible = false;
			this.label_waiting.Text = "しばらくお待ちください...";
			// フラグ操作
			this.RcvrNow = true;
			// Timerスタート
			this._timer.Start();
			// バックグラウンドワークスタート
			this.bgWorkDBRecover.RunWorkerAsync();
		}
		/// <summary>
		/// Tick handler for _timer; it runs on the UI thread, so it can touch the label directly.
		/// </summary>
		private void label_Blink(object sender, EventArgs e)
		{
			this.label_waiting.Visible = !this.label_waiting.Visible;
		}


        #region プログレスバー
        // プログレスバーのスレッドセーフの為
        private delegate void ProgressMaxDelegate();
        /// <summary>
        /// Argument-free delegates for marshalling the progress helpers below onto the UI thread
        /// with Invoke; the helpers read the shared counters.
        /// </summary>
        private delegate void ProgressValueDelegate();
        private delegate void ProgressValueResetDelegate();
        private delegate void ProgressLabelDelegate();
        private delegate void ProgressLabelResetDelegate();
        
        /// <summary>
        /// The maximum comes from FileDataCount, so it must be set before pValue pushes
        /// rFileDataCount.
        /// </summary>
        private void Maximum() { progressBar1.Maximum = FileDataCount; }
		private void pValue() { progressBar1.Value = rFileDataCount; }
		private void pValue_Reset() { progressBar1.Value = 0; }
		private void pLabel()
		{
			// Example: 3 of 8 judged gives 37.5, which the int cast truncates to "37％".
			float progressValue = ((float)rFileDataCount / (float)FileDataCount) * 100f ;
			label_Progress.Text = (int)progressValue + "％";
		}
		private void pLabel_Reset() { label_Progress.Text = ""; }
        #endregion


		//仮テーブル作成用のメソッドです
		//見本のRDBは準備しておいてください
		protected virtual bool ReadyRDB()
		{
            //Copy
            string ct_m_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", "alctable_main.000");
			string ct_s_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", "alctable_sub.000");
			string ctr_m_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", ALC_TABLE_RDBMAIN);
			// Copies only when neither working file exists and the main .rdb does. Both .000 files
			// are made from the main .rdb. If any .000 already exists, nothing is copied, is_rdb
			// stays false and the method still returns true.
			if (File.Exists(ct_m_path) == false && File.Exists(ct_s_path) == false && File.Exists(ctr_m_path) == true)
            {
                try
                {
                    File.Copy(ctr_m_path, ct_m_path, true);
                    File.Copy(ctr_m_path, ct_s_path, true);
                    is_rdb = true;
				}
                catch
                {
					//ファイルが中途半端にあっても面倒なので
					//コピー中にエラーで止まってもどちらも削除
                    if (File.Exists(ct_m_path))
                    {
						// Removes any partial copy so that a later run finds neither working file
						// and retries the copy.
						File.Delete(ct_m_path);
                    }
                    if (File.Exists(ct_s_path))
                    {
                        File.Delete(ct_s_path);
                    }
                    return false;
                }
			}

            return true;
        }
        /// <summary>
        /// Writes the working .000 files back over the main and sub .rdb files and then deletes
        /// them. If any step throws, it returns false with is_rdb still true.
        /// </summary>
        protected virtual bool ReturnRDB()
        {
            if (is_rdb == false)
            {
                return true;
            }
            //ローカルパスで定義
            string ct_m_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", "alctable_main.000");
            string ct_s_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", "alctable_sub.000");
            string ctr_m_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", ALC_TABLE_RDBMAIN);
            string ctr_s_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", ALC_TABLE_RDB_SUB);

            try
            {
                // Copy
                File.Copy(ct_m_path, ctr_m_path, true);
                File.Copy(ct_s_path, ctr_s_path, true);
                // Delete
                File.Delete(ct_m_path);
                File.Delete(ct_s_path);

                is_rdb = false;
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Discards the working .000 files without copying them back, so the .rdb files keep their
        /// contents from before the run.
        /// </summary>
        protected virtual bool RollBackRDB()
        {
            if (is_rdb == false)
            {
                return true;
            }

            //表の仮テーブル削除。
            string ct_m_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", "alctable_main.000");
            string ct_s_path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "Database", "alctable_sub.000");
            try
            {
                if (File.Exists(ct_m_path))
                {
                    File.Delete(ct_m_path);
                }
                if (File.Exists(ct_s_path))
                {
                    File.Delete(ct_s_path);
                }
                is_rdb = false;
            }
            catch
            {
                return false;
            }
            return true;

        }
        // 更新データ_復旧バックグラウンド処理
        protected virtual void bgWork_DoWorkUniDataRecover(object sender, DoWorkEventArgs e)
        {
            // ReadyRDB comes first so that alctable_main.000 exists before the backup and the
            // reads. After it, every failure path calls RollBackRDB and sets a status for
            // bgWork_Complete.
            if (ReadyRDB() == false)
            {
                e.Result = (int)RecoveryStatus.REACQUIRE_ERROR;
                return;
            }

            // 復旧前の最新データを測定アプリのバックアップファイル上書き
            if (!AlcDBBackUp())
            {
                e.Result = (int)RecoveryStatus.DB_BACKUP_ERROR;
                RollBackRDB();
                return;
            }
            // DBからデータ抽出クラスのインスタンス生成
            AlcMeasureDBRead_T_UDC udcDbRead = new AlcMeasureDBRead_T_UDC()
            {
                DBEngine = DBEngineType.DB_ENGINE_ACCESS_MDB
            };
            // データを入れる為のリスト
            List<AlcMeasureObject> mistakeAlcObjs = new List<AlcMeasureObject>();  // 測定日時を1年バックさせたデータを挿入するリスト
            List<AlcMeasureObject> checkAlcObjs = new List<AlcMeasureObject>();    // mistakeAlcObjsの妥当性を確認するのに使うリスト
            List<AlcMeasureObject> updateObj = new List<AlcMeasureObject>();       // mistakeAlcObjsのデータの内、更新対象のものを挿入するリスト
            List<AlcMeasureObject> deleteObj = new List<AlcMeasureObject>();       // mistakeAlcObjsのデータの内、削除対象になるものを挿入するリスト

            // アプリケーション情報テーブルからDBバージョン情報を取り出してarg2に突っ込む
            int db_ver = 0;
            // One DBErrorObject is shared by the version read, both data reads and both writes.
            DBErrorObject alcDbDatas = new DBErrorObject();
            if (!udcDbRead.GetDBVersion_Data1((int)AlcMeasureDB.DB_VER, ref db_ver, ref alcDbDatas))
            {
                e.Result = (int)RecoveryStatus.DB_ERROR;
                RollBackRDB();
                return;
            }
            if (is_rdb)
            {
                // When working from .rdb copies, the version read from the database is replaced by
                // 3 before it reaches the writer.
                db_ver = 3;
            }
            // 更新するデータと再送データを分割
            if (!udcDbRead.AlcMeasureUniDataRead(ref mistakeAlcObjs, ref alcDbDatas, 1))
            {
                e.Result = (int)RecoveryStatus.DB_ERROR;
                RollBackRDB();
                return;
            }
            // The second read, mode 2, fills the reference list that UpdateDataJudgment matches
            // the first list against.
            if (!udcDbRead.AlcMeasureUniDataRead(ref checkAlcObjs, ref alcDbDatas, 2))
            {
                e.Result = (int)RecoveryStatus.DB_ERROR;
                RollBackRDB();
                return;
            }
            // データの判定(実データの中から1年引いた日付のデータを探し、以下の処理を行う)
            // 1度も使われていない → リストに突っ込んでリターン
            // 使われている → 対象データをクリーンナップのリストに突っ込んでリターン
            UpdateDataJudgment(mistakeAlcObjs,checkAlcObjs,ref updateObj, ref deleteObj);

            // 対象データをあれこれする
            AlcMeasureDBWrite_T_UDC udcDbWrite = new AlcMeasureDBWrite_T_UDC()
            {
                DBEngine = DBEngineType.DB_ENGINE_ACCESS_MDB
            };
            // The writer receives the version chosen above, so the .rdb override affects how
            // records are written.
            udcDbWrite.DB_ver = db_ver;
            // Updates are written before cleanup, and each write is skipped when its list is
            // empty.
            if(0 < updateObj.Count)
            {
                try
                {
                    if (!udcDbWrite.AlcMeasureWrite((int)AlcMeasureState.UPDATE, updateObj, ref alcDbDatas))
                    {
                        e.Result = (int)RecoveryStatus.DB_ERROR;
                        RollBackRDB();
                        return;
                    }
                }
                catch (Exception)
                {
                    // A thrown exception gives a specific status, while a false return gives
                    // DB_ERROR.
                    e.Result = (int)RecoveryStatus.MEASUREMENT_RESULT_UPD_ERROR;
                    RollBackRDB();
                    return;
                }
            }
            if (0 < deleteObj.Count)
            {
                try
                {
                    if (!udcDbWrite.AlcMeasureWrite((int)AlcMeasureState.CLEANUP, deleteObj, ref alcDbDatas))
                    {
                        e.Result = (int)RecoveryStatus.DB_ERROR;
                        RollBackRDB();
                        return;
                    }
                }
                catch
                {
                    e.Result = (int)RecoveryStatus.MEASUREMENT_RESULT_DEL_ERROR;
                    RollBackRDB();
                    return;
                }
            }
            // The work table file is deleted only when at least one record changed; its path comes
            // from the reader.
            if (0 < updateObj.Count || 0 < deleteObj.Count)
            {
                try
                {
                    // 送信ファイルテーブル(alctable_wk.001)を削除して、Mobileをクリアさせる。
                    File.Delete(udcDbRead.dataSourceWK);
                }
                catch
                {
                    e.Result = (int)RecoveryStatus.DATA_DEL_ERROR;
                    RollBackRDB();
                    return;
                }
            }

            // A failure here returns without RollBackRDB, leaving the .000 files and is_rdb in
            // place.
            if (!ReturnRDB())
            {
                e.Result = (int)RecoveryStatus.REACQUIRE_A_ERROR;
                return;
            }

            //削除されずにマージされたデータの件数が書いてあるので
            //ローカルで用いて、その数を表示する
            this.updateNum = updateObj.Count;
            this.deleteNum = deleteObj.Count;

            // The counts are kept in fields because bgWork_Complete, on the UI thread, builds the
            // message from them.
            e.Result = (int)RecoveryStatus.SUCCESS;
        }
        // 更新対象判定
        protected virtual void UpdateDataJudgment(List<AlcMeasureObject> mistakeAlcObjs, List<AlcMeasureObject> checkAlcObjs,
                                        ref List<AlcMeasureObject> updateList, ref List<AlcMeasureObject> deleteList)
        {
            // Each first-list record is compared with every reference record with the same
            // member_id and company_cd whose sokutei_dateTime equals its own minus one year. No
            // match means both of its dates are moved back a year in place and it joins
            // updateList; a match sends it unchanged to deleteList. The lists are scanned
            // pairwise, so the cost grows with the product of their sizes.
            FileDataCount = mistakeAlcObjs.Count;
            rFileDataCount = 0;

            foreach (var misObj in mistakeAlcObjs)
            {
                // 正しい値の中に一致値ゼロ(1度も使われていない)→更新対象リストへ入れる
                if (checkAlcObjs.Where(L => L.member_id == misObj.member_id &&
                                            L.company_cd == misObj.company_cd &&
                                            L.sokutei_dateTime == misObj.sokutei_dateTime.AddYears(-1)
                                            ).Count() == 0)
                {
                    // AddYears(-1) on 29 February gives 28 February; sokutei_system_date is
                    // shifted too but plays no part in the match.
                    misObj.sokutei_dateTime = misObj.sokutei_dateTime.AddYears(-1);
                    misObj.sokutei_system_date = misObj.sokutei_system_date.AddYears(-1);
                    updateList.Add(misObj);
                }
                // 一致あり(使用済み)→クリーンナップ削除対象リストへ入れる
                else
                {
                    deleteList.Add(misObj);
                }
                rFileDataCount++;
            }
        }

        // 測定結果DB復旧用（DBバックアップ）
        private bool AlcDBBackUp()
		{
			// Copies the main .000 table to a timestamped file under the program's RcvrBackUp
			// folder, creating the folder when needed. The source path comes from the text box, so
			// it follows the folder chosen in ReadRegistry or button_ReferenceDB_Click.
			string dbPath = this.textBox_DBFilePath.Text + '\\' + "alctable_main.000";  //DBのパス
			string bkupPath = Application.StartupPath + "\\" + "RcvrBackUp";			// バックアップフォルダのパス
            string dbUdpFileName = "\\alctable_"
				+ AlcRecUtilityClass.NowDateTime().ToString("yyyyMMddHHmmss")
				+ ".000";						    //コピー後のファイル名（秒まで設定）

			try
			{
				//バックアップフォルダが存在しない場合は作成
				if (Directory.Exists(bkupPath) == false)
				{
					Directory.CreateDirectory(bkupPath);
				}
				// File.Copy without overwrite throws if a file of that name exists, for example
				// after two runs within one second; the method then returns false.
				File.Copy(dbPath, bkupPath + dbUdpFileName);
			}
			catch
			{
				return false;
			}
            return true;
		}	//ファイル_バックアップ（旧ファイル）作成


		/// <summary>
		/// Returns true only when the destination is absent, the source exists and the copy
		/// succeeds; any exception is swallowed and gives false.
		/// </summary>
		private static bool FileCopy(string srcPath, string destPath)
		{
			try
			{
				if (File.Exists(destPath) == false)         //同名ファイルが存在しない場合（ファイルある場合はなにもしない）
				{
					if (File.Exists(srcPath))               //移行する側のファイルが存在していれば
					{
						File.Copy(srcPath, destPath);
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		// 更新データ_生産アシスト(復旧)バックグラウンド処理_完了
		protected virtual void bgWork_Complete(object sender, RunWorkerCompletedEventArgs e)
		{
			// Timerストップ
			this._timer.Stop();

			// 終了結果
			if (e.Error != null)
			{
				// Error is checked first because reading e.Result after an unhandled DoWork
				// exception throws; the working tables are discarded in that case.
				RollBackRDB();
				this.label_waiting.Text = "DBの復旧に失敗しました。";
			}
			else
			switch ((int)e.Result)
			{
				// Each status set by the worker maps to one message; any other value falls through
				// to the generic failure text.
				case (int)RecoveryStatus.SUCCESS:    // ALCATA DB更新正常終了
					this.label_waiting.Text = updateNum.ToString() + "件の更新と" + deleteNum.ToString() + "件の再送データの調整が完了しました。";
					break;
				case (int)RecoveryStatus.DB_BACKUP_ERROR:    // ALCATA DBバックアップ異常
					this.label_waiting.Text = "DBのバックアップに失敗しました。";
					break;
				case (int)RecoveryStatus.DB_ERROR:    // ALCATA DBエラー
					this.label_waiting.Text = "DBエラーが発生しました。";
					break;
				case (int)RecoveryStatus.MEASUREMENT_RESULT_UPD_ERROR:    // 測定結果更新異常
					this.label_waiting.Text = "測定結果の更新に失敗しました。";
					break;
				case (int)RecoveryStatus.MEASUREMENT_RESULT_DEL_ERROR:    // 測定結果の再送データ削除失敗
					this.label_waiting.Text = "測定結果のクリーニングに失敗しました。";
					break;
				case (int)RecoveryStatus.DATA_DEL_ERROR:    // 測定結果 再送データ削除の後の宙ぶらりん再送データ削除失敗
					this.label_waiting.Text = "データのクリーニングに失敗しました。";
					break;
				case (int)RecoveryStatus.REACQUIRE_ERROR:    // 再送データ削除の前の宙ぶらりん再送データ削除失敗
					this.label_waiting.Text = "更新の準備に失敗しました。";
					break;
				case (int)RecoveryStatus.REACQUIRE_A_ERROR:    // 再送データ削除の後の宙ぶらりん再送データ削除失敗
					this.label_waiting.Text = "更新の後処理に失敗しました。";
					break;
				default:                        
					this.label_waiting.Text = "DBの復旧に失敗しました。";
					break;
			}

			// Whatever the outcome, the label is made visible, since stopping the timer may leave
			// it hidden, and the input is re-enabled.
			this.label_waiting.Visible = true;
			this.panel_PathInput.Enabled = true;
			this.button_RecoveryStart.Enabled = true;
			this.RcvrNow = false;
		}

        #endregion

        #region EventHandler
        /// <summary>
        /// Cancels closing while RcvrNow is set and explains why in a popup.
        /// </summary>
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 最新データ復旧中に閉じようとすれば、終了MessBoxを表示
			if(this.RcvrNow)
			{
				e.Cancel = true;
				Form_MsgPopup_S msgPop_Mess = new Form_MsgPopup_S(3, "データ復旧中は終了できません。", string.Empty);
				msgPop_Mess.ShowDialog();
			}
		}
        /// <summary>
        /// Only the Dat case shows the Dat path controls and progress bar; an index matching none
        /// of the three cases leaves visibility unchanged.
        /// </summary>
        private void cmb_reCovSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cmb_reCovSelect.SelectedIndex)
            {
                case (int)Form_SelectRecovData.Dat:
                    this.label_DatFilePath.Visible = true;
                    this.textBox_DatFilePath.Visible = true;
                    this.button_ReferenceDat.Visible = true;
                    this.progressBar1.Visible = true;
                    break;
                case (int)Form_SelectRecovData.MeasurementResult:
                    this.label_DatFilePath.Visible = false;
                    this.textBox_DatFilePath.Visible = false;
                    this.button_ReferenceDat.Visible = false;
                    this.progressBar1.Visible = false;
                    break;
                case (int)Form_SelectRecovData.MailRemoveAndMeasurementResult:
                    this.label_DatFilePath.Visible = false;
                    this.textBox_DatFilePath.Visible = false;
                    this.button_ReferenceDat.Visible = false;
                    this.progressBar1.Visible = false;
                    break;
            }
        }


        #endregion
        #region デザイナ編集 絶対に変更しないでください
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which holds errorProvider1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; panel_PathInput is created with Visible false, so its path pickers and
        /// combo box stay hidden unless code shows them.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.button_RecoveryStart = new System.Windows.Forms.Button();
            this.panel_PathInput = new System.Windows.Forms.Panel();
            this.cmb_reCovSelect = new System.Windows.Forms.ComboBox();
            this.label_DBFilePath = new System.Windows.Forms.Label();
            this.label_DatFilePath = new System.Windows.Forms.Label();
            this.button_ReferenceDat = new System.Windows.Forms.Button();
            this.textBox_DatFilePath = new System.Windows.Forms.TextBox();
            this.button_ReferenceDB = new System.Windows.Forms.Button();
            this.textBox_DBFilePath = new System.Windows.Forms.TextBox();
            this.label_waiting = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_Progress = new System.Windows.Forms.Label();
            this.panel_PathInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_RecoveryStart
            // 
            this.button_RecoveryStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_RecoveryStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_RecoveryStart.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.button_RecoveryStart.Location = new System.Drawing.Point(385, 12);
            this.button_RecoveryStart.Name = "button_RecoveryStart";
            this.button_RecoveryStart.Size = new System.Drawing.Size(113, 36);
            this.button_RecoveryStart.TabIndex = 68;
            this.button_RecoveryStart.Text = "復旧開始";
            this.button_RecoveryStart.UseVisualStyleBackColor = true;
            this.button_RecoveryStart.Click += new System.EventHandler(this.button_RecoveryStart_Click);
            // 
            // panel_PathInput
            // 
            this.panel_PathInput.BackColor = System.Drawing.SystemColors.Control;
            this.panel_PathInput.Controls.Add(this.cmb_reCovSelect);
            this.panel_PathInput.Controls.Add(this.label_DBFilePath);
            this.panel_PathInput.Controls.Add(this.label_DatFilePath);
            this.panel_PathInput.Controls.Add(this.button_ReferenceDat);
            this.panel_PathInput.Controls.Add(this.textBox_DatFilePath);
            this.panel_PathInput.Controls.Add(this.button_ReferenceDB);
            this.panel_PathInput.Controls.Add(this.textBox_DBFilePath);
            this.panel_PathInput.Location = new System.Drawing.Point(0, 223);
            this.panel_PathInput.Margin = new System.Windows.Forms.Padding(0);
            this.panel_PathInput.Name = "panel_PathInput";
            this.panel_PathInput.Size = new System.Drawing.Size(550, 158);
            this.panel_PathInput.TabIndex = 71;
            this.panel_PathInput.Visible = false;
            // 
            // cmb_reCovSelect
            // 
            this.cmb_reCovSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_reCovSelect.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmb_reCovSelect.FormattingEnabled = true;
            this.cmb_reCovSelect.Items.AddRange(new object[] {
            "DATから復元",
            "測定結果DBの復旧",
            "測定結果DBの復旧(メール重複データ除去)",
            "免許証ワークテーブルのクリア"});
            this.cmb_reCovSelect.Location = new System.Drawing.Point(64, 18);
            this.cmb_reCovSelect.Name = "cmb_reCovSelect";
            this.cmb_reCovSelect.Size = new System.Drawing.Size(340, 26);
            this.cmb_reCovSelect.TabIndex = 77;
            this.cmb_reCovSelect.SelectedIndexChanged += new System.EventHandler(this.cmb_reCovSelect_SelectedIndexChanged);
            // 
            // label_DBFilePath
            // 
            this.label_DBFilePath.AutoSize = true;
            this.label_DBFilePath.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label_DBFilePath.Location = new System.Drawing.Point(61, 47);
            this.label_DBFilePath.Name = "label_DBFilePath";
            this.label_DBFilePath.Size = new System.Drawing.Size(65, 18);
            this.label_DBFilePath.TabIndex = 76;
            this.label_DBFilePath.Text = "DBファイル";
            // 
            // label_DatFilePath
            // 
            this.label_DatFilePath.AutoSize = true;
            this.label_DatFilePath.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label_DatFilePath.Location = new System.Drawing.Point(61, 98);
            this.label_DatFilePath.Name = "label_DatFilePath";
            this.label_DatFilePath.Size = new System.Drawing.Size(69, 18);
            this.label_DatFilePath.TabIndex = 75;
            this.label_DatFilePath.Text = "Datファイル";
            // 
            // button_ReferenceDat
            // 
            this.button_ReferenceDat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ReferenceDat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ReferenceDat.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.button_ReferenceDat.Location = new System.Drawing.Point(424, 119);
            this.button_ReferenceDat.Name = "button_ReferenceDat";
            this.button_ReferenceDat.Size = new System.Drawing.Size(65, 24);
            this.button_ReferenceDat.TabIndex = 74;
            this.button_ReferenceDat.Text = "参照";
            this.button_ReferenceDat.UseVisualStyleBackColor = true;
            this.button_ReferenceDat.Click += new System.EventHandler(this.button_ReferenceDat_Click);
            // 
            // textBox_DatFilePath
            // 
            this.textBox_DatFilePath.BackColor = System.Drawing.Color.White;
            this.textBox_DatFilePath.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.textBox_DatFilePath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox_DatFilePath.Location = new System.Drawing.Point(64, 119);
            this.textBox_DatFilePath.MaxLength = 255;
            this.textBox_DatFilePath.Name = "textBox_DatFilePath";
            this.textBox_DatFilePath.ReadOnly = true;
            this.textBox_DatFilePath.Size = new System.Drawing.Size(340, 25);
            this.textBox_DatFilePath.TabIndex = 73;
            // 
            // button_ReferenceDB
            // 
            this.button_ReferenceDB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ReferenceDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ReferenceDB.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.button_ReferenceDB.Location = new System.Drawing.Point(424, 68);
            this.button_ReferenceDB.Name = "button_ReferenceDB";
            this.button_ReferenceDB.Size = new System.Drawing.Size(65, 24);
            this.button_ReferenceDB.TabIndex = 72;
            this.button_ReferenceDB.Text = "参照";
            this.button_ReferenceDB.UseVisualStyleBackColor = true;
            this.button_ReferenceDB.Click += new System.EventHandler(this.button_ReferenceDB_Click);
            // 
            // textBox_DBFilePath
            // 
            this.textBox_DBFilePath.BackColor = System.Drawing.Color.White;
            this.textBox_DBFilePath.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.textBox_DBFilePath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox_DBFilePath.Location = new System.Drawing.Point(64, 68);
            this.textBox_DBFilePath.MaxLength = 255;
            this.textBox_DBFilePath.Name = "textBox_DBFilePath";
            this.textBox_DBFilePath.ReadOnly = true;
            this.textBox_DBFilePath.Size = new System.Drawing.Size(340, 25);
            this.textBox_DBFilePath.TabIndex = 71;
            // 
            // label_waiting
            // 
            this.label_waiting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_waiting.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label_waiting.Location = new System.Drawing.Point(3, 7);
            this.label_waiting.Margin = new System.Windows.Forms.Padding(0);
            this.label_waiting.Name = "label_waiting";
            this.label_waiting.Size = new System.Drawing.Size(379, 46);
            this.label_waiting.TabIndex = 77;
            this.label_waiting.Text = "しばらくお待ちください...";
            this.label_waiting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_waiting.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(67, 56);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(431, 32);
            this.progressBar1.TabIndex = 78;
            // 
            // label_Progress
            // 
            this.label_Progress.AutoSize = true;
            this.label_Progress.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label_Progress.Location = new System.Drawing.Point(265, 275);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Size = new System.Drawing.Size(0, 20);
            this.label_Progress.TabIndex = 79;
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 112);
            this.Controls.Add(this.label_Progress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label_waiting);
            this.Controls.Add(this.panel_PathInput);
            this.Controls.Add(this.button_RecoveryStart);
            this.Name = "Form_Main";
            this.Text = "Mobile測定年調整ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.panel_PathInput.ResumeLayout(false);
            this.panel_PathInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        //デザイナ編集の上記のメソッドの中にある子要素のメンバ(プロパティ変更不可)生成
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button button_RecoveryStart;
		protected System.Windows.Forms.Panel panel_PathInput;
		public System.Windows.Forms.Label label_DBFilePath;
		public System.Windows.Forms.Label label_DatFilePath;
		public System.Windows.Forms.Button button_ReferenceDat;
		public System.Windows.Forms.TextBox textBox_DatFilePath;
		public System.Windows.Forms.Button button_ReferenceDB;
		public System.Windows.Forms.TextBox textBox_DBFilePath;
		protected System.Windows.Forms.Label label_waiting;
        private System.Windows.Forms.ComboBox cmb_reCovSelect;
        /// <summary>
        /// This is the Windows Forms timer, so Tick is raised on the UI thread.
        /// </summary>
        protected Timer _timer = new Timer();
		/// <summary>
		/// Created here rather than in InitializeComponent; its handlers are attached in the
		/// constructor.
		/// </summary>
		protected BackgroundWorker bgWorkDBRecover = new BackgroundWorker();
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private ProgressBar progressBar1;
        private Label label_Progress;
    }
}
