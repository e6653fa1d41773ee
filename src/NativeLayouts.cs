// The native blocks that callers hand to Module1, laid out as the 64-bit native code lays them out.
// Managed objects are held by GC handle; a zeroed holder holds nothing yet.
namespace c {
    internal struct cr {
    }
}

internal unsafe struct CBravatecString {
    internal char* text;
}

internal unsafe struct dq {
    internal CBravatecString* items;
    internal uint count;
}

internal struct ds {
    internal System.Runtime.InteropServices.GCHandle handle;
}

internal struct an {
    internal System.Runtime.InteropServices.GCHandle handle;
}

namespace BRAVATEC {
    internal struct du {
        internal System.Runtime.InteropServices.GCHandle handle;
    }

    internal struct CMethodMap {
        internal du methods;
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
        internal ds parameters;
    }

    internal unsafe struct CMapsW {
        internal CMethodMap* methodMap;
        internal an @object;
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
