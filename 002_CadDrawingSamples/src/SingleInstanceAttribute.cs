/*
 * A marker attribute with no members, allowed once per class or struct and not inherited.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple=false, Inherited=false)]
internal sealed class SingleInstanceAttribute : Attribute
{
}
