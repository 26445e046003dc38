using System;
using System.Data;

namespace GeographicTrackerLibrary
{
    /// <summary>
    /// The path data (waypoints, routes with their points, tracks with their points) as a typed
    /// DataSet. Only the system columns are built in; the other columns are added at run time.
    /// The header/detail relations carry no constraints.
    /// </summary>
    public class PathDataSet : DataSet
    {
        /// <summary>
        /// Tables must be added before the relations, because the relations reach the tables
        /// through the typed properties, which look them up by name and return null until added.
        /// </summary>
        public PathDataSet()
        {
            DataSetName = "PathDataSet";
            Tables.Add(new WaypointDataTable());
            Tables.Add(new RouteHeaderDataTable());
            Tables.Add(new RouteDetailDataTable());
            Tables.Add(new TrackHeaderDataTable());
            Tables.Add(new TrackDetailDataTable());
            // With createConstraints false, no foreign key or unique constraint is created. A
            // detail row may name a RouteID with no header, and deleting a header leaves its
            // details in place.
            Relations.Add(new DataRelation("RouteHeader_RouteDetail", RouteHeader.IDColumn, RouteDetail.RouteIDColumn, false));
            Relations.Add(new DataRelation("TrackHeader_TrackDetail", TrackHeader.IDColumn, TrackDetail.TrackIDColumn, false));
        }

        /// <summary>
        /// "as" gives null if the table is missing or of another type, so callers get null rather
        /// than an exception.
        /// </summary>
        public WaypointDataTable Waypoint { get { return Tables["Waypoint"] as WaypointDataTable; } }
        public RouteHeaderDataTable RouteHeader { get { return Tables["RouteHeader"] as RouteHeaderDataTable; } }
        public RouteDetailDataTable RouteDetail { get { return Tables["RouteDetail"] as RouteDetailDataTable; } }
        public TrackHeaderDataTable TrackHeader { get { return Tables["TrackHeader"] as TrackHeaderDataTable; } }
        public TrackDetailDataTable TrackDetail { get { return Tables["TrackDetail"] as TrackDetailDataTable; } }

        /// <summary>
        /// A table whose rows are TRow; Copy, Clone, Select and the child rows of a relation give typed rows.
        /// </summary>
        public abstract class PathDataTable<TRow> : DataTable where TRow : DataRow
        {
            protected PathDataTable(string tableName) : base(tableName)
            {
                // Every table gets an auto-incremented ID. With the default seed and step, IDs run
                // 0, 1, 2 and are assigned per table.
                DataColumn id = Columns.Add("ID", typeof(int));
                id.AutoIncrement = true;
            }

            /// <summary>
            /// Setting DefaultValue makes NewRow give this value instead of DBNull. The typed
            /// getters cast directly and would throw on DBNull.
            /// </summary>
            protected DataColumn AddColumn(string name, Type type, object defaultValue)
            {
                DataColumn column = Columns.Add(name, type);
                column.DefaultValue = defaultValue;
                return column;
            }

            public DataColumn IDColumn { get { return Columns["ID"]; } }
            public DataColumn SelectedColumn { get { return Columns["Selected"]; } }

            /// <summary>
            /// Clone and Copy call this, so each derived table needs a public parameterless
            /// constructor.
            /// </summary>
            protected override DataTable CreateInstance() { return (DataTable)Activator.CreateInstance(GetType()); }
            /// <summary>
            /// NewRowArray builds its arrays from this type, so GetChildRows and Select return
            /// TRow[]. The typed casts in GetRouteDetailRows and GetTrackDetailRows depend on that.
            /// </summary>
            protected override Type GetRowType() { return typeof(TRow); }
            /// <summary>
            /// TRow must have a public constructor that takes a DataRowBuilder, or row creation
            /// fails at run time.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return (DataRow)Activator.CreateInstance(typeof(TRow), builder); }
        }

        public class WaypointDataTable : PathDataTable<WaypointRow>
        {
            public WaypointDataTable() : base("Waypoint")
            {
                AddColumn("Selected", typeof(bool), false);
            }

            public WaypointRow AddWaypointRow(bool selected)
            {
                WaypointRow row = (WaypointRow)NewRow();
                row.Selected = selected;
                Rows.Add(row);
                return row;
            }
        }

        public class RouteHeaderDataTable : PathDataTable<RouteHeaderRow>
        {
            public RouteHeaderDataTable() : base("RouteHeader")
            {
                AddColumn("Selected", typeof(bool), false);
                AddColumn("Points", typeof(int), 0);
                // Rows.Find requires a primary key. Without it FindByID throws
                // MissingPrimaryKeyException, which is why only the header tables can be searched
                // by ID.
                PrimaryKey = new DataColumn[] { IDColumn };
            }

            public DataColumn PointsColumn { get { return Columns["Points"]; } }

            public RouteHeaderRow AddRouteHeaderRow(bool selected, int points)
            {
                RouteHeaderRow row = (RouteHeaderRow)NewRow();
                row.Selected = selected;
                row.Points = points;
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Returns null when no row has this ID.
            /// </summary>
            public RouteHeaderRow FindByID(int id) { return (RouteHeaderRow)Rows.Find(id); }
        }

