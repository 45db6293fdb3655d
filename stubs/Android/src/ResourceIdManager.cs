// Stand-in for Xamarin.Android's Android.Runtime.ResourceIdManager: the generated Resource
// classes call it from their static constructors. On a device it copies the application's
// resource ids into each library's Resource class; here the ids are fixed when compiled.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
