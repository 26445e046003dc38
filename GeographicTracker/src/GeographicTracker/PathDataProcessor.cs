/*
 * Moves path data between one PathDataSet and three outside forms: vector layers read from files,
 * lists of device waypoints, routes and tracks, and layers built for export. Each Populate method
 * first calls ResetSystemTable, which clears the rows and drops every column not tagged
 * SystemColumn at construction; it then adds columns from the source and fills rows. The Build
 * methods read the same tables back, filter by each row's Selected flag when asked for selected
 * records, and use column maps from device or core field names to table column names. Column
 * ExtendedProperties steer export: ExcludeFromMapping hides bookkeeping columns, while
 * ExcludeFromExport is added during a column-mapped export and must be cleared with
 * ResetExportExclusionFlags before the next one. Track segments are kept as the strings "True" or
 * "False" in NewSegment, which the track builders use to split points into routes or polylines.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DrariDex;
using GeographicTracker;
using GeographicTrackerControls;
using GeographicTrackerLibrary;
using static GeographicTrackerLibrary.Utilities;

namespace GeographicTracker
{
	/// <summary>
	/// Header and detail rows carry a Selected flag. The Select methods set it, and the Build,
	/// export and count methods filter on it when IncludeRecordsEnum.Selected is passed.
	/// </summary>
	public class PathDataProcessor
	{
        #region PathDataSet

        /// <summary>
        /// Created once in the constructor and never replaced, so every method, and any caller
        /// holding Dataset, works on the same instance; imports rewrite its tables in place.
        /// </summary>
        private PathDataSet m_pathDataSet = null;
        /// <summary>
        /// Returns the live dataset rather than a copy, so callers see each repopulation, and edits
        /// they make to it are what the build and export methods read.
        /// </summary>
        public PathDataSet Dataset
        {
            get { return m_pathDataSet; }
        }

		public PathDataProcessor()
		{
            InitializePathDataSet();
		}

        /// <summary>
        /// Tags every column the typed dataset defines with SystemColumn, so ResetSystemTable can
        /// later tell them apart from columns added during an import. It then marks the IDs,
        /// foreign keys, Selected, Points and NewSegment columns ExcludeFromMapping, so they never
        /// appear as export attributes or in the column-names feature.
        /// </summary>
        private void InitializePathDataSet()
        {
			m_pathDataSet = new PathDataSet();

            // Add an ExtendedProperty to system columns so they can be identified later.
            foreach (DataTable dataTable in m_pathDataSet.Tables)
            {
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    dataColumn.ExtendedProperties.Add("SystemColumn", true);
                }
            }

            // Exclude unnecessary columns
			SetExcludeFromMapping(m_pathDataSet.Waypoint.IDColumn);
			SetExcludeFromMapping(m_pathDataSet.Waypoint.SelectedColumn);
			SetExcludeFromMapping(m_pathDataSet.RouteHeader.IDColumn);
			SetExcludeFromMapping(m_pathDataSet.RouteHeader.PointsColumn);
			SetExcludeFromMapping(m_pathDataSet.RouteHeader.SelectedColumn);
			SetExcludeFromMapping(m_pathDataSet.RouteDetail.IDColumn);
			SetExcludeFromMapping(m_pathDataSet.RouteDetail.RouteIDColumn);
			SetExcludeFromMapping(m_pathDataSet.RouteDetail.SelectedColumn);
			SetExcludeFromMapping(m_pathDataSet.TrackHeader.IDColumn);
			SetExcludeFromMapping(m_pathDataSet.TrackHeader.PointsColumn);
			SetExcludeFromMapping(m_pathDataSet.TrackHeader.SelectedColumn);
            SetExcludeFromMapping(m_pathDataSet.TrackDetail.IDColumn);
            SetExcludeFromMapping(m_pathDataSet.TrackDetail.NewSegmentColumn);
            SetExcludeFromMapping(m_pathDataSet.TrackDetail.SelectedColumn);
            SetExcludeFromMapping(m_pathDataSet.TrackDetail.TrackIDColumn);

			m_pathDataSet.AcceptChanges();
        }

        #endregion

        #region Waypoints

        /// <summary>
        /// Replaces the Waypoint table with one row per point. A point feature gives one row, and
        /// an aggregate point feature gives one row per member, each with a copy of the feature's
        /// attributes. Features of other geometry types, and features without geometry, add
        /// nothing. Latitude is taken from Y and longitude from X.
        /// </summary>
        public void PopulateWaypointsFromGeometryLayer(VectorLayer layer, bool autoname)
        {
            #region Local Variables

            // Advances for every point created, named or not, so a generated name reflects
            // position: if the third point has no Name it becomes "Point 3", even when points 1
            // and 2 kept their own names.
            int autoNamedCnt = 1;

            #endregion

            #region Parameter Validation

            // Both checks throw a plain Exception before any table is touched, so a failed call
            // leaves the previous waypoints in place.
            if (layer == null)
                throw new Exception("The specified layer is null.");
            if (!layer.HasGeometries)
                throw new Exception("The specified layer does not contain any geometries.");

            #endregion

            bool layerIsThreeDimensional = layer.ThreeDimensional;

            #region Create the Table

            // Drops all rows and every column an earlier import added, so fields from a previous
            // layer do not linger; only the typed dataset's own columns survive.
            ResetSystemTable(m_pathDataSet.Waypoint);

			// The coordinate columns are added before the layer's schema. A schema field with the
			// same name is then rejected by the DuplicateNameException catch below, and the column
			// stays typed as double.
			m_pathDataSet.Waypoint.Columns.Add(CoreWaypointFieldNameEnum.Latitude.ToString(), typeof(double));
			m_pathDataSet.Waypoint.Columns.Add(CoreWaypointFieldNameEnum.Longitude.ToString(), typeof(double));
            if (layerIsThreeDimensional)
                m_pathDataSet.Waypoint.Columns.Add(CoreWaypointFieldNameEnum.Elevation.ToString(), typeof(double));

            // Each layer field becomes a column typed by GetTypeFromVariantType. A name already
            // present, whether a system column or a coordinate column, raises
            // DuplicateNameException and is skipped, leaving the existing column unchanged.
            for (uint i = 0; i < layer.Schema.Count; i++)
            {
                try
                {
                    m_pathDataSet.Waypoint.Columns.Add(layer.Schema[i].Name, GetTypeFromVariantType(layer.Schema[i].Type));
                }
                catch (DuplicateNameException) { }
            }
            // Autonaming needs a Name column even when the layer has none. If the layer already
            // supplied a Name field, that column is reused with whatever type the schema gave it.
            if (autoname && !m_pathDataSet.Waypoint.Columns.Contains("Name"))
                m_pathDataSet.Waypoint.Columns.Add("Name", typeof(string));

            #endregion

			#region Populate the Table

            PathDataSet.WaypointRow waypointRow = null;

            // Features are visited in layer order, so rows, and the counter used for generated
            // names, follow that order.
            for (uint featureIndex = 0; featureIndex < layer.Features.Count; featureIndex++)
            {
				Feature feature = layer.Features[featureIndex];
				if (feature.HasGeometry)
				{
					if (feature.Geometry.Type == GeometryType.GeometryType_AggregatePoint)
					{
						AggregatePoint aggPoint = feature.Geometry as AggregatePoint;
						if (aggPoint != null)
						{
							PointGeometry point = null;
                            NamedAttribute attribute = null;
							for (uint geoIndex = 0; geoIndex < aggPoint.GeometryCount; geoIndex++)
							{
								// The member's coordinates and the parent feature's attributes
								// fill one row, so all members of one aggregate share the same
								// attribute values.
								point = aggPoint[geoIndex] as PointGeometry;

                                waypointRow = m_pathDataSet.Waypoint.AddWaypointRow(false);
								waypointRow[CoreWaypointFieldNameEnum.Latitude.ToString()] = point.Y;
								waypointRow[CoreWaypointFieldNameEnum.Longitude.ToString()] = point.X;
                                if (point.ThreeDimensional)
                                    waypointRow[CoreWaypointFieldNameEnum.Elevation.ToString()] = point.Z;

                                // A value is copied only when it is non-null and a column with the
                                // attribute's name exists. Null attributes therefore leave DBNull,
                                // and attributes without a column are dropped. In this branch a
                                // value the column rejects throws out of the method.
                                for (uint attrIndex = 0; attrIndex < feature.Attributes.Count; attrIndex++)
                                {
                                    attribute = feature.Attributes[attrIndex];
                                    if (attribute.Value != null && !attribute.Value.IsNull && waypointRow.Table.Columns.Contains(attribute.Name))
                                        waypointRow[attribute.Name] = GetAttributeValue(attribute.Value);
                                }
                                // DBNull.ToString() returns an empty string, so an unset Name
                                // counts as blank and gets the generated name, while a Name filled
                                // from the attributes is kept.
                                if (autoname && waypointRow["Name"].ToString() == "")
                                    waypointRow["Name"] = "Point " + autoNamedCnt.ToString();

                                autoNamedCnt++;
							}
						}
					}
                    else if (feature.Geometry.Type == GeometryType.GeometryType_Point)
                    {
                        PointGeometry point = feature.Geometry as PointGeometry;
						if (point != null)
						{
                            waypointRow = m_pathDataSet.Waypoint.AddWaypointRow(false);
                            waypointRow[CoreWaypointFieldNameEnum.Latitude.ToString()] = point.Y;
                            waypointRow[CoreWaypointFieldNameEnum.Longitude.ToString()] = point.X;
                            if (point.ThreeDimensional)
                                waypointRow[CoreWaypointFieldNameEnum.Elevation.ToString()] = point.Z;

                            NamedAttribute attribute = null;
                            for (uint attrIndex = 0; attrIndex < feature.Attributes.Count; attrIndex++)
                            {
                                // Here each copy is wrapped in its own catch, so a value the
                                // column rejects is ignored and the remaining attributes are still
                                // copied.
                                try
                                {
                                    attribute = feature.Attributes[attrIndex];
                                    if (attribute.Value != null && !attribute.Value.IsNull && waypointRow.Table.Columns.Contains(attribute.Name))
                                        waypointRow[attribute.Name] = GetAttributeValue(attribute.Value);
                                }
                                catch
                                {
                                }
                            }
                            if (autoname && waypointRow["Name"].ToString() == "")
                                waypointRow["Name"] = "Point " + autoNamedCnt.ToString();

                            autoNamedCnt++;
						}
                    }
                }
            }

			#endregion
        }

        /// <summary>
        /// Builds Waypoint rows from attributes alone: one row per feature, whatever its geometry.
        /// No Latitude or Longitude columns are added, so coordinates exist only if the layer's
        /// schema brings them. A column map must then point the coordinate fields at those columns
        /// before BuildWaypointList or a mapped export can read them.
        /// </summary>
        public void PopulateWaypointsFromNonGeometryLayer(VectorLayer layer, bool autoname)
        {
            #region Local Variables

            // As in the geometry path, the counter advances for every feature, so generated names
            // follow row position.
            int autoNamedCnt = 1;

            #endregion

            #region Parameter Validation

            // There is no HasGeometries check here; a layer with no features simply yields an
            // empty table with the schema's columns.
            if (layer == null)
                throw new Exception("The specified layer is null.");

            #endregion

            #region Create the Table

            ResetSystemTable(m_pathDataSet.Waypoint);

            for (uint i = 0; i < layer.Schema.Count; i++)
            {
                try
                {
                    m_pathDataSet.Waypoint.Columns.Add(layer.Schema[i].Name, GetTypeFromVariantType(layer.Schema[i].Type));
                }
                catch (DuplicateNameException) { }
            }
            if (autoname && !m_pathDataSet.Waypoint.Columns.Contains("Name"))
                m_pathDataSet.Waypoint.Columns.Add("Name", typeof(string));

            #endregion

            #region Populate the Table

            Feature feature = null;
			PathDataSet.WaypointRow waypointRow = null;
			NamedAttribute attribute = null;
                       
            for (uint featureIndex = 0; featureIndex < layer.Features.Count; featureIndex++)
            {
                feature = layer.Features[featureIndex];

                waypointRow = m_pathDataSet.Waypoint.AddWaypointRow(false);
                for (uint attrIndex = 0; attrIndex < feature.Attributes.Count; attrIndex++)
                {
                    attribute = feature.Attributes[attrIndex];
                    if (attribute.Value != null && !attribute.Value.IsNull && waypointRow.Table.Columns.Contains(attribute.Name))
                        waypointRow[attribute.Name] = GetAttributeValue(attribute.Value);
                }
                if (autoname && waypointRow["Name"].ToString() == "")
                    waypointRow["Name"] = "Point " + autoNamedCnt.ToString();

                autoNamedCnt++;
            }

            #endregion
        }

		/// <summary>
		/// Replaces Waypoint with a fixed four-column layout and fills it from device waypoints,
		/// one row per item in list order. An empty list leaves an empty table. No names are
		/// generated on this path.
		/// </summary>
		public void PopulateWaypointsFromList(List<GeoTrackNET.SELVOVANWaypoint> waypoints)
		{
			#region Parameter Validation

			if (waypoints == null)
			{
				throw new Exception("Waypoint list parameter is null");
			}

			#endregion

			#region Create the Table

			this.ResetSystemTable(m_pathDataSet.Waypoint);

			m_pathDataSet.Waypoint.Columns.Add("Identifier",  typeof(string));
			m_pathDataSet.Waypoint.Columns.Add("Latitude",    typeof(double));
			m_pathDataSet.Waypoint.Columns.Add("Longitude",   typeof(double));
			m_pathDataSet.Waypoint.Columns.Add("Comment",     typeof(string));

			#endregion

			#region Populate the Table

			PathDataSet.WaypointRow waypointRow = null;

			foreach (GeoTrackNET.SELVOVANWaypoint waypoint in waypoints)
			{
                waypointRow = m_pathDataSet.Waypoint.AddWaypointRow(false);
				waypointRow["Identifier"]    = waypoint.Identifier;
				waypointRow["Comment"]       = waypoint.Comment;
				waypointRow["Latitude"]      = waypoint.Latitude;
				waypointRow["Longitude"]     = waypoint.Longitude;
			}

			#endregion
		}

        /// <summary>
        /// Converts Waypoint rows into device waypoints using columnMap, which maps device field
        /// names to table column names. An empty string means the field is not mapped. Identifier,
        /// Comment, Latitude and Longitude keys must all be present, otherwise the indexer
        /// throws.
        /// </summary>
        public List<GeoTrackNET.SELVOVANWaypoint> BuildWaypointList(IncludeRecordsEnum recordsToInclude, Dictionary<string, string> columnMap)
        {
            #region Local Variables

            List<GeoTrackNET.SELVOVANWaypoint> waypoints = new List<GeoTrackNET.SELVOVANWaypoint>();

            #endregion

            #region Parameter Validation

            // Only the map is checked for null. In the record check, && binds tighter than ||, so
            // it throws when All is requested of an empty table, or when Selected is requested and
            // no row has Selected true.
            if (columnMap == null)
                throw new Exception("Column Map parameter is null.");

            if (recordsToInclude == IncludeRecordsEnum.All && m_pathDataSet.Waypoint.Rows.Count == 0 || 
                recordsToInclude == IncludeRecordsEnum.Selected && m_pathDataSet.Waypoint.Select("Selected = true").Length == 0)
            {
                throw new Exception("No waypoint data has been selected.");
            }

            #endregion

            GeoTrackNET.SELVOVANWaypoint waypoint = null;
            // Identifier and Comment may be unmapped, and the waypoint then keeps its default for
            // them. Latitude and longitude are read without that guard, so they must name real
            // columns of the Waypoint table.
            string idCol = columnMap[DeviceWaypointFieldNameEnum.Identifier.ToString()];
            string commentCol = columnMap[DeviceWaypointFieldNameEnum.Comment.ToString()];
            string latCol = columnMap[DeviceWaypointFieldNameEnum.Latitude.ToString()];
            string lonCol = columnMap[DeviceWaypointFieldNameEnum.Longitude.ToString()];
            bool populateIdentifier = (idCol != "");
            bool populateComment = (commentCol != "");

            double lon = 0;
            double lat = 0;

            #region Build the List

            // Rows are read in table order, so the returned list keeps the table's row order.
            foreach (PathDataSet.WaypointRow row in m_pathDataSet.Waypoint.Rows)
            {
                if (recordsToInclude != IncludeRecordsEnum.Selected || row.Selected)
                {
                    waypoint = new GeoTrackNET.SELVOVANWaypoint();
                    if (populateIdentifier)
                    {
                        waypoint.Identifier = row[idCol].ToString();
                    }
                    if (populateComment)
                    {
                        waypoint.Comment = row[commentCol].ToString();
                    }
                    // A coordinate cell may hold a formatted degree string, which
                    // FromFormattedDegrees parses, or a boxed double. The direct cast only unboxes
                    // a double, so a float, int or DBNull cell throws InvalidCastException.
                    if (row[lonCol] is string)
                    {
                        // This is a formatted string. Convert to floating point.
                        lon = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[lonCol]);
                    }
                    else
                    {
                        lon = (double)row[lonCol];
                    }
                    if (row[latCol] is string)
                    {
                        // This is a formatted string. Convert to floating point.
                        lat = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[latCol]);
                    }
                    else
                    {
                        lat = (double)row[latCol];
                    }

                    waypoint.Latitude = lat;
                    waypoint.Longitude = lon;
                    waypoints.Add(waypoint);
                }
            }

            #endregion

            return waypoints;
        }

		/// <summary>
		/// Sets Selected on every waypoint, then accepts changes on the whole dataset. That ends
		/// the edits opened by BeginEdit and commits pending changes in every table, not only
		/// Waypoint, leaving all rows unchanged.
		/// </summary>
		public void SelectAllWaypoints(bool setSelected)
		{
			foreach (PathDataSet.WaypointRow row in m_pathDataSet.Waypoint.Rows)
			{
				row.BeginEdit();
				row.Selected = setSelected;
			}

			m_pathDataSet.AcceptChanges();						
		}

        #endregion

        #region Routes

        /// <summary>
        /// Replaces both route tables from line features. A single polyline becomes one route; an
        /// aggregate linear feature becomes one route per polyline part, each route receiving a
        /// copy of the feature's attributes. Each vertex becomes a RouteDetail row linked to its
        /// header, with Y as latitude and X as longitude. Layer fields go to RouteHeader only;
        /// RouteDetail gets just Elevation for a 3D layer and Name when autonaming.
        /// </summary>
        public void PopulateRoutesFromLayer(VectorLayer layer, bool autoname)
        {
            #region Local Variables

            // routeNameCntr runs across the whole layer, while pointNameCntr restarts at 1 for
            // each route, so every route's points are named Point 1, Point 2 and so on.
            int routeNameCntr = 1;
            int pointNameCntr = 1;

            #endregion

            #region Parameter Validation

            if (layer == null)
                throw new Exception("Layer parameter is null");

            if (!layer.HasGeometries)
                throw new Exception("The specified layer does not contain any geometries.");

            #endregion

            bool layerIsThreeDimensional = layer.ThreeDimensional;

            ResetSystemTable(m_pathDataSet.RouteHeader);
            ResetSystemTable(m_pathDataSet.RouteDetail);

            if (layerIsThreeDimensional)
                m_pathDataSet.RouteDetail.Columns.Add(CoreWaypointFieldNameEnum.Elevation.ToString(), typeof(double));

            for (uint i = 0; i < layer.Schema.Count; i++)
            {
                try
                {
                    m_pathDataSet.RouteHeader.Columns.Add(layer.Schema[i].Name, GetTypeFromVariantType(layer.Schema[i].Type));
                }
                catch (DuplicateNameException) { }
            }
            if (autoname)
            {
                if (!m_pathDataSet.RouteHeader.Columns.Contains("Name"))
                    m_pathDataSet.RouteHeader.Columns.Add("Name", typeof(string));
                if (!m_pathDataSet.RouteDetail.Columns.Contains("Name"))
                    m_pathDataSet.RouteDetail.Columns.Add("Name", typeof(string));
            }

            NamedAttribute attribute = null;
            PathDataSet.RouteHeaderRow routeHeaderRow = null;
            PathDataSet.RouteDetailRow routeDetailRow = null;

            for (uint featureIndex = 0; featureIndex < layer.Features.Count; featureIndex++)
            {
                Feature feature = layer.Features[featureIndex];
                if (feature.HasGeometry)
                {
                    #region Populate the Routes
                    if (feature.Geometry.Type == GeometryType.GeometryType_AggregateLinear)
                    {
                        AggregateLinear aggPoly = feature.Geometry as AggregateLinear;
                        if (aggPoly != null)
                        {
                            LinearGeometry geometry = null;
                            Points points = null;
                            Point point = null;

                            for (uint geoIndex = 0; geoIndex < aggPoly.GeometryCount; geoIndex++)
                            {
                                geometry = aggPoly[geoIndex] as LinearGeometry;
                                if (geometry.Type == GeometryType.GeometryType_Polyline)
                                {
                                    // The header starts with 0 and gets its real count in Points
                                    // after its vertices are added.
                                    routeHeaderRow = m_pathDataSet.RouteHeader.AddRouteHeaderRow(false, 0);
                                    
                                    for (uint attrIndex = 0; attrIndex < feature.Attributes.Count; attrIndex++)
                                    {
                                        attribute = feature.Attributes[attrIndex];
                                        if (attribute.Value != null && !attribute.Value.IsNull && routeHeaderRow.Table.Columns.Contains(attribute.Name))
                                            routeHeaderRow[attribute.Name] = GetAttributeValue(attribute.Value);
                                    }
                                    if (autoname && routeHeaderRow["Name"].ToString() == "")
                                        routeHeaderRow["Name"] = "Route " + routeNameCntr.ToString();

                                    routeNameCntr++;
                                    pointNameCntr = 1;

									points = (geometry as Polyline).GetPoints();
                                    point = null;
                                    for (uint ptIndex = 0; ptIndex < points.Count; ptIndex++)
                                    {
                                        point = points[ptIndex];

                                        routeDetailRow = m_pathDataSet.RouteDetail.AddRouteDetailRow(routeHeaderRow, false, point.Y, point.X);
                                        // Elevation is written whenever the feature is 3D; the
                                        // column itself was created above only when the layer
                                        // reported itself as 3D.
                                        if (feature.ThreeDimensional)
                                            routeDetailRow[CoreWaypointFieldNameEnum.Elevation.ToString()] = point.Z;
                                        if (autoname && routeDetailRow["Name"].ToString() == "")
                                            routeDetailRow["Name"] = "Point " + pointNameCntr.ToString();

                                        pointNameCntr++;
                                    }

                                    // pointNameCntr started at 1 and rose once per vertex, so
                                    // subtracting 1 gives the vertex count: a 4-vertex polyline
                                    // leaves it at 5 and stores 4.
                                    routeHeaderRow.Points = pointNameCntr-1;
                                }
                            }
                        }
                    }
                    else if (feature.Geometry.Type == GeometryType.GeometryType_Polyline)
                    {
						// Same steps as for one aggregate part, applied to a feature whose whole
						// geometry is a single polyline.
						routeHeaderRow = m_pathDataSet.RouteHeader.AddRouteHeaderRow(false, 0);
                        
                        for (uint attrIndex = 0; attrIndex < feature.Attributes.Count; attrIndex++)
                        {
                            attribute = feature.Attributes[attrIndex];
                            if (attribute.Value != null && !attribute.Value.IsNull && routeHeaderRow.Table.Columns.Contains(attribute.Name))
                                routeHeaderRow[attribute.Name] = GetAttributeValue(attribute.Value);
                        }
                        if (autoname && routeHeaderRow["Name"].ToString() == "")
                            routeHeaderRow["Name"] = "Route " + routeNameCntr.ToString();

                        routeNameCntr++;
                        pointNameCntr = 1;

						Points points = (feature.Geometry as Polyline).GetPoints();
                        Point point = null;
                        for (uint ptIndex = 0; ptIndex < points.Count; ptIndex++)
                        {
                            point = points[ptIndex];

                            routeDetailRow = m_pathDataSet.RouteDetail.AddRouteDetailRow(routeHeaderRow, false, point.Y, point.X);
                            if (feature.ThreeDimensional)
                                routeDetailRow[CoreWaypointFieldNameEnum.Elevation.ToString()] = point.Z;
                            if (autoname && routeDetailRow["Name"].ToString() == "")
                                routeDetailRow["Name"] = "Point " + pointNameCntr.ToString();

                            pointNameCntr++;
                        }

                        routeHeaderRow.Points = pointNameCntr-1;
                    }
                    #endregion
                }
            }
        }

		/// <summary>
		/// Rebuilds both route tables from device routes. Each route gets one header holding its
		/// waypoint count, and each waypoint gets one detail row, in order, linked to that header.
		/// Header and detail get fixed Identifier and Comment columns, and the header also gets
		/// Number. No names are generated.
		/// </summary>
		public void PopulateRoutesFromList(List<GeoTrackNET.SELVOVANRoute> routes)
		{
			#region Parameter Validation

			if (routes == null)
			{
				throw new Exception("Route list parameter is null");
			}

			#endregion

			#region Create the Table

			this.ResetSystemTable(m_pathDataSet.RouteHeader);
			this.ResetSystemTable(m_pathDataSet.RouteDetail);

			m_pathDataSet.RouteHeader.Columns.Add("Identifier", typeof(string));
			m_pathDataSet.RouteHeader.Columns.Add("Comment",   typeof(string));
			m_pathDataSet.RouteHeader.Columns.Add("Number",  typeof(int));
			m_pathDataSet.RouteDetail.Columns.Add("Identifier",      typeof(string));
			m_pathDataSet.RouteDetail.Columns.Add("Comment", typeof(string));

			#endregion

			#region Populate the Table

			PathDataSet.RouteHeaderRow routeHeaderRow = null;
			PathDataSet.RouteDetailRow routeDetailRow = null;

			foreach (GeoTrackNET.SELVOVANRoute route in routes)
			{
                routeHeaderRow = m_pathDataSet.RouteHeader.AddRouteHeaderRow(false, route.Waypoints.Count);
				foreach (GeoTrackNET.SELVOVANWaypoint waypoint in route.Waypoints)
				{
                    routeDetailRow = m_pathDataSet.RouteDetail.AddRouteDetailRow(routeHeaderRow, false, waypoint.Latitude, waypoint.Longitude);
					routeDetailRow["Identifier"] = waypoint.Identifier;
					routeDetailRow["Comment"] = waypoint.Comment;
				}
				routeHeaderRow["Identifier"] = route.Identifier;
				routeHeaderRow["Comment"] = route.Comment;
				routeHeaderRow["Number"] = route.Number;
			}

			#endregion
		}

        /// <summary>
        /// Converts the route tables back into device routes. Headers are filtered by Selected when
        /// asked, and within an included route the detail rows are filtered by their own Selected
        /// flag too. A selected route whose points are all unselected is therefore still returned,
        /// holding no waypoints.
        /// </summary>
        public List<GeoTrackNET.SELVOVANRoute> BuildRouteList(IncludeRecordsEnum recordsToInclude, Dictionary<string, string> masterColumnMap, Dictionary<string, string> detailColumnMap)
        {
            #region Local Variables

            List<GeoTrackNET.SELVOVANRoute> routes = new List<GeoTrackNET.SELVOVANRoute>();

            #endregion

            #region Parameter Validation

            if (masterColumnMap == null)
                throw new Exception("Master Column Map parameter is null.");

            if (detailColumnMap == null)
                throw new Exception("Detail Column Map parameter is null.");

            if (recordsToInclude == IncludeRecordsEnum.All && m_pathDataSet.RouteHeader.Rows.Count == 0 || 
                recordsToInclude == IncludeRecordsEnum.Selected && m_pathDataSet.RouteHeader.Select("Selected = true").Length == 0)
            {
                throw new Exception("No route data has been selected.");
            }

            #endregion

            GeoTrackNET.SELVOVANRoute route = null;
            GeoTrackNET.SELVOVANWaypoint waypoint = null;

            // All six lookups use the indexer, so both maps must contain every one of these keys,
            // even when the value is empty.
            string masterIdCol = masterColumnMap[DeviceRouteFieldNameEnum.Identifier.ToString()];
            string masterCommentCol = masterColumnMap[DeviceRouteFieldNameEnum.Comment.ToString()];

            string detailIdCol = detailColumnMap[DeviceWaypointFieldNameEnum.Identifier.ToString()];
            string detailCommentCol = detailColumnMap[DeviceWaypointFieldNameEnum.Comment.ToString()];
            string detailLatCol = detailColumnMap[DeviceWaypointFieldNameEnum.Latitude.ToString()];
            string detailLonCol = detailColumnMap[DeviceWaypointFieldNameEnum.Longitude.ToString()];

            // Unmapped coordinates are rejected here, before any route is built, instead of
            // failing on the first detail row.
            if (detailLatCol == "" || detailLonCol == "")
                throw new Exception("The latitude and longitude fields must be mapped.");
            
            bool populateMasterIdentifier = (masterIdCol != "");
            bool populateMasterComment = (masterCommentCol != "");

            bool populateDetailIdentifier = (detailIdCol != "");
            bool populateDetailComment = (detailCommentCol != "");

            #region Build the List

            PathDataSet.RouteDetailRow detailRow;

            foreach (PathDataSet.RouteHeaderRow headerRow in m_pathDataSet.RouteHeader.Rows)
            {
                if (recordsToInclude != IncludeRecordsEnum.Selected || headerRow.Selected)
                {
                    route = new GeoTrackNET.SELVOVANRoute();
                    if (populateMasterIdentifier)
                    {
                        route.Identifier = headerRow[masterIdCol].ToString();
                    }
                    if (populateMasterComment)
                    {
                        route.Comment = headerRow[masterCommentCol].ToString();
                    }
                    // Details are found with a RouteID filter built from the header's ID, so a
                    // header without details yields a route with no waypoints.
                    foreach (DataRow row in m_pathDataSet.RouteDetail.Select("RouteID = " + headerRow.ID))
                    {
                        detailRow = row as PathDataSet.RouteDetailRow;
                        if (recordsToInclude != IncludeRecordsEnum.Selected || detailRow.Selected)
                        {
                            waypoint = new GeoTrackNET.SELVOVANWaypoint();
                            if (populateDetailIdentifier)
                            {
                                waypoint.Identifier = detailRow[detailIdCol].ToString();
                            }
                            if (populateDetailComment)
                            {
                                waypoint.Comment = detailRow[detailCommentCol].ToString();
                            }
                            waypoint.Latitude = Convert.ToDouble(detailRow[detailLatCol]);
                            waypoint.Longitude = Convert.ToDouble(detailRow[detailLonCol]);
                        
                            route.Waypoints.Add(waypoint);
                        }
                    }
                    routes.Add(route);
                }
            }

            #endregion

            return routes;
        }

		/// <summary>
		/// Both header and detail flags are set, because BuildRouteList checks both when building
		/// selected routes.
		/// </summary>
		public void SelectAllRoutes(bool setSelected)
		{
			foreach (PathDataSet.RouteHeaderRow row in m_pathDataSet.RouteHeader.Rows)
			{
				row.BeginEdit();
				row.Selected = setSelected;
			}
			foreach (PathDataSet.RouteDetailRow row in m_pathDataSet.RouteDetail.Rows)
			{
				row.BeginEdit();
				row.Selected = setSelected;
			}

			m_pathDataSet.AcceptChanges();			
		}

        /// <summary>
        /// Marks only the header. The route's detail rows keep their own flags, so a Selected build
        /// still drops unselected points. An unknown ID changes nothing.
        /// </summary>
        public void SelectRoute(int routeID)
        {
            PathDataSet.RouteHeaderRow row = m_pathDataSet.RouteHeader.FindByID(routeID);
            if(row != null)
            {
                row.BeginEdit();
                row.Selected = true;
                m_pathDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// The ID must name an existing header, because the result of FindByID is used directly.
        /// The header's own flag is left as it was.
        /// </summary>
        public void SelectRouteDetails(int routeHeaderID, bool setSelected)
        {
            PathDataSet.RouteDetailRow[] detailRows = this.m_pathDataSet.RouteHeader.FindByID(routeHeaderID).GetRouteDetailRows();
            foreach (PathDataSet.RouteDetailRow row in detailRows)
            {
                row.BeginEdit();
                row.Selected = setSelected;
            }
            this.m_pathDataSet.AcceptChanges();
        }

        #endregion

        #region Tracks

        /// <summary>
        /// Replaces both track tables from line features. Unlike routes, an aggregate linear
        /// feature becomes a single track, with each polyline part starting a new segment; a single
        /// polyline becomes a one-segment track. Track points get no generated names, and
        /// TrackDetail gains only Elevation beyond its built-in columns.
        /// </summary>
        public void PopulateTracksFromLayer(VectorLayer layer, bool autoname)
        {
			#region Parameter Validation

			if (layer == null)
				throw new Exception("Layer parameter is null");

			if (!layer.HasGeometries)
				throw new Exception("The specified layer does not contain any geometries.");
            
			#endregion

			#region Local Variables

            // Numbers tracks across the layer for names like "Track 2"; it advances for every
            // track, named or not.
            int autoNamedCnt = 1;

			NamedAttribute attribute = null;
			PathDataSet.TrackHeaderRow trackHeaderRow = null;
			PathDataSet.TrackDetailRow trackDetailRow = null;

			bool layerIsThreeDimensional = layer.ThreeDimensional;

            #endregion

            #region Create the tables

            ResetSystemTable(m_pathDataSet.TrackHeader);
            ResetSystemTable(m_pathDataSet.TrackDetail);

            if (layerIsThreeDimensional)
                m_pathDataSet.TrackDetail.Columns.Add(CoreWaypointFieldNameEnum.Elevation.ToString(), typeof(double));

            for (uint i = 0; i < layer.Schema.Count; i++)
            {
                try
                {
                    m_pathDataSet.TrackHeader.Columns.Add(layer.Schema[i].Name, GetTypeFromVariantType(layer.Schema[i].Type));
                }
                catch (DuplicateNameException) {}
            }
            if (autoname && !m_pathDataSet.TrackHeader.Columns.Contains("Name"))
                m_pathDataSet.TrackHeader.Columns.Add("Name", typeof(string));

            #endregion

            #region Populate the table

            for (uint featureIndex = 0; featureIndex < layer.Features.Count; featureIndex++)
            {
                Feature feature = layer.Features[featureIndex];
                if (feature.HasGeometry)
                {
                    if (feature.Geometry.Type == GeometryType.GeometryType_AggregateLinear)
                    {
                        AggregateLinear aggPoly = feature.Geometry as AggregateLinear;

                        if (aggPoly != null)
                        {
                            trackHeaderRow = m_pathDataSet.TrackHeader.AddTrackHeaderRow(false, 0);

                            for (uint attrIndex = 0; attrIndex < feature.Attributes.Count; attrIndex++)
                            {
                                attribute = feature.Attributes[attrIndex];
                                if (attribute.Value != null && !attribute.Value.IsNull && trackHeaderRow.Table.Columns.Contains(attribute.Name))
                                    trackHeaderRow[attribute.Name] = GetAttributeValue(attribute.Value);
                            }
                            if (autoname && trackHeaderRow["Name"].ToString() == "")
                                trackHeaderRow["Name"] = "Track " + autoNamedCnt.ToString();
                            autoNamedCnt++;

                            // ptCnt spans every part of the aggregate, so Points holds the total:
                            // parts of 3 and 4 vertices give 7 detail rows and Points 7, with
                            // NewSegment "True" on the 1st and 4th rows.
                            int ptCnt = 1;
                            for (uint geoIndex = 0; geoIndex < aggPoly.GeometryCount; geoIndex++)
                            {
                                LinearGeometry geometry = aggPoly[geoIndex] as LinearGeometry;
                                if (geometry.Type == GeometryType.GeometryType_Polyline)
                                {
                                    // Only the first vertex of each part is flagged. bool.ToString
                                    // stores the flag as "True" or "False", the text that
                                    // BuildTrackList and BuildGeometry compare with
                                    // bool.TrueString.
                                    bool newSegment = true;
                                    Points points = (geometry as Polyline).GetPoints();
                                    Point point = null;
                                    for (uint ptIndex = 0; ptIndex < points.Count; ptIndex++)
                                    {
                                        point = points[ptIndex];

                                        trackDetailRow = m_pathDataSet.TrackDetail.AddTrackDetailRow(trackHeaderRow, false, newSegment.ToString(), point.Y, point.X);
                                        if (feature.ThreeDimensional)
                                            trackDetailRow[CoreWaypointFieldNameEnum.Elevation.ToString()] = point.Z;							
                                        newSegment = false;
                                        ptCnt++;
                                    }
                                }
                            }
                            trackHeaderRow.Points = ptCnt-1;
                        }
                    }
                    else if (feature.Geometry.Type == GeometryType.GeometryType_Polyline)
                    {
                        trackHeaderRow = m_pathDataSet.TrackHeader.AddTrackHeaderRow(false, 0);

                        for (uint attrIndex = 0; attrIndex < feature.Attributes.Count; attrIndex++)
                        {
                            attribute = feature.Attributes[attrIndex];
                            if (attribute.Value != null && !attribute.Value.IsNull && trackHeaderRow.Table.Columns.Contains(attribute.Name))
                                trackHeaderRow[attribute.Name] = GetAttributeValue(attribute.Value);
                        }
                        if (autoname && trackHeaderRow["Name"].ToString() == "")
                            trackHeaderRow["Name"] = "Track " + autoNamedCnt.ToString();
                        autoNamedCnt++;

                        // Here the whole feature is one part, so only its first vertex is stored
                        // with NewSegment "True".
                        int ptCnt = 1;
                        bool newSegment = true;
						Points points = (feature.Geometry as Polyline).GetPoints();
                        Point point = null;
                        for (uint ptIndex = 0; ptIndex < points.Count; ptIndex++)
                        {
                            point = points[ptIndex];

                            trackDetailRow = this.m_pathDataSet.TrackDetail.AddTrackDetailRow(trackHeaderRow, false, newSegment.ToString(), point.Y, point.X);
                            if (feature.ThreeDimensional)
                                trackDetailRow[CoreWaypointFieldNameEnum.Elevation.ToString()] = point.Z;
                            newSegment = false;
                            ptCnt++;
                        }
                        trackHeaderRow.Points = ptCnt-1;
                    }
                }
            }
			#endregion
        }

		/// <summary>
		/// Each device track becomes one header, and each of its routes becomes a segment whose
		/// first waypoint is flagged "True". Routes of 3 and 2 waypoints give 5 detail rows flagged
		/// True, False, False, True, False, and Points 5. BuildTrackList reverses this by starting
		/// a new route at each flagged point.
		/// </summary>
		public void PopulateTracksFromList(List<GeoTrackNET.SELVOVANTrack> tracks)
		{
			#region Parameter Validation

			if (tracks == null)
			{
				throw new Exception("Track list parameter is null");
			}

			#endregion

			#region Create the Table

			this.ResetSystemTable(m_pathDataSet.TrackHeader);
			this.ResetSystemTable(m_pathDataSet.TrackDetail);

			m_pathDataSet.TrackHeader.Columns.Add("Identifier", typeof(string));
			m_pathDataSet.TrackHeader.Columns.Add("Comment", typeof(string));
			m_pathDataSet.TrackDetail.Columns.Add("Comment", typeof(string));

			#endregion

			#region Populate the Table

			PathDataSet.TrackHeaderRow trackHeaderRow = null;
			PathDataSet.TrackDetailRow trackDetailRow = null;
			int numPoints;
			bool firstPoint;

			foreach (GeoTrackNET.SELVOVANTrack track in tracks)
			{
				numPoints = 0;
                trackHeaderRow = m_pathDataSet.TrackHeader.AddTrackHeaderRow(false, 0);
				foreach (GeoTrackNET.SELVOVANRoute route in track.Routes)
				{
					// firstPoint resets for each route, so the flag marks every route's start; an
					// empty route adds no rows and leaves no marker.
					firstPoint = true;
                    numPoints += route.Waypoints.Count;
					foreach (GeoTrackNET.SELVOVANWaypoint waypoint in route.Waypoints)
					{
                        trackDetailRow = m_pathDataSet.TrackDetail.AddTrackDetailRow(trackHeaderRow, false, firstPoint.ToString(), waypoint.Latitude, waypoint.Longitude);
						trackDetailRow["Comment"] = waypoint.Comment;
						firstPoint = false;
					}
				}
				trackHeaderRow["Identifier"] = track.Identifier;
				trackHeaderRow["Comment"] = track.Comment;
				trackHeaderRow.Points = numPoints;
			}

			#endregion
		}

		/// <summary>
		/// Converts tracks to device tracks. The selected points go into routes in track order,
		/// a new route at each point marked as a new segment. Latitude and longitude must be
		/// mapped.
		/// </summary>
		public List<GeoTrackNET.SELVOVANTrack> BuildTrackList(IncludeRecordsEnum recordsToInclude, Dictionary<string, string> masterColumnMap, Dictionary<string, string> detailColumnMap, bool includeActiveLog)
		{
            #region Local Variables

            List<GeoTrackNET.SELVOVANTrack> tracks = new List<GeoTrackNET.SELVOVANTrack>();

            #endregion

            #region Parameter Validation

            if (masterColumnMap == null)
                throw new Exception("Master Column Map parameter is null.");

            if (detailColumnMap == null)
                throw new Exception("Detail Column Map parameter is null.");

            if (recordsToInclude == IncludeRecordsEnum.All && m_pathDataSet.TrackHeader.Rows.Count == 0 || 
                recordsToInclude == IncludeRecordsEnum.Selected && m_pathDataSet.TrackHeader.Select("Selected = true").Length == 0)
            {
                throw new Exception("No track data has been selected.");
            }
            #endregion

            GeoTrackNET.SELVOVANTrack track = null;
            GeoTrackNET.SELVOVANWaypoint waypoint = null;

            // As in BuildRouteList, all six keys must be present in the maps; the master keys use
            // the route field names.
            string masterIdCol = masterColumnMap[DeviceRouteFieldNameEnum.Identifier.ToString()];
            string masterCommentCol = masterColumnMap[DeviceRouteFieldNameEnum.Comment.ToString()];

            string detailIdCol = detailColumnMap[DeviceWaypointFieldNameEnum.Identifier.ToString()];
            string detailCommentCol = detailColumnMap[DeviceWaypointFieldNameEnum.Comment.ToString()];
            string detailLatCol = detailColumnMap[DeviceWaypointFieldNameEnum.Latitude.ToString()];
            string detailLonCol = detailColumnMap[DeviceWaypointFieldNameEnum.Longitude.ToString()];

            if (detailLatCol == "" || detailLonCol == "")
                throw new Exception("The latitude and longitude fields must be mapped.");
            
            bool populateMasterIdentifier = (masterIdCol != "");
            bool populateMasterComment = (masterCommentCol != "");

            bool populateDetailIdentifier = (detailIdCol != "");
            bool populateDetailComment = (detailCommentCol != "");

            #region Build the List

            PathDataSet.TrackDetailRow detailRow;
            
            string msg = "";

            foreach (PathDataSet.TrackHeaderRow headerRow in m_pathDataSet.TrackHeader.Rows)
            {
                if (recordsToInclude != IncludeRecordsEnum.Selected || headerRow.Selected)
                {
                    track = new GeoTrackNET.SELVOVANTrack();

                    if (populateMasterIdentifier)
                    {
                        // A track whose mapped identifier equals "Active Log", compared
                        // case-insensitively by upper-casing both sides, is skipped with a modal
                        // message unless includeActiveLog is set. The rest of the list is still
                        // built. The check runs only when the identifier is mapped.
                        if (!includeActiveLog && headerRow[masterIdCol].ToString().ToUpper() == "Active Log".ToUpper())
                        {
                            msg = "You have selected an Active Log export to the GPS device. ";
                            msg += "You must either rename the dataset, or modify the application ";
                            msg += "preferences to allow this behavior.";
                            MessageBox.Show(msg);
                            continue;
                        }
                        track.Identifier = headerRow[masterIdCol].ToString();
                    }
                    if (populateMasterComment)
                    {
                        track.Comment = headerRow[masterCommentCol].ToString();
                    }
					// Every track starts with one route; each point that begins a segment starts another.
					track.Routes.Add(new GeoTrackNET.SELVOVANRoute());
					foreach (DataRow row in m_pathDataSet.TrackDetail.Select("TrackID = " + headerRow.ID))
					{
                        detailRow = row as PathDataSet.TrackDetailRow;
                        if (recordsToInclude != IncludeRecordsEnum.Selected || detailRow.Selected)
                        {
							// With included points flagged True, False, True, False, the track
							// gets two routes of two points each. A flag on the first included
							// point adds nothing, because the starting route is still empty. A
							// flagged point excluded by selection starts no route, so its segment
							// merges into the previous one.
							if (detailRow[m_pathDataSet.TrackDetail.NewSegmentColumn].ToString() == bool.TrueString && track.Routes[track.Routes.Count - 1].Waypoints.Count > 0)
							{
								track.Routes.Add(new GeoTrackNET.SELVOVANRoute());
							}
							waypoint = new GeoTrackNET.SELVOVANWaypoint();
							if (populateDetailIdentifier)
							{
								waypoint.Identifier = detailRow[detailIdCol].ToString();
							}
							if (populateDetailComment)
							{
								waypoint.Comment = detailRow[detailCommentCol].ToString();
							}
							waypoint.Latitude = Convert.ToDouble(detailRow[detailLatCol]);
							waypoint.Longitude = Convert.ToDouble(detailRow[detailLonCol]);
							        
							track.Routes[track.Routes.Count - 1].Waypoints.Add(waypoint);
                        }
					}

                    // A track whose points were all excluded is still added, holding one empty
                    // route.
                    tracks.Add(track);
                }
            }

            #endregion

            return tracks;
		}

		/// <summary>
		/// Header and detail flags are both set, since BuildTrackList and the Selected exports
		/// filter on both levels.
		/// </summary>
		public void SelectAllTracks(bool setSelected)
		{
            foreach (PathDataSet.TrackHeaderRow row in m_pathDataSet.TrackHeader.Rows)
			{
				row.BeginEdit();
				row.Selected = setSelected;
			}
			foreach (PathDataSet.TrackDetailRow row in m_pathDataSet.TrackDetail.Rows)
			{
				row.BeginEdit();
				row.Selected = setSelected;
			}
			
            m_pathDataSet.AcceptChanges();			
		}

        /// <summary>
        /// Marks only the header; its points keep their own flags. An unknown ID changes nothing.
        /// </summary>
        public void SelectTrack(int trackID)
        {
            PathDataSet.TrackHeaderRow row = this.m_pathDataSet.TrackHeader.FindByID(trackID);
            if(row!=null)
            {
                row.BeginEdit();
                row.Selected = true;
                this.m_pathDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// The ID must name an existing header, because the result of FindByID is used directly.
        /// The header's own flag is not changed.
        /// </summary>
        public void SelectTrackDetails(int trackHeaderID, bool setSelected)
        {
            PathDataSet.TrackDetailRow[] detailRows = this.m_pathDataSet.TrackHeader.FindByID(trackHeaderID).GetTrackDetailRows();
            foreach (PathDataSet.TrackDetailRow row in detailRows)
            {
                row.BeginEdit();
                row.Selected = setSelected;
            }
            this.m_pathDataSet.AcceptChanges();
        }

        #endregion

        #region Build Export Layer

        /// <summary>
        /// Passing no maps makes the export take the attribute-only path, whose features carry
        /// column values but no geometry.
        /// </summary>
        public VectorLayer BuildExportLayer(PathDataTypeEnum pathDataType, IncludeRecordsEnum recordsToInclude)
        {
            return this.BuildExportLayer(pathDataType, recordsToInclude, null, null);
        }

        /// <summary>
        /// Without a master map, the chosen table's columns are exported as attribute features.
        /// With one, BuildLayerFromColumnMap builds geometry from the mapped coordinate columns.
        /// The coordinate system check runs last, so when the repository is not loaded the call
        /// throws after the layer was built and any prompt was shown.
        /// </summary>
        public VectorLayer BuildExportLayer(PathDataTypeEnum pathDataType, IncludeRecordsEnum recordsToInclude, Dictionary<string, string> masterColumnMap, Dictionary<string, string> detailColumnMap)
        {
            #region Local Variables

            VectorLayer layer = null;
            DataTable table;
            #endregion

            #region Build the Layer

            if (masterColumnMap == null)
            {
                table = null;
                switch (pathDataType)
                {
                    case PathDataTypeEnum.Waypoints:
                        table = m_pathDataSet.Waypoint;
                        break;
                    case PathDataTypeEnum.Routes:
                        table = m_pathDataSet.RouteHeader;
                        break;
                    case PathDataTypeEnum.Tracks:
                        table = m_pathDataSet.TrackHeader;
                        break;
                }

                layer = this.BuildLayerFromTableSchema(table, recordsToInclude);
            }
            else
            {
                layer = this.BuildLayerFromColumnMap(pathDataType, masterColumnMap, detailColumnMap, recordsToInclude);
            }

			// On success the layer gets the system found under the GC identifier
			// WGS84_coordinate_system, whatever the rows' own data held.
			if (CoordinateSystemRepository.Instance.Loaded)
			{
				Identifier id = new Identifier("GC", "WGS84_coordinate_system");
				layer.CoordinateSystem = CoordinateSystemRepository.Instance.GetCoordSys(id);
			}
			else
			{
				throw new Exception("Datasource has not been successfully loaded. Cannot proceed!");
			}
			
            #endregion

            return layer;
        }

        /// <summary>
        /// Produces features with attributes only, with no schema and no geometry: one per included
        /// row, holding every column not marked ExcludeFromMapping, in column order.
        /// </summary>
        private VectorLayer BuildLayerFromTableSchema(DataTable dataTable, IncludeRecordsEnum recordsToInclude)
        {

            #region Local Variables

            VectorLayer layer = new VectorLayer();
            Feature feature = null;
            #endregion

            #region Parameter Validation

            if (recordsToInclude == IncludeRecordsEnum.All && dataTable.Rows.Count == 0 ||
                recordsToInclude == IncludeRecordsEnum.Selected && dataTable.Select("Selected = true").Length == 0)
            {
                throw new Exception("No data exists for the specified transfer data type.");
            }

            #endregion

            // The modal question is asked on every call. A Yes puts a column-names feature first,
            // so the layer then holds one more feature than there are included rows.
            DialogResult result = MessageBox.Show("Do you want to save the column names?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                layer.Features.Add(this.BuildColumnNamesFeature(dataTable));
            }

            #region Add features

            foreach (DataRow row in dataTable.Rows)
			{
				// Selected is unboxed directly, so in Selected mode every row must hold a non-null
				// Selected value.
				if(recordsToInclude != IncludeRecordsEnum.Selected || (bool)row["Selected"])
				{
					feature = new Feature();
					foreach (DataColumn column in dataTable.Columns)
					{
						if (!column.ExtendedProperties.Contains("ExcludeFromMapping"))
						{
							feature.Attributes.Add(column.ColumnName, this.CreateVariant(row[column]));
						}
					}
					layer.Features.Add(feature);
				}
			}

            #endregion

            return layer;
        }

        /// <summary>
        /// Builds one feature per included waypoint or header row, with geometry from BuildGeometry
        /// and attributes from BuildRowAttributes, against a schema from CreateSchemaFromDataTable.
        /// The feature-name column and mapped core columns are first tagged ExcludeFromExport so
        /// they are left out of the schema and attributes. The tags stay afterward, so
        /// ResetExportExclusionFlags must run before another mapped export, because
        /// PropertyCollection.Add throws on an existing key.
        /// </summary>
        private VectorLayer BuildLayerFromColumnMap(PathDataTypeEnum pathDataType, Dictionary<string, string> masterColumnMap, Dictionary<string, string> detailColumnMap, IncludeRecordsEnum recordsToInclude)
        {
            #region Local Variables

            VectorLayer layer = new VectorLayer();
            Feature feature = null;
            DataRow[] rows = null;
            #endregion

            #region Parameter Validation
            if (masterColumnMap == null)
            {
                throw new Exception("The column map cannot be null.");
            }
            #endregion

            // The feature name column is excluded from the attributes and written as the feature's name instead.
            string featureName = ""; 
            // The feature-name mapping is optional; without it features have no name and no column
            // is excluded for it.
            if (masterColumnMap.ContainsKey(FeatureNameString))
            {
                featureName = masterColumnMap[FeatureNameString]; 
            }

            switch(pathDataType)
            {
                #region Export Waypoints

                case PathDataTypeEnum.Waypoints :
                    if (recordsToInclude == IncludeRecordsEnum.All)
                    {
						// Select with no filter returns every row, and the Selected branch
						// pre-filters, so the Selected test in the feature loop passes for all
						// rows gathered here.
						rows = m_pathDataSet.Waypoint.Select();
                    }
                    else if(recordsToInclude == IncludeRecordsEnum.Selected)
                    {
						rows = m_pathDataSet.Waypoint.Select("Selected = true");
				    }

                    if (featureName != "")
                    {
                        m_pathDataSet.Waypoint.Columns[featureName].ExtendedProperties.Add("ExcludeFromExport", true);
                    }
                    // Every CoreWaypointFieldNameEnum name is looked up with the indexer, so the
                    // master map must hold each core field, mapped or empty. One column mapped to
                    // two core fields, or to a core field and the feature name, would be tagged
                    // twice, and the second Add throws ArgumentException.
                    foreach (string name in Enum.GetNames(typeof(CoreWaypointFieldNameEnum)))
                    {
                        if (masterColumnMap[name] != "")
                        {
                            m_pathDataSet.Waypoint.Columns[masterColumnMap[name]].ExtendedProperties.Add("ExcludeFromExport", true);
                        }
                    }
                    // The schema is built after tagging, so tagged columns are left out; it uses
                    // the same filter and column order as BuildRowAttributes.
                    layer.Schema = this.CreateSchemaFromDataTable(m_pathDataSet.Waypoint);
                    break;
                #endregion

                #region Export Routes

                case PathDataTypeEnum.Routes :
                    if (recordsToInclude == IncludeRecordsEnum.All)
                    {
                        rows = m_pathDataSet.RouteHeader.Select();
                    }
                    else if (recordsToInclude == IncludeRecordsEnum.Selected)
                    {
                        rows = m_pathDataSet.RouteHeader.Select("Selected = true");
                    }

                    if (featureName != "")
                    {
                        m_pathDataSet.RouteHeader.Columns[featureName].ExtendedProperties.Add("ExcludeFromExport", true);
                    }
                    // For routes the core fields are looked up in the detail map and tagged on
                    // RouteDetail, while the schema and attributes come from RouteHeader.
                    foreach (string name in Enum.GetNames(typeof(CoreWaypointFieldNameEnum)))
                    {
                        if (detailColumnMap[name] != "")
                        {
                            m_pathDataSet.RouteDetail.Columns[detailColumnMap[name]].ExtendedProperties.Add("ExcludeFromExport", true);
                        }
                    }
                    layer.Schema = this.CreateSchemaFromDataTable(m_pathDataSet.RouteHeader);
                    break;
                #endregion

                #region Export Tracks

                case PathDataTypeEnum.Tracks :
                    if (recordsToInclude == IncludeRecordsEnum.All)
                    {
                        rows = m_pathDataSet.TrackHeader.Select();
                    }
                    else if (recordsToInclude == IncludeRecordsEnum.Selected)
                    {
                        rows = m_pathDataSet.TrackHeader.Select("Selected = true");
                    }

                    if (featureName != "")
                    {
                        m_pathDataSet.TrackHeader.Columns[featureName].ExtendedProperties.Add("ExcludeFromExport", true);
                    }
                    foreach (string name in Enum.GetNames(typeof(CoreWaypointFieldNameEnum)))
                    {
                        if (detailColumnMap[name] != "")
                        {
                            m_pathDataSet.TrackDetail.Columns[detailColumnMap[name]].ExtendedProperties.Add("ExcludeFromExport", true);
                        }
                    }

                    layer.Schema = this.CreateSchemaFromDataTable(m_pathDataSet.TrackHeader);

                    break;
                #endregion

                default :
                    break;
            }

            // rows stays null for an inclusion value or path type not handled above, and is empty
            // when nothing matches; either way the call throws before any feature is made.
            if (rows == null || rows.Length == 0)
            {
                throw new Exception("No data exists for the specified transfer data type.");
            }

            #region Add features

            foreach (DataRow row in rows)
            {
                if (recordsToInclude != IncludeRecordsEnum.Selected || (bool)row["Selected"])
                {
                    feature = new Feature();
                    if (featureName != "")
                    {
                        // The name is the cell's text, so a DBNull cell gives an empty name.
                        feature.Name = row[featureName].ToString();
                    }

                    // For routes and tracks the geometry gathers the header's detail rows, while
                    // the attributes come from the header row itself.
                    feature.Geometry = this.BuildGeometry(pathDataType, row, recordsToInclude, masterColumnMap, detailColumnMap);
                    this.BuildRowAttributes(row, feature);
                    layer.Features.Add(feature);
                }
            }

            #endregion

            return layer;
        }

        /// <summary>
        /// Creates a point for a waypoint, a polyline of the included detail rows for a route, or
        /// an aggregate holding a polyline for each segment of a track. Returns null for any other type.
        /// </summary>
        private Geometry BuildGeometry(PathDataTypeEnum pathDataType, DataRow geoRow, IncludeRecordsEnum recordsToInclude, Dictionary<string, string> masterColumnMap, Dictionary<string, string> detailColumnMap)
        {
            #region Local Variables

            Geometry geometry = null;
            string longitudeCol = "";
            string latitudeCol = "";
            string elevationCol = "";
            bool useElevation = false;
            double longitude, latitude, elevation;
            #endregion

            switch (pathDataType)
            {
                case PathDataTypeEnum.Waypoints :
                    #region Populate Waypoint Geometry

                    longitudeCol = masterColumnMap[CoreWaypointFieldNameEnum.Longitude.ToString()];
                    latitudeCol = masterColumnMap[CoreWaypointFieldNameEnum.Latitude.ToString()];
                    // The Elevation key is read here unconditionally, so the master map must
                    // contain it even when empty. The point becomes 3D only when Elevation is
                    // mapped and the row's cell is not DBNull.
                    elevationCol = masterColumnMap[CoreWaypointFieldNameEnum.Elevation.ToString()];

                    if (geoRow[longitudeCol] is string)
                    {
                        // This is a formatted string. Convert to floating point.
                        longitude = CoordinateSystemRepository.FromFormattedDegrees("", (string)geoRow[longitudeCol]);
                    }
                    else
                    {
                        longitude = (double)geoRow[longitudeCol];
                    }
                    if (geoRow[latitudeCol] is string)
                    {
                        // This is a formatted string. Convert to floating point.
                        latitude = CoordinateSystemRepository.FromFormattedDegrees("", (string)geoRow[latitudeCol]);
                    }
                    else
                    {
                        latitude = (double)geoRow[latitudeCol];
                    }

                    if (masterColumnMap.ContainsKey(CoreWaypointFieldNameEnum.Elevation.ToString()) && masterColumnMap[CoreWaypointFieldNameEnum.Elevation.ToString()] != "" && geoRow[elevationCol] != DBNull.Value)
                    {
                        elevation = Convert.ToDouble(geoRow[elevationCol]);
						geometry = new PointGeometry(longitude, latitude, elevation);
						geometry.ThreeDimensional = true;
                    }
                    else
                    {
						geometry = new PointGeometry(longitude, latitude);
                    }
                    
                    #endregion
                    break;

                case PathDataTypeEnum.Routes :
                    #region Populate Geometry information for Routes

                    Polyline line = new Polyline();
                    useElevation = (detailColumnMap.ContainsKey(CoreWaypointFieldNameEnum.Elevation.ToString()) && detailColumnMap[CoreWaypointFieldNameEnum.Elevation.ToString()] != "");

                    // GetRouteDetailRows follows the header-to-detail relation, so only this
                    // route's points go into the line.
                    DataRow[] routePoints = ((PathDataSet.RouteHeaderRow)geoRow).GetRouteDetailRows();
                    foreach (PathDataSet.RouteDetailRow row in routePoints)
                    {
                        if (recordsToInclude != IncludeRecordsEnum.Selected || (bool)row["Selected"])
                        {
                            longitudeCol = detailColumnMap[m_pathDataSet.RouteDetail.LongitudeColumn.ColumnName];
                            latitudeCol = detailColumnMap[m_pathDataSet.RouteDetail.LatitudeColumn.ColumnName];
                            elevationCol = detailColumnMap[CoreWaypointFieldNameEnum.Elevation.ToString()];

                            if (row[longitudeCol] is string)
                            {
                                // This is a formatted string. Convert to floating point.
                                longitude = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[longitudeCol]);
                            }
                            else
                            {
                                longitude = (double)row[longitudeCol];
                            }
                            if (row[latitudeCol] is string)
                            {
                                // This is a formatted string. Convert to floating point.
                                latitude = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[latitudeCol]);
                            }
                            else
                            {
                                latitude = (double)row[latitudeCol];
                            }

                            // The first point with an elevation switches the whole line to 3D;
                            // points without one are still added with two coordinates.
                            if (useElevation && row[elevationCol] != null && row[elevationCol] != DBNull.Value)
                            {
                                elevation = Convert.ToDouble(row[elevationCol]);
								line.AddPoint(new Point(longitude, latitude, elevation));
								line.ThreeDimensional = true;
                            }
                            else
                            {
								line.AddPoint(new Point(longitude, latitude));
                            }
                        }
                    }

                    geometry = line;
                    
                    #endregion
                    break;

                case PathDataTypeEnum.Tracks :
                    #region Populate Geometry information for Tracks

                    AggregateLinear trackGeometry = new AggregateLinear();
                    useElevation = (detailColumnMap.ContainsKey(CoreWaypointFieldNameEnum.Elevation.ToString()) && detailColumnMap[CoreWaypointFieldNameEnum.Elevation.ToString()] != "");

                    PathDataSet.TrackDetailRow[] trackpoints = ((PathDataSet.TrackHeaderRow)geoRow).GetTrackDetailRows();
                    // Each included point marked as a new segment begins a new polyline.
                    Polyline trackLine = new Polyline();
                    // Included points flagged True, False, False, True, False give two polylines
                    // of 3 and 2 points. An excluded flagged point starts no line, and a flagged
                    // first point adds nothing because the line is still empty.
                    foreach (PathDataSet.TrackDetailRow row in trackpoints)
                    {
                        if (recordsToInclude != IncludeRecordsEnum.Selected || (bool)row["Selected"])
                        {
                            if (row[m_pathDataSet.TrackDetail.NewSegmentColumn].ToString() == bool.TrueString && trackLine.GetPoints().Count > 0)
                            {
                                trackGeometry.AddGeometry(trackLine);
                                trackLine = new Polyline();
                            }
                            longitudeCol = detailColumnMap[m_pathDataSet.TrackDetail.LongitudeColumn.ColumnName];
                            latitudeCol = detailColumnMap[m_pathDataSet.TrackDetail.LatitudeColumn.ColumnName];
                            elevationCol = detailColumnMap[CoreWaypointFieldNameEnum.Elevation.ToString()];

                            if (row[longitudeCol] is string)
                            {
                                // This is a formatted string. Convert to floating point.
                                longitude = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[longitudeCol]);
                            }
                            else
                            {
                                longitude = (double)row[longitudeCol];
                            }
                            if (row[latitudeCol] is string)
                            {
                                // This is a formatted string. Convert to floating point.
                                latitude = CoordinateSystemRepository.FromFormattedDegrees("", (string)row[latitudeCol]);
                            }
                            else
                            {
                                latitude = (double)row[latitudeCol];
                            }

                            if (useElevation && row[elevationCol] != null && row[elevationCol] != DBNull.Value)
                            {
                                elevation = Convert.ToDouble(row[elevationCol]);
								trackLine.AddPoint(new Point(longitude, latitude, elevation));
								trackLine.ThreeDimensional = true;
                            }
                            else
                            {
								trackLine.AddPoint(new Point(longitude, latitude));
                            }
                        }
                    }

                    // The last line is added unconditionally, so a track with no included points
                    // still yields an aggregate holding one empty polyline.
                    trackGeometry.AddGeometry(trackLine);
                    geometry = trackGeometry;
                    #endregion
                    break;

                default :
                    break;
            }

            return geometry;
        }

        /// <summary>
        /// Turns a column map into writer parameters: each entry with a non-empty value is added,
        /// keyed by field name, with the column name as value. Waypoints leave out the three
        /// coordinate fields, routes also add MAKE_ROUTES as true, and tracks pass every mapped
        /// entry. The map is enumerated without a null check, so these three types need a map.
        /// </summary>
        public ParameterList BuildGPXParameters(PathDataTypeEnum pathDataType, Dictionary<string, string> masterColumnMap)
        {
            #region Local Variables

            ParameterList parameterList = new ParameterList();

            #endregion

            #region Populate the list

            switch(pathDataType)
            {
                case PathDataTypeEnum.Waypoints :
                    foreach (KeyValuePair<string, string> item in masterColumnMap)
                    {
                        if (item.Key != CoreWaypointFieldNameEnum.Longitude.ToString() &&
                            item.Key != CoreWaypointFieldNameEnum.Latitude.ToString() &&
                            item.Key != CoreWaypointFieldNameEnum.Elevation.ToString() &&
                            item.Value != "")
                        {
                            parameterList.Add(item.Key, item.Value);
                        }
                    }
                    break;

                case PathDataTypeEnum.Routes :
                    parameterList.Add("MAKE_ROUTES", true);
                    foreach (KeyValuePair<string, string> item in masterColumnMap)
                    {
                        if (item.Value != "")
                        {
                            parameterList.Add(item.Key, item.Value);
                        }
                    }
                    break;

                case PathDataTypeEnum.Tracks :
                    foreach (KeyValuePair<string, string> item in masterColumnMap)
                    {
						if (item.Value != "")
                        {
                            parameterList.Add(item.Key, item.Value);
                        }
                    }
                    break;

                default :
                    break;
            }

            #endregion

            return parameterList;
        }

        /// <summary>
        /// Stores each non-excluded column name, with spaces turned into underscores, as both
        /// attribute name and value: "Route Name" becomes Route_Name with value Route_Name. It
        /// follows the table's column order, like the data features after it.
        /// </summary>
        private Feature BuildColumnNamesFeature(DataTable dataTable)
        {
            #region Local Variables

            Feature feature = new Feature();
            string colName = "";
            NamedAttribute attribute;
            #endregion

            foreach (DataColumn column in dataTable.Columns)
            {
                if (!column.ExtendedProperties.Contains("ExcludeFromMapping"))
                {
                    colName = column.ColumnName.Replace(" ", "_");
                    attribute = new NamedAttribute(colName, new Variant(colName));
                    feature.Attributes.Add(attribute);
                }
            }

            return feature;
        }
        #endregion

        #region Non-spatial

        /// <summary>
        /// Counts points rather than paths: for routes and tracks it counts detail rows, so
        /// Selected counts selected detail rows whatever their header's flag. An unknown type
        /// returns 0.
        /// </summary>
        public int GetPointCount(PathDataTypeEnum pathDataType, IncludeRecordsEnum includeRecords)
        {
            DataRow[] dataRows = null;
            switch (pathDataType)
            {
                case PathDataTypeEnum.Waypoints :
                    if (includeRecords == IncludeRecordsEnum.Selected)
                    {
                        dataRows = m_pathDataSet.Waypoint.Select("Selected = true");
                    }
                    else
                    {
                        dataRows = m_pathDataSet.Waypoint.Select();
                    }
                    break;

                case PathDataTypeEnum.Routes :
                    if (includeRecords == IncludeRecordsEnum.Selected)
                    {
                        dataRows = m_pathDataSet.RouteDetail.Select("Selected = true");
                    }
                    else
                    {
                        dataRows = m_pathDataSet.RouteDetail.Select();
                    }
                    break;

                case PathDataTypeEnum.Tracks :
                    if (includeRecords == IncludeRecordsEnum.Selected)
                    {
                        dataRows = m_pathDataSet.TrackDetail.Select("Selected = true");
                    }
                    else
                    {
                        dataRows = m_pathDataSet.TrackDetail.Select();
                    }
                    break;
            }

            if (dataRows != null)
            {
                return dataRows.Length;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Removes only the per-export ExcludeFromExport tags, across every table; SystemColumn and
        /// ExcludeFromMapping stay in place.
        /// </summary>
        public void ResetExportExclusionFlags()
        {
            foreach (DataTable dataTable in m_pathDataSet.Tables)
            {
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    if (dataColumn.ExtendedProperties.Contains("ExcludeFromExport"))
                    {
                        dataColumn.ExtendedProperties.Remove("ExcludeFromExport");
                    }
                }
            }
        }

        /// <summary>
        /// The existence check makes repeated calls on the same column harmless, since adding an
        /// existing key would throw.
        /// </summary>
        public void SetExcludeFromMapping(DataColumn col)
        {
            if (!col.ExtendedProperties.Contains("ExcludeFromMapping"))
            {
                col.ExtendedProperties.Add("ExcludeFromMapping", true);
            }
        }

        /// <summary>
        /// Looks only at the path-level table (waypoints or headers), so in Selected mode a route
        /// with selected points but an unselected header counts as unavailable. An unknown type
        /// returns false.
        /// </summary>
        public bool PathDataIsAvailable(PathDataTypeEnum dataType, IncludeRecordsEnum records)
        {
            DataTable table = null;
            switch (dataType)
            {
                case PathDataTypeEnum.Waypoints :
                    table = m_pathDataSet.Waypoint;
                    break;
                case PathDataTypeEnum.Routes:
                    table = m_pathDataSet.RouteHeader;
                    break;
                case PathDataTypeEnum.Tracks :
                    table = m_pathDataSet.TrackHeader;
                    break;
            }
            if (table != null)
            {
                if (records == IncludeRecordsEnum.All && table.Select().Length > 0 ||
                    records == IncludeRecordsEnum.Selected && table.Select("Selected = true").Length > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Load/Update Path Data

        /// <summary>
        /// Copies one kind of path data from another PathDataSet. Each target table is reset, gains
        /// any source column it lacks with the source's type, and is loaded from a reader over the
        /// source table with OverwriteChanges. A type whose tables are missing from the source is
        /// ignored, leaving current data untouched. When AutoGeneratePathNames is set, blank names
        /// are filled afterward.
        /// </summary>
        public void UpdatePathData(PathDataTypeEnum pathDataType, PathDataSet dataSet)
        {
            switch(pathDataType)
            {
                case PathDataTypeEnum.Waypoints :
                    if (dataSet.Tables.Contains("Waypoint"))
                    {
                        DataTableReader waypointReader = dataSet.Tables["Waypoint"].CreateDataReader();

                        this.ResetSystemTable(m_pathDataSet.Waypoint);
                        // Columns are added after the reset and before Load, so every source field
                        // has a matching column to load into.
                        foreach (DataColumn col in dataSet.Tables["Waypoint"].Columns)
                        {
                            if (!m_pathDataSet.Waypoint.Columns.Contains(col.ColumnName))
                            {
                                m_pathDataSet.Waypoint.Columns.Add(col.ColumnName, col.DataType);
                            }
                        }
                        m_pathDataSet.Waypoint.Load(waypointReader, LoadOption.OverwriteChanges);
                        if (Settings.AutoGeneratePathNames)
                        {
                            this.AutonameWaypoints();
                        }
                    }
                    break;

                case PathDataTypeEnum.Routes :
                    if (dataSet.Tables.Contains("RouteHeader") && dataSet.Tables.Contains("RouteDetail"))
                    {
                        DataTableReader routeHeaderReader = dataSet.Tables["RouteHeader"].CreateDataReader();
                        DataTableReader routeDetailReader = dataSet.Tables["RouteDetail"].CreateDataReader();

                        this.ResetSystemTable(m_pathDataSet.RouteHeader);
                        this.ResetSystemTable(m_pathDataSet.RouteDetail);
                        foreach (DataColumn col in dataSet.Tables["RouteHeader"].Columns)
                        {
                            if (!m_pathDataSet.RouteHeader.Columns.Contains(col.ColumnName))
                            {
                                m_pathDataSet.RouteHeader.Columns.Add(col.ColumnName, col.DataType);
                            }
                        }
                        foreach (DataColumn col in dataSet.Tables["RouteDetail"].Columns)
                        {
                            if (!m_pathDataSet.RouteDetail.Columns.Contains(col.ColumnName))
                            {
                                m_pathDataSet.RouteDetail.Columns.Add(col.ColumnName, col.DataType);
                            }
                        }
                        // Headers load before details, following the parent-to-child order of the
                        // pair.
                        m_pathDataSet.RouteHeader.Load(routeHeaderReader, LoadOption.OverwriteChanges);
                        m_pathDataSet.RouteDetail.Load(routeDetailReader, LoadOption.OverwriteChanges);
                        if (Settings.AutoGeneratePathNames)
                        {
                            this.AutonameRoutes();
                        }
                    }
                    break;

                case PathDataTypeEnum.Tracks :
                    if (dataSet.Tables.Contains("TrackHeader") && dataSet.Tables.Contains("TrackDetail"))
                    {
                        DataTableReader trackHeaderReader = dataSet.Tables["TrackHeader"].CreateDataReader();
                        DataTableReader trackDetailReader = dataSet.Tables["TrackDetail"].CreateDataReader();

                        this.ResetSystemTable(m_pathDataSet.TrackHeader);
                        this.ResetSystemTable(m_pathDataSet.TrackDetail);
                        foreach (DataColumn col in dataSet.Tables["TrackHeader"].Columns)
                        {
                            if (!m_pathDataSet.TrackHeader.Columns.Contains(col.ColumnName))
                            {
                                m_pathDataSet.TrackHeader.Columns.Add(col.ColumnName, col.DataType);
                            }
                        }
                        foreach (DataColumn col in dataSet.Tables["TrackDetail"].Columns)
                        {
                            if (!m_pathDataSet.TrackDetail.Columns.Contains(col.ColumnName))
                            {
                                m_pathDataSet.TrackDetail.Columns.Add(col.ColumnName, col.DataType);
                            }
                        }
                        m_pathDataSet.TrackHeader.Load(trackHeaderReader, LoadOption.OverwriteChanges);
                        m_pathDataSet.TrackDetail.Load(trackDetailReader, LoadOption.OverwriteChanges);
                        if (Settings.AutoGeneratePathNames)
                        {
                            this.AutonameTracks();
                        }
                    }
                    break;
            }
        }

		/// <summary>
		/// Reads a file into vector layers and keeps only layers with at least one feature and an
		/// accepted coordinate system. It returns null after a message for an empty name, a missing
		/// file, or a file where no layer qualifies. An unrecognized file type returns null with no
		/// message.
		/// </summary>
		public List<VectorLayer> LoadPathData(PathDataTypeEnum pathDataType, string filename)
		{
            #region Local Variables

            List<VectorLayer> pathLayers = null;
            bool isMissingCoordSys = false;
            bool isGeodeticCoordSys = false;

            #endregion

            #region Parameter Validation

            if (filename == "")
			{
				MessageBox.Show("No filename has been entered.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return pathLayers;
			}

			if (!File.Exists(filename))
			{
				MessageBox.Show("The specified file does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return pathLayers;
			}

            #endregion

			string fileFormat = DataManager.DetermineFileType(filename);
			if (fileFormat != "NONE")
			{
				#region Open datasource

				DataReader reader = DataReader.Create(fileFormat, new ParameterList());
				ParameterList parameterList = new ParameterList();

				// CSV and XLS files prompt for a header row; on Yes, FLCN is set to 1 in the
				// parameters passed to Open.
				if ((fileFormat == "CSV") || (fileFormat == "XLS"))
				{       
					DialogResult result = MessageBox.Show("Does the file being loaded have a header?", "Header Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(result == DialogResult.Yes)
					{
						parameterList.Add("FLCN",1);
					}
				}
			    reader.Open(filename, parameterList);
				#endregion

                // Read in all of the layers that are in this file.
                reader.Read();

                pathLayers = new List<VectorLayer>();
                for (uint dataLayerIndex = 0; dataLayerIndex < reader.Layers.Count; dataLayerIndex++)
                {
                    if (((VectorLayer)reader.Layers[dataLayerIndex]).Features.Count >= 1)
                    {
                        // A layer with no coordinate system is kept only for CSV and XLS; for
                        // other formats it is skipped and noted for the error message.
                        if (reader.Layers[dataLayerIndex].CoordinateSystem == null)
                        {
                            if (fileFormat == "CSV" || fileFormat == "XLS")
                            {
                                pathLayers.Add((VectorLayer)reader.Layers[dataLayerIndex]);
                            }
                            else
                            {
                                isMissingCoordSys = true;
                            }
                        }
                        else if (reader.Layers[dataLayerIndex].CoordinateSystem.Type == CoordinateSystemType.CoordinateSystemType_Geodetic)
                        {
                            // A geodetic layer is kept only when its GC identifier code is one of
                            // the listed codes; any other geodetic system is skipped and noted
                            // separately. Layers of any other coordinate system type count as
                            // missing.
                            string code = reader.Layers[dataLayerIndex].CoordinateSystem.GetIdentifier("GC").Code;
                            if ((code.Equals("4756")) ||
                                (code.Equals("4759")) ||
                                (code.Equals("4893")) ||
                                (code.Equals("4937")) ||
                                (code.Equals("4939")) ||
                                (code.Equals("4947")) ||
                                (code.Equals("4957")) ||
                                (code.Equals("4959")) ||
                                (code.Equals("ETRS89_coordinate_system")) ||
                                (code.Equals("GDA94_coordinate_system")) ||
                                (code.Equals("ITRF 00_coordinate_system")) ||
                                (code.Equals("ITRF 97_coordinate_system")) ||
                                (code.Equals("ITRF 94_coordinate_system")) ||
                                (code.Equals("JGD2000_coordinate_system")) ||
                                (code.Equals("NAD83-HARN_coordinate_system")) ||
                                (code.Equals("NAD83_coordinate_system")) ||
                                (code.Equals("NZGD2000_coordinate_system")) ||
                                (code.Equals("SVY21_coordinate_system")) ||
                                (code.Equals("WGS84_coordinate_system")))
                            {
                                pathLayers.Add((VectorLayer)reader.Layers[dataLayerIndex]);
                            }
                            else
                            {
                                isGeodeticCoordSys = true;
                            }
                        }
                        else
                        {
                            isMissingCoordSys = true;
                        }
                    }
                }

                // When nothing qualifies, the reader is closed and disposed here, and the message
                // adds a line for each reason seen. If every layer was skipped for having no
                // features, no reason is added and only the first sentence shows.
                if (pathLayers.Count < 1)
                {
                    if (reader.IsOpen)
					{
						reader.Close();
					}
					reader.Dispose();

					string msg = "Unable to read data from " + filename + ".";

					if (isMissingCoordSys)
					{
						msg += "\nThe file has no coordinate system or uses an unsupported coordinate system.";
					}
					if (isGeodeticCoordSys)
					{
						msg += "\nThe file uses an unsupported geodetic coordinate system.";
					}
					
					MessageBox.Show(msg, "Load File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
                }

				// The reader is closed and disposed on success too; the returned layers are the
				// objects taken from reader.Layers.
				if (reader.IsOpen)
				{
					reader.Close();
				}
				reader.Dispose();
			}
			return pathLayers;
		}

        #endregion

        #region Helper Methods

        /// <summary>
        /// Clears rows first, then removes each column lacking SystemColumn. The columns are copied
        /// to an array first because removing from the collection while enumerating it would throw.
        /// After a 3D import added Elevation and Name, a reset leaves only the typed dataset's own
        /// columns.
        /// </summary>
        private void ResetSystemTable(DataTable table)
        {
			table.Rows.Clear();

            DataColumn[] cols = new DataColumn[table.Columns.Count];
            table.Columns.CopyTo(cols, 0);

            foreach (DataColumn col in cols)
            {
                if (!table.Columns[col.ColumnName].ExtendedProperties.Contains("SystemColumn"))
                {
                    table.Columns.Remove(col.ColumnName);
                }
            }
        }

        /// <summary>
        /// Uses the same filter and column order as CreateSchemaFromDataTable, so each feature's
        /// attributes line up with the schema built from the same table.
        /// </summary>
        private void BuildRowAttributes(DataRow row, Feature feature)
        {
            if (feature == null)
            {
                throw new Exception("Feature parameter is null.");
            }
            foreach (DataColumn col in row.Table.Columns)
            {
                if ((!col.ExtendedProperties.Contains("ExcludeFromMapping")) && 
                    (!col.ExtendedProperties.Contains("ExcludeFromExport")))
                {
                    feature.Attributes.Add(new NamedAttribute(col.ColumnName, this.CreateVariant(row[col])));
                }
            }
        }

        /// <summary>
        /// Column types without a direct mapping come back as CharArray and get a fixed width of
        /// 64; every other type is defined without a width.
        /// </summary>
        private AttributeDefinitions CreateSchemaFromDataTable(DataTable table)
        {
            AttributeDefinitions attributeDefinitions = new AttributeDefinitions();
            DataColumnCollection columns = table.Columns;
			VariantType varType = VariantType.VariantType_CharArray;

			foreach (DataColumn col in columns)
			{
                if ((!col.ExtendedProperties.Contains("ExcludeFromMapping")) &&
                    (!col.ExtendedProperties.Contains("ExcludeFromExport")))
                {
                    varType = GetVariantTypeFromType(col.DataType);
                    if (varType == VariantType.VariantType_CharArray)
                    {
                        attributeDefinitions.Add(new AttributeDefinition(col.ColumnName, varType, 64));
                    }
                    else
                    {
                        attributeDefinitions.Add(new AttributeDefinition(col.ColumnName, varType));
                    }
                }
			}

            return attributeDefinitions;
        }

        /// <summary>
        /// Returns a boxed value of the .NET type that GetTypeFromVariantType picks for the same
        /// variant type, so values fit the import columns. Every unlisted variant type is read as a
        /// string.
        /// </summary>
        public object GetAttributeValue(Variant value)
        {
            switch(value.Type)
            {
                case VariantType.VariantType_Boolean :
                    return value.GetValueAsBoolean();

                case VariantType.VariantType_Double :
                    return value.GetValueAsDouble();

                case VariantType.VariantType_Float :
                    return value.GetValueAsFloat();

                case VariantType.VariantType_Integer :
                    return value.GetValueAsInteger();
                    
                case VariantType.VariantType_ShortInteger :
                    return value.GetValueAsShort();

                case VariantType.VariantType_UnsignedInteger :
                    return value.GetValueAsUnsignedInteger();

                case VariantType.VariantType_UnsignedShortInteger :
                    return value.GetValueAsUnsignedShort();

                default :
                    return value.GetValueAsString();
                    
            }
        }

        /// <summary>
        /// Mirrors the cases of GetAttributeValue; every other variant type maps to String.
        /// </summary>
        public Type GetTypeFromVariantType(VariantType value)
        {
            switch(value)
            {
                case VariantType.VariantType_Boolean :
                    return typeof(Boolean);

                case VariantType.VariantType_Double :
                    return typeof(Double);

                case VariantType.VariantType_Float :
                    return typeof(Single);

                case VariantType.VariantType_Integer :
                    return typeof(Int32);
                    
                case VariantType.VariantType_ShortInteger :
                    return typeof(Int16);

                case VariantType.VariantType_UnsignedInteger :
                    return typeof(UInt32);

                case VariantType.VariantType_UnsignedShortInteger :
                    return typeof(UInt16);

                default :
                    return typeof(String);
                    
            }
        }

        /// <summary>
        /// Reverses GetTypeFromVariantType for its seven types; any other type, including Int64 and
        /// String, maps to CharArray.
        /// </summary>
        public VariantType GetVariantTypeFromType(Type value)
        {
            if (value == typeof(Boolean))
            {
                return VariantType.VariantType_Boolean;
            }
            if (value == typeof(Double))
            {
                return VariantType.VariantType_Double;
            }
            if (value == typeof(Single))
            {
                return VariantType.VariantType_Float;
            }
            if (value == typeof(Int32))
            {
                return VariantType.VariantType_Integer;
            }
            if (value == typeof(Int16))
            {
                return VariantType.VariantType_ShortInteger;
            }
            if (value == typeof(UInt32))
            {
                return VariantType.VariantType_UnsignedInteger;
            }
            if (value == typeof(UInt16))
            {
                return VariantType.VariantType_UnsignedShortInteger;
            }
            else
            {
                return VariantType.VariantType_CharArray;
            }
        }

        /// <summary>
        /// Picks the Variant constructor by the runtime type of the boxed cell; DBNull and any
        /// unlisted type produce a Variant built from an empty string.
        /// </summary>
        public Variant CreateVariant(object value)
        {
            if (value is string)
            {
                return new Variant((string)value);
            }
            if (value is double)
            {
                return new Variant((double)value);
            }
            if (value is int)
            {
                return new Variant((int)value);
            }
            if (value is long)
            {
                return new Variant((long)value);
            }
            if (value is bool)
            {
                return new Variant((bool)value);
            }
            if (value is float)
            {
                return new Variant((float)value);
            }
            if (value is short)
            {
                return new Variant((short)value);
            }
            if (value is uint)
            {
                return new Variant((uint)value);
            }
            if (value is ushort)
            {
                return new Variant((ushort)value);
            }
            else return new Variant("");
        }

        /// <summary>
        /// Adds Name if needed and fills blank names by position: row n gets "Point n", so rows
        /// that already have names still take their place in the count.
        /// </summary>
        private void AutonameWaypoints()
        {
            int cnt = 1;
            if (m_pathDataSet.Waypoint == null)
            {
                return;
            }
            if (!m_pathDataSet.Waypoint.Columns.Contains("Name"))
            {
                m_pathDataSet.Waypoint.Columns.Add("Name", typeof(string));
            }

            foreach (DataRow wpRow in m_pathDataSet.Waypoint.Rows)
            {
                if (wpRow["Name"].ToString() == "")
                {
                    wpRow["Name"] = "Point " + cnt.ToString();
                }
                cnt++;
            }
        }

        /// <summary>
        /// Route names follow header position across the table. Point names restart at 1 for each
        /// route and are applied to the detail rows found by a RouteID filter on the header's ID.
        /// </summary>
        private void AutonameRoutes()
        {
            int routeCnt = 1;
            int ptCnt = 1;
            if (m_pathDataSet.RouteHeader == null || m_pathDataSet.RouteDetail == null)
            {
                return;
            }
            if (!m_pathDataSet.RouteHeader.Columns.Contains("Name"))
            {
                m_pathDataSet.RouteHeader.Columns.Add("Name", typeof(string));
            }
            if (!m_pathDataSet.RouteDetail.Columns.Contains("Name"))
            {
                m_pathDataSet.RouteDetail.Columns.Add("Name", typeof(string));
            }
            foreach (DataRow routeRow in m_pathDataSet.RouteHeader.Rows)
            {
                if (routeRow["Name"].ToString() == "")
                {
                    routeRow["Name"] = "Route " + routeCnt.ToString();
                }
                foreach (DataRow ptRow in m_pathDataSet.RouteDetail.Select("RouteID = " + routeRow["ID"]))
                {
                    if (ptRow["Name"].ToString() == "")
                    {
                        ptRow["Name"] = "Point " + ptCnt.ToString();
                    }
                    ptCnt++;
                }
                ptCnt = 1;
                routeCnt++;
            }
        }

        /// <summary>
        /// Names only track headers; track points are left without names.
        /// </summary>
        private void AutonameTracks()
        {
            int trackCnt = 1;
            if (m_pathDataSet.TrackHeader == null)
            {
                return;
            }
            if (!m_pathDataSet.TrackHeader.Columns.Contains("Name"))
            {
                m_pathDataSet.TrackHeader.Columns.Add("Name", typeof(string));
            }
            foreach (DataRow trackRow in m_pathDataSet.TrackHeader.Rows)
            {
                if (trackRow["Name"].ToString() == "")
                {
                    trackRow["Name"] = "Track " + trackCnt.ToString();
                }
                trackCnt++;
            }
        }
#endregion
    }
}
