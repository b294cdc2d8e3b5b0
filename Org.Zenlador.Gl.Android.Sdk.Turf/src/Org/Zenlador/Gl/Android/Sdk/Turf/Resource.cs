/*
 * Exposes this library's Android resource identifiers by inheriting the designer Resource class.
 */
namespace Org.Zenlador.Gl.Android.Sdk.Turf {
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		
		public Resource () {
		}
	}
}
