/*
 * Writes member and licence master changes together as one registration.
 * MemberAndLicenseListWriteWait wraps the write: it swaps in the caller's journal-skip flag, takes
 * a master backup and stamps member start dates. It then calls MemberAndLicListWrite, which
 * validates every member, stages member records, licence deletions and licence updates, and
 * commits them through UpdeteToTwoSidesDB. On success the backup is taken again and
 * ConvertToAllMemberMasterDataFilterList regenerates the filtered member data. On failure the
 * first backup is restored only if it was actually made. The journal flag is put back before
 * returning.
 */
using System.Collections.Generic;
using System.Linq;
using VeltaRel;
using TDUtil;
using RecCore.Common;
using RecCore.Global;
using RecCore.Object;

namespace RecDB.DB
{
    public class MasterDBRegistManageClass_C002 : MasterDBRegistManageClass_Base
    {
        /// <summary>
        /// 名前：測定者マスタ、免許証マスタ同時登録待機
        /// 機能：測定者マスタ、免許証マスタ同時登録待機呼び出し
        /// 戻り値：登録成功：True、登録失敗：False
        /// </summary>
        /// <param name="listMember">登録する測定者データリスト</param>
        /// <param name="listDeleteLicense">登録する削除免許証データリスト</param>
        /// <param name="listUpdateLicense">登録する更新免許証データリスト</param>
        /// <param name="isSkipWriteJournal">ジャーナル書き出しをスキップ：true   通常：false</param>
        /// <returns></returns>
        public override bool MemberAndLicenseListWriteWait(
            List<MemberObject> listMember, List<LicenceObject> listDeleteLicense, 
            List<LicenceObject> listUpdateLicense, bool isSkipWriteJournal, bool isRevival)
        {

            // The caller's choice applies only for the length of this call. The previous value of
            // _isSkipWriteJournal is kept here and written back just before the return.
            bool oldSkipJournal = _isSkipWriteJournal;
            _isSkipWriteJournal = isSkipWriteJournal;

            // The result is remembered because a failed write may only be rolled back when this
            // first backup succeeded.
            bool isBackedUp = BackupMaster();

            // The time is taken once, so every member stamped in this call gets the identical
            // start_date.
            var dtNow = AlcRecUtilityClass.NowDateTime();
            // 測定者着用開始日時セット
            var listInMember = new List<MemberObject>(listMember).ConvertAll(obj =>
            {
                // In synchro mode the incoming start_date is kept as received. Otherwise it is
                // overwritten with dtNow for every member in the list.
                if (!_isSynchroMode)
                    obj.start_date = dtNow;
                return obj;
            });

            // 免許証データを複製
            var listDelLicense = listDeleteLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();
            var listUpdateLicense_ = listUpdateLicense.Select(obj => (LicenceObject)obj.Clone()).ToList();

            // Members go in with their possibly restamped start_date. Both licence lists go in as
            // the clones built just above.
            var bMemberAndLicense = MemberAndLicListWrite(listInMember, listDelLicense, listUpdateLicense_);

            if (bMemberAndLicense)
            {
                // The backup is taken a second time after a committed write. Its result is not
                // checked, and neither it nor the conversion below changes the returned value.
                BackupMaster();
                // マスタファイル変換
                ConvertUtil.ConvertToAllMemberMasterDataFilterList();
            }
            else
            {
                // If the first BackupMaster failed there is nothing to restore from. A failed
                // write then leaves the masters in whatever state MemberAndLicListWrite reached.
                if (isBackedUp) { RestoreMaster(); }
            }

            // The flag is restored on both the success and the failure path. The result is exactly
            // what MemberAndLicListWrite returned.
            _isSkipWriteJournal = oldSkipJournal;
            return bMemberAndLicense;
        }
        /// <summary>
        /// 名前：測定者、免許証マスタ同時登録
        /// 機能：測定者の更新、免許証の削除と更新を同時に行う
        /// 戻り値：成功：True   失敗：False
        /// </summary>
        /// <param name="listMember">更新する測定者のリスト</param>
        /// <param name="listDeleteLic">削除免許証のリスト</param>
        /// <param name="listUpdateLic">更新する免許証のリスト</param>
        /// <returns></returns>
        protected override bool MemberAndLicListWrite(List<MemberObject> listMember,
            List<LicenceObject> listDeleteLic, List<LicenceObject> listUpdateLic)
        {
            // When isInitErr is set, nothing is validated, staged or written, and the call reports
            // failure.
            if (isInitErr) return false;

            // 引数のチェック――測定者
            foreach (var memberObject in listMember)
            {
                // Every member is checked before any is staged. One invalid member rejects the
                // whole call and leaves nothing staged from it.
                if (!CheckMemberUpdateData(memberObject))
                {
                    // A failure message for the member target is produced before returning false.
                    SetResultMonitorMsg(false, "測定者");
                    return false;
                }
            }

            foreach (var memberObject in listMember)
            {
                ExtractMemberMasterRecord(memberObject, true);
            }

            foreach (var lobj in listDeleteLic)
            {
                // Deletion is keyed only by member_id. No other field of a delete entry is read
                // here.
                LicRecordStateDelete(lobj.member_id);
                AddMenberUserEditDateTimeUpdeteList(lobj.member_id);
            }

            foreach (var licenceObject in listUpdateLic)
            {
                ExtractLicenceMasterRecord(licenceObject);
                // Each updated licence's member_id is added to the same list as for deletions, so
                // the member record is touched for both kinds of licence change.
                AddMenberUserEditDateTimeUpdeteList(licenceObject.member_id);
            }

            // This call is reached even when all three lists are empty. Its result becomes the
            // method's result.
            return UpdeteToTwoSidesDB();
        }
    }
}
