/*
 * Chooses a chart image format from a file path's extension, compared without regard to case, and
 * throws ApplicationException for any extension not listed.
 */
using System;
using Dundas.Charting.WinControl;
using System.IO;

namespace DalteVo.Kestrel.Communicator
{
    /// <summary>
    /// Utils does some conversions...
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Figures out the extension for an image format.
        /// </summary>
        /// <param name="filename">Path of file.</param>
        /// <returns>File format.</returns>
        public static ChartImageFormat GetImageFormat(string filename)
        {
            // Path.GetExtension keeps the leading dot, so "Chart.PNG" gives ".PNG", which the
            // ignore-case comparisons below match to ".png".
            string extension = Path.GetExtension(filename);
            if (String.Compare(extension, ".bmp", true) == 0)
            {
                return ChartImageFormat.Bmp;
            }

            if (String.Compare(extension, ".emf", true) == 0)
            {
                return ChartImageFormat.Emf;
            }

            if (String.Compare(extension, ".gif", true) == 0)
            {
                return ChartImageFormat.Gif;
            }

            // Only the exact spellings ".jpeg" and ".tiff" match, so ".jpg" or ".tif" reach the
            // exception.
            if (String.Compare(extension, ".jpeg", true) == 0)
            {
                return ChartImageFormat.Jpeg;
            }

            if (String.Compare(extension, ".png", true) == 0)
            {
                return ChartImageFormat.Png;
            }

            if (String.Compare(extension, ".tiff", true) == 0)
            {
                return ChartImageFormat.Tiff;
            }

            // A path without any extension also ends up here.
            throw new ApplicationException("invalid file extension");
        }
    }
}
