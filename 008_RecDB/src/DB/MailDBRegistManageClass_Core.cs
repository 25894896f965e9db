/*
 * Writes a caller's full replacement list for the send or the receive mail address master to the
 * master DB as a difference against an in-memory working list. Each ReplaceWrite first reorders
 * the list by monitor_idx, then compares it position by position with the working list to fill
 * delete, add and edit work lists, and then writes them through MasterDBWrite in that order. The
 * working list takes the reordered list only when every write succeeds. On a failed write, a
 * MsgObject is built from the writer's error number for GetLastMsgObj. The work lists, errObj and
 * _lastMsgObj are instance fields that every call reuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeltaRel.Global;
using VeltaRel.FileIO;
using RecCore.Object;
using RecDB.Object;


namespace RecDB.DB
{
    /// <summary>
    /// メールDB登録・管理クラス_Core
    /// </summary>
    public class MailDBRegistManageClass_Core
    {
        #region プロパティ

        /// <summary>
        /// 各処理の最終メッセージを返します
        /// </summary>
        /// <returns>処理メッセージ</returns>
        public virtual MsgObject GetLastMsgObj()
        {
            // Null before any write and after a successful one, because each ReplaceWrite clears
            // it and only a failed DB write sets it.
            return _lastMsgObj;
        }

        #endregion

        #region プロテクテッド変数
        protected SystemLogClass SLC = new SystemLogClass();
        /// <summary>
        /// A failed order check also returns false but leaves this null, so a caller cannot rely on
        /// it being set after every false result.
        /// </summary>
        protected MsgObject _lastMsgObj = null;

        // メールマスター
        protected List<SendMailAddressObject> _sendMailAddressMasterDataList = new List<SendMailAddressObject>();
        /// <summary>
        /// Extract fills these three lists and SendMailDBUpdate writes them; they only carry data
        /// between those two calls.
        /// </summary>
        protected List<SendMailAddressObject> editSendMailAddressMasterDataList = new List<SendMailAddressObject>();
        protected List<SendMailAddressObject> addSendMailAddressMasterDataList = new List<SendMailAddressObject>();
        protected List<SendMailAddressObject> deleteSendMailAddressMasterDataList = new List<SendMailAddressObject>();

        // メールマスター
        protected List<RecvMailAddressObject> _recvMailAddressMasterDataList = new List<RecvMailAddressObject>();
        /// <summary>
        /// Same role as the send work lists, filled by ExtractRecv and written by RecvMailDBUpdate.
        /// </summary>
        protected List<RecvMailAddressObject> editRecvMailAddressMasterDataList = new List<RecvMailAddressObject>();
        protected List<RecvMailAddressObject> addRecvMailAddressMasterDataList = new List<RecvMailAddressObject>();
        protected List<RecvMailAddressObject> deleteRecvMailAddressMasterDataList = new List<RecvMailAddressObject>();


           
        /// DB登録読み書きのエラー処理
        protected DBErrorObject errObj = new DBErrorObject();  

        #endregion

        #region プロテクテッドメソッド

        /// <summary>
        /// 送信メールマスターをReplace形式で書込します
        /// </summary>
        /// <param name="ReplaceObj">送信メール情報</param>
        /// <returns>true:登録成功　false:登録失敗</returns>
        protected virtual bool SendMailReplaceWrite(List<SendMailAddressObject> ReplaceObj)
        {
            // Cleared first so a message from an earlier failed call is not reported for this one.
            _lastMsgObj = null;           

            errObj = new DBErrorObject();

            bool ret = false;
            //	指定されたReplace情報をチェックする。
            ret = CheckSendMailReplaceAddressList(ref ReplaceObj);
            // A failed check has already logged the missing index; nothing is written and the
            // working list keeps its old value.
            if (!ret)
                return ret;

            //	DBを抽出し、Deleteしたワーク領域に格納する。(Delete情報)
            ExtractSendMailAddressMasterRecordList(ReplaceObj);

            //	マスターDBを更新する
            ret = SendMailDBUpdate();

            //	異常終了した場合のみ最終解析を行う
            if (!ret)
            {
                _lastMsgObj = new MsgObject();

                // An error number of zero means the writer gave no code of its own, so the fixed
                // fallback code is used instead.
                if (errObj.err_No == 0)
                {
                    _lastMsgObj.cd = 72401015;
                }
                else
                {
                    _lastMsgObj.cd = errObj.err_No;
                }
                // The single word is the parameter shown with the message and marks the failure as
                // a send-side write.
                _lastMsgObj.word = new string[] { "送信先書込" };
            }

            // 該当マスタ変数を更新する（DB更新が成功した場合のみ）
            if (ret)
                _sendMailAddressMasterDataList = ReplaceObj;

            // After a failure, writes already made by earlier steps of this call stay in the DB,
            // while the working list is not updated.
            return ret;
        }

        /// <summary>
        /// 指定された送信メール情報の更新にて無駄な処理が発生しないようにチェックを行う
        /// 画面表示させている送信メールWが通信毎に更新する間に更新されたか確認する
        /// </summary>
        /// <param name="checkeObjList">送信メール情報レコードリスト</param>
        /// <returns>true:正が存在　false:誰かが更新し換えた</returns>
        protected virtual bool CheckSendMailReplaceAddressList(ref List<SendMailAddressObject> checkeObjList)
        {
            // Used only to record whether the inner scan found an element for index i.
            bool ret;

            // Ｗが正当かをチェックする
            List<SendMailAddressObject> checkOutList = new List<SendMailAddressObject>();

            // replaceWを排列チェック
            for (int i = 0; i < checkeObjList.Count; i++)
            {
                // 排列正当
                if (i == checkeObjList[i].monitor_idx)
                {
                    // When the element at position i already carries index i, it is kept in place
                    // without a scan.
                    checkOutList.Add(checkeObjList[i]);
                    continue;
                }

                ret = false;
                // The scan takes the first element whose monitor_idx equals i. For example,
                // indices [1, 0, 2] give the output [item with 0, item with 1, item with 2].
                for (int j = 0; j < checkeObjList.Count; j++)
                {
                    // replaceWを排列チェック
                    if (i == checkeObjList[j].monitor_idx)
                    {
                        checkOutList.Add(checkeObjList[j]);
                        ret = true;
                        break;
                    }
                }

                // エラー        
                if (!ret)
                {
                    // Reached when no element has index i. Because n elements must cover every
                    // index from 0 to n-1, duplicate, negative or out-of-range indices end here.
                    // For example, [0, 0] fails at i = 1.
                    SLC.FatalFormat(72447075, new object[] { "送信メールマスター", i.ToString() });
                    return false;
                }
            }

            // Only the reference held by ReplaceWrite is replaced, so the rest of that call uses
            // the reordered list. An empty input passes with an empty list.
            checkeObjList = checkOutList;
            return true;
        }

        /// <summary>
        /// DBを抽出し、Deleteしたワーク領域に格納する。(対象は検索結果により確定する。)
        /// </summary>
        /// <param name="editObjList">送信メール情報レコードリスト</param>
        protected virtual void ExtractSendMailAddressMasterRecordList(List<SendMailAddressObject> editObjList)
        {
            // A failed write leaves its entries here, so each extract starts empty and a retry
            // does not write them twice.
            deleteSendMailAddressMasterDataList.Clear();
            // The lists are cleared before each extract, so entries left by an earlier failed
            // write are not sent again.
            editSendMailAddressMasterDataList.Clear();
            addSendMailAddressMasterDataList.Clear();

            // リストを先に全部竭スる
            for (int i = 0; i < editObjList.Count; i++)
            {
                SendMailAddressObject tempObj = editObjList[i];
                // Each element gets monitor_idx set to its position. After the check it already
                // holds that value, so the index comparison below matches.
                tempObj.monitor_idx = i;
                // リストを事前し、編集リストに格納する
                if (i < _sendMailAddressMasterDataList.Count)
                {
                    // 編集リストは、 更新Obj（editObjList）と、現在情報(メモリDB)を比較し、
                    // 差異がある場合のみ格納する！
                    if (_sendMailAddressMasterDataList[i].monitor_idx.Equals(tempObj.monitor_idx)
                        && _sendMailAddressMasterDataList[i].mail_address.Equals(tempObj.mail_address)
                        && _sendMailAddressMasterDataList[i].isUsed_address.Equals(tempObj.isUsed_address)
                        && _sendMailAddressMasterDataList[i].isSendMail_appendPic.Equals(tempObj.isSendMail_appendPic)
                        && _sendMailAddressMasterDataList[i].sendMail_hanteiLv.Equals(tempObj.sendMail_hanteiLv)
                        && _sendMailAddressMasterDataList[i].isSendMail_tenso.Equals(tempObj.isSendMail_tenso)
                        && _sendMailAddressMasterDataList[i].isSendMail_misokutei.Equals(tempObj.isSendMail_misokutei)
                        && _sendMailAddressMasterDataList[i].isTensoMail_misokutei.Equals(tempObj.isTensoMail_misokutei)
                        && _sendMailAddressMasterDataList[i].isSendMail_blood.Equals(tempObj.isSendMail_blood)
                        && _sendMailAddressMasterDataList[i].isTensoMail_blood.Equals(tempObj.isTensoMail_blood)
                        && _sendMailAddressMasterDataList[i].sendMail_bloodLv.Equals(tempObj.sendMail_bloodLv)
                        && _sendMailAddressMasterDataList[i].val_1_1column.Equals(tempObj.val_1_1column))
                        continue;

                    // Rows are matched by position, not by address. Moving an entry therefore
                    // shows up as edits at both positions, not as a delete and an add.
                    editSendMailAddressMasterDataList.Add(tempObj);
                }
                else
                {// 編集対象を追加リストへ格納する
                    // Positions beyond the working list's length are new rows. For example, 3
                    // current entries and 4 new ones give 1 add.
                    addSendMailAddressMasterDataList.Add(tempObj);
                }
            }

            // 編集リスト数の方がオフセットより小さい場合は、削除対象がある
            // 編集対象を削除リストへ格納する
            if (_sendMailAddressMasterDataList.Count > editObjList.Count)
            {
                // The deleted rows are the old objects from the working list. For example, 5
                // current entries and 3 new ones delete the entries at positions 3 and 4.
                for (int i = editObjList.Count; i < _sendMailAddressMasterDataList.Count; i++)
                {
                    deleteSendMailAddressMasterDataList.Add(_sendMailAddressMasterDataList[i]);
                }
            }
        }

        /// <summary>
        /// ０件抽出がエラーではなく、正常としてリターンされるので注意
        /// </summary>
        /// <returns>true:正 false:異常</returns>
        protected virtual bool SendMailDBUpdate()
        {
            // Holds the result of the most recent write call.
            bool ret;

            // Read時のエラー情報を格納するエリア
            errObj = new DBErrorObject();

            // DB書込
            MasterDBWrite DBWITE = new MasterDBWrite();
            //  Delete
            if (deleteSendMailAddressMasterDataList.Count > 0)
            {
                // Deletes are written first, then adds, then edits, each only when its list is not
                // empty. Any failure returns at once and skips the later steps.
                ret = DBWITE.SendMailAddressWrite(4, deleteSendMailAddressMasterDataList, ref errObj);
                if (!ret)
                {
                    // The log names the step that failed; the error details remain in errObj for
                    // SendMailReplaceWrite.
                    SLC.FatalFormat(72447044, new object[] { "delete" });
                    return false;
                }
            }

            // add
            if (addSendMailAddressMasterDataList.Count > 0)
            {
                // The code passes 2 with the add list.
                ret = DBWITE.SendMailAddressWrite(2, addSendMailAddressMasterDataList, ref errObj);
                if (!ret)
                {
                    SLC.FatalFormat(72447044, new object[] { "add" });
                    return false;
                }
            }

            // edit
            if (editSendMailAddressMasterDataList.Count > 0)
            {
                // The code passes 3 with the edit list.
                ret = DBWITE.SendMailAddressWrite(3, editSendMailAddressMasterDataList, ref errObj);
                if (!ret)
                {
                    SLC.FatalFormat(72447044, new object[] { "edit" });
                    return false;
                }
            }

            // The work lists are also reset here, after every write has succeeded.
            deleteSendMailAddressMasterDataList.Clear();
            editSendMailAddressMasterDataList.Clear();
            addSendMailAddressMasterDataList.Clear();

            // Also returned when all three lists are empty. For example, resubmitting an identical
            // list makes no write call and still succeeds.
            return true;
        }


        /// <summary>
        /// 受信メールマスターをReplace形式で書込します
        /// </summary>
        /// <param name="ReplaceObj">受信メール情報</param>
        /// <returns>true:登録成功　false:登録失敗</returns>
        protected virtual bool RecvMailReplaceWrite(List<RecvMailAddressObject> ReplaceObj)
        {
            // Same reset as the send side, so GetLastMsgObj reports only this call.
            _lastMsgObj = null;

            errObj = new DBErrorObject();

            bool ret = false;
            //	指定されたReplace情報をチェックする。
            ret = CheckRecvMailReplaceAddressList(ref ReplaceObj);
            // The order check has already logged the failure; the DB and the receive working list
            // are unchanged.
            if (!ret)
                return ret;

            //	DBを抽出し、Deleteしたワーク領域に格納する。(Delete情報)
            ExtractRecvMailAddressMasterRecordList(ReplaceObj);

            //	マスターDBを更新する
            ret = RecvMailDBUpdate();

            //	異常終了した場合のみ最終解析を行う
            if (!ret)
            {
                _lastMsgObj = new MsgObject();

                // An error number of zero falls back to the same fixed code the send side uses.
                if (errObj.err_No == 0)
                {
                    _lastMsgObj.cd = 72401015;
                }
                else
                {
                    _lastMsgObj.cd = errObj.err_No;
                }
                // This word marks the failure as a receive-side write in the message.
                _lastMsgObj.word = new string[] { "送信元書込" };
            }

            // 該当マスタ変数を更新する（DB更新が成功した場合のみ）
            if (ret)
                _recvMailAddressMasterDataList = ReplaceObj;

            // The receive working list is replaced only when the DB update returned true.
            return ret;
        }

        /// <summary>
        /// 指定された受信メール情報の更新にて無駄な処理が発生しないようにチェックを行う
        /// 画面表示させている受信メールWが通信毎に更新する間に更新されたか確認する
        /// </summary>
        /// <param name="checkeObjList">受信メール情報レコードリスト</param>
        /// <returns>true:正が存在　false:誰かが更新し換えた</returns>
        protected virtual bool CheckRecvMailReplaceAddressList(ref List<RecvMailAddressObject> checkeObjList)
        {
            // Records whether the scan found an element for the current index.
            bool ret;

            // Ｗが正当かをチェックする
            List<RecvMailAddressObject> checkOutList = new List<RecvMailAddressObject>();

            // replaceWを排列チェック
            for (int i = 0; i < checkeObjList.Count; i++)
            {
                // 排列正当
                if (i == checkeObjList[i].monitor_idx)
                {
                    // Elements already at their own index are kept without searching.
                    checkOutList.Add(checkeObjList[i]);
                    continue;
                }

                ret = false;
                // A linear scan for the first element with index i. The whole check can take about
                // n squared steps when many entries are out of place.
                for (int j = 0; j < checkeObjList.Count; j++)
                {
                    // replaceWを排列チェック
                    if (i == checkeObjList[j].monitor_idx)
                    {
                        checkOutList.Add(checkeObjList[j]);
                        ret = true;
                        break;
                    }
                }

                // エラー        
                if (!ret)
                {
                    // Logs the receive master name and the first index with no matching element.
                    SLC.FatalFormat(72447075, new object[] { "受信メールマスター", i.ToString() });
                    return false;
                }
            }

            // Only the reference held by RecvMailReplaceWrite is replaced with the reordered list.
            checkeObjList = checkOutList;
            return true;
        }

        /// <summary>
        /// DBを抽出し、Deleteしたワーク領域に格納する。(対象は検索結果により確定する。)
        /// </summary>
        /// <param name="editObjList">受信メール情報レコードリスト</param>
        protected virtual void ExtractRecvMailAddressMasterRecordList(List<RecvMailAddressObject> editObjList)
        {
            // A failed write leaves its entries here, so each extract starts empty and a retry
            // does not write them twice.
            deleteRecvMailAddressMasterDataList.Clear();
            // Cleared so entries left by a failed earlier update are not written again.
            editRecvMailAddressMasterDataList.Clear();
            addRecvMailAddressMasterDataList.Clear();

            // リストを先に全部竭スる
            for (int i = 0; i < editObjList.Count; i++)
            {
                RecvMailAddressObject tempObj = editObjList[i];
                // Position becomes the row's index, so the comparison below depends only on
                // content at that position.
                tempObj.monitor_idx = i;

                // リストを事前し、編集リストに格納する
                if (i < _recvMailAddressMasterDataList.Count)
                {
                    // 編集リストは、 更新Obj（editObjList）と、現在情報(メモリDB)を比較し、
                    // 差異がある場合のみ格納する！
                    if (_recvMailAddressMasterDataList[i].monitor_idx.Equals(tempObj.monitor_idx)
                        && _recvMailAddressMasterDataList[i].mail_address.Equals(tempObj.mail_address)
                        && _recvMailAddressMasterDataList[i].isUsed_address.Equals(tempObj.isUsed_address))
                        continue;

                    // A receive row counts as changed only when its index, address or in-use flag
                    // differs; other fields are not compared here.
                    editRecvMailAddressMasterDataList.Add(tempObj);
                }
                else
                {// 編集対象を追加リストへ格納する
                    // Rows beyond the current working list's count are added.
                    addRecvMailAddressMasterDataList.Add(tempObj);
                }
            }

            // 編集リスト数の方がオフセットより小さい場合は、削除対象がある
            // 編集対象を削除リストへ格納する
            if (_recvMailAddressMasterDataList.Count > editObjList.Count)
            {
                for (int i = editObjList.Count; i < _recvMailAddressMasterDataList.Count; i++)
                {
                    // Old rows past the new list's length are queued for deletion.
                    deleteRecvMailAddressMasterDataList.Add(_recvMailAddressMasterDataList[i]);
                }
            }
        }

        /// <summary>
        /// ０件抽出がエラーではなく、正常としてリターンされるので注意
        /// </summary>
        /// <returns>true:正 false:異常</returns>
        protected virtual bool RecvMailDBUpdate()
        {
            // Holds the result of the latest write call.
            bool ret;

            // Read時のエラー情報を格納するエリア
            errObj = new DBErrorObject();

            // DB書込
            MasterDBWrite DBWITE = new MasterDBWrite();
            //  Delete
            if (deleteRecvMailAddressMasterDataList.Count > 0)
            {
                // Delete, add and edit use the same codes as the send side, written in the same
                // order, through the receive writer.
                ret = DBWITE.RecMailAddressWrite(4, deleteRecvMailAddressMasterDataList, ref errObj);
                if (!ret)
                {
                    // Returning here skips the add and edit steps.
                    SLC.FatalFormat(72447044, new object[] { "delete" });
                    return false;
                }
            }

            // add
            if (addRecvMailAddressMasterDataList.Count > 0)
            {
                ret = DBWITE.RecMailAddressWrite(2, addRecvMailAddressMasterDataList, ref errObj);
                if (!ret)
                {
                    SLC.FatalFormat(72447044, new object[] { "add" });
                    // The delete step has already been written when this failure returns.
                    return false;
                }
            }

            // edit
            if (editRecvMailAddressMasterDataList.Count > 0)
            {
                ret = DBWITE.RecMailAddressWrite(3, editRecvMailAddressMasterDataList, ref errObj);
                if (!ret)
                {
                    SLC.FatalFormat(72447044, new object[] { "edit" });
                    // Earlier delete and add writes of this call stay in place.
                    return false;
                }
            }

            // Also cleared here, after all writes have succeeded.
            deleteRecvMailAddressMasterDataList.Clear();
            editRecvMailAddressMasterDataList.Clear();
            addRecvMailAddressMasterDataList.Clear();

            // True also when nothing needed writing.
            return true;
        }
        #endregion
    }
}
