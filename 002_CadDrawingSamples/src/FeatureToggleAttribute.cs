/*
 * Declares an attribute that holds three on/off flags. It can be placed more than once on
 * assemblies, types, members, parameters and delegates, and derived classes do not inherit it.
 * Every flag starts true and is read or changed only through its own Get/Set method pair.
 */
using System;

[
    System.Runtime.InteropServices.ComVisible(true),
    AttributeUsage(
        AttributeTargets.Assembly |

        AttributeTargets.Class |
        AttributeTargets.Struct |
        AttributeTargets.Enum |

        AttributeTargets.Method |
        AttributeTargets.Property |
        AttributeTargets.Field |

        AttributeTargets.Event |

        AttributeTargets.Interface |

        AttributeTargets.Parameter |

        AttributeTargets.Delegate,

        AllowMultiple = true,
        Inherited = false
    )]
internal sealed class FeatureToggleAttribute : Attribute
{
    // Fields
    private bool enabled = true;
    private bool logging = true;
    private bool tracing = true;

    // Methods
    [System.Runtime.CompilerServices.SpecialName]
    public bool GetEnabled()
    {
        return this.enabled;
    }

    /// <summary>
    /// Each setter only stores the value it is given and nothing reacts to the change, so flags can
    /// be set in any order.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void SetEnabled(bool value)
    {
        this.enabled = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetLogging()
    {
        return this.logging;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetLogging(bool value)
    {
        this.logging = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetTracing()
    {
        return this.tracing;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTracing(bool value)
    {
        this.tracing = value;
    }
}
