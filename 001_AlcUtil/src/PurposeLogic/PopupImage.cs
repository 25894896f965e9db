/*
 * Shows an image file in a drop-down popup centred over a control. Show loads the file into a
 * PopupImageBasePictureBox, whose ImageLocation setter accepts only existing, loadable files and
 * records the image's native size, and Zoom then sizes the box from that native size. The box is
 * hosted in a ToolStripDropDown only when an image loaded; otherwise it is disposed at once. In
 * the popup, wheel events change the zoom, closing frees the image and the box, and a left-button
 * drag moves the popup window.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlcUtil.FormControl;

namespace AlcUtil.PurposeLogic {
    public class PopupImage {

        public static void Show(Control ctrlBase, string picName, double zoom = 1.25) {
            var picBox = new PopupImageBasePictureBox();
            picBox.Name = "popupPicture";
            picBox.Location = new Point(0, 0);
            picBox.SizeMode = PictureBoxSizeMode.Zoom;
            picBox.ImageLocation = picName;
            // Must come after ImageLocation, because that setter resets the zoom to 1.0.
            picBox.Zoom = zoom;
            // WaitOnLoad, set in the box's constructor, makes the load synchronous, so Image is
            // already set or null here.
            if (picBox.Image != null) {
                var host = new ToolStripControlHost(picBox);
                host.Margin = Padding.Empty;
                host.Padding = Padding.Empty;
                host.AutoSize = false;

                var dropDown = new ToolStripDropDown();
                dropDown.Margin = Padding.Empty;
                dropDown.Padding = Padding.Empty;
                dropDown.Items.Add(host);
                dropDown.MouseWheel += new System.Windows.Forms.MouseEventHandler(picBox.Control_MouseWheel);
                dropDown.Closed += new ToolStripDropDownClosedEventHandler((sender, arg) => {
                    picBox.ImageLocation = string.Empty;
                    if (picBox.Image != null) {
                        picBox.Image.Dispose();
                        picBox.Image = null;
                    }
                    picBox.Dispose();
                });
                if (ctrlBase != null) {
                    // Centres the popup. A 400x320 image at zoom 1.25 is 500x400, so over an
                    // 800x600 control it opens at (150, 100) relative to that control.
                    dropDown.Show(ctrlBase, new Point(ctrlBase.Width / 2 - picBox.Width / 2, ctrlBase.Height / 2 - picBox.Height / 2));
                } else {
                    // Without a base control the popup opens at the top-left of the screen.
                    dropDown.Show(new Point(0, 0));
                }
                dropDown.Focus();

            } else {
                picBox.Dispose();
            }
        }

        protected class PopupImageBasePictureBox : PictureBox {
            /// <summary>
            /// Native image size that Zoom and the wheel handler scale. It stays empty until an
            /// image location is set.
            /// </summary>
            protected Size _originalSize = new Size();

            protected const int WM_NCLBUTTONDOWN = 0xA1; // タイトルバーのメッセージ
            protected const int HT_CAPTION = 2;          // タイトルバー上を示す

            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = false)]
            protected static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

            [DllImport("user32.dll")]
            protected static extern bool ReleaseCapture();
            protected double _zoom = 1.0;
            public virtual double Zoom {
                get => _zoom;
                set {
                    _zoom = value;
                    this.Width = (int)(_originalSize.Width * _zoom);
                    this.Height = (int)(_originalSize.Height * _zoom);
                }
            }

            public PopupImageBasePictureBox() : base() {
                this.WaitOnLoad = true;
                this.Click += new System.EventHandler(this.Control_Click);
                this.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            }

            public virtual new string ImageLocation {
                get => base.ImageLocation;
                set {
                    // A missing path, including null or empty, and a load failure both leave the
                    // box without an image.
                    if (File.Exists(value)) {
                        try {
                            base.ImageLocation = value;
                        } catch (Exception) {
                            base.ImageLocation = string.Empty;
                        }
                    } else {
                        base.ImageLocation = string.Empty;
                    }
                    if (this.Image != null) {
                        _originalSize = this.Image.Size;
                    } else {
                        // With no image the current size becomes the base, so the reset to zoom
                        // 1.0 below leaves the box size unchanged.
                        _originalSize = this.Size;
                    }
                    this.Zoom = 1.0;
                }
            }
            protected virtual void Control_Click(object sender, System.EventArgs e) {
            }

            public virtual void Control_MouseWheel(object sender, MouseEventArgs e) {
                // Wheel forward shrinks and wheel back enlarges in steps of 0.1, with no upper
                // bound but never below native size. From 1.25, one step back gives 1.35, so a
                // 400-pixel width becomes 540.
                if (e.Delta > 0) {
                    _zoom -= 0.1;
                } else {
                    _zoom += 0.1;
                }
                if (_zoom < 1.0) {
                    _zoom = 1.0;
                }
                this.Width = (int)(_originalSize.Width * _zoom);
                this.Height = (int)(_originalSize.Height * _zoom);
            }

            public virtual void Control_MouseDown(object sender, MouseEventArgs e) {
                if (e.Button == MouseButtons.Left) {
                    // Releasing capture and sending a title-bar press to the parent window makes
                    // Windows drag that window, so the popup follows the mouse. The box must
                    // already have a parent for this call.
                    PopupImageBasePictureBox.ReleaseCapture();
                    PopupImageBasePictureBox.SendMessage(this.Parent.Handle, PopupImageBasePictureBox.WM_NCLBUTTONDOWN, (IntPtr)PopupImageBasePictureBox.HT_CAPTION, IntPtr.Zero);
                }
            }
        }
    }
}
