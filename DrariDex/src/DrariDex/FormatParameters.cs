/*
 * Collects named settings into seventeen sealed classes, each holding nothing but public static
 * fields, mostly strings with a few ints placed among them. Every class has only a private
 * constructor, so none can be created or subclassed, and each field is read through its type name,
 * as in GeneralParameters.MAX_RECORDS. No field has an initializer and no class has a static
 * constructor, so every string reads null and every int reads 0 until other code assigns it. Since
 * none is readonly or const, an assignment made anywhere is seen by every later reader.
 */
namespace DrariDex
{
    /// <summary>
    /// Holds 21 fields: 19 strings and two ints, SPATIAL_FILTER_CONTAINS and
    /// SPATIAL_FILTER_INTERSECTS. Because these fields are static rather than const, none of them
    /// can be a switch case label, an attribute argument or a default parameter value; code must
    /// compare against them at run time, for example with == or string.Equals.
    /// </summary>
    public sealed class GeneralParameters
    {
        public static string PARM_FILE_NAME;
        public static string OUTPUT_FILE_PREFIX;
        public static string USE_FEATURE_DISK_CACHE;
        public static string CACHE_BASE_NAME;
        public static string CACHE_PAGE_SIZE;
        public static string ALLOW_3D_ENTITIES;
        public static string GROUP_BY_GEOMETRY;
        public static string READ_BLOCK_REF_AS_POINT;
        public static string READ_EXTERNAL_REFERENCES;
        public static string CAD_PRESERVE_BLOCKS;
        public static string CAD_PRESERVE_ARCS;
        public static string LOAD_COORDSYS_FILE;
        public static string MAX_RECORDS;
        public static string CREATE_SPATIAL_INDEX;
        public static string SPATIAL_INDEX_DIRECTORY;
        public static string SPATIAL_FILTER_GEO;
        public static string SPATIAL_FILTER_RELATIONSHIP;
        /// <summary>
        /// SPATIAL_FILTER_CONTAINS and SPATIAL_FILTER_INTERSECTS are both 0 until assigned, so
        /// before that a test such as value == SPATIAL_FILTER_CONTAINS is also true for
        /// SPATIAL_FILTER_INTERSECTS; code choosing between them needs distinct values set first.
        /// </summary>
        public static int SPATIAL_FILTER_CONTAINS;
        public static int SPATIAL_FILTER_INTERSECTS;
        public static string USE_NATIVE_FEATURE_ACCESS;
        public static string USE_ATTRIBUTES;

