using System;
using System.Linq;
using System.Runtime.Serialization;

namespace DraveRa.Core
{
    public static partial class Utility
    {
        /// <summary>
        /// Utilities for handling and cast types
        /// </summary>
        public static class Types
        {
            #region Methods

            /// <summary>
            /// Gets the by converting from another Object type.
            /// </summary>
            /// <typeparam name="T">Cast to type</typeparam>
            /// <param name="input">The Original Object</param>
            /// <param name="defaultValue">Default value if failes</param>
            /// <returns>The Type-casted value</returns>
            /// <example>
            /// <code>
            /// var progressIntMax = Utility.Types.CastTo&lt;int&gt;(Constants.PROGRESSBAR_MAXIMUM_ID);
            /// </code>
            /// </example>
            public static T CastTo<T>(object input, T defaultValue = default(T))
            {
                var defaultReturn = defaultValue;
                if ((input == null) || (input == DBNull.Value))
                {
                    return defaultReturn;
                }

                try
                {
                    if (typeof(T).IsEnum)
                    {
                        defaultReturn = (T)Enum.ToObject(typeof(T), CastTo(input, Convert.ToInt32(defaultValue)));
                    }
                    else
                    {
                        defaultReturn = (T)Convert.ChangeType(input, typeof(T));
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }

                return defaultReturn;
            }

            /// <summary>
            /// Determines whether [is subclass of generic type] [the specified generic type].
            /// </summary>
            /// <param name="genericType">Type of the generic.</param>
            /// <param name="type">The type.</param>
            /// <returns></returns>
            public static bool IsSubclassOfGenericType(Type genericType, Type type)
            {
                while ((type != null) && (type != typeof(object)))
                {
                    if ((type.IsGenericType ? type.GetGenericTypeDefinition() : type) == genericType)
                    {
                        return true;
                    }
                    type = type.BaseType;
                }

                return false;
            }

            /// <summary>
            /// Determines whether [is instance of generic type] [the specified generic type].
            /// </summary>
            /// <param name="genericType">Type of the generic.</param>
            /// <param name="instance">The instance.</param>
            /// <returns></returns>
            public static bool IsInstanceOfGenericType(Type genericType, object instance)
            {
                var type = instance.GetType();
                while ((type != null) && (type != typeof(object)))
                {
                    if ((type.IsGenericType ? type.GetGenericTypeDefinition() : type) == genericType)
                    {
                        return true;
                    }
                    type = type.BaseType;
                }

                return false;
            }

            /// <summary>
            /// Converts the string to Enum.
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="value">The value.</param>
            /// <param name="type">The type.</param>
            /// <returns></returns>
            public static T ToEnum<T>(string value, Type type = null)
            {
                type = type ?? typeof(T);
                foreach (var name in Enum.GetNames(type))
                {
                    var ename = ((EnumMemberAttribute[])type.GetField(name)
                        .GetCustomAttributes(typeof(EnumMemberAttribute), true))
                        .SingleOrDefault();
                    if (ename?.Value != null && ename.Value.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return (T)Enum.Parse(type, name);
                    }
                }

                return default(T);
            }

            /// <summary>
            /// Converts the string to nullable Enum.
            /// </summary>
            /// <typeparam name="T">Generic Enum value</typeparam>
            /// <param name="value">The value.</param>
            /// <returns>Null or Enum.</returns>
            public static T? ToNullableEnum<T>(string value) where T : struct
            {
                var type = typeof(T);
                if (string.IsNullOrWhiteSpace(value) || "null".Equals(value, StringComparison.InvariantCultureIgnoreCase))
                {
                    return null;
                }

                if (int.TryParse(value, out var enumDirectCast))
                {
                    return (T)Enum.Parse(type, enumDirectCast.ToString());
                }

                return ToEnum<T?>(value, type);
            }

            #endregion Methods
        }
    }
}
