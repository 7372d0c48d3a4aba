/*
 * Declares an internal attribute that holds an array of byte flags and can be placed on classes,
 * members, parameters, return values and generic parameters.
 */
namespace System.Runtime.CompilerServices
{
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Event | System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue | System.AttributeTargets.GenericParameter, AllowMultiple=false, Inherited=false)]
    internal sealed class NullableAttribute : System.Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// A single byte is wrapped in a one-element array; the array constructor stores the
        /// caller's array reference as given.
        /// </summary>
        public NullableAttribute(byte x) => NullableFlags = new byte[] { x };

        public NullableAttribute(byte[] x) => NullableFlags = x;
    }
}
