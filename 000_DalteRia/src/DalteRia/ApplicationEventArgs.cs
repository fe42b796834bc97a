/*
 * Hands event handlers the application an event concerns; OpenFromPool passes the newly
 * initialized pooled application to its progInit handler this way.
 */
using System;

namespace DalteRia
{
    /// <summary>Arguments of the application events (ProgInit).</summary>
    public class ApplicationEventArgs : EventArgs
    {
        public ApplicationEventArgs(Application app)
        {
            Application = app;
        }

        public Application Application { get; private set; }
    }
}
