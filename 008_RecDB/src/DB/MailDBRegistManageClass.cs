using System.Collections.Generic;
using RecCore.Object;
using RecCore.Global;
using VeltaRel.Global;
using VeltaRel.FileIO;
using RecDB.Object;


namespace RecDB.DB
{
    /// <summary>
    /// マスターDB登録・管理クラス
    /// </summary>
    public class MailDBRegistManageClass : MailDBRegistManageClass_Core
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailDBRegistManageClass()
        {
            // The instance shares the global list objects, so diffs are taken against the master
            // the rest of the program currently sees.
            _sendMailAddressMasterDataList = GlobalData.Master.SendMailAddressMasterDataList;
            _recvMailAddressMasterDataList = GlobalData.Master.RecvMailAddressMasterDataList;
        }

        /// <summary>
        /// 送信メールマスター置換書込
        /// </summary>
        /// <param name="ReplaceObj">送信メール情報</param>
        /// <returns>true:更新成功　false:更新失敗</returns>
        public virtual bool SendMailReplaceWrite(List<SendMailAddressObject> ReplaceObj)
        {
            // The base call checks order, splits entries into delete, add and edit, and writes
            // them, replacing the working list with the checked list once every write succeeded.
            bool ret = base.SendMailReplaceWrite(ReplaceObj);            
            // 更新された場合
            GlobalData.Master.SendMailAddressMasterDataList = _sendMailAddressMasterDataList;

            return ret;
        }

        /// <summary>
        /// 受信メールマスター置換書込
        /// </summary>
        /// <param name="ReplaceObj">受信メール情報</param>
        /// <returns>true:更新成功　false:更新失敗</returns>
        public virtual bool RecvMailReplaceWrite(List<RecvMailAddressObject> ReplaceObj)
        {
            // Same sequence as the send side: check order, split into delete, add and edit, write,
            // then replace the working list if every write succeeded.
            bool ret = base.RecvMailReplaceWrite(ReplaceObj);
            //  更新された場合
            GlobalData.Master.RecvMailAddressMasterDataList = _recvMailAddressMasterDataList;

            return ret;
        }

    }
}
