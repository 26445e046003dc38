namespace DrariDex
{
	// A layer of features and the schema of their attributes, kept in managed state.
	public class VectorLayer : Layer
	{
		private AttributeDefinitions m_Schema = new AttributeDefinitions();
		private Features m_Features = new Features();

		public VectorLayer()
		{
		}

		public AttributeDefinitions Schema
		{
			get { return m_Schema; }
			set { m_Schema = value; }
		}

		public Features Features
		{
			get { return m_Features; }
		}

		// True when some feature holds a geometry.
		public bool HasGeometries
		{
			get { return m_Features.GeometryCounts.TotalCount > 0; }
		}

		// True when some feature's geometry carries elevations.
		public bool ThreeDimensional
		{
			get
			{
				foreach (Feature feature in m_Features)
				{
					if (feature.ThreeDimensional)
					{
						return true;
					}
				}
				return false;
			}
		}

		// True when some feature's geometry, or a member of an aggregate one, is of the given type.
		public bool HasGeometryType(GeometryType type)
		{
			foreach (Feature feature in m_Features)
			{
				if (feature.HasGeometry && IsOfType(feature.Geometry, type))
				{
					return true;
				}
			}
			return false;
		}

		private static bool IsOfType(Geometry geometry, GeometryType type)
		{
			if (geometry.Type == type)
			{
				return true;
			}
			AggregatePoint points = geometry as AggregatePoint;
			if (points != null)
			{
				for (uint i = 0; i < points.GeometryCount; i++)
				{
					if (IsOfType(points[i], type))
					{
						return true;
					}
				}
			}
			AggregateLinear lines = geometry as AggregateLinear;
			if (lines != null)
			{
				for (uint i = 0; i < lines.GeometryCount; i++)
				{
					if (IsOfType(lines[i], type))
					{
						return true;
					}
				}
			}
			return false;
		}

		internal override Layer CopyLayer()
		{
			VectorLayer layer = new VectorLayer();
			layer.Name = Name;
			layer.CoordinateSystem = CoordinateSystem;
			layer.m_Schema = (AttributeDefinitions)m_Schema.Clone();
			layer.m_Features = (Features)m_Features.Clone();
			return layer;
		}
	}
}
