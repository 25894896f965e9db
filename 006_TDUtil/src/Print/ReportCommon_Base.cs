/*
 * Base for spreadsheet-template reports built with the CellReport component: a subclass supplies
 * the template path, fills the detail rows and handles preview, and this class does the rest.
 * ReportPrint calls Init, which checks the output settings, opens the template once to read the
 * header, body and footer ranges from A2, B2 and C2 of the settings sheet, and then closes it.
 * ListEdit runs next; then a second CellReport, kept in _cellReport1, lays out the format sheet,
 * calls ReportBody and sends the output according to OutputType. When a check fails, the method
 * logs, records a message number for GetLastMsgObj and returns false. The helpers at the end
 * convert between A1-style cell text and numbers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using VeltaRel;
using VeltaRel.FileIO;
using VeltaRel.Global;
using AdvanceSoftware.VBReport8;
using BorderStyle = AdvanceSoftware.VBReport8.BorderStyle;

namespace TDUtil.Print
{
    public abstract class ReportCommon_Base
    {
        protected SystemLogClass SystemLog = new SystemLogClass();

        //MsgObject用
        protected MsgObject _lastMsgObj = new MsgObject();


        //設定値格納用の変数
        protected string _formatFileName = "";
        /// <summary>
        /// ReportPrint lays out this sheet; Init reads the three range settings from
        /// _initSheetName.
        /// </summary>
        protected string _formatSheetName = "出力フォーマット"; 
        protected string _initSheetName = "設定";
        /// <summary>
        /// Range strings such as A5:H8, upper-cased and filled by GetConfig during Init;
        /// ReportPrint passes them to Section.Header, Detail and Footer.
        /// </summary>
        protected string _header = "";
        protected string _body = "";
        protected string _footer = "";

        /// <summary>
        /// Defaults: true is passed to Section.ReportToFill, and output type 1 means preview.
        /// </summary>
        protected bool _reportFill = true;
        /// <summary>
        /// 1 is preview, 2 print, 3 PDF and 4 Excel; Init rejects any other value, and 3 and 4 also
        /// need OutputFileName.
        /// </summary>
        protected int _outputType = 1;
        protected string _outputFileName = "";

        /// <summary>
        /// The report for the current ReportPrint run; an earlier run's report is disposed before
        /// it is replaced, and the Detail*, NewPage*, EndPage* and line helpers all check tags
        /// through it.
        /// </summary>
        protected CellReport _cellReport1;
        /// <summary>
        /// Created from _body during ReportPrint, so the Detail* helpers only work once ReportBody
        /// is running.
        /// </summary>
        protected SectionDetail _detail;

        /// <summary>
        /// Passed to Section.MaxDetailCount before the detail section is created.
        /// </summary>
        protected int _maxDetail;
        
        Rectangle _owner;
        /// <summary>
        /// ReportPrint shows the splash window when this is 100 or more.
        /// </summary>
        int _dataCount;
        
        public Rectangle Owner
        {
	        get { return _owner ;}
	        set { _owner = value ;}
        }

        public int DataCount
        {
            get { return _dataCount; }
            set { _dataCount = value; }
        }

        public int MaxDetail
        {
	        get { return _maxDetail ;}
	        set { _maxDetail = value ;}
        }

        public bool ReportFill
        {
	        get { return _reportFill; }
	        set { _reportFill = value ;}
        }

        public int OutputType
        {
	        get { return _outputType ;}
	        set { _outputType = value ;}
        }

        public string OutputFileName
        {
	        get { return _outputFileName ;}
	        set { _outputFileName = value ;}
        }
        
        //抽象メソッド(具象クラスでフォーマットファイルのファイル名を返す)
        protected abstract string GetFormatFile();

        //抽象メソッド(ボディ部の出力処理)
        protected abstract void ReportBody();

        //抽象メソッド(帳票の出力先にプレビューを設定したときの処理)
        protected abstract void OutputPreview(bool isVertical = true); 
        
        //初期化処理
        protected virtual bool Init()
        {
            // Checks the settings and reads the range configuration using a report that is thrown
            // away afterwards; a failed step returns false with the message already set, and when
            // ReportErrorCheck reports an error it has already disposed the report.
            SystemLog.Debug(24010011);
            bool ret = false;

            //パラメータのチェック
            if (_outputType < 1 || _outputType > 4)
            {
                //出力タイプが指定外
                SystemLog.ErrorFormat(24005064, _outputType);
                // For example, OutputType 0 or 5 stops here with the generic failure message.
                this.SetLastMsgObj(24002015);                //処理に失敗しました
                return ret;
            }
            if (_outputType.Equals(3) || _outputType.Equals(4))
            {
                // Only an empty name is rejected; the path itself isn't checked here.
                if (_outputFileName.Equals(""))
                {
                    //ファイル出力だが、ファイル名が未設定
                    SystemLog.Error(24005074);
                    this.SetLastMsgObj(24002015);                //処理に失敗しました
                    return ret;
                }
            }
            // The subclass supplies the template path; if the file is missing, its name becomes
            // the message word.
            _formatFileName = GetFormatFile();
            if (!File.Exists(_formatFileName))
            {
                //帳票フォーマットが見つからない
                SystemLog.ErrorFormat(24005024, _formatFileName);
                this.SetLastMsgObj(24002025,new string[1]{ _formatFileName});      //帳票フォーマットの読込に失敗しました
                return ret;
            }

            // This report is only used to read settings; ReportPrint builds a new one for output.
            CellReport cellReport1 = new CellReport();
            cellReport1.FileName = _formatFileName;

            //エラーチェック
            if (!ReportErrorCheck(cellReport1)) { return ret; }

            //帳票処理開始
            cellReport1.Report.Start();

            //エラーチェック
            if (!ReportErrorCheck(cellReport1)) { return ret; }
            
            //Reportファイルを開く
            cellReport1.Report.File();

            //エラーチェック
            if (!ReportErrorCheck(cellReport1)) { return ret; }

            //設定シートの編集開始
            cellReport1.Section.Start(_initSheetName, false);

            //エラーチェック
            if (!ReportErrorCheck(cellReport1)) { return ret; }
            
            //設定値取得
            if (!GetConfig(cellReport1))
            {
                // A GetConfig failure is not a report error, so ReportErrorCheck has not disposed
                // the report, and it is released here.
                cellReport1.Dispose();
                return ret;
            }

            //設定シートの編集終了
            cellReport1.Section.End();
            
            //エラーチェック
            if (!ReportErrorCheck(cellReport1)) { return ret; }

            //帳票処理終了
            cellReport1.Report.End();

            //エラーチェック
            if (!ReportErrorCheck(cellReport1)) { return ret; }
            
            cellReport1.Dispose();

            ret = true;
            SystemLog.Debug(24010021);
            return ret;
        }

        //帳票印刷処理
        protected virtual bool ReportPrint(bool isVertical = true)
        {
            // Runs the whole report: Init, ListEdit, then layout on a new _cellReport1, then
            // output. It returns true only if every step and the final check pass; isVertical is
            // used only by OutputPreview.
            SystemLog.Debug(24011011);
            bool ret = false;

            //初期化処理
            if (!Init())
            {
                // Init leaves no report open on any of its paths, and it has already logged and
                // set the message.
                return ret;
            }

            //リスト編集
            if(!ListEdit())
            {
                return ret;
            }

            //cellReport1のDispose
            if (_cellReport1 != null)
            {
                // Releases the report from an earlier run before creating a new one.
                _cellReport1.Dispose();
            }

            _cellReport1 = new CellReport();

            //改ページイベントにメソッドを設定する
            _cellReport1.SectionNewPage += new SectionNewPageEventHandler(ReportNewPage);
            // Both handlers do nothing here; subclasses override them and write through
            // NewPageSet* and EndPageSetString.
            _cellReport1.SectionEndPage += new SectionEndPageEventHandler(ReportEndPage);

            //フォーマットファイル名を設定する
            _cellReport1.FileName = _formatFileName;

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }
            
            //帳票処理開始
            _cellReport1.Report.Start();

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //Reportファイルを開く
            _cellReport1.Report.File();

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //プログレスフォーム表示
            Form_Splash form_Splash = new Form_Splash();
            // The splash is always created but only shown for 100 rows or more; with DataCount 99
            // no window appears, yet the finally block still closes and disposes it.
            if (DataCount >= 100)
            {
                form_Splash.Owner = Owner;
                form_Splash.Show();
                // DoEvents lets the splash paint before the long layout work blocks this thread.
                Application.DoEvents();
            }                        

            // Every early return inside this try still passes through finally, so the splash is
            // closed even when the layout fails.
            try
            {
            //初期化関数で取得した値を設定する
            _cellReport1.Section.Start(_formatSheetName,false);
                        
            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //ヘッダー部編集
            _cellReport1.Section.Header(_header);

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //フッター部編集
            _cellReport1.Section.Footer(_footer);

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //scalemodeの編集
            _cellReport1.ScaleMode = ScaleMode.ReportScaleCell;

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }
            
            //空白フォーム使用フラグの設定
            _cellReport1.Section.ReportToFill = _reportFill;                     

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //明細数の設定
            _cellReport1.Section.MaxDetailCount = _maxDetail; 

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //ボディ部編集
            _detail = _cellReport1.Section.Detail(_body);
            
            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }
            // The subclass fills rows here; the Detail* helpers write into the _detail that was
            // just created.
            ReportBody();
            
            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //帳票様式・一枚帳票終了
            _cellReport1.Section.End();
            
            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            }
            finally
            {
                //プログレスフォームを閉じる
                form_Splash.Close();
                form_Splash.Dispose();
            }

            //帳票処理終了
            _cellReport1.Report.End();

            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            //出力！
            switch (this._outputType)
            {
                // These four cases cover every value Init accepts.
                case 1:
                    OutputPreview(isVertical);
                    break;
                case 2:
                    OutputPrint();
                    break;
                case 3:
                    OutputPDF();
                    break;
                case 4:
                    OutputExcel();
                    break;
            }
            //エラーチェック
            if (!ReportErrorCheck(_cellReport1)) { return ret; }

            ret = true;
            SystemLog.Debug(24011021);
            return ret;
        }

        //設定値取得
        protected virtual bool GetConfig(CellReport report)
        {
            // Reads header, body and footer in that order and stops at the first invalid one, so
            // the fields after it keep their previous values.
            SystemLog.Debug(24012011);
            bool ret = false;

            //ヘッダー部の取得
            if (!GetHeaderConfig(report)) { return ret; }

            //ボディ部の取得
            if (!GetBodyConfig(report)) { return ret; }

            //フッター部の取得
            if (!GetFooterConfig(report)) { return ret; }

            ret = true;
            SystemLog.Debug(24012021);
            return ret;
        }

        //リスト編集
        protected virtual bool ListEdit()
        {
            // Runs after Init and before the output report is created; an override that returns
            // false makes ReportPrint return false with no report open.
            return true;
        }
        //改ページ時のイベント
        protected virtual void ReportNewPage(object sender, SectionNewPageEventArgs e)
        {

        }
         
        //ページフッター編集前イベント
        protected virtual void ReportEndPage(object sender, SectionEndPageEventArgs e)
        {

        }

        //帳票印刷
        protected virtual void OutputPrint()
        {
            // OutputType 2; sends the finished report to the printer.
            _cellReport1.Report.PrintOut();
        }

        //帳票PDF出力
        protected virtual void OutputPDF()
        {
            // OutputType 3; writes to OutputFileName, which Init required to be non-empty.
            _cellReport1.Report.SavePDF(_outputFileName);
        }

        //帳票Excel出力
        protected virtual void OutputExcel()
        {
            // OutputType 4; saved as ExcelVersion.ver2010 to OutputFileName.
            _cellReport1.Report.SaveAs(_outputFileName, ExcelVersion.ver2010);
        }

        //取得処理
        //ヘッダー部の取得
        protected virtual bool GetHeaderConfig(CellReport report)
        {
            // Reads A2 from the settings sheet, so a5:h8 becomes A5:H8; upper-casing matters
            // because GetRowCol accepts only A to Z.
            SystemLog.Debug(24013011);
            bool ret = false;

            //ヘッダー部開始セルと終了セルはA2に記述されている値
            _header = Convert.ToString(report.Cell("A2").Value).ToUpper();
            if (!CellsConfigCheck(_header, "ヘッダー部" ))
            {
                return ret;
            }
            ret = true;
            SystemLog.Debug(24013021);
            return ret;
        }

        //ボディ部の取得
        protected virtual bool GetBodyConfig(CellReport report)
        {
            // Same pattern as the header, read from B2, and used to create the detail section.
            SystemLog.Debug(24014011);
            bool ret = false;

            //ボディ部開始セルと終了セルはB2に記述されている値
            _body = Convert.ToString(report.Cell("B2").Value).ToUpper();
            if (!CellsConfigCheck(_body, "ボディ部"))
            {
                return ret;
            }
            ret = true;
            SystemLog.Debug(24014021);
            return ret;
        }

        //フッター部の取得
        protected virtual bool GetFooterConfig(CellReport report)
        {
            // Same pattern, read from C2, and used for Section.Footer.
            SystemLog.Debug(24015011);
            bool ret = false;

            //フッター部開始セルと終了セルはC2に記述されている値
            _footer = Convert.ToString(report.Cell("C2").Value).ToUpper();
            if (!CellsConfigCheck(_footer, "フッター部"))
            {
                return ret;
            }

            ret = true;
            SystemLog.Debug(24015021);
            return ret;
        }

        //明細にて、文字列を設定する
        protected virtual void DetailSetString(string strTagName, string strSetData)
        {
            // Writes only when _cellReport1.VarCheck returns true for the tag; otherwise the call
            // does nothing.
            if (_cellReport1.VarCheck(strTagName))
            {
                _detail.Cell(strTagName).Value = strSetData;
            }
        }

        //明細にて、画像を設定する
        protected virtual void DetailSetImage(string strTagName, Image _image)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                // Same guard; the image goes into the tag's detail cell with the fixed size
                // arguments given here.
                _detail.Cell(strTagName).Drawing.AddImage(_image,1000,500);
            }
        }

        //明細にて、文字色を設定する
        protected virtual void DetailSetFontColor(string strTagName, Color FontColor)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                _detail.Cell(strTagName).Attr.FontColor = FontColor;
            }
        }

        //明細にて、背景色を設定する
        protected virtual void DetailSetBackColor(string strTagName, Color BackColor)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                _detail.Cell(strTagName).Attr.BackColor = BackColor;
            }
        }

        //改ページにて、文字列を設定する
        protected virtual void NewPageSetString(SectionNewPageEventArgs e, string strTagName, string strSetData)
        {
            // For use inside a ReportNewPage override: writes into the new page's header through
            // the event arguments, with the same VarCheck guard.
            if (_cellReport1.VarCheck(strTagName))
            {
                e.Header.Cell(strTagName).Value = strSetData;
            }
        }

        //改ページにて、フォント色を設定する
        protected virtual void NewPageSetFontColor(SectionNewPageEventArgs e, string strTagName, Color FontColor)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                e.Header.Cell(strTagName).Attr.FontColor = FontColor;
            }
        }

        //改ページにて、背景色を設定する
        protected virtual void NewPageSetBackColor(SectionNewPageEventArgs e, string strTagName, Color BackColor)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                e.Header.Cell(strTagName).Attr.BackColor = BackColor;
            }
        }

        //外枠に罫線の設定を行う
        protected virtual void SetLineOuterFrame(string strTagName, int cx, int cy, BorderStyle line, Color BackColor)
        {
            // Draws a box around (cx+1) by (cy+1) cells offset from the tag; with cx 2 and cy 1,
            // top lines go on columns 0 to 2 of row 0, bottom lines on row 1, left lines on column
            // 0 and right lines on column 2. BackColor is the colour passed for every line.
            if (_cellReport1.VarCheck(strTagName))
            {
                for (int i = 0; i <= cx; i++)
                {
                    SetLineTop(strTagName, i, 0, line, BackColor);        //罫線（上）
                    SetLineBottom(strTagName, i, cy, line, BackColor);    //罫線（下）
                }
                for (int i = 0; i <= cy; i++)
                {
                    SetLineLeft(strTagName, 0, i, line, BackColor);       //罫線（左）
                    SetLineRight(strTagName, cx, i, line, BackColor);     //罫線（右）
                }
            }
        }       

        //罫線（上）の設定を行う
        protected virtual void SetLineTop(string strTagName, int cx, int cy, BorderStyle line, Color BackColor)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                // The offsets go to _cellReport1.Cell, not to _detail.
                _cellReport1.Cell(strTagName, cx, cy).Attr.LineTop(line, BackColor);
            }
        }

        //罫線（下）を設定する
        protected virtual void SetLineBottom(string strTagName, int cx, int cy, BorderStyle line, Color BackColor)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                _cellReport1.Cell(strTagName, cx, cy).Attr.LineBottom(line, BackColor);
            }
        }

        //罫線（左）を設定する
        protected virtual void SetLineLeft(string strTagName, int cx, int cy, BorderStyle line, Color BackColor)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                _cellReport1.Cell(strTagName, cx, cy).Attr.LineLeft(line, BackColor);
            }
        }

        //罫線（右）を設定する
        protected virtual void SetLineRight(string strTagName, int cx, int cy, BorderStyle line, Color BackColor)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                _cellReport1.Cell(strTagName, cx, cy).Attr.LineRight(line, BackColor);
            }
        }

        //フッターに文字列を設定する
        protected virtual void EndPageSetString(SectionEndPageEventArgs e, string strTagName, string strSetData)
        {
            if (_cellReport1.VarCheck(strTagName))
            {
                // For use inside a ReportEndPage override: writes into the page footer given by
                // the event arguments.
                e.Footer.Cell(strTagName).Value = strSetData;
            }
        }

        //エラーチェック
        protected virtual bool ReportErrorCheck(CellReport report)
        {
            // Returns true when the report shows no error. Otherwise it logs the library's message
            // with the template name, sets the generic failure message and disposes the report, so
            // a caller must stop using the report after a false result.
            bool ret = false;
            //エラーチェック
            if (report.ErrorNo != ErrorNo.None)
            {
                //レポートエラー
                SystemLog.ErrorFormat(24005014, report.ErrorMessage,_formatFileName );
                this.SetLastMsgObj(24002015);
                report.Dispose();
                return ret;
            }
            ret = true;
            return ret;
        }
        
        #region セル配置のチェック
        //指定したセルの配置チェック
        protected virtual bool CellsConfigCheck(string strCells, string strTagName)
        {
            // An empty range means the setting cell was blank, and a malformed range also logs the
            // bad text; both give the user the same message with the part name and the template.
            bool ret = false;
            if (strCells.Equals(""))
            {
                //終了行・開始行のタグが見つからない
                SystemLog.ErrorFormat(24005034, strTagName, _formatFileName);
                this.SetLastMsgObj(24002035,new string[2]{ strTagName, _formatFileName});
                return ret;
            }

            if (!CheckCells(strCells))
            {
                //指定したセルの配置にて、開始セル・終了セルの指定がおかしい
                SystemLog.ErrorFormat(24005044, strTagName, _formatFileName, strCells);
                this.SetLastMsgObj(24002035, new string[2] { strTagName, _formatFileName });
                return ret;
            }
            ret = true;
            return ret;
        }

        protected virtual bool CheckCells(string strCells)
        {
            // Needs exactly one colon and a start cell that is not below or to the right of the
            // end: A5:H8 passes (rows 5 ≤ 8, columns 1 ≤ 8), while H8:A5, A5 on its own and
            // A5:H8:J9 fail.
            bool ret = false;
            int colSRow = 0, colSCol = 0, colERow = 0, colECol = 0;

            string[] strArr = strCells.Split(':');
            if (strArr.Length.Equals(2) && GetRowCol(strArr[0], ref colSRow, ref colSCol)
                && GetRowCol(strArr[1], ref colERow, ref colECol) && colSRow <= colERow && colSCol <= colECol)
            {
                ret = true;
            }

            return ret;
        }

        protected bool GetRowCol(string strCell, ref int intRow, ref int intCol)
        {
            // Parses an A1-style reference such as AB12 into row 12 and column 28. Letters and
            // digits are collected separately, then the letters must start the text and the digits
            // must not, which rejects 12 and AB; A1B fails because the collected AB does not
            // appear in it. Only A to Z and 0 to 9 are allowed, anything shorter than two
            // characters fails, and the ref arguments change only on success. A row too large for
            // an int makes Convert.ToInt32 throw, and nothing here catches it.
            bool ret = false;
            string strCol = "", strRow = "";
            bool blnNgFlag = true;

            //文字数チェック
            if (strCell.Length >= 2)
            {
                foreach (char strChar in strCell)
                {
                    if ((strChar >= '0') && ('9' >= strChar))
                    {
                        //数値
                        strRow += strChar;
                    }
                    else if ((strChar >= 'A') && ('Z' >= strChar))
                    {
                        //英文字
                        strCol += strChar;
                    }
                    else
                    {
                        blnNgFlag = false;
                    }
                }

                if (blnNgFlag && (strCell.IndexOf(strCol) == 0) && (strCell.IndexOf(strRow) >= 1))
                {
                    intRow = Convert.ToInt32(strRow);
                    intCol = CellToInt(strCol);
                    ret = true;
                }
            }
            return ret;

        }
        // A1形式の列文字を数値に変換 (BA=53,AB=28)
        protected int CellToInt(string strCol)
        {
            // Reads letters as bijective base 26 with A=1: BA is 2×26+1 = 53 and AB is 1×26+2 =
            // 28. Empty text or any character outside A to Z returns 0.
            int intRet = 0;
            if (string.IsNullOrEmpty(strCol))
            {
                return intRet;
            }

            char[] charCol = strCol.ToCharArray();
            int intCount = strCol.Length - 1;
            foreach (char w_char in charCol)
            {
                int intAscii = (int)(w_char - 'A' + 1);
                if (intAscii < 1 || intAscii > 26)
                {
                    return 0;
                }
                intRet += (int)(intAscii * System.Math.Pow(26, intCount--));
            }
            return intRet;
        }


        //int型の値をexcel列英値に変換
        protected string CellToString(int intCol)
        {
            // Inverse of CellToInt: 53 leaves remainder 1 (A) and recurses on (53-1)/26 = 2 (B),
            // giving BA; 52 leaves remainder 0, which counts as Z, then (52-26)/26 = 1 gives AZ.
            // Zero or a negative number returns an empty string.
            if (intCol <= 0) { return ""; }

            //Colを1から26の数値に変換する。
            int w_Result = intCol % 26;
            w_Result = (w_Result <= 0) ? 26 : w_Result;

            //列英値に変換する。
            string w_ResultStr = ((char)(w_Result + 0x40)).ToString();

            if (intCol == w_Result) { return w_ResultStr; }

            return CellToString((intCol - w_Result) / 26) + w_ResultStr;
        }
        #endregion

        //MsgObjectの取得
        public MsgObject GetLastMsgObj()
        {
            // Returns a copy of the last message and clears it, so a second call returns null
            // until another failure sets one; before any failure it returns a copy of the initial,
            // unset MsgObject.
            if (_lastMsgObj == null) { return null; }
            MsgObject ret = (MsgObject)_lastMsgObj.Clone();
            _lastMsgObj = null;
            return ret;
        }

        #region MsgObject用
        protected virtual void SetLastMsgObj(int msgNo)
        {
            // Creates the holder again after GetLastMsgObj has cleared it; if it already exists,
            // only cd changes, so words from an earlier two-argument call that was never read stay
            // attached.
            if (_lastMsgObj == null) { _lastMsgObj = new MsgObject(); }
            _lastMsgObj.cd = msgNo;
        }
        protected virtual void SetLastMsgObj(int msgNo, string[] msgWord)
        {
            SetLastMsgObj(msgNo);
            _lastMsgObj.word = msgWord;
        }

        #endregion
    }
}
