/*
 * Keeps a visitor's session current and reports to the caller whether a new session was started.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;

namespace PelneRex.Resonance.Web.Shared.Cache
{
    public static class SessionHelper
    {
        /// <summary>
        /// Returns true only when a managed session is replaced by a new one; a null visitor,
        /// unmanaged mode or an extended session returns false. In unmanaged mode, every call
        /// replaces the session with one that holds only clientSessionID.
        /// </summary>
        public static bool AddOrUpdateSession(WebVisitor visitor, string visitorID, string clientSessionID, SessionConfig config)
        {

            if (visitor != null)
            {
                if (!config.ManageSessionID)
                {
                    visitor.Session = new Session()
                    {
                        SessionID = clientSessionID
                    };
                }
                else
                {
                    // A session counts as active if its last visit is at or after now minus
                    // TimeoutSeconds. With 1800 seconds, a visit 10 minutes ago just moves
                    // LastVisit forward, while one 40 minutes ago starts a new session.
                    if (visitor.Session != null && visitor.Session.LastVisit >= DateTime.UtcNow.AddSeconds(-config.TimeoutSeconds))
                    {
                        visitor.Session.LastVisit = DateTime.UtcNow;
                    }
                    else
                    {
                        visitor.Session = GetNewSession(visitorID);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The new session gets a random GUID string as its ID, the visitor's ID, and both visit
        /// times set to the current UTC time.
        /// </summary>
        private static Session GetNewSession(string visitorID)
        {
            return new Session()
            {
                SessionID = Guid.NewGuid().ToString(),
                FirstVisit = DateTime.UtcNow,
                LastVisit = DateTime.UtcNow,
                VisitorID = visitorID
            };
        }
    }
}