        /// <summary>
        /// Declaring this private parameterless constructor stops C# from supplying a public
        /// default one; every class below repeats the same pattern.
        /// </summary>
        private GeneralParameters()
        {
        }
    }
}

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// All 29 fields are strings. The per-axis ones come in X, Y, Z sets of four kinds (column,
    /// multiplier, name and coordinate format), declared in that axis order each time.
    /// </summary>
    public sealed class ASCIIParameters
    {
        public static string ASCII_SEPARATOR;
        public static string X_COLUMN;
        public static string Y_COLUMN;
        public static string Z_COLUMN;
        public static string X_MULTIPLIER;
        public static string Y_MULTIPLIER;
        public static string Z_MULTIPLIER;
        public static string COLUMN_DEFINITION;
        public static string FIRST_LINE_COLUMN_NAMES;
        public static string AUTO_SCHEMA;
        public static string AUTO_SCHEMA_ALL_ROWS;
        public static string PRESERVE_NUMERIC_STRINGS;
        public static string NAME_COLUMN;
        public static string WKT_COLUMN;
        public static string X_NAME;
        public static string Y_NAME;
        public static string Z_NAME;
        public static string FIELD_LENGTH;
        public static string USE_SPACE;
        public static string USE_COMMA;
        public static string USE_TAB;
        public static string NUM_COLUMNS;
        public static string X_COORDINATE_FORMAT;
        public static string Y_COORDINATE_FORMAT;
        public static string Z_COORDINATE_FORMAT;
        public static string ASCII_FILE_EXTENSION;
        public static string ASCII_HEADER_IDENTIFIER;
        public static string ASCII_HEADER_COUNT;
        public static string ASCII_HEADER_BLANK_LINE;

        private ASCIIParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Only two string fields; reading either before it is assigned yields null, so calling a
    /// string member on it, such as Trim or Length, throws NullReferenceException.
    /// </summary>
    public sealed class E00Parameters
    {
        public static string IGNORE_TIC_SECTION;
        public static string USE_COMPRESSION;

        private E00Parameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// A single string field; with no other members, the class serves only as the place SEG_FORMAT
    /// is reached by name.
    /// </summary>
    public sealed class SEGParameters
    {
        public static string SEG_FORMAT;

        private SEGParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Fifteen string fields. ALWAYS, IF_GEODETIC and NEVER are declared together right after
    /// SWAP_COORDINATE_ORDER, but nothing in this class links them; any such link lives in the code
    /// that reads them.
    /// </summary>
    public sealed class GMLParameters
    {
        public static string APPLICATION_SCHEMA;
        public static string INLINE;
        public static string GENERATE;
        public static string SWAP_COORDINATE_ORDER;
        public static string ALWAYS;
        public static string IF_GEODETIC;
        public static string NEVER;
        public static string NO_SCHEMA_REPOSITORY;
        public static string SCHEMA_REPOSITORY_DIRECTORY;
        public static string PARSE_PROGRESS_NOTIFICATION;
        public static string NO_SCHEMA_VALIDATION;
        public static string EXTERNAL_SCHEMA_LOCATION;
        public static string EXTERNAL_NO_NAMESPACE_SCHEMA_LOCATION;
        public static string PARSER_INPUT_BUFFER_SIZE;
        public static string WRITE_TO_SF_PROFILE;

        private GMLParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Four string fields; although NUM_HEADER_ROWS and COLUMN_NAME_ROW_INDEX have names that
    /// mention rows and an index, they are declared as strings, so a caller that needs a number
    /// must parse it.
    /// </summary>
    public sealed class ExcelParameters
    {
        public static string IGNORE_BLANK_ROWS;
        public static string WORKSHEET_NAME;
        public static string NUM_HEADER_ROWS;
        public static string COLUMN_NAME_ROW_INDEX;

        private ExcelParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Eight string fields, kept apart from LASKeys further down, which uses a LASF_ prefix and
    /// mixed-case names instead of this class's all-capitals style.
    /// </summary>
    public sealed class LASParameters
    {
        public static string LAS_VERSION;
        public static string RECORD_FORMAT;
        public static string COORDS_AS_ATTRIBUTES;
        public static string IGNORE_COORDSYS_ERRORS;
        public static string DISCARD_CUSTOM_RECORDS;
        public static string COORDINATE_PRECISION;
        public static string FILTER_DATA;
        public static string POINT_CLOUD;

        private LASParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Twenty-four string fields in two runs of twelve: the QUERY_ fields come first, then the
    /// INFO_ fields. Some names recur across the runs, for example QUERY_DB_TABLE_GROUP and
    /// INFO_DB_TABLE_GROUP, or QUERY_DB_SQL_IS_VALID and INFO_DB_SQL_IS_VALID, but the class does
    /// not pair them; any pairing rests on the code using them.
    /// </summary>
    public sealed class QueryParameters
    {
        public static string QUERY_OUTPUT_FILE_NAMES;
        public static string QUERY_DATA_EXTENTS;
        public static string QUERY_OUTPUT_DATASETS_EXIST;
        public static string QUERY_COLUMNS;
        public static string QUERY_LAYERS;
        public static string QUERY_DB_TABLES;
        public static string QUERY_DB_TABLE_GROUP;
        public static string QUERY_DB_DSNS;
        public static string QUERY_DB_TABLE_COLUMNS;
        public static string QUERY_DB_CONNECTION_PARMS;
        public static string QUERY_DB_SQL_IS_VALID;
        public static string QUERY_ARCOBJECTS_INSTALLED;
        public static string INFO_LAYERS;
        public static string INFO_MIN_X;
        public static string INFO_MAX_X;
        public static string INFO_MIN_Y;
        public static string INFO_MAX_Y;
        public static string INFO_DB_DSN;
        public static string INFO_DB_TABLE;
        public static string INFO_DB_TABLE_GROUP;
        public static string INFO_DB_TABLE_COLUMNS;
        public static string INFO_ARCOBJECTS_INSTALLED;
        public static string INFO_DB_SQL_IS_VALID;
        public static string INFO_DB_SQL_ERROR;

        private QueryParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Twenty-three fields: twenty strings and three ints.
    /// </summary>
    public sealed class DBParameters
    {
        public static string DB_USER_ID;
        public static string DB_PASSWORD;
        public static string DB_NAME;
        public static string DB_HOST;
        public static string DB_PORT;
        public static string DB_VERSION;
        public static string DB_TABLE_NAMES;
        public static string DB_COLUMN_NAMES;
        public static string DB_GEOMETRY_COLUMNS;
        public static string DB_SRS_TABLE_NAME;
        public static string DB_SRS_ID_COLUMN;
        public static string DB_SRS_TEXT_COLUMN;
        public static string DB_SQL_STATEMENT;
        public static string DB_SQL_GEO_COLUMN;
        public static string DB_SQL_LAYER_NAME;
        public static string DB_INDEX_COLUMN;
        public static string DB_TABLE_OPTION;
        /// <summary>
        /// DB_TABLE_OPTION_CREATE, DB_TABLE_OPTION_APPEND and DB_TABLE_OPTION_REPLACE all read 0
        /// until assigned, so until then none can be told apart from the others; DB_TABLE_OPTION
        /// itself is a string, so relating it to these numbers is left to the code that uses them.
        /// </summary>
        public static int DB_TABLE_OPTION_CREATE;
        public static int DB_TABLE_OPTION_APPEND;
        public static int DB_TABLE_OPTION_REPLACE;
        public static string DB_ALLOW_NULL_COORD_SYS;
        public static string DB_CREATE_SPATIAL_INDEX;
        public static string DB_REUSE_SOURCE_CONNECTION;

        private DBParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Twenty fields: the eight DWG_VERSION_ ints come first, followed by twelve strings.
    /// </summary>
    public sealed class AutoCADParameters
    {
        /// <summary>
        /// All eight DWG_VERSION_ values start at 0, so any equality or ordering test against them,
        /// e.g. version &gt;= DWG_VERSION_R18, gives the same answer for every one of them until
        /// distinct numbers are assigned.
        /// </summary>
        public static int DWG_VERSION_R12;
        public static int DWG_VERSION_R13;
        public static int DWG_VERSION_R14;
        public static int DWG_VERSION_R15;
        public static int DWG_VERSION_R18;
        public static int DWG_VERSION_R21;
        public static int DWG_VERSION_R24;
        public static int DWG_VERSION_R27;
        public static string DWG_READ_HATCHES;
        public static string DWG_READ_SOLID_HATCHES;
        public static string DWG_READ_PATTERN_HATCHES;
        public static string DWG_READ_CURRENT_UCS;
        public static string DWG_STRIP_FORMAT_CHARS;
        public static string DWG_WRITE_FILE_VERSION;
        public static string DWG_WRITE_POINT_STYLE;
        public static string DWG_WRITE_POINT_SIZE;
        public static string DWG_WRITE_POINT_COLOR;
        public static string DWG_EXPLODE_BAD_BLOCKREFS;
        public static string DWG_LAYER_IS_FROZEN;
        public static string DWG_LAYER_IS_OFF;

        private AutoCADParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Fifteen fields, two of them ints: DGN_MASTER_UNIT and DGN_UOR.
    /// </summary>
    public sealed class DgnParameters
    {
        public static string DGN_CREATE_RSC_PATH;
        public static string DGN_CREATE_SHX_FONT_PATH;
        public static string DGN_OPEN_EXPLODE_LEVELS;
        public static string DGN_DROP_COMPLEX_CHAINS;
        public static string DGN_READ_TAG_ELEMENTS;
        public static string DGN_ALLOW_AREA_FILLS;
        public static string DGN_OPEN_SEED_FILE_PATH;
        public static string DGN_COORDINATE_UNITS;
        /// <summary>
        /// DGN_MASTER_UNIT and DGN_UOR both read 0 until assigned, and DGN_COORDINATE_UNITS above
        /// is a string, so this class sets no numeric relation between the three.
        /// </summary>
        public static int DGN_MASTER_UNIT;
        public static int DGN_UOR;
        public static string DGN_CUSTOM_LINESTYLE_NAME;
        public static string DGN_TEXT_SPACING_VALUE;
        public static string DGN_TEXT_SPACING_FLAG;
        public static string DGN_GRAPHICS_GROUP_ID;
        public static string DGN_TEXT_NODE_ID;

        private DgnParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Twenty fields: the string GDB_TYPE, then four ints GDB_TYPE_ARCSDE, GDB_TYPE_PERSONAL,
    /// GDB_TYPE_FILE and GDB_TYPE_SHP, then fifteen more strings.
    /// </summary>
    public sealed class GdbParameters
    {
        public static string GDB_TYPE;
        /// <summary>
        /// All four start at 0, so a stored type value of 0 matches each of them until they are
        /// given distinct numbers.
        /// </summary>
        public static int GDB_TYPE_ARCSDE;
        public static int GDB_TYPE_PERSONAL;
        public static int GDB_TYPE_FILE;
        public static int GDB_TYPE_SHP;
        public static string GDB_DATASET_NAME;
        public static string GDB_CONN_INFO_FILE;
        public static string GDB_USE_SOURCE_CONNECTION;
        public static string GDB_AUTHENTICATION_MODE;
        public static string GDB_FORCE_UPGRADE;
        public static string GDB_READ_OBJECT_ID_COLUMN;
        public static string GDB_PARENT_WINDOW_HANDLE;
        public static string GDB_HISTORICAL_NAME;
        public static string GDB_HISTORICAL_TIMESTAMP;
        public static string GDB_IS_ANNOTATION_LAYER;
        public static string GDB_OVERRIDE_TEXT_SIZE;
        public static string GDB_ANNOTATION_IS_PLACED;
        public static string GDB_MAP_NAME;
        public static string GDB_MAP_ID;
        public static string GDB_MAP_COORDSYS;

        private GdbParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Five string fields; each name repeats the KML_ prefix, so uses read as
    /// KmlParameters.KML_EXPAND_NETWORK_LINKS.
    /// </summary>
    public sealed class KmlParameters
    {
        public static string KML_ALLOW_RANDOM_COLOR_MODE;
        public static string KML_EXPAND_NETWORK_LINKS;
        public static string KML_RECONCILE_SCHEMAS;
        public static string KML_INCLUDE_NETWORK_LINK_FOLDERS;
        public static string KML_DO_NOT_EXPORT_ATTRIBUTES;

        private KmlParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Twenty string fields named with a LASF_ prefix in mixed case, unlike the all-capitals fields
    /// elsewhere in this file. LASF_X, LASF_Y and LASF_Z at the start are matched by LASF_Xt,
    /// LASF_Yt and LASF_Zt at the end, but nothing here ties the two sets together.
    /// </summary>
    public sealed class LASKeys
    {
        public static string LASF_X;
        public static string LASF_Y;
        public static string LASF_Z;
        public static string LASF_Intensity;
        public static string LASF_Return_Packet;
        public static string LASF_Classification;
        public static string LASF_Airborne_Scanner_Packet;
        public static string LASF_User_Data;
        public static string LASF_Point_Source_ID;
        public static string LASF_GPS_Week_Time;
        public static string LASF_Red;
        public static string LASF_Green;
        public static string LASF_Blue;
        public static string LASF_Waveform_Descriptor_Index;
        public static string LASF_Waveform_Data_Byte_Offset;
        public static string LASF_Waveform_Packet_Size;
        public static string LASF_Waveform_Return_Point;
        public static string LASF_Xt;
        public static string LASF_Yt;
        public static string LASF_Zt;

        private LASKeys()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Three string fields; as with every class in this file, reading one yields whatever was last
    /// assigned to it, by any caller.
    /// </summary>
    public sealed class MapInfoParameters
    {
        public static string MAPINFO_MIF_DELIMITER;
        public static string MAPINFO_INCL_PEN_BRUSH;
        public static string MAPINFO_INCL_POINT_SYMBOL;

        private MapInfoParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// Six string fields: SHP_HAS_MEASURES and SHP_MEASURES, then min/max pairs for measure and for
    /// Z coordinate, all typed as strings, so any numeric bound has to be parsed by the reader.
    /// </summary>
    public sealed class ShpParameters
    {
        public static string SHP_HAS_MEASURES;
        public static string SHP_MEASURES;
        public static string SHP_MIN_MEASURE;
        public static string SHP_MAX_MEASURE;
        public static string SHP_MIN_Z_COORD;
        public static string SHP_MAX_Z_COORD;

        private ShpParameters()
        {
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace DrariDex
{
    /// <summary>
    /// The largest class here, with 66 string fields. GEOPDF_PAPER_NAME is followed by 38
    /// GEOPDF_PAPER_NAME_ fields for individual sizes (A0 to A10, ISOB0 to ISOB10, C0 to C7, and
    /// eight named ones from DL to FOLIO), and GEOPDF_LAYER_NAMING is likewise followed by two
    /// GEOPDF_LAYER_NAMING_USE_ fields; the class itself does not connect these sets.
    /// </summary>
    public sealed class GeoPDFParameters
    {
        public static string GEOPDF_PAPER_NAME;
        public static string GEOPDF_PAPER_NAME_A0;
        public static string GEOPDF_PAPER_NAME_A1;
        public static string GEOPDF_PAPER_NAME_A2;
        public static string GEOPDF_PAPER_NAME_A3;
        public static string GEOPDF_PAPER_NAME_A4;
        public static string GEOPDF_PAPER_NAME_A5;
        public static string GEOPDF_PAPER_NAME_A6;
        public static string GEOPDF_PAPER_NAME_A7;
        public static string GEOPDF_PAPER_NAME_A8;
        public static string GEOPDF_PAPER_NAME_A9;
        public static string GEOPDF_PAPER_NAME_A10;
        public static string GEOPDF_PAPER_NAME_ISOB0;
        public static string GEOPDF_PAPER_NAME_ISOB1;
        public static string GEOPDF_PAPER_NAME_ISOB2;
        public static string GEOPDF_PAPER_NAME_ISOB3;
        public static string GEOPDF_PAPER_NAME_ISOB4;
        public static string GEOPDF_PAPER_NAME_ISOB5;
        public static string GEOPDF_PAPER_NAME_ISOB6;
        public static string GEOPDF_PAPER_NAME_ISOB7;
        public static string GEOPDF_PAPER_NAME_ISOB8;
        public static string GEOPDF_PAPER_NAME_ISOB9;
        public static string GEOPDF_PAPER_NAME_ISOB10;
        public static string GEOPDF_PAPER_NAME_C0;
        public static string GEOPDF_PAPER_NAME_C1;
        public static string GEOPDF_PAPER_NAME_C2;
        public static string GEOPDF_PAPER_NAME_C3;
        public static string GEOPDF_PAPER_NAME_C4;
        public static string GEOPDF_PAPER_NAME_C5;
        public static string GEOPDF_PAPER_NAME_C6;
        public static string GEOPDF_PAPER_NAME_C7;
        public static string GEOPDF_PAPER_NAME_DL;
        public static string GEOPDF_PAPER_NAME_LETTER;
        public static string GEOPDF_PAPER_NAME_LEGAL;
        public static string GEOPDF_PAPER_NAME_STATEMENT;
        public static string GEOPDF_PAPER_NAME_TABLOID;
        public static string GEOPDF_PAPER_NAME_LEDGER;
        public static string GEOPDF_PAPER_NAME_EXECUTIVE;
        public static string GEOPDF_PAPER_NAME_FOLIO;
        public static string GEOPDF_LANDSCAPE;
        public static string GEOPDF_DPI;
        public static string GEOPDF_FIXED_SCALE;
        /// <summary>
        /// The four margins are separate string fields, in top, bottom, left, right order.
        /// </summary>
        public static string GEOPDF_MARGIN_TOP;
        public static string GEOPDF_MARGIN_BOTTOM;
        public static string GEOPDF_MARGIN_LEFT;
        public static string GEOPDF_MARGIN_RIGHT;
        public static string GEOPDF_FILL_PAGE;
        public static string GEOPDF_HEADER_TEXT;
        public static string GEOPDF_HEADER_FONT;
        public static string GEOPDF_FOOTER_TEXT;
        public static string GEOPDF_FOOTER_FONT;
        public static string GEOPDF_LAYER_NAMING;
        public static string GEOPDF_LAYER_NAMING_USE_FEATURE_TYPE;
        public static string GEOPDF_LAYER_NAMING_USE_SOURCE_FILE;
        public static string GEOPDF_POINT_SCALING_FACTOR;
        public static string GEOPDF_LABEL_SCALING_FACTOR;
        public static string GEOPDF_USE_JPEG_COMPRESSION;
        public static string GEOPDF_COMBINE_LAYERS;
        public static string GEOPDF_EMBED_FONTS;
        public static string GEOPDF_BORDER_LINESTYLE;
        public static string GEOPDF_BORDER_COLOR;
        public static string GEOPDF_BORDER_THICKNESS;
        /// <summary>
        /// The four GEOPDF_DEM_ fields close the class; like the margins, scaling factors and DPI
        /// above, they are strings, so reading them as numbers requires parsing.
        /// </summary>
        public static string GEOPDF_DEM_COLORABLE;
        public static string GEOPDF_DEM_USEHILLSHADING;
        public static string GEOPDF_DEM_AZIMUTH;
        public static string GEOPDF_DEM_ALTITUDE;

        private GeoPDFParameters()
        {
        }
    }
}
#pragma warning restore 1591
