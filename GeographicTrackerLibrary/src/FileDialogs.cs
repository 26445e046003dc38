/*
 * Builds Windows Forms file-dialog filter strings for opening and saving path files, plus one
 * ready-made open dialog. Each filter is a chain of "description|patterns" pairs joined by '|'.
 * The open filters start with a combined entry for all path types, while the save filter lists
 * only single types. GetPathOpenDialog builds the same text as GetPathOpenFilter inline, so any
 * change to one must be repeated in the other.
 */
using System.Windows.Forms;

namespace GeographicTrackerLibrary
{
    public class FileDialogs
    {
        /// <summary>
        /// Each constant is one description and pattern pair, and several patterns within a pair
        /// are separated by semicolons, so constants can be joined with '|' into a longer filter.
        /// </summary>
        public const string AllFilesFilter = "All Files|*.*";
        public const string NonVectorPathFilesFilter = "Path Files|*.gpx;*.kml;*.kmz;*.mif;*.shp;*.tab";
        public const string AllPathFilesFilter = "Path Files|*.csv;*.gpx;*.kml;*.kmz;*.mif;*.shp;*.tab;*.xls";
        public const string AllLogFilesFilter = "Log Files|*.txt;*.gps;*.xml";
        public const string CSVFilesFilter = "Comma Separated Values (*.csv)|*.csv";
        public const string SHPFilesFilter = "ESRI Shape (*.shp)|*.shp";
        public const string XLSFilesFilter = "Excel (*.xls)|*.xls";
        public const string GPXFilesFilter = "GPS Exchange (*.gpx)|*.gpx";
        public const string KMLFilesFilter = "Keyhole Markup Language (*.kml *.kmz)|*.kml;*.kmz";
        public const string MIFFilesFilter = "MapInfo Interchange (*.mif)|*.mif";
        public const string TABFilesFilter = "MapInfo TAB (*.tab)|*.tab";
        public const string NMEAFilesFilter = "NMEA Log Files (*.gps, *.txt)|*.gps;*.txt";
        public const string GPSLogFilesFilter = "SELVOVAN Log Files (*.xml)|*.xml";

        /// <summary>
        /// With includeNonVector true the result has 8 pairs (all path types, CSV, SHP, XLS, GPX,
        /// KML, MIF, TAB); with false it has 6 and leaves out CSV and XLS.
        /// </summary>
        public static string GetPathOpenFilter(bool includeNonVector)
        {
            string filter = "";
            if (includeNonVector)
            {
                filter += AllPathFilesFilter;
                // Every appended pair starts with '|' because it follows an earlier pair; a
                // missing separator would merge two pairs and break the pattern count the dialog
                // expects.
                filter += "|Comma Separated Values (*.csv)|*.csv";
            }
            else
            {
                filter += NonVectorPathFilesFilter;
            }
            filter += "|ESRI Shape (*.shp)|*.shp";
            if (includeNonVector)
            {
                filter += "|Excel (*.xls)|*.xls";
            }
            filter += "|GPS Exchange (*.gpx)|*.gpx";
            filter += "|Keyhole Markup Language (*.kml *.kmz)|*.kml;*.kmz";
            filter += "|MapInfo Interchange (*.mif)|*.mif";
            filter += "|MapInfo TAB (*.tab)|*.tab";
            return filter;
        }

        /// <summary>
        /// The caller owns the returned dialog and must dispose of it after showing it.
        /// </summary>
        public static OpenFileDialog GetPathOpenDialog(bool includeNonVector)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            string filter = "";
            if (includeNonVector)
            {
                filter += AllPathFilesFilter;
                filter += "|Comma Separated Values (*.csv)|*.csv";
            }
            else
            {
                filter += NonVectorPathFilesFilter;
            }
            filter += "|ESRI Shape (*.shp)|*.shp";
            if (includeNonVector)
            {
                filter += "|Excel (*.xls)|*.xls";
            }
            filter += "|GPS Exchange (*.gpx)|*.gpx";
            filter += "|Keyhole Markup Language (*.kml *.kmz)|*.kml;*.kmz";
            filter += "|MapInfo Interchange (*.mif)|*.mif";
            filter += "|MapInfo TAB (*.tab)|*.tab";
            // The first pair, the combined entry, is what the dialog shows first unless
            // FilterIndex is changed.
            openFileDialog.Filter = filter;
            return openFileDialog;
        }

        /// <summary>
        /// Unlike the open filters, there is no combined first entry, so the dialog shows CSV first
        /// when includeNonVector is true and SHP first when it is false, giving 7 or 5 pairs.
        /// </summary>
        public static string GetPathSaveFilter(bool includeNonVector)
        {
            string filter = "";
            if (includeNonVector)
            {
                filter += CSVFilesFilter;
                filter += "|ESRI Shape (*.shp)|*.shp";
                filter += "|Excel (*.xls)|*.xls";
            }
            else
            {
                filter += SHPFilesFilter;
            }
            filter += "|GPS Exchange (*.gpx)|*.gpx";
            filter += "|Keyhole Markup Language (*.kml *.kmz)|*.kml;*.kmz";
            filter += "|MapInfo Interchange (*.mif)|*.mif";
            filter += "|MapInfo TAB (*.tab)|*.tab";
            return filter;
        }
    }
}
