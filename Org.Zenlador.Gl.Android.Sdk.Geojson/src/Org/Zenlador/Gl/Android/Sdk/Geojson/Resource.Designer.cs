#pragma warning disable 1591

namespace Org.Zenlador.Gl.Android.Sdk.Geojson {
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		public Resource ()
		{
		}
	}
}
#pragma warning restore 1591
