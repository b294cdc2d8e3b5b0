// Stand-in for the Android runtime (Mono.Android): the resource designer base class the bindings' Resource classes derive from.
namespace _Microsoft.Android.Resource.Designer {
	public class Resource { }
}
