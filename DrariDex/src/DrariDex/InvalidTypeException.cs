namespace DrariDex
{
    using System;
    using global::System.Runtime.InteropServices;using IxbeVo;

    public unsafe class InvalidTypeException : IxbeVoException
    {
        /// <summary>
        /// The native exception pointer is cast to the IxbeVo-qualified type to select the
        /// matching base constructor.
        /// </summary>
        public InvalidTypeException(BException* inner) : base((IxbeVo.BException*) inner) { }
        public InvalidTypeException(String details, Exception inner) : base(details, inner) { }

        public InvalidTypeException(String details) 
            : base(details)
        {
        }
        
        /// <summary>
        /// Uses the shared default message below when no details are given.
        /// </summary>
        public InvalidTypeException()
            : base(InvalidTypeException.m_Message)
        {
        }
        
        /// <summary>
        /// Static, so it is initialised before any constructor reads it.
        /// </summary>
        private static String m_Message = "Invalid data type encountered.";
    }
}
