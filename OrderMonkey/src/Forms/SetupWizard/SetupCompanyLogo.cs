/*
 * A wizard page that lets the user pick an optional company logo, preview it, and pass it back in
 * a CompanyInfo. Three fields hold the chosen logo's hash, type and bytes. setInfo loads them from
 * an existing CompanyInfo and draws a thumbnail, and the browse handler reads a file, shrinks
 * oversized images and recomputes the hash. fillInfo copies the fields back out. Every failure
 * path and the Clear button reset all three fields together and disable Clear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;
using OrderMonkey.Util;
using OrderMonkey.Database;

namespace OrderMonkey.Forms.SetupWizard
{
    public partial class SetupCompanyLogo : WizardTab
    {
        /// <summary>
        /// These three fields are set together on success and reset together to empty strings and
        /// null, which is the no-logo state.
        /// </summary>
        private string mLogoHash;
        private string mLogoType;
        private byte[] mLogoData;

        public SetupCompanyLogo()
        {
            InitializeComponent();

            mLogoHash = "";
            mLogoType = "";
            mLogoData = null;

            // The page counts as complete from the start, since nothing on it requires input.
            this.setComplete(true);
        }

        /// <summary>
        /// Writes the current fields into the caller's object; an empty hash with null data means
        /// no logo.
        /// </summary>
        public void fillInfo(ref CompanyInfo info)
        {
            info.LogoHash = mLogoHash;
            info.LogoType = mLogoType;
            info.LogoBin = mLogoData;
        }

        /// <summary>
        /// Set values on the screen from the current data structure
        /// </summary>
        public void setInfo(CompanyInfo info)
        {
            if (info != null)
            {
                mLogoHash = info.LogoHash;
                mLogoType = info.LogoType;
                // A non-empty hash marks that info carries a logo; only then are its bytes kept,
                // otherwise LogoBin is dropped even if set.
                if (!String.IsNullOrEmpty(mLogoHash))
                {
                    mLogoData = info.LogoBin;
                    try
                    {
                        // Any exception while rebuilding the image falls to the catch below, which
                        // reports it and resets to no logo.
                        System.Drawing.Image logo = ImageUtil.GetImage(new CompanyInfo() { LogoType = mLogoType, LogoHash = mLogoHash, LogoBin = mLogoData });
                        this.mLogoThumbnail.Image = logo;

                        // fit in the window but don't resize the image
                        this.mLogoThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
                        mClearLogoBtn.Enabled = true;
                    }
                    catch
                    {
                        MessageBox.Show("An error occurred while opening the image file.  Please verify it is a valid BMP, JPG, GIF, PNG, or TIFF file.");
                        // The loaded values are discarded, so a later fillInfo writes back an
                        // empty logo rather than unreadable data.
                        mLogoHash = "";
                        mLogoType = "";
                        mLogoData = null;
                        this.mLogoThumbnail.Image = null;
                        mClearLogoBtn.Enabled = false;
                    }
                }
                else
                {
                    mLogoData = null;
                    this.mLogoThumbnail.Image = null;
                    mClearLogoBtn.Enabled = false;
                }
            }
            else
            {
                mLogoHash = "";
                mLogoType = "";
                mLogoData = null;
                this.mLogoThumbnail.Image = null;
                mClearLogoBtn.Enabled = false;
            }
        }

        private void mLogoBrowseBtn_Click(object sender, EventArgs e)
        {
            // get an image
            OpenFileDialog diag = new OpenFileDialog();
            diag.CheckFileExists = true;
            diag.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF;*.PNG;*.TIF|All files (*.*)|*.*";
            diag.FilterIndex = 0;
            diag.RestoreDirectory = false;

            if (diag.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    byte[] data = OrderMonkey.Util.ImageUtil.GetByteArray(diag.FileName);
                    System.Drawing.Image logo = ImageUtil.GetImage(data);
                    // The type comes from the decoded image's format, not from the file's
                    // extension.
                    string type = CompanyInfo.GetLogoType(logo.RawFormat);
                    // A logo wider or taller than 150 px is scaled to fit 150x150 and stored as
                    // that BMP. For example, 151x40 is scaled but 150x150 is not.
                    if (logo.Width > CompanyInfo.LOGO_MAX_WIDTH || logo.Height > CompanyInfo.LOGO_MAX_HEIGHT)      // fit a small space
                    {
                        logo = ImageUtil.ResizeImageToScale(logo, CompanyInfo.LOGO_MAX_WIDTH, CompanyInfo.LOGO_MAX_HEIGHT);
                        // The stored bytes are now the resized BMP, so the type is replaced to
                        // match, and the hash below is computed from these new bytes.
                        type = CompanyInfo.LOGO_TYPE_BMP;
                        using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                        {
                            logo.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                            data = stream.ToArray();
                        }
                    }

                    this.mLogoThumbnail.Image = logo;

                    // fit in the window but don't resize the image
                    this.mLogoThumbnail.SizeMode = PictureBoxSizeMode.Zoom;

                    // The fields are assigned only after decoding and any resize have succeeded,
                    // so they never mix old and new values.
                    mLogoType = type;
                    mLogoData = data;
                    mLogoHash = CompanyInfo.CalculateLogoHash(mLogoData);
                    mClearLogoBtn.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("An error occurred while opening the image file.  Please verify it is a valid BMP, JPG, GIF, PNG, or TIFF file.");
                    mLogoData = null;
                    mLogoHash = String.Empty;
                    mLogoType = String.Empty;
                    this.mLogoThumbnail.Image = null;
                    mClearLogoBtn.Enabled = false;
                    
                }
            }

        }

        private void mClearLogoBtn_Click(object sender, EventArgs e)
        {
            // Clearing leaves the same state as the failure paths, so fillInfo afterwards stores
            // no logo.
            mLogoType = String.Empty;
            mLogoHash = String.Empty;
            mLogoData = null;

            this.mLogoThumbnail.Image = null;
            mClearLogoBtn.Enabled = false;
        }
    }
}
