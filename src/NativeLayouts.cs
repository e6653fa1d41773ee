// The native blocks that callers hand to Module1, laid out as the 64-bit native code lays them out.
// Managed objects are held by GC handle; a zeroed holder holds nothing yet.
internal struct ModuleState {
}

/// <summary>
/// The pointer is the only field, so under the 64-bit layout the struct is eight bytes and carries
/// no length of its own.
/// </summary>
internal unsafe struct CBravatecString {
    internal char* text;
}

internal unsafe struct CBravatecStringList {
    /// <summary>
    /// Sequential layout puts the eight-byte pointer first and the four-byte count after it, so the
    /// struct pads out to sixteen bytes.
    /// </summary>
    internal CBravatecString* items;
    internal uint count;
}

internal struct CParameterList {
    internal System.Runtime.InteropServices.GCHandle handle;
}

internal struct CObjectHolder {
    internal System.Runtime.InteropServices.GCHandle handle;
}

namespace BRAVATEC {
    internal struct CMethodDictionary {
        internal System.Runtime.InteropServices.GCHandle handle;
    }

    internal struct CMethodMap {
        internal CMethodDictionary methods;
    }

    internal struct CPropertyMap {
    }

    internal struct CPropertyCheckInfoContainer {
        internal System.Runtime.InteropServices.GCHandle handle;
    }

    internal struct CCompatibilityChecker {
        internal CPropertyCheckInfoContainer propertyChecks;
    }

    internal struct CLogiV3Parameters {
        internal CParameterList parameters;
    }

    internal unsafe struct CMapsW {
        /// <summary>
        /// The method map is reached through a pointer while the object holder sits inline, so a
        /// zeroed CMapsW has a null map and an unallocated handle.
        /// </summary>
        internal CMethodMap* methodMap;
        internal CObjectHolder @object;
    }

    internal unsafe struct CLogiV3Base {
        internal CMapsW* maps;
    }

    internal unsafe struct CSynchronizationContainer {
        internal CMapsW* maps;
    }

    internal unsafe struct CLogiV3 {
        internal CLogiV3W* wrapper;
    }

    internal struct CLogiV3W {
        /// <summary>
        /// The CMapsW is embedded by value, so the address of this field has the CMapsW* type that
        /// CLogiV3Base and CSynchronizationContainer hold.
        /// </summary>
        internal CMapsW maps;
    }

    internal struct CProjectCenterInfo {
    }

    internal struct CElementType {
    }

    internal enum ProjectType {
        None
    }
}
