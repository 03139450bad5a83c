/*
 * Asks the user for a file name and image type in a save dialog, then writes the bitmap in that
 * type. Any save error is shown in a message box instead of being thrown.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;

namespace RENVAREN.Util
{
    /// <summary>
    /// Utilities to assist with Bitmaps and other images
    /// </summary>
    public class BitmapUtil
    {
        private BitmapUtil() { }

        public static void SaveBitmapToFile(Form parent, Bitmap bitmap, string title)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = title;
            sfd.Filter = "Portable Network Graphics (png)|*.png" +
                        "|Windows Bitmap (bmp)|*.bmp" +
                        "|TIFF (tiff)|*.tiff;*.tif" +
                        "|JPEG (jpg)|*.jpg;*.jpeg" +
                        "|GIF (gif)|*.gif";
            // Cancel or an empty name returns without saving anything.
            if (sfd.ShowDialog(parent) != DialogResult.OK || sfd.FileName.Length == 0) return;

            string filepath = sfd.FileName;
            ImageFormat fmt;

            // FilterIndex is 1-based and follows the filter order above, so the format comes from
            // the chosen filter, not the typed extension: choosing JPEG and typing "a.png" writes
            // JPEG data to a.png.
            switch (sfd.FilterIndex)
            {
                case 1: fmt = ImageFormat.Png; break;
                case 2: fmt = ImageFormat.Bmp; break;
                case 3: fmt = ImageFormat.Tiff; break;
                case 4: fmt = ImageFormat.Jpeg; break;
                case 5: fmt = ImageFormat.Gif; break;
                default: fmt = ImageFormat.Bmp; break;
            }

            try
            {
                bitmap.Save(filepath, fmt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(parent, "Error saving '" + filepath + "': " + ex.Message, "Save Bitmap Error");
            }

        } // SaveBitmapToFile()

    } // BitmapUtil
} // namespace DESS.Util
