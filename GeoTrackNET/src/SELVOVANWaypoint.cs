/*
 * Represents one waypoint: a name, a comment, a latitude and longitude, and a symbol type. A
 * waypoint is either created empty and filled through its properties, or copied once from a native
 * BWaypoint record by the internal unsafe constructor.
 */
using System;
using GeoTrackNET;
using GPSConnect;

namespace GeoTrackNET
{
    public class SELVOVANWaypoint : IDisposable
    {
        // Names of the way point
        private protected string m_Identifier;

        // Position details of the way point
        private protected double m_Latitude;
        private protected double m_Longitude;

        // Title of the way point
        private protected string m_Comment;

        // Data about the way point
        private protected GPSSymbolType m_SymbolType;

        /// <summary>
        /// Reads each text field up to its terminating null and copies it into a managed string, so
        /// the object keeps no pointer into the native record afterward. The pointer must be
        /// non-null and valid for the duration of the call. The symbol value is cast without
        /// checking that it names a defined GPSSymbolType member.
        /// </summary>
        internal unsafe SELVOVANWaypoint(BWaypoint* innerWaypoint)
        {
            this.m_Identifier = new string(innerWaypoint->Identifier);
            this.m_Comment = new string(innerWaypoint->Comment);
            this.m_Latitude = innerWaypoint->Latitude;
            this.m_Longitude = innerWaypoint->Longitude;
            this.m_SymbolType = (GPSSymbolType)innerWaypoint->SymbolType;
        }
        /// <summary>
        /// Leaves both strings null and both coordinates at 0.
        /// </summary>
        public SELVOVANWaypoint()
        {
        }

        // --- Properties ---
        public string Identifier
        {
            get { return this.m_Identifier; }
            set { this.m_Identifier = value; }
        }
        public double Latitude
        {
            get { return this.m_Latitude; }
            set { this.m_Latitude = value; }
        }
        public double Longitude
        {
            get { return this.m_Longitude; }
            set { this.m_Longitude = value; }
        }
        public string Comment
        {
            get { return this.m_Comment; }
            set { this.m_Comment = value; }
        }
        public GPSSymbolType SymbolType
        {
            get { return this.m_SymbolType; }
            set { this.m_SymbolType = value; }
        }

        // --- IDisposable ---
        protected virtual void Dispose(bool p_Disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
