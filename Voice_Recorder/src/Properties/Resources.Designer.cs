namespace Voice_Recorder.Properties
{
    /// <summary>
    /// Images of the main window, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Voice_Recorder.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static global::System.Drawing.Bitmap images { get { return GetBitmap("images"); } }
        internal static global::System.Drawing.Bitmap youtube_sw { get { return GetBitmap("youtube_sw"); } }
        internal static global::System.Drawing.Bitmap stop { get { return GetBitmap("stop"); } }
        internal static global::System.Drawing.Bitmap media_play1 { get { return GetBitmap("media_play1"); } }
        internal static global::System.Drawing.Bitmap remove { get { return GetBitmap("remove"); } }
        internal static global::System.Drawing.Bitmap resume { get { return GetBitmap("resume"); } }
        internal static global::System.Drawing.Bitmap media_pause1 { get { return GetBitmap("media_pause1"); } }
        internal static global::System.Drawing.Bitmap save { get { return GetBitmap("save"); } }
        internal static global::System.Drawing.Bitmap media_stop { get { return GetBitmap("media_stop"); } }
        internal static global::System.Drawing.Bitmap record1 { get { return GetBitmap("record1"); } }
    }
}
