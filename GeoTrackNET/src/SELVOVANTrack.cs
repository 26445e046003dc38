/*
 * Groups routes into one track with an identifier, a comment and a colour type. The routes list is
 * created in the constructor and has only a getter, so callers add or remove routes in place
 * rather than replace the list. Identifier and Comment start as null and ColorType at its enum's
 * zero value.
 */
using System;
using System.Collections.Generic;

namespace GeoTrackNET
{
    public class SELVOVANTrack : IDisposable
    {
        private protected string m_Identifier;

        private protected string m_Comment;

        private protected GPSColorType m_ColorType;

        private protected List<SELVOVANRoute> m_Routes;

        public SELVOVANTrack()
        {
            this.m_Routes = new List<SELVOVANRoute>();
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
        public GPSColorType ColorType
        {
            get { return this.m_ColorType; }
            set { this.m_ColorType = value; }
        }
        public List<SELVOVANRoute> Routes
        {
            get { return this.m_Routes; }
        }

        // --- IDisposable ---
        protected virtual void Dispose(bool p_Disposing)
        {
        }
        /// <summary>
        /// Routes held in the list are not disposed along with the track.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
