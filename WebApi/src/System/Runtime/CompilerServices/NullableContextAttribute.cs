/*
 * Declares an internal attribute that holds one byte flag, set by its constructor, on classes,
 * structs, methods, interfaces and delegates, at most once each.
 */
namespace System.Runtime.CompilerServices
{
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Method | System.AttributeTargets.Interface | System.AttributeTargets.Delegate, AllowMultiple=false, Inherited=false)]
    internal sealed class NullableContextAttribute : System.Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte x) => Flag = x;
    }
}
