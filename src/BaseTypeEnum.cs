/*
 * Supplies reflection-based enumeration of the static instances declared on enum-like subclasses.
 */
namespace DraveRa.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public abstract class BaseTypeEnum
    {
        #region Constructors
        protected BaseTypeEnum()
        {

        }
        #endregion

        #region Methods
        protected static IEnumerable<T> GetEnumValues<T>(string nameStartWith = null) where T : BaseTypeEnum
        {
            var assembly = Assembly.GetAssembly(typeof(T));

            // Only public static fields whose declared type is exactly T are returned, so a field
            // typed as a base class is skipped. The query is deferred and reflects again on every
            // enumeration.
            return
                from field in assembly.GetType(typeof(T).FullName).GetFields()
                where field.IsPublic && field.IsStatic && field.FieldType == typeof(T) && (string.IsNullOrWhiteSpace(nameStartWith) || field.Name.StartsWith(nameStartWith, System.StringComparison.Ordinal))
                select (T)field.GetValue(null);
        }
        #endregion
    }
}
