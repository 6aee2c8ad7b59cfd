namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    ///     The validatable object class; implements a standard validation on the <see cref="T" /> generic being
    ///     applied to <see cref="BaseValidatableObject{T}.Entry" />, plus a list of
    ///     <see cref="BaseValidatableObject{T}.Rules" /> represented in implementations of validation.
    /// </summary>
    public class ValidatableObject<T> : BaseValidatableObject<T>
    {
    }
}
