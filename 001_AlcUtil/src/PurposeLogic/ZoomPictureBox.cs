/*
 * A picture box that test-decodes an image file before showing it, so a file that cannot be
 * decoded is logged and moved aside instead of failing inside the control. Clicking opens the same
 * file in a PopupImage centred over BaseControl. Hovering over a loaded image switches the cursor.
 */
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using AlcUtil.FormControl;

using VeltaRel.FileIO;

namespace AlcUtil.PurposeLogic {
    public class ZoomPictureBox : PictureBox {
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();
        protected Control _baseCtrl;
        protected Cursor _curorZoom;
        public ZoomPictureBox() : base() {
            using (var st = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("AlcUtil.Resource.zoom.cur")) {
            }
            this.Click += new System.EventHandler(this.Control_Click);
            this.MouseHover += new System.EventHandler(this.Control_MouseHover);
        }

        ~ZoomPictureBox() {
            base.ImageLocation = string.Empty;
            if (this.Image != null) {
                this.Image.Dispose();
                this.Image = null;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (_curorZoom != null) {
                _curorZoom.Dispose();
            }
        }

        public virtual Control BaseControl {
            set => _baseCtrl = value;
        }
        public virtual new string ImageLocation {
            get => base.ImageLocation;
            set {
                if (File.Exists(value)) {
                    this.SizeMode = PictureBoxSizeMode.Zoom;
                    Image image = null;
                    try {
                        // The trial image only proves that the file decodes. It is disposed in
                        // finally, so at the end the base loads the file again on its own.
                        image = this.CreateImage(value);
                    } catch (System.ArgumentException SLC_e) {
                        this.SLC.FatalExceptionFormat(40001015, SLC_e, new object[] { value });
                        try {
                            // A file that cannot be decoded is moved into warningData\jpg under
                            // the application data folder. If the move fails, only the message is
                            // written to the console.
                            var warnig = VeltaRel.Global.TDUtilGlobalData.Setting.applicationDataFolder + "\\warningData\\jpg\\" + Path.GetFileName(value);
                            File.Move(value, warnig);
                        } catch (System.Exception e) {
                            System.Console.WriteLine(e.Message);
                        }
                        // Both failure paths return early, leaving the previously shown image and
                        // location in place.
                        return;
                    } catch (System.Exception e) {
                        this.SLC.FatalExceptionFormat(40001025, e, new object[] { value });
                        System.Console.WriteLine(e.Message);
                        return;
                    } finally {
                        if (image != null) { image.Dispose(); image = null; }
                    }
                    base.ImageLocation = value;

                } else {
                    base.ImageLocation = string.Empty;
                    if (this.Image != null) {
                        this.Image.Dispose();
                        this.Image = null;
                    }
                }
            }
        }

        protected virtual System.Drawing.Image CreateImage(string filename) {
            System.Drawing.Image image = null;
            using (System.IO.FileStream stream =
              new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                // Image.FromStream needs its stream for the image's whole lifetime, so the
                // returned image is only fit for the decode test that ImageLocation uses it for.
                image = Image.FromStream(stream);
                stream.Close();
            }
            return image;
        }


        protected virtual void Control_Click(object sender, System.EventArgs e) {
            // With no loaded file the location is empty and the popup shows nothing. With no
            // BaseControl set, the popup opens at the top-left of the screen.
            AlcUtil.PurposeLogic.PopupImage.Show(_baseCtrl, this.ImageLocation);
        }


        protected virtual void Control_MouseHover(object sender, System.EventArgs e) {
            if (this.Image != null) {
                // SizeAll is the fallback while no zoom cursor is set.
                this.Cursor = _curorZoom == null ? Cursors.SizeAll : _curorZoom;
            } else {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
