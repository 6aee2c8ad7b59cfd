/*
 * A name/value pair model with value equality, and a list that replaces an attribute by name.
 */
namespace DraveRa.Core.Models
{
    using System.Collections.Generic;
    using System.Linq;

    public class Attribute : IModelEntity, System.IEquatable<Attribute>
    {
        #region Properties
        public string Id { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public bool IsValid => !string.IsNullOrWhiteSpace(Value);

        public bool IsDefined => IsValid;
        #endregion

        #region Methods
        public bool Equals(Attribute other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Name and Value are compared ordinally and Id is ignored, so attributes with
            // different ids but the same pair are equal.
            return
                Equals(Name, other.Name) &&
                Equals(Value, other.Value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Attribute);
        }

        public override int GetHashCode()
        {
            // Lowercasing Name still gives equal attributes equal hashes, because equal names
            // lowercase identically.
            return
                (Name?.ToLower().GetHashCode() ?? 0) ^
                (Value?.GetHashCode() ?? 0);
        }
        #endregion
    }

    /// <summary>
    /// A sortable collection of <see cref="Attribute"/>
    /// </summary>
    public class AttributeList : List<Attribute>
    {
        public void AddOrUpdate(string name, string value)
        {
            // The name match is ordinal. The old entry is removed and a new one is appended, so an
            // update moves the attribute to the end and drops its Id.
            var previousAttribute = this.FirstOrDefault(v => v.Name.Equals(name, System.StringComparison.Ordinal));

            if (previousAttribute != null)
            {
                Remove(previousAttribute);
            }

            Add(new Attribute { Name = name, Value = value });
        }
    }
}
