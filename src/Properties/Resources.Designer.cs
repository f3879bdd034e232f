namespace TraVerse.Properties
{
	/// <summary>
	/// The images of the close button: trax1 at rest, traxdwn while it is pressed.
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
					resourceMan = new global::System.Resources.ResourceManager("TraVerse.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap trax1
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("trax1"); }
		}

		internal static global::System.Drawing.Bitmap traxdwn
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("traxdwn"); }
		}
	}
}
