/*
 * Reads an Instance property by reflection and returns it as T, or null if the property is absent
 * or its value is not a T.
 */
using Java.Lang;

namespace pGALS.App.Droid.Adapters
{
    public static class ObjectTypeHelper
    {
        public static T Cast<T> (this Object obj) where T : class
        {
            var propInfo = obj.GetType().GetProperty("Instance");
            return propInfo == null ? null : propInfo.GetValue(obj, null) as T;
        }

    }
}
