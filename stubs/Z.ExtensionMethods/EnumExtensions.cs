// Stand-in for the Z.ExtensionMethods NuGet package, which the registry here does not serve.
// It holds only the member this project calls.
using System.ComponentModel;
using System.Reflection;

namespace Z.ExtensionMethods
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The Description of an enum member (the callers hold it as object).
        /// </summary>
        public static string GetCustomAttributeDescription(this object value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field.GetCustomAttribute<DescriptionAttribute>();
            return attribute.Description;
        }
    }
}
