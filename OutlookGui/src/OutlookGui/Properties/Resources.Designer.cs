namespace OutlookGui.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("OutlookGui.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   The toolbar icon shown while logged in.
        /// </summary>
        internal static global::System.Drawing.Bitmap RalviNiaIcon
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RalviNiaIcon"))); }
        }

        /// <summary>
        ///   The black and white toolbar icon shown while logged out.
        /// </summary>
        internal static global::System.Drawing.Bitmap RalviNiaBWIcon
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RalviNiaBWIcon"))); }
        }
    }
}
