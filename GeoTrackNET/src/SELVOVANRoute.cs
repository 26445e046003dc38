/*
 * Holds one route as an identifier, a comment, a number and an ordered list of waypoints. The list
 * is created once in the constructor and has only a getter, so callers add, remove or reorder
 * waypoints in place rather than replace the list. Identifier and Comment start as null and Number
 * at 0.
 */
using System;
using System.Collections.Generic;

namespace GeoTrackNET
{
    public class SELVOVANRoute : IDisposable
    {
        private protected string m_Identifier;

        private protected string m_Comment;

        private protected int m_Number;

        private protected List<SELVOVANWaypoint> m_Waypoints;

        public SELVOVANRoute()
        {
            this.m_Waypoints = new List<SELVOVANWaypoint>();
        }

        // --- Properties ---
        public string Identifier
        {
            get { return this.m_Identifier; }
            set { this.m_Identifier = value; }
        }
        public string Comment
        {
            get { return this.m_Comment; }
            set { this.m_Comment = value; }
        }
        public int Number
        {
            get { return this.m_Number; }
            set { this.m_Number = value; }
        }

        public List<SELVOVANWaypoint> Waypoints
        {
            get { return this.m_Waypoints; }
        }

        // --- IDisposable ---
        protected virtual void Dispose(bool p_Disposing)
        {
        }
        /// <summary>
        /// Waypoints held in the list are not disposed along with the route.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
