using System;
using System.Linq;

namespace DrariDex
{
    /// -Description
    /// <span class="language-cs">
    /// cs:   public class IxbeVoException : System::Exception </span>
    /// <span class="language-vb">
    /// vb:   Public Class IxbeVoException : Inherits System::Exception</span>
    /// <span class="language-cpp">
    /// cpp:  public ref class IxbeVoException : public System::Exception</span>
    /// <span class="language-java">
    /// java: public class IxbeVoException extends System::Exception</span>
    /// 
    public class IxbeVoException : System.Exception
    {
        /// <summary>
        /// The file name and line number in an exception object.
        /// </summary>
        protected string m_location = "";

        /// <summary>
        /// The details of an exception.
        /// </summary>
        protected string m_details = "";

        /// <summary>
        /// The main constructor of the object.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public IxbeVoException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// The second constructor of the object.
        /// </summary>
        /// <param name="message"></param>
        public IxbeVoException(string message) : base(message) { }

        /// <summary>
        /// Wraps a native exception. Its details are read through the native engine, which is not
        /// part of this build, so the message is the generic one.
        /// </summary>
        public unsafe IxbeVoException(IxbeVo.BException* inner) : base("GeoCalc Exception") { }

        /// <summary>
        /// The location property of the object. Read only.
        /// </summary>
        public string Location => m_location;

        /// <summary>
        /// The details property of the object. Read only.
        /// </summary>
        public string Details => m_details;

        /// <summary>
        /// The message property from the managed Exception class.
        /// </summary>
        public override string Message
        {
            // Only the generic "GeoCalc Exception" text is replaced by the details; any other
            // message is returned unchanged even when details are set.
            get
            {
                // Create a new string to use for the Message property which will default to the base exception message.
                string sRet = base.Message;

                // If the message from the base wrapper is the default value of "Geocalc Exception" then retrieve the string in the details attribute
                if (sRet == "GeoCalc Exception")
                {
                    // If the details string is not empty and not null then use it as the exception message.
                    if (m_details != null && m_details !=  "")
                    {
                        sRet = m_details;
                    }
                }

                // Return the new or default exception message.
                return sRet;
            }
        }

        /// <summary>
        /// The full message property which gets the message string followed by the location attribute string.
        /// </summary>
        public string FullMessage
        {
            // Specific messages get ": details" appended; the generic one is swapped for the
            // details. Loc is always empty, so nothing is added for the location.
            get
            {
                // Create a new string to use for the Message property which will default to the base exception message.
                string sRet = base.Message;

                string Loc = "";

                // If the message from the base wrapper is the default value of "Geocalc Exception" then retrieve the string in the details attribute
                if (sRet != "GeoCalc Exception")
                {
                    sRet = sRet + Loc;
                    // If the details string is not empty and not null then use it as the exception message.
                    if (m_details != null && m_details != "")
                    {
                        sRet = sRet + ": " + m_details;
                    }
                }
                else
                {
                    // If the details string is not empty and not null then use it as the exception message.
                    if (m_details != null && m_details != "")
                    {
                        sRet = m_details;
                    }
                    sRet = sRet + Loc;

                }
                // Return the new or default exception message.
                return sRet;
            }
        }
        /// <summary>
        /// The user friendly message property which gets the message string followed by the details attribute string.
        /// </summary>
        public string UserMessage
        {
            // Same rules as FullMessage without the location part, so the two currently return the
            // same text.
            get
            {
                // Create a new string to use for the Message property which will default to the base exception message.
                string hrMessage = base.Message;

                // If the message from the base wrapper is the default value of "Geocalc Exception" then retrieve the string in the details attribute
                if (hrMessage != "GeoCalc Exception")
                {
                    // If the details string is not empty and not null then use it as the exception message.
                    if (m_details != null && m_details != "")
                    {
                        hrMessage = hrMessage + ": " + m_details;
                    }
                }
                else
                {
                    // If the details string is not empty and not null then use it as the exception message.
                    if (m_details != null && m_details != "")
                    {
                        hrMessage = m_details;
                    }
                }
                // Return the new or default exception message.
                return hrMessage;
            }
        }
    }
}