        public class RouteDetailDataTable : PathDataTable<RouteDetailRow>
        {
            public RouteDetailDataTable() : base("RouteDetail")
            {
                // RouteID has no default and stays DBNull until AddRouteDetailRow sets it.
                Columns.Add("RouteID", typeof(int));
                AddColumn("Selected", typeof(bool), false);
                Columns.Add("Latitude", typeof(double));
                Columns.Add("Longitude", typeof(double));
            }

            public DataColumn RouteIDColumn { get { return Columns["RouteID"]; } }
            public DataColumn LatitudeColumn { get { return Columns["Latitude"]; } }
            public DataColumn LongitudeColumn { get { return Columns["Longitude"]; } }

            public RouteDetailRow AddRouteDetailRow(RouteHeaderRow routeHeaderRow, bool selected, double latitude, double longitude)
            {
                RouteDetailRow row = (RouteDetailRow)NewRow();
                // The header's ID is copied as a plain value. The link holds only while that ID is
                // unchanged, because no constraint cascades updates.
                row["RouteID"] = routeHeaderRow.ID;
                row.Selected = selected;
                row["Latitude"] = latitude;
                row["Longitude"] = longitude;
                Rows.Add(row);
                return row;
            }
        }

        public class TrackHeaderDataTable : PathDataTable<TrackHeaderRow>
        {
            public TrackHeaderDataTable() : base("TrackHeader")
            {
                AddColumn("Selected", typeof(bool), false);
                AddColumn("Points", typeof(int), 0);
                PrimaryKey = new DataColumn[] { IDColumn };
            }

            public DataColumn PointsColumn { get { return Columns["Points"]; } }

            public TrackHeaderRow AddTrackHeaderRow(bool selected, int points)
            {
                TrackHeaderRow row = (TrackHeaderRow)NewRow();
                row.Selected = selected;
                row.Points = points;
                Rows.Add(row);
                return row;
            }

            public TrackHeaderRow FindByID(int id) { return (TrackHeaderRow)Rows.Find(id); }
        }

        public class TrackDetailDataTable : PathDataTable<TrackDetailRow>
        {
            public TrackDetailDataTable() : base("TrackDetail")
            {
                // TrackID has no default and stays DBNull until AddTrackDetailRow sets it.
                Columns.Add("TrackID", typeof(int));
                AddColumn("Selected", typeof(bool), false);
                Columns.Add("NewSegment", typeof(string));
                Columns.Add("Latitude", typeof(double));
                Columns.Add("Longitude", typeof(double));
            }

            public DataColumn TrackIDColumn { get { return Columns["TrackID"]; } }
            public DataColumn NewSegmentColumn { get { return Columns["NewSegment"]; } }
            public DataColumn LatitudeColumn { get { return Columns["Latitude"]; } }
            public DataColumn LongitudeColumn { get { return Columns["Longitude"]; } }

            public TrackDetailRow AddTrackDetailRow(TrackHeaderRow trackHeaderRow, bool selected, string newSegment, double latitude, double longitude)
            {
                TrackDetailRow row = (TrackDetailRow)NewRow();
                row["TrackID"] = trackHeaderRow.ID;
                row.Selected = selected;
                row["NewSegment"] = newSegment;
                row["Latitude"] = latitude;
                row["Longitude"] = longitude;
                Rows.Add(row);
                return row;
            }
        }

        public class WaypointRow : DataRow
        {
            public WaypointRow(DataRowBuilder rb) : base(rb) { }

            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
        }

        public class RouteHeaderRow : DataRow
        {
            public RouteHeaderRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// This cast throws InvalidCastException if ID is DBNull.
            /// </summary>
            public int ID { get { return (int)this["ID"]; } }
            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
            public int Points { get { return (int)this["Points"]; } set { this["Points"] = value; } }

            /// <summary>
            /// Child rows are matched by RouteID value. An empty array comes back when no detail
            /// names this ID.
            /// </summary>
            public RouteDetailRow[] GetRouteDetailRows() { return (RouteDetailRow[])GetChildRows("RouteHeader_RouteDetail"); }
        }

        public class RouteDetailRow : DataRow
        {
            public RouteDetailRow(DataRowBuilder rb) : base(rb) { }

            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
        }

        public class TrackHeaderRow : DataRow
        {
            public TrackHeaderRow(DataRowBuilder rb) : base(rb) { }

            public int ID { get { return (int)this["ID"]; } }
            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
            public int Points { get { return (int)this["Points"]; } set { this["Points"] = value; } }

            public TrackDetailRow[] GetTrackDetailRows() { return (TrackDetailRow[])GetChildRows("TrackHeader_TrackDetail"); }
        }

        public class TrackDetailRow : DataRow
        {
            public TrackDetailRow(DataRowBuilder rb) : base(rb) { }

            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
        }
    }
}
