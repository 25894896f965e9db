/*
 * Exposes the Windows Media Player wrapper under the name SoundControler, adding nothing to
 * SoundControler_Base, and implements the COM message filter for the thread that hosts the player.
 * Register builds a new MessageFilter and installs it through CoRegisterMessageFilter. Revoke
 * installs null in its place, and SoundControler_Base.Terminate calls Revoke. While the filter is
 * registered, incoming COM calls are accepted. Calls rejected by a busy component are either
 * retried or cancelled, depending on the reject type. Messages that arrive during an outgoing call
 * are left to default processing.
 */
using System;
using System.Windows.Forms;

using VeltaRel.FileIO;
using VeltaRel.Global;

namespace TDUtil.Media
{
    /// <summary>
    /// WMP7以降のバージョンに対応したWMPLayerクラス 
    /// 
    /// オーナーフォーム(親フォーム)において
    /// WMPLibのシンプルプレイヤー等を貼り付けて下記のようにします。
    /// wmp1.Enabled = false;
    /// </summary>
    public class SoundControler : SoundControler_Base
    {
    }












    /// <summary>
    /// OLEメッセージフィルタインタフェースの実装
    /// </summary>
    public class MessageFilter : IOleMessageFilter
    {
        /// <summary>システムログクラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();

        /// <summary>
        /// The previous filter comes back through the out parameter, and both Register and Revoke
        /// receive it and then discard it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Ole32.dll", EntryPoint = "CoRegisterMessageFilter")]
        private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        /// <summary>
        /// OLEメッセージフィルタ登録（アプリケーション単位で一度だけ登録する）     
        /// </summary>
        public static void Register()
        {
            //インスタンスを生成
            MessageFilter msgFileter = new MessageFilter();
            //OLEメッセージフィルタの呼び出しに必要なIMessageFilterインターフェイスを登録する
            IOleMessageFilter oldMsgFilter = null;
            //OLEメッセージフィルタインタフェースの実装
            CoRegisterMessageFilter(msgFileter, out oldMsgFilter);
        }

        /// <summary>
        /// OLEメッセージフィルタ登録解除（アプリケーション単位で一度だけ行う）
        /// </summary>
        public static void Revoke()
        {
            //登録したOLEメッセージフィルタインターフェイスを前のバージョンに戻す
            IOleMessageFilter oldMsgFilter = null;
            //OLEメッセージフィルタインタフェースの実装
            CoRegisterMessageFilter(null, out oldMsgFilter);
        }

        #region IOleMessageFilter メンバ

        // COMコンポーネントが呼ばれたときの処理
        int IOleMessageFilter.HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            // Returning 0 accepts every incoming call, whatever its type or caller.
            return 0;
        }

        // 呼んだCOMコンポーネントが処理中の時に呼ばれる
        int IOleMessageFilter.RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            SLC.DebugFormat(19001011, "RetryRejectedCall", dwRejectType.ToString());
            // Each rejection is logged with its reject type before the decision, so repeated
            // retries show up as repeated log entries. Only reject type 2 is retried, and any
            // other type returns -1, which cancels the call.
            if (dwRejectType == 2) // COMコンポーネントが処理中の場合
            {
                // 99ミリ秒後にCOMコンポーネントを再び呼ぶ
                // 速すぎると画面の更新が出来ないので99ミリ秒とした
                return 99;
            }
            else
            {
                // その他の場合はキャンセル
                return -1;
            }
        }

        // ｱﾌﾟﾘｹｰｼｮﾝ実行待ち中に呼ばれる      
        int IOleMessageFilter.MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            // This is logged on every pending message while an outgoing call waits, and the
            // arguments are not inspected.
            SLC.DebugFormat(19001011, "MessagePending");
            // PENDINGMSG_WAITDEFPROCESS(2)は、メッセージが到着してコール
            // がメッセージの述語ではないときはデフォルト処理が行われた方が良い
            // という意味
            return 2;
        }
        #endregion
    }
}
