using System.CodeDom.Compiler;
using System.Drawing;
using System.Resources;

namespace Mouse_Trapper.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan = new ResourceManager("Mouse_Trapper.Properties.Resources", typeof(Resources).Assembly);

		internal static Bitmap MouseTrapperBackground => (Bitmap)resourceMan.GetObject("MouseTrapperBackground");
	}
}
