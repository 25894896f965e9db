namespace RecCore.Object
{
    using System;
    using System.Windows.Forms;
    using VeltaRel.Global;
    using RecCore.Global;
    using TDUtil.Object;
    using TDUtil.Global;

    /// <summary>免許情報オブジェクト用連関クラス</summary>
    /// <remarks>2008.09.01 管理者で新規登録</remarks>
    public class LicenceObject_Base : LicenceDeviceObject
    {
        #region members
        /// <summary>終身会員の撒布、一時的DB保存用、LicenceObjectのデフォルト値がFALSEであることから</summary>
        protected bool _isMenber_life = false;

        /// <summary>誕生日  </summary>
        protected DateTime _lic_birthday =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>条件1  </summary>
        protected string _lic_conditions1 = "";

        /// <summary>条件2  </summary>
        protected string _lic_conditions2 = "";

        /// <summary>条件3  </summary>
        protected string _lic_conditions3 = "";

        /// <summary>条件4  </summary>
        protected string _lic_conditions4 = "";

        /// <summary>住所  </summary>
        protected string _lic_address = "";

        /// <summary>「変更不可」指定がONか判定                  </summary>
        /// <remarks>2008.07.30 add 新規作成</remarks>
        protected bool _isLicData_notEdit = false;

        /// <summary>該当免許区分情報が「大型  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_dai = false;

        /// <summary>該当免許区分情報が「中型  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_tyu = false;

        /// <summary>該当免許区分情報が「準中型」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_zyuntyu = false;

        /// <summary>該当免許区分情報が「普通  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_futsu = false;

        /// <summary>該当免許区分情報が「大特  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_daitoku = false;

        /// <summary>該当免許区分情報が「小特  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_syotoku = false;

        /// <summary>該当免許区分情報が「大二輪」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_dainirin = false;

        /// <summary>該当免許区分情報が「普二輪」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_futsunirin = false;

        /// <summary>該当免許区分情報が「原付  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_gentsuki = false;

        /// <summary>該当免許区分情報が「けん引」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_kenin = false;

        /// <summary>該当免許種別情報が「大型２種  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_dai2syu = false;

        /// <summary>該当免許種別情報が「中型２種  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_tyu2syu = false;

        /// <summary>該当免許種別情報が「普通２種  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_futsu2syu = false;

        /// <summary>該当免許種別情報が「大特２種  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_daitoku2syu = false;

        /// <summary>該当免許種別情報が「けん引２種」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_kenin2syu = false;

        /// <summary>該当免許種別情報が「その他    」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected bool _isLicKubun_hoka = false;

        /// <summary>該当免許種別情報が「予備1  」判定用  </summary>
        protected bool _isLicKubun_yobi1 = false;

        /// <summary>該当免許種別情報が「予備2  」判定用  </summary>
        protected bool _isLicKubun_yobi2 = false;

        /// <summary>該当免許種別情報が「予備3  」判定用  </summary>
        protected bool _isLicKubun_yobi3 = false;

        /// <summary>免許区分「大型  」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_dai =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「中型  」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_tyu =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「準中型」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_zyuntyu =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「普通  」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_futsu =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「大特  」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_daitoku =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「小特  」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_syotoku =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「大二輪」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_dainirin =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「普二輪」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_futsunirin =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「原付  」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_gentsuki =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「けん引」の交付日            </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_kenin =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「大型２種  」の交付日        </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_dai2syu =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「中型２種  」の交付日        </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_tyu2syu =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「普通２種  」の交付日        </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_futsu2syu =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「大特２種  」の交付日        </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_daitoku2syu =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「けん引２種」の交付日        </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_kenin2syu =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「その他    」の交付日        </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_hoka =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>初回登録日時</summary>
        ///<remarks>2008.07.07 add 新規作成</remarks>
        protected DateTime _user_registDateTime =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>最終編集日</summary>
        /// <remarks>2008.07.07 add 新規作成</remarks>
        /// <remarks>2008.07.11 名称変更(_user_editDate⇒_user_editDateTime)</remarks>
        protected DateTime _user_editDateTime =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>編集日時（EXE用）</summary>
        /// <remarks>2008.07.07 add 新規作成</remarks>
        /// <remarks>2008.07.08 name change(_update_date⇒_user_editDate)</remarks>
        /// <remarks>2008.07.14 名称変更(_user_editDate⇒_edit_datetime)</remarks>
        protected DateTime _edit_datetime =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許その音PIN暗号キー</summary>
        /// <remarks>2008.07.25 add 新規作成</remarks>
        protected string _lic_pin2 = "";

        /// <summary>免許区分「予備1  」の交付日            </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_yobi1 =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「予備2  」の交付日            </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_yobi2 =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>免許区分「予備3  」の交付日            </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        protected DateTime _getDateLicKubun_yobi3 =
            VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>画像ファイル名(免許証) 管理DBに登録されているファイル名を保持               </summary>
        /// <remarks>フルパスでシステムドライブのファイルパス取得時に使用できるが、            </remarks>
        /// <remarks>再インストール時等で管理DBのファイルパスが変わる可能性があるため、            </remarks>
        /// <remarks>管理DBから取得したファイル名を保持して、データ同期時に使用。                </remarks>
        /// <remarks>2008.08.07 add 新規作成                                                    </remarks>
        protected string _lic_picFileName = "";

        /// <summary>本籍情報  </summary>
        /// <remarks>PCの初回起動時に印刷メニュー内で個別に設定した本籍情報が管理ドライブに登録されるケースがあるため、</remarks>
        /// <remarks>管理~システム間のデータ同期時に共通Objectを参照する方向へ修正。</remarks>
        /// <remarks>2008.09.10 add 新規作成</remarks>
        protected string _lic_honseki = "";

        /// <summary>GUID   </summary>
        /// <remarks>これは情報取得時に得られるため、ドライブ作製時も取得するのみ(可変しない情報のため)</remarks>
        /// <remarks>2008.09.12 add 新規作成</remarks>
        protected string _guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;

        /// <summary>システムドライブ情報変更ファイル「CD名」               </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,           </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし                </remarks>
        /// <remarks>2008.09.14 add 新規作成                                            </remarks>
        protected bool _isLicChange_name = false;

        /// <summary>システムドライブ情報変更ファイル「住所」                　</summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」以外のバイナリ情報に使用     </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし                       </remarks>
        /// <remarks>2008.08.30 add 新規作成                                                   </remarks>
        protected bool _isLicChange_address = false;

        /// <summary>システムドライブ情報変更ファイル「条件」　                                </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                  </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし                       </remarks>
        /// <remarks>2008.08.30 add 新規作成                                                   </remarks>
        protected bool _isLicChange_conditions = false;

        /// <summary>システムドライブ情報変更ファイル「条件解除」 　                           </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                  </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし                       </remarks>
        /// <remarks>2008.08.30 add 新規作成                                                   </remarks>
        protected bool _isLicChange_conditionsCancel = false;

        /// <summary>システムドライブ情報変更ファイル「備考」         　                        </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                  </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし                       </remarks>
        /// <remarks>2008.08.30 add 新規作成                                                   </remarks>
        protected bool _isLicChange_biko = false;

        /// <summary>システムドライブ情報変更ファイル「予備」            　                     </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                  </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし                       </remarks>
        /// <remarks>2008.09.04 add 新規作成                                                   </remarks>
        protected bool _isLicChange_yobi = false;

        /// <summary>システムドライブ情報変更ファイル「本籍情報」            　                     </summary>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし                       </remarks>
        /// <remarks>2008.09.08 add 新規作成                                                   </remarks>
        protected bool _isLicChange_honseki = false;
        #endregion

        #region プロパティ管理

        /// <summary>終身会員の撒布、一時的DB保存用、LicenceObjectのデフォルト値がFALSEであることから</summary>
        public virtual bool isMenber_life
        {
            get { return _isMenber_life; }
            set { _isMenber_life = value; }
        }

        /// <summary>誕生日  </summary>
        public virtual DateTime lic_birthday
        {
            get { return _lic_birthday; }
            set { _lic_birthday = value; }
        }

        /// <summary>条件1 </summary>
        public virtual string lic_conditions1
        {
            get { return _lic_conditions1; }
            set { _lic_conditions1 = value; }
        }

        /// <summary>条件2 </summary>
        public virtual string lic_conditions2
        {
            get { return _lic_conditions2; }
            set { _lic_conditions2 = value; }
        }

        /// <summary>条件3  </summary>
        public virtual string lic_conditions3
        {
            get { return _lic_conditions3; }
            set { _lic_conditions3 = value; }
        }

        /// <summary>条件4  </summary>
        public virtual string lic_conditions4
        {
            get { return _lic_conditions4; }
            set { _lic_conditions4 = value; }
        }

        /// <summary>住所  </summary>
        public virtual string lic_address
        {
            get { return _lic_address; }
            set { _lic_address = value; }
        }

        /// <summary>「変更不可」指定がONか判定  </summary>
        /// <remarks>2008.07.30 add 新規作成</remarks>
        public virtual bool isLicData_notEdit
        {
            get { return _isLicData_notEdit; }
            set { _isLicData_notEdit = value; }
        }

        /// <summary>該当免許区分情報が「大型  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_dai
        {
            get { return _isLicKubun_dai; }
            set { _isLicKubun_dai = value; }
        }

        /// <summary>該当免許区分情報が「中型  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_tyu
        {
            get { return _isLicKubun_tyu; }
            set { _isLicKubun_tyu = value; }
        }

        /// <summary>該当免許区分情報が「準中型」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_zyuntyu
        {
            get { return _isLicKubun_zyuntyu; }
            set { _isLicKubun_zyuntyu = value; }
        }

        /// <summary>該当免許区分情報が「普通  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_futsu
        {
            get { return _isLicKubun_futsu; }
            set { _isLicKubun_futsu = value; }
        }

        /// <summary>該当免許区分情報が「大特  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_daitoku
        {
            get { return _isLicKubun_daitoku; }
            set { _isLicKubun_daitoku = value; }
        }

        /// <summary>該当免許区分情報が「小特  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_syotoku
        {
            get { return _isLicKubun_syotoku; }
            set { _isLicKubun_syotoku = value; }
        }

        /// <summary>該当免許区分情報が「大二輪」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_dainirin
        {
            get { return _isLicKubun_dainirin; }
            set { _isLicKubun_dainirin = value; }
        }

        /// <summary>該当免許区分情報が「普二輪」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_futsunirin
        {
            get { return _isLicKubun_futsunirin; }
            set { _isLicKubun_futsunirin = value; }
        }

        /// <summary>該当免許区分情報が「原付  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_gentsuki
        {
            get { return _isLicKubun_gentsuki; }
            set { _isLicKubun_gentsuki = value; }
        }

        /// <summary>該当免許区分情報が「けん引」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_kenin
        {
            get { return _isLicKubun_kenin; }
            set { _isLicKubun_kenin = value; }
        }

        /// <summary>該当免許種別情報が「大型２種  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_dai2syu
        {
            get { return _isLicKubun_dai2syu; }
            set { _isLicKubun_dai2syu = value; }
        }

        /// <summary>該当免許種別情報が「中型２種  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_tyu2syu
        {
            get { return _isLicKubun_tyu2syu; }
            set { _isLicKubun_tyu2syu = value; }
        }

        /// <summary>該当免許種別情報が「普通２種  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_futsu2syu
        {
            get { return _isLicKubun_futsu2syu; }
            set { _isLicKubun_futsu2syu = value; }
        }

        /// <summary>該当免許種別情報が「大特２種  」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_daitoku2syu
        {
            get { return _isLicKubun_daitoku2syu; }
            set { _isLicKubun_daitoku2syu = value; }
        }

        /// <summary>該当免許種別情報が「けん引２種」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_kenin2syu
        {
            get { return _isLicKubun_kenin2syu; }
            set { _isLicKubun_kenin2syu = value; }
        }

        /// <summary>該当免許種別情報が「その他    」判定用  </summary>
        /// <remarks>2008.06.11 add 新規作成</remarks>
        public virtual bool isLicKubun_hoka
        {
            get { return _isLicKubun_hoka; }
            set { _isLicKubun_hoka = value; }
        }

        /// <summary>免許区分「大型  」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_dai
        {
            // The getter returns only the date part while the setter stores the full value, so the
            // time is kept but never read back. For example, a stored 2008-06-11 14:30 reads as
            // 2008-06-11 00:00.
            get { return _getDateLicKubun_dai.Date; }
            set { _getDateLicKubun_dai = value; }
        }

        /// <summary>免許区分「中型  」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_tyu
        {
            get { return _getDateLicKubun_tyu.Date; }
            set { _getDateLicKubun_tyu = value; }
        }

        /// <summary>免許区分「準中型」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_zyuntyu
        {
            get { return _getDateLicKubun_zyuntyu.Date; }
            set { _getDateLicKubun_zyuntyu = value; }
        }

        /// <summary>免許区分「普通  」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_futsu
        {
            get { return _getDateLicKubun_futsu.Date; }
            set { _getDateLicKubun_futsu = value; }
        }

        /// <summary>免許区分「大特  」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_daitoku
        {
            get { return _getDateLicKubun_daitoku.Date; }
            set { _getDateLicKubun_daitoku = value; }
        }

        /// <summary>免許区分「小特  」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_syotoku
        {
            get { return _getDateLicKubun_syotoku.Date; }
            set { _getDateLicKubun_syotoku = value; }
        }

        /// <summary>免許区分「大二輪」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_dainirin
        {
            get { return _getDateLicKubun_dainirin.Date; }
            set { _getDateLicKubun_dainirin = value; }
        }

        /// <summary>免許区分「普二輪」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_futsunirin
        {
            get { return _getDateLicKubun_futsunirin.Date; }
            set { _getDateLicKubun_futsunirin = value; }
        }

        /// <summary>免許区分「原付  」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_gentsuki
        {
            get { return _getDateLicKubun_gentsuki.Date; }
            set { _getDateLicKubun_gentsuki = value; }
        }

        /// <summary>免許区分「けん引」の交付日            </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_kenin
        {
            get { return _getDateLicKubun_kenin.Date; }
            set { _getDateLicKubun_kenin = value; }
        }

        /// <summary>免許区分「大型２種  」の交付日        </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_dai2syu
        {
            get { return _getDateLicKubun_dai2syu.Date; }
            set { _getDateLicKubun_dai2syu = value; }
        }

        /// <summary>免許区分「中型２種  」の交付日        </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_tyu2syu
        {
            get { return _getDateLicKubun_tyu2syu.Date; }
            set { _getDateLicKubun_tyu2syu = value; }
        }

        /// <summary>免許区分「普通２種  」の交付日        </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_futsu2syu
        {
            get { return _getDateLicKubun_futsu2syu.Date; }
            set { _getDateLicKubun_futsu2syu = value; }
        }

        /// <summary>免許区分「大特２種  」の交付日        </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_daitoku2syu
        {
            get { return _getDateLicKubun_daitoku2syu.Date; }
            set { _getDateLicKubun_daitoku2syu = value; }
        }

        /// <summary>免許区分「けん引２種」の交付日        </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_kenin2syu
        {
            get { return _getDateLicKubun_kenin2syu.Date; }
            set { _getDateLicKubun_kenin2syu = value; }
        }

        /// <summary>免許区分「その他    」の交付日        </summary>
        /// <remarks>2008.06.11 modify 値をDate型に変更</remarks>
        public virtual DateTime getDateLicKubun_hoka
        {
            get { return _getDateLicKubun_hoka.Date; }
            set { _getDateLicKubun_hoka = value; }
        }

        /// <summary>初回登録日時</summary>
        /// <remarks>2008.07.07 add 新規作成</remarks>
        public virtual DateTime user_registDateTime
        {
            get { return _user_registDateTime; }
            set { _user_registDateTime = value; }
        }

        /// <summary>最終編集日</summary>
        /// <remarks>2008.07.07 add 新規作成</remarks>
        /// <remarks>2008.07.11 名称変更(user_editDate⇒user_editDateTime)</remarks>
        public virtual DateTime user_editDateTime
        {
            get { return _user_editDateTime; }
            set { _user_editDateTime = value; }
        }

        /// <summary>編集日時（EXE用）</summary>
        /// <remarks>2008.07.07 add 新規作成</remarks>
        /// <remarks>2008.07.08 name change(_update_date⇒_user_editDate)</remarks>
        /// <remarks>2008.07.14 名称変更(user_editDate⇒edit_datetime)</remarks>
        public virtual DateTime edit_datetime
        {
            get { return _edit_datetime; }
            set { _edit_datetime = value; }
        }

        /// <summary>復号化した免許その音PIN</summary>
        /// <remarks>DBに保存してある暗号化された免許その音PINをAES暗号方式で復号化して返却する</remarks>
        /// <remarks>2008.07.25 add 新規作成</remarks>
        public virtual string lic_pin1_Decrypt
        {
            // The key is built fresh on every read from a fixed prefix, a fixed part, then
            // member_id_spAdd and company_cd_spAdd, in that order. Changing the member or company
            // values changes the key, so the stored lic_pin1 must be read with the same pair it
            // was encrypted under.
            get
            {
                // This starts empty, so the getter returns whatever DecryptString leaves in the
                // ref argument, which is the empty string if it never assigns it.
                string r_ret = "";
                string iv = "<AES_KEY_PREFIX>";
                AESEncryption cAES_dec = new AESEncryption();
                // The variable named iv is used only as the start of the key string here. It is
                // not passed as a separate argument.
                cAES_dec.DecryptString(
                    this.lic_pin1,
                    iv + "<AES_KEY_PIN1>" + this.member_id_spAdd + this.company_cd_spAdd,
                    ref r_ret);

                return r_ret;
            }
        }

        /// <summary>GUID</summary>
        /// <remarks>これは情報取得時に得られるため、ドライブ作製時も取得するのみ(可変しない情報のため)</remarks>
        /// <remarks>2008.09.12 add 新規作成</remarks>
        public virtual string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>免許その音PIN2</summary>
        /// <remarks>画像PINの暗号カギにも使用</remarks>
        /// <remarks>2008.07.25 add 新規作成</remarks>
        public virtual string lic_pin2
        {
            get { return _lic_pin2; }
            set { _lic_pin2 = value; }
        }

        /// <summary>該当免許種別情報が「予備1  」判定用  </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        public virtual bool isLicKubun_yobi1
        {
            get { return _isLicKubun_yobi1; }
            set { _isLicKubun_yobi1 = value; }
        }

        /// <summary>該当免許種別情報が「予備2  」判定用  </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        public virtual bool isLicKubun_yobi2
        {
            get { return _isLicKubun_yobi2; }
            set { _isLicKubun_yobi2 = value; }
        }

        /// <summary>該当免許種別情報が「予備3  」判定用  </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        public virtual bool isLicKubun_yobi3
        {
            get { return _isLicKubun_yobi3; }
            set { _isLicKubun_yobi3 = value; }
        }

        /// <summary>免許区分「予備1 」　の交付日            </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        public virtual DateTime getDateLicKubun_yobi1
        {
            // Like the other issue dates, this reads back with the time cut off, and the field
            // keeps whatever time was set.
            get { return _getDateLicKubun_yobi1.Date; }
            set { _getDateLicKubun_yobi1 = value; }
        }

        /// <summary>免許区分「予備2 」　の交付日            </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        public virtual DateTime getDateLicKubun_yobi2
        {
            get { return _getDateLicKubun_yobi2.Date; }
            set { _getDateLicKubun_yobi2 = value; }
        }

        /// <summary>免許区分「予備3 」　の交付日            </summary>
        /// <remarks>2008.07.28 add 新規作成</remarks>
        public virtual DateTime getDateLicKubun_yobi3
        {
            get { return _getDateLicKubun_yobi3.Date; }
            set { _getDateLicKubun_yobi3 = value; }
        }

        /// <summary>画像ファイル名(免許証) 管理DBに登録されているファイル名を保持               </summary>
        /// <remarks>フルパスでシステムドライブのファイルパス取得時に使用できるが、            </remarks>
        /// <remarks>再インストール時等で管理DBのファイルパスが変わる可能性があるため、            </remarks>
        /// <remarks>管理DBから取得したファイル名を保持して、データ同期時に使用。                </remarks>
        /// <remarks>2008.08.07 add 新規作成                                                    </remarks>
        public virtual string lic_picFileName
        {
            get { return _lic_picFileName; }
            set { _lic_picFileName = value; }
        }

        /// <summary>本籍情報  </summary>
        /// <remarks>PCの初回起動時に印刷メニュー内で個別に設定した本籍情報が管理ドライブに登録されるケースがあるため、</remarks>
        /// <remarks>管理~システム間のデータ同期時に共通Objectを参照する方向へ修正。</remarks>
        /// <remarks>2008.09.10 add 新規作成</remarks>
        public virtual string lic_honseki
        {
            get { return _lic_honseki; }
            set { _lic_honseki = value; }
        }

        #region ドライブ変更ファイルプロパティ

        /// <summary>システムドライブ情報変更ファイル「CD名」               </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用       </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし</remarks>
        /// <remarks>2008.09.14 add 新規作成</remarks>
        public virtual bool isLicChange_name
        {
            get { return _isLicChange_name; }
            set { _isLicChange_name = value; }
        }

        /// <summary>システムドライブ情報変更ファイル「住所」                　                </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」以外のバイナリ情報に使用       </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし</remarks>
        /// <remarks>2008.08.30 add 新規作成</remarks>
        public virtual bool isLicChange_address
        {
            get { return _isLicChange_address; }
            set { _isLicChange_address = value; }
        }

        /// <summary>システムドライブ情報変更ファイル「条件」　                              </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                 </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし</remarks>
        /// <remarks>2008.08.30 add 新規作成</remarks>
        public virtual bool isLicChange_conditions
        {
            get { return _isLicChange_conditions; }
            set { _isLicChange_conditions = value; }
        }

        /// <summary>システムドライブ情報変更ファイル「条件解除」 　                         </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                 </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし</remarks>
        /// <remarks>2008.08.30 add 新規作成</remarks>
        public virtual bool isLicChange_conditionsCancel
        {
            get { return _isLicChange_conditionsCancel; }
            set { _isLicChange_conditionsCancel = value; }
        }

        /// <summary>システムドライブ情報変更ファイル「備考」         　                      </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                 </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし</remarks>
        /// <remarks>2008.08.30 add 新規作成</remarks>
        public virtual bool isLicChange_biko
        {
            get { return _isLicChange_biko; }
            set { _isLicChange_biko = value; }
        }

        /// <summary>システムドライブ情報変更ファイル「予備」            　                   </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                 </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし</remarks>
        /// <remarks>2008.09.04 add 新規作成</remarks>
        public virtual bool isLicChange_yobi
        {
            get { return _isLicChange_yobi; }
            set { ; }
        }

        /// <summary>システムドライブ情報変更ファイル「本籍情報」            　                   </summary>
        /// <remarks>システムドライブ情報の「氏名,住所,条件,備考」情報に使用,                 </remarks>
        /// <remarks>IniFileにてのみ保持のため、DB値更新処理には使用なし</remarks>
        /// <remarks>2008.09.08 add 新規作成</remarks>
        public virtual bool isLicChange_honseki
        {
            get { return _isLicChange_honseki; }
            set { ; }
        }
        #endregion
        #endregion

        /// <summary>
        /// This always builds a LicenceObject, whatever the runtime type of this instance, so
        /// fields added in subclasses are not carried over.
        /// </summary>
        public virtual object Clone()
        {
            // The guid is not copied. The new object keeps the value its field initializer reads
            // from the global system drive setting when it is constructed.
            LicenceObject r_ret = new LicenceObject();
            // The base-class fields are read directly, except isLic_freeTyofuku, which is read
            // through its property.
            r_ret.member_id = this._member_id;
            r_ret.lic_pin1 = this._lic_pin1;
            r_ret.lic_getDate = this._lic_getDate;
            r_ret.lic_limDate = this._lic_limDate;
            r_ret.lic_no = this._lic_no;
            r_ret.isLicAbnormal = this._isLicAbnormal;
            r_ret.isLic_freeTyofuku = this.isLic_freeTyofuku;
            r_ret.company_cd = this._company_cd;
            r_ret.startWay_cd = this._startWay_cd;

            r_ret.isMenber_life = this._isMenber_life;
            r_ret.lic_birthday = this._lic_birthday;
            r_ret.lic_conditions1 = this._lic_conditions1;
            r_ret.lic_conditions2 = this._lic_conditions2;
            r_ret.lic_conditions3 = this._lic_conditions3;
            r_ret.lic_conditions4 = this._lic_conditions4;
            r_ret.lic_address = this._lic_address;
            r_ret.isLicData_notEdit = this._isLicData_notEdit;
            // isLicAbnormal is assigned a second time here through the property, after the field
            // copy above. Both assignments leave the same value.
            r_ret.isLicAbnormal = this.isLicAbnormal;
            r_ret.isLicKubun_dai = this._isLicKubun_dai;
            r_ret.isLicKubun_tyu = this._isLicKubun_tyu;
            r_ret.isLicKubun_zyuntyu = this._isLicKubun_zyuntyu;
            r_ret.isLicKubun_futsu = this._isLicKubun_futsu;
            r_ret.isLicKubun_daitoku = this._isLicKubun_daitoku;
            r_ret.isLicKubun_syotoku = this._isLicKubun_syotoku;
            r_ret.isLicKubun_dainirin = this._isLicKubun_dainirin;
            r_ret.isLicKubun_futsunirin = this._isLicKubun_futsunirin;
            r_ret.isLicKubun_gentsuki = this._isLicKubun_gentsuki;
            r_ret.isLicKubun_kenin = this._isLicKubun_kenin;
            r_ret.isLicKubun_dai2syu = this._isLicKubun_dai2syu;
            r_ret.isLicKubun_tyu2syu = this._isLicKubun_tyu2syu;
            r_ret.isLicKubun_futsu2syu = this._isLicKubun_futsu2syu;
            r_ret.isLicKubun_daitoku2syu = this._isLicKubun_daitoku2syu;
            r_ret.isLicKubun_kenin2syu = this._isLicKubun_kenin2syu;
            r_ret.isLicKubun_hoka = this._isLicKubun_hoka;
            // The raw fields are copied, so any time of day in the source travels with them. The
            // getters on the copy still cut it off to the date.
            r_ret.getDateLicKubun_dai = this._getDateLicKubun_dai;
            r_ret.getDateLicKubun_tyu = this._getDateLicKubun_tyu;
            r_ret.getDateLicKubun_zyuntyu = this._getDateLicKubun_zyuntyu;
            r_ret.getDateLicKubun_futsu = this._getDateLicKubun_futsu;
            r_ret.getDateLicKubun_daitoku = this._getDateLicKubun_daitoku;
            r_ret.getDateLicKubun_syotoku = this._getDateLicKubun_syotoku;
            r_ret.getDateLicKubun_dainirin = this._getDateLicKubun_dainirin;
            r_ret.getDateLicKubun_futsunirin = this._getDateLicKubun_futsunirin;
            r_ret.getDateLicKubun_gentsuki = this._getDateLicKubun_gentsuki;
            r_ret.getDateLicKubun_kenin = this._getDateLicKubun_kenin;
            r_ret.getDateLicKubun_dai2syu = this._getDateLicKubun_dai2syu;
            r_ret.getDateLicKubun_tyu2syu = this._getDateLicKubun_tyu2syu;
            r_ret.getDateLicKubun_futsu2syu = this._getDateLicKubun_futsu2syu;
            r_ret.getDateLicKubun_daitoku2syu = this._getDateLicKubun_daitoku2syu;
            r_ret.getDateLicKubun_kenin2syu = this._getDateLicKubun_kenin2syu;
            r_ret.getDateLicKubun_hoka = this._getDateLicKubun_hoka;
            r_ret.user_registDateTime = this._user_registDateTime;
            r_ret.user_editDateTime = this._user_editDateTime;
            r_ret.edit_datetime = this._edit_datetime;
            r_ret.lic_pin2 = this._lic_pin2;
            r_ret.isLicKubun_yobi1 = this._isLicKubun_yobi1;
            r_ret.isLicKubun_yobi2 = this._isLicKubun_yobi2;
            r_ret.isLicKubun_yobi3 = this._isLicKubun_yobi3;
            r_ret.getDateLicKubun_yobi1 = this._getDateLicKubun_yobi1;
            r_ret.getDateLicKubun_yobi2 = this._getDateLicKubun_yobi2;
            r_ret.getDateLicKubun_yobi3 = this._getDateLicKubun_yobi3;
            r_ret.lic_picFileName = this._lic_picFileName;
            r_ret.lic_honseki = this._lic_honseki;
            r_ret.isLicChange_name = this._isLicChange_name;
            r_ret.isLicChange_address = this._isLicChange_address;
            r_ret.isLicChange_conditions = this._isLicChange_conditions;
            r_ret.isLicChange_conditionsCancel = this._isLicChange_conditionsCancel;
            r_ret.isLicChange_biko = this._isLicChange_biko;
            // This assignment goes through the property setter. The value the copy ends up holding
            // depends on that setter.
            r_ret.isLicChange_yobi = this._isLicChange_yobi;
            r_ret.isLicChange_honseki = this._isLicChange_honseki;
            return r_ret;
        }
    }
    /// <summary>免許情報オブジェクト連関クラス</summary>
    public class LicenceObject : LicenceObject_Base
    {
    }
    /// <summary>免許情報管理ジェクトセッティングユーティリティ</summary>
    public static class MemberObjectSetting
    {
        /// <summary>免許区分の最大格納数</summary>
        public static int licKubun_strMaxNum;

        /// <summary>条件の文字数</summary>
        public static int licKubunConditionsStrLen;

        /// <summary>初期化</summary>
        static MemberObjectSetting()
        {
        }
    }

}
