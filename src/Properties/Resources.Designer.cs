namespace DRAVOLIX.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx, written in the shape the resource designer gives.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("DRAVOLIX.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap PRG_LOGO
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PRG_LOGO"); }
        }
    }
}
