// The helpers that Module1.cs calls: native strings and lists, the GC-handle holders, the method
// map, native blocks, and the wrapper of the managed API's class LogiV3.
internal partial class Module1 {
    /// <summary>
    /// Returns the native pointer itself; callers copy the text with new string(char*), which reads
    /// up to the terminating null.
    /// </summary>
    internal static unsafe char* GetText(CBravatecString* text) {
        return text->text;
    }
    internal static unsafe uint GetCount(CBravatecStringList* list) {
        return list->count;
    }
    /// <summary>
    /// This is plain pointer arithmetic over a contiguous array of items, and the index is not
    /// checked against count, so callers must keep it below GetCount.
    /// </summary>
    internal static unsafe CBravatecString* GetItem(CBravatecStringList* list, int index) {
        return list->items + index;
    }
    /// <summary>
    /// A zeroed holder holds nothing yet: its object is made on first use.
    /// </summary>
    internal static T HeldObject<T>(ref System.Runtime.InteropServices.GCHandle handle) where T : new() {
        // Once the handle is allocated, the same object comes back on every later call; the cast
        // below throws InvalidCastException if the handle holds another type.
        if (!handle.IsAllocated) {
            handle = System.Runtime.InteropServices.GCHandle.Alloc(new T());
        }
        return (T)handle.Target;
    }
    internal static unsafe System.Collections.Generic.List<object> GetParameterList(CParameterList* parameters) {
        return HeldObject<System.Collections.Generic.List<object>>(ref parameters->handle);
    }
    /// <summary>
    /// Unlike HeldObject, this makes nothing, so the holder must already be filled, as
    /// InitializeWrapper does for the wrapped instance.
    /// </summary>
    internal static unsafe object GetHeldObject(CObjectHolder* holder) {
        return holder->handle.Target;
    }
    internal static unsafe void AddPropertyCheckInfo(BRAVATEC.CPropertyCheckInfoContainer* container, CBravatecString* propertyName, CBravatecString* propertyTypeName) {
        // A repeated property name overwrites its entry, so the last type name recorded wins.
        HeldObject<System.Collections.Generic.Dictionary<string, string>>(ref container->handle)[new string(GetText(propertyName))] = new string(GetText(propertyTypeName));
    }
    internal static unsafe System.Collections.Generic.List<System.Reflection.MethodInfo> GetMethodsByName(BRAVATEC.CMethodDictionary* methods, ref string name) {
        System.Collections.Generic.List<System.Reflection.MethodInfo> found;
        // A hit returns the map's own list, so changes to it reach the map; an unknown name gets a
        // new empty list that is not stored.
        if (HeldObject<System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Reflection.MethodInfo>>>(ref methods->handle).TryGetValue(name, out found)) {
            return found;
        }
        return new System.Collections.Generic.List<System.Reflection.MethodInfo>();
    }
    internal static unsafe object InvokeByName(BRAVATEC.CMapsW* maps, CBravatecString* name, object[] arguments) {
        // GetMethod picks the overload whose parameters fit the arguments; a null result from this
        // method can mean either no fit or a void method.
        System.Reflection.MethodInfo method = GetMethod(maps->methodMap, name, arguments);
        if (method == null) {
            return null;
        }
        return method.Invoke(GetHeldObject(&maps->@object), arguments);
    }
    internal static unsafe void ThrowIfDisposed(BRAVATEC.CLogiV3Base* logiObject) {
        if (IsWrappedObjectDisposed(logiObject)) {
            // The message names the runtime type of the wrapped object.
            throw new System.ObjectDisposedException(GetHeldObject(&logiObject->maps->@object).GetType().Name);
        }
    }
    internal static unsafe void* Allocate(ulong count, ulong size) {
        // The block is zeroed, so any holder inside it starts unallocated.
        return System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)count, (nuint)size);
    }
    internal static unsafe void delete(void* block, ulong size) {
        System.Runtime.InteropServices.NativeMemory.Free(block);
    }
    internal static unsafe BRAVATEC.CLogiV3W* ConstructWrapper(BRAVATEC.CLogiV3W* wrapper) {
        *wrapper = default(BRAVATEC.CLogiV3W);
        return wrapper;
    }
    /// <summary>
    /// Loads the class LogiV3 from LogiV3.dll in the folder, fills methodMap01 with its methods by
    /// name, and holds that map and a new instance of the class in the wrapper.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool InitializeWrapper(BRAVATEC.CLogiV3W* wrapper, CBravatecString* AssemblyFolder) {
        string path = System.IO.Path.Combine(new string(GetText(AssemblyFolder)), "LogiV3.dll");
        // The File.Exists check turns a missing DLL into a null type instead of a load exception,
        // and GetType gives null when the assembly has no such class.
        System.Type type = System.IO.File.Exists(path) ? System.Reflection.Assembly.LoadFrom(path).GetType("LogiV3") : null;
        if (type == null) {
            return ReportClassLoadFailure(wrapper, "LogiV3");
        }
        fixed (BRAVATEC.CMethodMap* methodMap = &methodMap01) {
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Reflection.MethodInfo>> methods = HeldObject<System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Reflection.MethodInfo>>>(ref methodMap->methods.handle);
            // methodMap01 is one static shared by every wrapper, so after a reload it holds only
            // the methods of the newest load.
            methods.Clear();
            foreach (System.Reflection.MethodInfo method in GetAllMethods(type)) {
                // Overloads collect under one name: two Add methods would give one list of two.
                if (!methods.ContainsKey(method.Name)) {
                    methods[method.Name] = new System.Collections.Generic.List<System.Reflection.MethodInfo>();
                }
                methods[method.Name].Add(method);
            }
            // The map is a fixed-address static, so the wrapper may keep its address.
            wrapper->maps.methodMap = methodMap;
        }
        // CreateInstance needs a public parameterless constructor and throws otherwise.
        wrapper->maps.@object.handle = System.Runtime.InteropServices.GCHandle.Alloc(System.Activator.CreateInstance(type));
        return true;
    }
    internal static unsafe void DestroyWrapper(BRAVATEC.CLogiV3W* wrapper, uint flags) {
        // GCHandle.Free clears the handle, so the IsAllocated check makes a repeated destroy skip
        // it.
        if (wrapper->maps.@object.handle.IsAllocated) {
            wrapper->maps.@object.handle.Free();
        }
        // Bit 1 of flags also frees the wrapper block; without that bit only the held instance is
        // released.
        if ((flags & 1u) != 0u) {
            delete(wrapper, 24ul);
        }
    }
    internal static unsafe void _CxxThrowException(void* exceptionObject, void* throwInfo) {
        // Whatever was thrown natively, callers see an SEHException, which is what the tests
        // expect from SetElementTypeName.
        throw new System.Runtime.InteropServices.SEHException();
    }
}
