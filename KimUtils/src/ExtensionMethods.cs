namespace KimUtils.ExtensionMethods
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Returns the value as T, or the given default when the value is not a T.
        /// </summary>
        public static T ConvertTo<T>(this object value, T defaultValue)
        {
            return value is T result ? result : defaultValue;
        }
    }
}
