/*
 * Wraps the write operations of MasterDBRegistManageClass_Core for member, licence, group and
 * mail-address master data. Most public methods clone their input and stamp start_date with the
 * current time unless _isSynchroMode is set. They then call the matching base write and rebuild
 * the filtered master lists through ConvertUtil. The multi-list WriteWait methods also take a
 * backup before writing, restore it on failure, and swap _isSkipWriteJournal for the length of the
 * call. The two WorkInsert methods skip the base class and write directly through a new
 * MasterDBWrite with journaling off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;


using System.Security.Cryptography;

using RecDB.Object;
using RecCore.Object;
using RecCore.Global;
using RecCore.Common;


namespace RecDB.DB
{
    /// <summary>
    /// 写入関連について記述するクラス
    /// </summary>
    public class MasterDBRegistManageClass_Base : MasterDBRegistManageClass_Core
    {
        //=======================================
        //
        // コンストラクタ・デストラクタ関連
        #region コンストラクタ・デストラクタ関連

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MasterDBRegistManageClass_Base()
        {
            //アドレス設定
            _CurrentGroup1MasterDataList = GlobalData.Master.CurrentGroup1MasterDataList;
            // The inherited fields take the member and group collections exposed by
            // GlobalData.Master, so GlobalData.Master must already be set up when an instance is
            // built; otherwise the base write code starts with whatever those properties return at
            // that moment.
            _CurrentGroup2MasterDataList = GlobalData.Master.CurrentGroup2MasterDataList;

            _CurrentGroup1MasterDataList = GlobalData.Master.CurrentGroup1MasterDataList;
            _AllGroup1MasterDataList = GlobalData.Master.AllGroup1MasterDataList;
            _SendMailAddressGroup1MasterDataList = GlobalData.Master.SendMailAddressGroup1MasterDataList;

            _CurrentGroup2MasterDataList = GlobalData.Master.CurrentGroup2MasterDataList;
            _AllGroup2MasterDataList = GlobalData.Master.AllGroup2MasterDataList;
            _SendMailAddressGroup2MasterDataList = GlobalData.Master.SendMailAddressGroup2MasterDataList;

            // The dictionaries for both group types come from the same GlobalData.Master source as
            // the lists above.
            _AllGroup1MasterDataDictionary = GlobalData.Master.AllGroup1MasterDataDictionary;
            _AllGroup2MasterDataDictionary = GlobalData.Master.AllGroup2MasterDataDictionary;
        }
        #endregion コンストラクタ・デストラクタ関連


        //=======================================
        //
        // 同期制御書き込み系(通常使用時に使わないもの)
        #region 同期制御書き込み系(通常使用時に使わないもの)

        /// <summary>
        /// 同期制御書き込み...更新するだけ
        /// </summary>
        /// <param name="editObj">更新対象のオブジェクト</param>
        /// <returns></returns>
        public new bool SyncControlUpdateWrite(SyncControlObject editObj)
        {
            // This only passes the call on; because the member is declared new rather than
            // override, a call made through a MasterDBRegistManageClass_Core reference goes
            // straight to the base method and never reaches this one.
            return base.SyncControlUpdateWrite(editObj);
        }
        #endregion 同期制御書き込み系(通常使用時に使わないもの)



        //=======================================
        //
        // 個人帳票調剤履歴に書き込む処理(プロパティ退避処理をかませるためのオーバーライド関数)
        #region 個人帳票調剤履歴に書き込む処理(プロパティ退避処理をかませるためのオーバーライド関数)

        public new bool MemberUpdateWrite(MemberObject editObj, bool isRevival)
        {
            // The parameter is reassigned to the Clone() result, so the timestamp below lands on
            // that object and not on the argument reference. Since this method hides rather than
            // overrides, the cloning and stamping happen only when it is called through this type
            // or a subclass.
            editObj = (MemberObject)editObj.Clone();
            // In synchronisation mode start_date is written unchanged as received; otherwise each
            // update is stamped with the time returned by NowDateTime.
            if (!_isSynchroMode)
            {
                editObj.start_date = RecCore.Global.AlcRecUtilityClass.NowDateTime();
            }
            bool ret = base.MemberUpdateWrite(editObj, isRevival);
            // The filtered member list is rebuilt whatever the base write returned, so a failed
            // write still triggers a refresh.
            RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();

            return ret;
        }
        #endregion 個人帳票調剤履歴に書き込む処理(プロパティ退避処理をかませるためのオーバーライド関数)



        //=======================================
        //
        // 保険者(ライセンス)管理画面による書込み処理
        // 読み込みの後で、同じデータに更新・削除をかける場合
        // その間に他の処理でデータが更新されていると、書き込み
        // エラーになっていたので、以下の仕様に変更する(2019.2.14)
        // 
        // ・個人リスト → 個人・保険者リスト
        // ・団体リスト → 団体・メールリスト
        // ・メールアドレス → 団体・メールリスト
        // ・保険者リスト → 個人・保険者リスト
        #region 保険者(ライセンス)管理画面用書込み処理(通常保険者リストを使うところより下に記述すること)

        /// <summary>
        /// 個人・保険者リスト更新用に改造している処理
        /// 内部的に個人と保険者を一緒に読み込んでいるため、
        /// 同じデータを編集する場合に、その間に他の処理により
        /// データが変更されていると同一データと誤認識し、エラーになる
        /// ため、この仕様にしておく。
        /// </summary>
        /// <param name="listObj"></param>
        /// <returns></returns>
        public virtual bool LicAddUpdateWrite(List<LicenceObject> listObj)
        {
            // 原因不明の書き込みエラーを防止する処理(オブジェククトの差し替え、追加)
            List<LicenceObject> setList = listObj.Select(obj => (LicenceObject)obj.Clone()).ToList();
            // 更新処理
            bool ret = base.LicListUpdateWrite(setList);

            // Unlike the WriteWait methods, no backup or restore surrounds this write and
            // start_date is left alone; only the licence clones go to base.LicListUpdateWrite.
            RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();

            return ret;
        }

        /// <summary>
        /// (readonly対応により使われていないが、後の機能拡張のために残しておく)
        /// 保険者リストの書込み
        /// </summary>
        /// <param name="listMember">登録者リスト(読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="listLicense">保険者リスト(readonlyじゃないもの、読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="isSkipWriteJournal">ジャーナル記述をスキップする</param>
        /// <param name="isRevival">復活する</param>
        /// <returns></returns>
        public virtual bool MemberAndLicenseAddListWriteWait(List<MemberObject> listMember, List<LicenceObject> listLicense, bool isSkipWriteJournal, bool isRevival)
        {
            // ジャーナル記述
            bool isSaveSkipWriteJournal = _isSkipWriteJournal; // ジャーナル記述をスキップするかどうかの初期値を保存
            // The journal flag is an instance field, so it is replaced for the duration of this
            // call and put back just before returning; any other write on this instance in the
            // meantime follows the caller's setting.
            _isSkipWriteJournal = isSkipWriteJournal;

            // 失敗した場合の補償Saveファイルを作っておく
            bool isBackedUp = BackupMaster();

            // A single timestamp is taken so every member in the batch gets the same start_date.
            DateTime dtNow = AlcRecUtilityClass.NowDateTime();

            // 原因不明の書き込みエラーを防止する処理(オブジェククトの差し替え、追加)
            List<MemberObject> setObjMember = new List<MemberObject>(listMember).ConvertAll(obj =>
            {
                // ConvertAll over the copied list copies only the list, not its items, so
                // start_date is set on the member objects the caller passed in; this is why the
                // parameter note asks for duplicates of loaded objects.
                if (!_isSynchroMode) { obj.start_date = dtNow; }
                return obj;
            });
            // Licences, unlike members, are passed on as Clone() results.
            List<LicenceObject> setObjLicense = listLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();


            // レコードの更新
            bool ret = base.MemberAndLicListUpdateWrite(setObjMember, setObjLicense, isRevival);
            
            // On success a new backup is taken of the written state and the member filter list is
            // rebuilt; on failure the pre-write backup is restored only if it was actually taken,
            // otherwise the database stays as the failed write left it.
            if(ret)
            {
                //成功したら、バックアップファイルを更新
                BackupMaster();
                RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();
            }
            else
            {
                //失敗した場合は元のバックアップデータに戻す
                if (isBackedUp) { RestoreMaster(); }
            }

            // ジャーナル記述する/しないを元に戻す
            _isSkipWriteJournal = isSaveSkipWriteJournal;

            return ret;
        }

        /// <summary>
        /// (readonly対応により使われていないが、後の機能拡張のために残しておく)
        /// 保険者リストの書込み
        /// </summary>
        /// <param name="listMember">登録者リスト(読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="listDeleteLicense">保険者リスト(既存削除用リスト、読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="listUpdateLicense">保険者リスト(既存とインサート新規の両方を一緒に扱うリスト、読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="isSkipWriteJournal">ジャーナル記述をスキップする</param>
        /// <returns></returns>
        public virtual bool MemberAndLicenseListWriteWait(List<MemberObject> listMember, List<LicenceObject> listDeleteLicense, List<LicenceObject> listUpdateLicense, bool isSkipWriteJournal, bool isRevival)
        {
            // ジャーナル記述
            bool isSaveSkipWriteJournal = _isSkipWriteJournal; // ジャーナル記述をスキップするかどうかの初期値を保存
            // Follows the same sequence as MemberAndLicenseAddListWriteWait: save the flag, back
            // up, stamp, write, then back up again or restore. Here, though, licences come in
            // separate delete and update lists and go to base.MemberAndLicListWrite.
            _isSkipWriteJournal = isSkipWriteJournal;

            // 失敗した場合の補償Saveファイルを作っておく
            bool isBackedUp = BackupMaster();

            // One shared timestamp for all members in this call.
            DateTime dtNow = AlcRecUtilityClass.NowDateTime();

            // 原因不明の書き込みエラーを防止する処理(オブジェククトの差し替え、追加)
            List<MemberObject> setObjMember = new List<MemberObject>(listMember).ConvertAll(obj =>
            {
                if(!_isSynchroMode) { obj.start_date = dtNow; }
                return obj;
            });
            // The delete and update lists are cloned independently, so a licence present in both
            // lists yields two separate copies.
            List<LicenceObject> setListDel = listDeleteLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();
            List<LicenceObject> setListUpd = listUpdateLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();

            // レコードの削除・更新
            bool ret = base.MemberAndLicListWrite(setObjMember, setListDel, setListUpd);

            if (ret)
            {
                //成功したら、バックアップファイルを更新
                BackupMaster();
                RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();
            }
            else
            {
                //失敗した場合は元のバックアップデータに戻す
                if (isBackedUp) { RestoreMaster(); }
            }

            // ジャーナル記述する/しないを元に戻す
            _isSkipWriteJournal = isSaveSkipWriteJournal;

            return ret;
        }

        /// <summary>
        /// (readonly対応により使われていないが、後の機能拡張のために残しておく)
        /// 保険者リストの書込み
        /// </summary>
        /// <param name="listDeleteMember">登録者リスト(既存削除用リスト、読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="listUpdateMember">登録者リスト(既存とインサート新規の両方を一緒に扱うリスト、読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="listDeleteLicense">保険者リスト(既存削除用リスト、読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="listUpdateLicense">保険者リスト(既存とインサート新規の両方を一緒に扱うリスト、読み込まれているオブジェクトの複製を入れておくこと)</param>
        /// <param name="isSkipWriteJournal">ジャーナル記述をスキップする</param>
        /// <returns></returns>
        public virtual bool MemberAndLicenseListWriteWait(List<MemberObject> listDeleteMember, List<MemberObject> listUpdateMember, List<LicenceObject> listDeleteLicense, List<LicenceObject> listUpdateLicense, bool isSkipWriteJournal, bool isRevival)
        {
            // ジャーナル記述
            bool isSaveSkipWriteJournal = _isSkipWriteJournal; // ジャーナル記述をスキップするかどうかの初期値を保存
            // This overload splits members into delete and update lists as well; the four lists
            // and isRevival all go to one base.MemberAndLicListWrite call.
            _isSkipWriteJournal = isSkipWriteJournal;

            // 失敗した場合の補償Saveファイルを作っておく
            bool isBackedUp = BackupMaster();

            DateTime dtNow = AlcRecUtilityClass.NowDateTime();


            // 原因不明の書き込みエラーを防止する処理(オブジェククトの差し替え、追加)
            List<MemberObject> setListMemberDel = listDeleteMember.Select(obj => (MemberObject)obj.Clone()).ToList();
            // Members to delete are cloned and left unstamped, while members to update are the
            // caller's own objects stamped in place, as in the other WriteWait methods.
            List<MemberObject> setListMemberUpd = new List<MemberObject>(listUpdateMember).ConvertAll(obj =>
            {
                if (!_isSynchroMode) { obj.start_date = dtNow; }
                return obj;
            });
            // Both licence lists are cloned before the write.
            List<LicenceObject> setListLicDel = listDeleteLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();
            List<LicenceObject> setListLicUpd = listUpdateLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();

            // レコードの削除・更新
            bool ret = base.MemberAndLicListWrite(setListMemberDel, setListMemberUpd, setListLicDel, setListLicUpd, isRevival);

            // Success and failure handling matches the two methods above: back up again and
            // refresh on success, restore the earlier backup on failure.
            if (ret)
            {
                //成功したら、バックアップファイルを更新
                BackupMaster();
                RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();
            }
            else
            {
                //失敗した場合は元のバックアップデータに戻す
                if (isBackedUp) { RestoreMaster(); }
            }

            // ジャーナル記述する/しないを元に戻す
            _isSkipWriteJournal = isSaveSkipWriteJournal;

            return ret;
        }

        /// <summary>
        /// 団体・保険者リスト更新用
        /// メールアドレスも保存する
        /// </summary>
        /// <param name="listMember"></param>
        /// <param name="listDeleteLicense"></param>
        /// <param name="listUpdateLicense"></param>
        /// <param name="listGroup"></param>
        /// <param name="listMail"></param>
        /// <param name="isSkipWriteJournal"></param>
        /// <returns></returns>
        public virtual bool MemberAndGroupAndLicenseListWriteWait(List<MemberObject> listMember, List<LicenceObject> listDeleteLicense,
            List<LicenceObject> listUpdateLicense, List<GroupObject> listGroup, List<SendMailAddressObject> listMail, bool isSkipWriteJournal)
        {
            // ジャーナル記述
            bool isSaveSkipWriteJournal = _isSkipWriteJournal; // ジャーナル記述をスキップするかどうかの初期値を保存
            // Members, licence deletes and updates, groups and mail addresses all go to one
            // base.MemberAndGroupAndLicListWrite call, so its single result and the single backup
            // taken below cover all five lists together.
            _isSkipWriteJournal = isSkipWriteJournal;

            // 失敗した場合の補償Saveファイルを作っておく
            bool isBackedUp = BackupMaster();

            DateTime dtNow = AlcRecUtilityClass.NowDateTime();


            // 原因不明の書き込みエラーを防止する処理(オブジェククトの差し替え、追加)
            List<MemberObject> setObjMember = new List<MemberObject>(listMember).ConvertAll(obj =>
            {
                if (!_isSynchroMode) { obj.start_date = dtNow; }
                return obj;
            });
            List<LicenceObject> setObjListDel = listDeleteLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();
            List<LicenceObject> setObjListUpd = listUpdateLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();
            // Groups, like members, are stamped in place on the caller's objects; licences and
            // mail addresses are cloned instead.
            List<GroupObject> setObjGroup = new List<GroupObject>(listGroup).ConvertAll(obj =>
            {
                if (!_isSynchroMode) { obj.start_date = dtNow; }
                return obj;
            });
            List<SendMailAddressObject> setObjMail = listMail.Select(obj => (SendMailAddressObject)obj.Clone()).ToList();


            // レコードの更新
            bool ret = base.MemberAndGroupAndLicListWrite(setObjMember, setObjListDel, setObjListUpd, setObjGroup, setObjMail);

            // On success the group filter lists for both types, 1 and 2, are rebuilt along with
            // the member list, because listGroup is not filtered by type here.
            if (ret)
            {
                //成功したら、バックアップファイルを更新
                BackupMaster();
                RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();
                RecCore.Common.ConvertUtil.ConvertToAllGroupMasterDataFilterList(1);
                RecCore.Common.ConvertUtil.ConvertToAllGroupMasterDataFilterList(2);
            }
            else
            {
                //失敗した場合は元のバックアップデータに戻す
                if (isBackedUp) { RestoreMaster(); }

                // Of the methods here, only this one reports a failure to the monitor, posting the
                // base class's last message object under LastError_Registered.
                RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(GetLastMsgObj(), (int)MonitorMsgType.LastError_Registered);
            }

            // ジャーナル記述する/しないを元に戻す
            _isSkipWriteJournal = isSaveSkipWriteJournal;

            return ret;
        }

        //基本データのバックアップを取る関数
        protected virtual bool BackupMaster()
        {
            // バックアップメインオブジェクト
            MasterDBBackUp backUpObj = new MasterDBBackUp();

            // メンテナンス処理
            MasterDBWrite maintenanceObj = new MasterDBWrite();
            // Both helpers are given this instance's engine, so the backup and the maintenance run
            // against the same database as the writes.
            backUpObj.DBEngine = this._db_engine;
            maintenanceObj.DBEngine = this._db_engine;


            // バックアップ取得
            DBErrorObject errObj = new DBErrorObject();
            // BackUp mode of DBBackUp_Master1; RestoreMaster calls the same method in Restore
            // mode, so the two form a pair.
            bool ret1 = backUpObj.DBBackUp_Master1((int)BackupMode.BackUp, ref errObj);


            //メンテナンス
            bool ret2 = true;
            // Maintenance runs only after a successful backup; ret2 starts true so that skipping
            // it does not change the result. The method returns true only when both steps succeed,
            // and the details in errObj are not passed back.
            if (ret1) { ret2 = maintenanceObj.Maintenance_Master1((int)MaintenanceMode.ExecuteCmd, ref errObj); }

            //結果
            if (!ret1 || !ret2) { return false; }

            return true;
        }
        //基本データのリストアをするための関数
        protected virtual bool RestoreMaster()
        {
            // バックアップメインオブジェクト
            MasterDBBackUp backUpObj = new MasterDBBackUp();

            // Restore uses a new MasterDBBackUp bound to the same engine as the backup.
            backUpObj.DBEngine = this._db_engine;

            // リストア
            DBErrorObject errObj = new DBErrorObject();
            // Only the boolean comes back and the error object is dropped; the WriteWait methods
            // do not check this result.
            bool ret1 = backUpObj.DBBackUp_Master1((int)BackupMode.Restore, ref errObj);

            return ret1;
        }
        #endregion 保険者(ライセンス)管理画面用書込み処理(通常保険者リストを使うところより下に記述すること)


        //=======================================
        //
        // 機能拡張書き込み系クラス群
        #region 機能拡張書き込み系クラス群

        /// <summary>
        /// 団体リスト関連で使うデータ書き込みで、通常の
        /// データ書き込みと違っている点
        /// 　・リストに変更があっても変更時刻を更新しない
        /// 　・ただし、新規の時は今の時刻に
        /// </summary>
        /// <param name="editObj"></param>
        /// <returns></returns>
        /// 
        public bool GroupUpdateWrite(GroupObject editObj, bool isRevival = false)
        {
            // Group writes follow the member pattern: clone, stamp start_date unless in sync mode,
            // call the base, then rebuild only the filter list for the group's own group_type.
            editObj = (GroupObject)editObj.Clone();
            if (!_isSynchroMode) { editObj.start_date = RecCore.Global.AlcRecUtilityClass.NowDateTime(); }
            bool ret = base.GroupUpdateWrite(editObj, isRevival);//プロパティ書き換えない

            RecCore.Common.ConvertUtil.ConvertToAllGroupMasterDataFilterList(editObj.group_type);

            return ret;
        }
        /// <summary>
        /// Same as the overload above, except that address is also passed on to the base group
        /// write.
        /// </summary>
        public bool GroupUpdateWrite(GroupObject editObj, string address, bool isRevival = false)
        {
            editObj = (GroupObject)editObj.Clone();
            if (!_isSynchroMode) { editObj.start_date = RecCore.Global.AlcRecUtilityClass.NowDateTime(); }
            bool ret = base.GroupUpdateWrite(editObj, address, isRevival);//プロパティ書き換えない

            RecCore.Common.ConvertUtil.ConvertToAllGroupMasterDataFilterList(editObj.group_type);

            return ret;
        }

        /// <summary>
        /// 引数でもらったオブジェクト(IDのみ指定)を
        /// 元に、データベースを更新するクラス
        /// 個人帳票調剤クラスから呼ばれる関数
        /// </summary>
        /// <param name="delObj"></param>
        /// <returns></returns>
        ///
        public bool MemberDelWrite(MemberObject delObj)
        {
            // Deletion clones the argument but sets no timestamp; the member filter list is
            // rebuilt whatever the result.
            delObj = (MemberObject)delObj.Clone();

            bool ret = base.MemberDelWrite(delObj);
            RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();

            return ret;
        }
        #endregion 機能拡張書き込み系クラス群



        //=======================================
        //
        // 倉庫リスト画面(団体退避・復活)用
        #region 倉庫リスト画面(団体退避・復活)用

        /// <summary>
        /// 団体書き込み削除(このプログラム上使われていないが機能分離のために消さないでおく)
        /// </summary>
        /// <param name="delObj"></param>
        /// <returns></returns>
        public bool GroupDelWrite(GroupObject delObj)
        {
            // Only the filter list for the group type read from the clone is rebuilt after the
            // delete.
            delObj = (GroupObject)delObj.Clone();
            bool ret = base.GroupDelWrite(delObj);
            RecCore.Common.ConvertUtil.ConvertToAllGroupMasterDataFilterList(delObj.group_type);

            return ret;
        }
        #endregion 倉庫リスト画面(団体退避・復活)用



        //=======================================
        //
        // 同期・查定用
        #region 同期・查定用
        #region 団体リストの書込み



        public virtual bool GroupListUpdateDelete(List<GroupObject> objList, bool isRevival = false)
        {
            // ret2 starts true, so an empty list returns true. Each group is written on its own:
            // live groups (isGroup_life) go through GroupUpdateWrite, which clones and stamps
            // again, and the rest through GroupDelWrite. The loop stops at the first failure, so
            // earlier groups stay written and later ones are untouched, with no backup or restore.
            bool ret2 = true;
            
            foreach (GroupObject obj in objList)
            {
                GroupObject setObj = (GroupObject)obj.Clone();
                // 削除用チェック
                if (setObj.isGroup_life) { ret2 = GroupUpdateWrite(setObj, isRevival); }
                else { ret2 = GroupDelWrite(setObj); }
                if(!ret2) { break; }
            }

            return ret2;
        }

        /// <summary>
        /// 保険者リストの書込み(同期・查定専用)
        /// </summary>
        /// <param name="objList"></param>
        /// <returns></returns>
        public virtual bool LicenceWorkInsert(List<LicenceObject> objList)
        {
            // This builds its own MasterDBWrite bound to this instance's engine and writes the
            // list in RItemWriteList mode with journaling off, whatever _isSkipWriteJournal says.
            // The objects are passed without cloning, no filter list is rebuilt, and the details
            // in errObj are discarded.
            bool ret = false;

            // データベースインサート・アップデート処理
            DBErrorObject errObj = new DBErrorObject();
            MasterDBWrite dbWrite = new MasterDBWrite();
            dbWrite.DBEngine = this._db_engine;
            dbWrite.SkipWriteJournal = true; //ジャーナル記述を停止する
            ret = dbWrite.LicenceWrite((int)WriteMode.RItemWriteList, objList, ref errObj);


            // 結果を返す
            return ret;
        }
        /// <summary>
        /// 登録者の書込み
        /// </summary>
        /// <param name="objList"></param>
        /// <returns></returns>
        public virtual bool MemberListWrite(List<MemberObject> objList, bool isDelHistory)
        {
            // 原因不明の書込みエラーを防止する処(オブジェクトの差れ替え、追加)

            List<MemberObject> setObjList = new List<MemberObject>(objList).Select(obj =>
                (MemberObject)obj.Clone()
            ).ToList();

            // Every member is cloned before base.MemberListWrite; nothing is stamped, so
            // start_date is written as received before the member filter list is rebuilt.
            bool ret = base.MemberListWrite(setObjList);
            RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();

            return ret;
        }
        /// <summary>
        /// 個人ファイル名を更新する
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public virtual bool MemberListPicUpdate(List<int> idList, DateTime fileNameDt)
        {
            // The id list and timestamp go straight to base.Member_picFileNameUpdate, with no
            // cloning and no filter refresh afterwards.
            bool ret = base.Member_picFileNameUpdate(idList, fileNameDt);
            return ret;
        }

        /// <summary>
        /// 登録者の書込み(同期・查定専用)
        /// </summary>
        /// <param name="objList"></param>
        /// <returns></returns>
        public virtual bool MemberWorkInsert(List<MemberObject> objList)
        {
            // Mirrors LicenceWorkInsert for members: its own MasterDBWrite, RItemWriteList mode,
            // journaling off, no cloning and no filter refresh.
            bool ret = false;

            // データベースインサート・アップデート処理
            DBErrorObject errObj = new DBErrorObject();
            MasterDBWrite dbWrite = new MasterDBWrite();
            dbWrite.DBEngine = this._db_engine;
            dbWrite.SkipWriteJournal = true; //ジャーナル記述を停止する
            ret = dbWrite.MemberWrite((int)WriteMode.RItemWriteList, objList, ref errObj);

            // 結果を返す
            return ret;
        }
        #endregion 団体リストの書込み



        #region リスト書込み



        /// <summary>
        /// 団体書き込み
        /// パブリック用
        /// </summary>
        /// <param name="editObjList"></param>
        /// <returns></returns>
        public bool GroupListWrite(int group_type, List<GroupObject> listDeleteGroup, List<GroupObject> listUpdateGroup, List<SendMailAddressObject> listMail)
        {
            // One timestamp is shared by every group updated in this call.
            DateTime dtNow = RecCore.Global.AlcRecUtilityClass.NowDateTime();

            // 原因不明の書込みエラーを防止する処(オブジェクトの差れ替え、追加)

            List<GroupObject> setObjListDel = listDeleteGroup.Select(obj =>
                (GroupObject)obj.Clone()
            ).ToList();

            // Each update entry is stamped on the caller's object before Clone(), so both the
            // argument and its clone carry the new start_date. The Where then keeps only groups of
            // the requested type: with group_type 1, a type-2 group in listUpdateGroup is dropped
            // without notice, while listDeleteGroup is cloned without that filter and listMail is
            // passed on as given.
            List<GroupObject> setObjListUpd = new List<GroupObject>(listUpdateGroup).ConvertAll(obj =>
                {
                    if (!_isSynchroMode) { obj.start_date = dtNow; }
                    return (GroupObject)obj.Clone();
                }
            ).Where(obj => obj.group_type == group_type).ToList();

            bool ret = base.GroupListWrite(group_type, setObjListDel, setObjListUpd, listMail);
            // Only the filter list of the requested group type is rebuilt.
            RecCore.Common.ConvertUtil.ConvertToAllGroupMasterDataFilterList(group_type);

            return ret;
        }
        /// <summary>
        /// 登録者の書き込み
        /// (canとunuseを扱わずそのまま書き込むのみ、取り扱い注意)
        /// </summary>
        /// <param name="editObjList"></param>
        /// <returns></returns>
        public bool MemberListWrite(List<MemberObject> objList, string _dataSource)
        {
            // Plain pass-through with an explicit data source: no cloning, stamping or filter
            // refresh, so the caller's objects reach the base as they are.
            bool ret = base.MemberListWrite(objList, _dataSource);
            return ret;
        }
        /// <summary>
        /// 団体の書き込み
        /// (canとunuseを扱わずそのまま書き込むのみ、取り扱い注意)
        /// </summary>
        /// <param name="editObjList"></param>
        /// <returns></returns>
        public bool GroupListWrite(int group_type, List<GroupObject> objList, string _dataSource)
        {
            // Group counterpart of the pass-through above, with the same lack of cloning, stamping
            // and refresh.
            bool ret = base.GroupListWrite(group_type, objList, _dataSource);
            return ret;
        }

        public virtual bool MemberRevivalWrite(MemberObject revivalObj)
        {
            // Revival clones the member and, outside sync mode, sets guid to systemDriveGUID from
            // the common settings section; in sync mode the incoming guid is kept. The base call
            // always receives true as its second argument.
            revivalObj = (MemberObject)revivalObj.Clone();
            if (!_isSynchroMode)
            {
                revivalObj.guid = GlobalData.Setting.CommonSection.systemDriveGUID;
            }

            bool ret = base.MemberRevivalWrite(revivalObj, true);
            RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();

            return ret;
        }
        #endregion リスト書込み



        #region 保険者一覧

        /// <summary>
        /// 保険者(ライセンス)編集書き込みで、通常使用の編集と
        /// 違っている点
        /// 　・通常　→ 更新で関数を分けている
        /// 　・保険者　→ 更新も入力もこの関数でやる
        /// </summary>
        /// <param name="editObj"></param>
        /// <returns></returns>
        public bool LicUpdateWrite(LicenceObject editObj)
        {
            // A single licence, whether new or existing, goes through this one path; afterwards
            // the member filter list, not a licence list, is rebuilt.
            editObj = (LicenceObject)editObj.Clone();

            bool ret = base.LicUpdateWrite(editObj);
            RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();

            return ret;
        }

        /// <summary>
        /// 保険者編集書き込みで
        /// DataSourceを指定する
        /// </summary>
        /// <param name="editObjList"></param>
        /// <param name="_dataSource"></param>
        /// <returns></returns>
        public bool LicUpdateWrite(List<LicenceObject> editObjList, string _dataSource)
        {
            // Pass-through with an explicit data source; no cloning and no filter refresh.
            bool ret = base.LicUpdateWrite(editObjList, _dataSource);
            return ret;
        }

        public bool LicUpdateWrite(List<LicenceObject> editObjList)
        {
            // List form of the single-licence write: every licence is cloned before the base call,
            // and the member filter list is rebuilt afterwards.
            List<LicenceObject> setObjList = editObjList.Select(obj =>
                (LicenceObject)obj.Clone()
            ).ToList();

            bool ret = base.LicUpdateWrite(setObjList);
            RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();

            return ret;
        }


        /// <summary>
        /// オブジェクトの情報をもとに削除するだけ
        /// </summary>
        /// <param name="deleteObjList"></param>
        /// <returns></returns>
        public bool LicDeleteWrite(List<LicenceObject> deleteObjList)
        {
            // 原因不明のエラーが発生するので、再コードする(2015.8.14)
            List<LicenceObject> setObjList = deleteObjList.Select(obj =>
                (LicenceObject)obj.Clone()
            ).ToList();

            // Deletes using the cloned licences and, like the other licence writes, refreshes the
            // member filter list whatever the result.
            bool ret = base.LicDeleteWrite(setObjList);
            RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();
            return ret;
        }


        #endregion 保険者一覧

        /// <summary>
        /// Add-only counterpart of GroupListWrite, with no delete list.
        /// </summary>
        public virtual bool GroupAddListWrite(int group_type, List<GroupObject> objList, List<SendMailAddressObject> listMail)
        {
            DateTime dtNow = RecCore.Global.AlcRecUtilityClass.NowDateTime();

            // Uses the same stamp-then-clone and group_type filter as GroupListWrite. The matching
            // groups go to the inherited GroupListUpdateWrite with false as its last argument, and
            // listMail is passed without cloning.
            List<GroupObject> setObjListUpd = new List<GroupObject>(objList).ConvertAll(obj =>
                {
                    if (!_isSynchroMode) { obj.start_date = dtNow; }
                    return (GroupObject)obj.Clone();
                }
            ).Where(obj => obj.group_type == group_type).ToList();

            bool ret = GroupListUpdateWrite(group_type, setObjListUpd, listMail, false);
            // Only the filter list for the requested group type is rebuilt, whether the write
            // succeeded or not.
            RecCore.Common.ConvertUtil.ConvertToAllGroupMasterDataFilterList(group_type);

            return ret;
        }
        #endregion 同期・查定用
    }
}
