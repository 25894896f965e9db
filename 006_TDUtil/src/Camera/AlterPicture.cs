/*
 * Loads an image file, draws one or more lines of text over a translucent band at the top or
 * bottom, and saves the result back to the same path. AddWatermark drives the work. It copies the
 * decoded image into a new bitmap, then lets _CheckFontSize shrink the font so the longest line
 * fits the width. It calls _DrawBackGround before _DrawText so the text lands on top of the band.
 * The setting properties silently ignore out-of-range values, and the helpers read them through
 * their backing fields. A ".tmp" copy of the input is written back if saving fails.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using VeltaRel.FileIO;

namespace TDUtil.Camera
{
    public class AlterPicture
    {
        //-------------------------------------------------------------
        // 列挙体定義
        //-------------------------------------------------------------
        /// <summary>
        /// 文字列の描画位置
        /// </summary>
        public const int POSITION_BOTTOM = 1;
        /// <summary>
        /// The position setter accepts only values from POSITION_BOTTOM to POSITION_TOP, so these
        /// two constants must stay the lowest and highest position values.
        /// </summary>
        public const int POSITION_TOP = 2;
        /// <summary>
        /// 文字列の揃え位置
        /// </summary>
        public const int ALIGMENT_LEFT = 1;
        public const int ALIGMENT_RIGHT = 2;
        /// <summary>
        /// ALIGMENT_CENTER is the upper bound of the alignment setter's range check, so
        /// ALIGMENT_RIGHT (2) has to stay between LEFT and CENTER to be accepted.
        /// </summary>
        public const int ALIGMENT_CENTER = 3;


        //-------------------------------------------------------------
        // プロパティ定義
        //-------------------------------------------------------------
        /// <summary>
        /// 設定：フォント名
        /// (初期値=Microsoft Sans Serif)
        /// </summary>
        public string fontName
        {
            get { return _fontName; }
            set
            {
                // A null or empty name, or a name that is not an installed font family, is ignored
                // without error, and the previous font name stays in effect.
                if (!string.IsNullOrEmpty(value))
                {
                    //InstalledFontCollectionの取得
                    InstalledFontCollection fonts = new InstalledFontCollection();
                    //InstalledFontCollectionの各フォントの名前を列挙する
                    foreach (FontFamily ff in fonts.Families)
                    {
                        // The comparison is exact and case-sensitive, so "arial" does not match a
                        // family named "Arial".
                        if (ff.Name == value)
                        {
                            _fontName = value;
                        }
                    }
                }
            }
        }
        private string _fontName = "Microsoft Sans Serif";

        /// <summary>
        /// 設定：フォントサイズ
        /// (初期値=16.0f、有効な範囲=0-72)
        /// ※ピクセル単位
        /// </summary>
        public float fontSize
        {
            get { return _fontSize; }
            set
            {
                // Zero, negative values and values above 72 are silently ignored, and 72 itself is
                // accepted.
                if(0.0f < value && value <= 72.0f)
                {
                    _fontSize = value;
                }
            }
        }
        private float   _fontSize = 16.0f;

        /// <summary>
        /// 設定：文字色
        /// (初期値=黒)
        /// </summary>
        public Color    foreColor { set; get; }

        /// <summary>
        /// 設定：背景色
        /// (初期値=白)
        /// </summary>
        public Color    backColor { set; get; }

        /// <summary>
        /// 設定：文字色のアルファ値
        /// (初期値=220、有効な範囲=0-255)
        /// </summary>
        public int      alphaWm
        {
            get { return _alphaWm; }
            set
            {
                // Keeping the value within 0 to 255 matches the alpha range Color.FromArgb
                // accepts, so _DrawText can pass it through unchecked.
                if (0 <= value && value <= 255)
                {
                    _alphaWm = value;
                }
            }
        }
        private int     _alphaWm = 220;

        /// <summary>
        /// 設定：背景色のアルファ値
        /// (初期値=123、有効な範囲=0-255)
        /// </summary>
        public int      alphaBg
        {
            get { return _alphaBg; }
            set
            {
                if (0 <= value && value <= 255)
                {
                    _alphaBg = value;
                }
            }
        }
        private int     _alphaBg = 123;

        /// <summary>
        /// 設定：文字列の描画位置
        /// (初期値=1、有効な範囲=(AlterPicture.POSITION_BOTTOM ～ AlterPicture.POSITION_TOP))
        /// <seealso cref="AlterPicture.POSITION_BOTTOM"/>
        /// <seealso cref="AlterPicture.POSITION_TOP"/>
        /// </summary>
        public int position
        {
            get { return _position; }
            set
            {
                if(POSITION_BOTTOM <= value && value <= POSITION_TOP)
                {
                    _position = value;
                }
            }
        }
        private int _position = POSITION_BOTTOM;

        /// <summary>
        /// 設定：文字列の揃え位置
        /// (初期値=1、有効な範囲=(AlterPicture.ALIGMENT_LEFT ～ AlterPicture.ALIGMENT_CENTER))
        /// <seealso cref="AlterPicture.ALIGMENT_LEFT"/>
        /// <seealso cref="AlterPicture.ALIGMENT_CENTER"/>
        /// <seealso cref="AlterPicture.ALIGMENT_RIGHT"/>
        /// </summary>
        public int alignment
        {
            get { return _alignment; }
            set
            {
                if(ALIGMENT_LEFT <= value && value <= ALIGMENT_CENTER)
                {
                    _alignment = value;
                }
            }
        }
        private int _alignment = ALIGMENT_LEFT;

        /// <summary>
        /// 設定：ファイルの保存方法
        /// (初期値=jpeg形式)
        /// </summary>
        public ImageFormat  saveFormat { set; get; }


        //-------------------------------------------------------------
        // メンバ変数定義
        //-------------------------------------------------------------
        /// <summary>
        /// システムログ
        /// </summary>
        private SystemLogClass _SLC;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlterPicture()
        {
            // foreColor, backColor and saveFormat are auto properties without initializers, so
            // their defaults are set here; the other settings get theirs from field initializers.
            _SLC = new SystemLogClass();
            foreColor = System.Drawing.Color.Black;
            backColor = System.Drawing.Color.White;
            saveFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
        }

        /// <summary>
        /// Returns true only when the image was redrawn and saved over _inputpath in saveFormat,
        /// whatever the file's extension is; each '\n'-separated part of _watermark becomes one
        /// drawn line.
        /// </summary>
        public bool AddWatermark(string _inputpath, string _watermark)
        {
            bool ret = true;
            int row = 1;

            //入力ファイルの有無をチェック
            if(!System.IO.File.Exists(_inputpath))
            {
                // Both input checks return before any file is opened or copied.
                _SLC.InfoFormat(13101011, _inputpath);
                return false;
            }

            //注水文字のチェック
            if(string.IsNullOrEmpty(_watermark))
            {
                _SLC.Info(13101033);
                return false;
            }

            //画像ファイルを開く
            System.Drawing.Image img = null;
            try
            {
                //Imageオブジェクトを作成
                using (System.IO.FileStream fsBefore = new System.IO.FileStream(_inputpath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (System.Drawing.Image src = System.Drawing.Bitmap.FromStream(fsBefore))
                    {
                        // Copying into a new Bitmap lets the file stream close, so img no longer
                        // depends on the file, and the same path can be overwritten later.
                        img = new System.Drawing.Bitmap(src);
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // Both catch blocks log the same code and leave img null, and the null check below
                // turns that into a false result.
                _SLC.Info(13101024, ex);
            }
            catch (Exception ex)
            {
                _SLC.Info(13101024, ex);
            }
            if(img == null)
            {
                _SLC.Info(13101044);
                return false;
            }

            //対象画像のサイズ(pixel)を取得
            int picWidth  = img.Width;
            int picHeight = img.Height;
            // Each early return before the try block leaves the input file untouched.
            if(picWidth <= 0 || picHeight <= 0)
            {
                //取得した対象画像のサイズが無効です。
                _SLC.InfoFormat(13101054, picWidth, picHeight);
                return false;
            }

            //Bitmapを作成する
            System.Drawing.Bitmap bmp = null;
            //BitmapからGraphicsオブジェクトを作る
            System.Drawing.Graphics g = null;
            //フォントを作成する
            System.Drawing.Font fnt = null;
            //一時完了ファイル名
            string tmpPath = "";
            bool copied = false;

            // The split is only on '\n', so text separated by "\r\n" keeps a trailing '\r' on each
            // line, which also counts toward the length. A trailing newline adds an empty last row
            // that still gets background height.
            string[] strArr = _watermark.Split('\n');
            row = strArr.Length;
            try
            {
                //Bitmapオブジェクトを作成
                bmp = new System.Drawing.Bitmap(picWidth, picHeight);
                //Graphicsオブジェクトを作成
                g = System.Drawing.Graphics.FromImage(bmp);
                //元画像を図面に描く
                g.DrawImage(img, 0, 0, picWidth, picHeight);

                //フォントオブジェクトを作成
                fnt = new System.Drawing.Font(_fontName, _fontSize);

                //_watermarkのチェック
                int minFontSize = _CheckFontSize(strArr, picWidth, g);
                if(minFontSize < _fontSize)
                {
                    fnt.Dispose();
                    fnt = new System.Drawing.Font(_fontName, minFontSize);
                }

                //1行当りの高さ(文字の上下に1pixelの空間作る為足してる)
                fnt.GetHeight(g);

                //背景描画
                _DrawBackGround(picWidth, picHeight, row, g, fnt);
                //文字列描画
                _DrawText(picWidth, picHeight, strArr, g, fnt);

                //完了ファイルのパスを設定
                tmpPath = _inputpath + ".tmp";
                //拡張子下記判定時の為にinputPathを一時テンポラリに保存
                System.IO.File.Copy(_inputpath, tmpPath);
                // The flag is set only after the copy has succeeded; finally uses it to decide
                // whether the backup may be written back.
                copied = true;
                //saveFormatの形式で保存する↓
                bmp.Save(_inputpath, saveFormat);
            }
            catch (ArgumentNullException ex)
            {
                // ArgumentNullException derives from ArgumentException, so it has to be caught
                // first; both paths log the same code and return false.
                _SLC.Info(13101024, ex);
                ret = false;
            }
            catch (ArgumentException ex)
            {
                _SLC.Info(13101024, ex);
                ret = false;
            }
            catch (ExternalException ex)
            {
                // GDI+ failures, for example from bmp.Save, surface as ExternalException and are
                // logged as warnings.
                _SLC.Warn(13101064, ex);
                ret = false;
            }
            catch (System.IO.IOException ex)
            {
                // File.Copy throws IOException when the .tmp path already exists, and this catch
                // handles that case.
                _SLC.Warn(13101084, ex);
                ret = false;
            }
            catch (Exception ex)
            {
                _SLC.Warn(13101994, ex);
                ret = false;
            }
            finally
            {
                //リソースを解放する
                if (fnt != null)
                    fnt.Dispose();
                // The Graphics object is disposed before the bitmap it draws on.
                if (g != null)
                    g.Dispose();
                if (bmp != null)
                    bmp.Dispose();
                // img cannot be null here, because every path that leaves it null returned before
                // the try block.
                img.Dispose();
                //一時ファイルを削除する
                if (System.IO.File.Exists(tmpPath))
                {
                    // When the save fails, the .tmp copy is written back over the input file before
                    // removal, and kept if that write fails. If a .tmp file already existed,
                    // File.Copy throws IOException and that existing file is deleted here as well.
                    bool restored = true;
                    // A failure before the copy leaves copied false and tmpPath empty, so no
                    // write-back happens, and File.Exists on the empty path skips this block.
                    if (copied && !ret)
                    {
                        try
                        {
                            System.IO.File.Copy(tmpPath, _inputpath, true);
                        }
                        catch (Exception ex)
                        {
                            _SLC.Warn(13101084, ex);
                            restored = false;
                        }
                    }
                    if (restored)
                        System.IO.File.Delete(tmpPath);
                }
            }

            // True only if every step, including the save, completed without an exception.
            return ret;
        }

        /// <summary>
        /// 列で最も文字数の多い行を取得し
        /// その列の文字列長と画像幅が対して常に指定されたフォントサイズが入る
        /// 列の文字列長を取得する
        /// </summary>
        /// <param name="_strArr"></param>
        /// <param name="_picWidth"></param>
        /// <param name="_g"></param>
        /// <returns></returns>
        private int _CheckFontSize(string[] _strArr, int _picWidth, Graphics _g)
        {
            //最大文字数を保存する
            int maxCount = 0;
            //最大文字数の時の文字列を保存
            string maxString = "";

            //現在の最も大きい文字列を取得
            for (int // 変数の初期化.
                i = 0;

                // 条件式.
                i < _strArr.Length;

                // 変数の加算変化.
                i++)
            {
                // The strict comparison keeps the earliest of several equally long lines. The
                // length is a character count, not a pixel width, so a shorter line of wide glyphs
                // can still end up wider.
                if (maxCount < _strArr[i].Length)
                {
                    maxString = _strArr[i];
                    maxCount = _strArr[i].Length;
                }
            }

            SizeF stringSize;

            //文字列描画に必要な領域を取得する(サイズが1Pxから始める事でその画像、フォントによって
            //パフォーマンス低下しなくする)
            using (Font fnt = new Font(_fontName, 1.0f))
            {
                // The measurement at size 1 is scaled linearly. Example: width 640 divided by a
                // measured width of 32.5 gives 19.69, which is truncated to 19 by the int cast.
                stringSize = _g.MeasureString(maxString, fnt);
            }            

            //画像幅÷文字幅=1文字の幅(Font.Size単位はpixel[MeasurePixel設定時])
            return (int)((float)_picWidth / stringSize.Width);
        }

        /// <summary>
        /// 文字列描画
        /// </summary>
        /// <param name="_w">画像幅</param>
        /// <param name="_h">画像高さ</param>
        /// <param name="_strArr">文字列</param>
        /// <param name="_g">Graphics</param>
        /// <param name="_f">Font</param>
        private void _DrawText(int _w, int _h, string[] _strArr, Graphics _g, Font _f)
        {
            // Color.FromArgb replaces foreColor's own alpha with _alphaWm and keeps its RGB.
            using (Brush blush = new SolidBrush(Color.FromArgb(_alphaWm, foreColor)))
            {
                //座標：X(文字の開始位置)
                float x = 0.0f;
                //座標：Y(文字列の位置)
                float y = 0.0f;

                //変数のフィルタリング
                for (int i = 0; i < _strArr.Length; ++i)
                {
                    switch (_position)
                    {
                        case POSITION_BOTTOM:
                            // Lines are stacked so that the last line ends at the bottom edge.
                            // Example: 3 lines, height 20, _h 480 gives y = 420, 440 and 460.
                            y = _h - _f.GetHeight(_g) * (_strArr.Length - i);
                            break;
                        case POSITION_TOP:
                            // Line i starts i line heights below the top edge.
                            y = 0 + _f.GetHeight(_g) * i;
                            break;
                    }

                    switch (_alignment)
                    {
                        case ALIGMENT_LEFT:
                            x = 0.0f;
                            break;
                        case ALIGMENT_RIGHT:
                            {
                                //描画に必要な領域を取得する
                                SizeF stringSize = _g.MeasureString(_strArr[i], _f);
                                // The result is negative when the line is wider than the image, so
                                // the start of the text falls outside the left edge.
                                x = _w - stringSize.Width;
                            }
                            break;
                        case ALIGMENT_CENTER:
                            {
                                //描画に必要な領域を取得する
                                SizeF stringSize = _g.MeasureString(_strArr[i], _f);
                                // Centres each line on its own measured width, so lines of
                                // different lengths each centre separately.
                                x = (_w - stringSize.Width) / 2;
                            }
                            break;
                    }

                    //描画処理
                    _g.DrawString(_strArr[i], _f, blush, x, y);
                }
            }
        }

        /// <summary>
        /// Draws the band as one horizontal line whose pen width is the band height, centred on y,
        /// so it covers y minus half the height to y plus half. The per-line height is truncated to
        /// int before it is multiplied. Example: height 18.4 with 3 rows gives 54, and at the
        /// bottom of 480 y = 453.
        /// </summary>
        private void _DrawBackGround(int _w, int _h, int _r, Graphics _g, Font _f)
        {
            //背景高さ
            int backGroundH = (int)_f.GetHeight(_g) * _r;

            //ブラシの作成(アルファ値付きカラー)
            using (Pen pen = new Pen(Color.FromArgb(_alphaBg, backColor), backGroundH))
            {
                //座標.Y
                int y = 0;
                //座標.Yのフィルタリング
                switch (_position)
                {
                    case POSITION_BOTTOM:
                        // Centring the stroke half a band above the bottom edge makes its lower
                        // half reach the edge; the top case mirrors this.
                        y = _h - (backGroundH / 2);
                        break;
                    case POSITION_TOP:
                        y = 0 + (backGroundH / 2);
                        break;
                }

                //直線の描画
                _g.DrawLine(pen, 0, y, _w, y);
            }
        }
    }
}
