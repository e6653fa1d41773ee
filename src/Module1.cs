internal partial class Module1 {
    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at one address for the
    /// life of the application domain, so native code may hold a pointer to them. The four
    /// ModuleState fields carry this attribute, and so does every method map and property map field
    /// below.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ModuleState moduleState1;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ModuleState moduleState2;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ModuleState moduleState3;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ModuleState moduleState4;
    /// <summary>
    /// The method and property map fields come in numbered pairs from 01 to 60: sixty CMethodMap
    /// fields and sixty CPropertyMap fields. Each is a static, address-fixed value, so a pointer
    /// taken to one stays valid across calls.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap01;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap01;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap02;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap02;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap03;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap03;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap04;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap04;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap05;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap05;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap06;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap06;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap07;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap07;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap08;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap08;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap09;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap09;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap10;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap10;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap11;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap11;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap12;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap12;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap13;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap13;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap14;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap14;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap15;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap15;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap16;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap16;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap17;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap17;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap18;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap18;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap19;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap19;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap20;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap20;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap21;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap21;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap22;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap22;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap23;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap23;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap24;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap24;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap25;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap25;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap26;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap26;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap27;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap27;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap28;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap28;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap29;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap29;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap30;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap30;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap31;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap31;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap32;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap32;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap33;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap33;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap34;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap34;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap35;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap35;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap36;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap36;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap37;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap37;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap38;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap38;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap39;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap39;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap40;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap40;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap41;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap41;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap42;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap42;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap43;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap43;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap44;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap44;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap45;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap45;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap46;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap46;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap47;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap47;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap48;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap48;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap49;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap49;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap50;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap50;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap51;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap51;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap52;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap52;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap53;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap53;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap54;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap54;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap55;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap55;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap56;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap56;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap57;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap57;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap58;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap58;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap59;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap59;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CMethodMap methodMap60;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static BRAVATEC.CPropertyMap propertyMap60;
    /// <summary>
    /// Forwards a property name and type name to AddPropertyCheckInfo. It does this by
    /// reinterpreting the checker pointer as a CPropertyCheckInfoContainer pointer at the same
    /// address, so that container must start where the checker starts.
    /// </summary>
    internal static unsafe void AddPropertyCheck(BRAVATEC.CCompatibilityChecker* checker, CBravatecString* propertyName, CBravatecString* propertyTypeName) {
        AddPropertyCheckInfo((BRAVATEC.CPropertyCheckInfoContainer*)checker, propertyName, propertyTypeName);
    }
    /// <summary>
    /// Turns the managed argument list behind the native parameters object into an object array.
    /// The order of the array is the order in which the AddParameter overloads appended the values.
    /// </summary>
    internal static unsafe object[] GetParameterArray(BRAVATEC.CLogiV3Parameters* parameters) {
        return GetParameterList((CParameterList*)parameters).ToArray();
    }
    /// <summary>
    /// Appends an already-managed object as one argument, with no conversion. It is the overload
    /// used for values that need no unwrapping.
    /// </summary>
    internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* parameters, object @object) {
        GetParameterList((CParameterList*)parameters).Add(@object);
    }
    /// <summary>
    /// Converts a native string list of GUID texts into a single List&lt;Guid&gt; argument. The
    /// whole list becomes one parameter, not one parameter per GUID, and an empty source list still
    /// adds an empty List&lt;Guid&gt;.
    /// </summary>
    internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* parameters, CBravatecStringList* guids) {
        System.Collections.Generic.List<System.Guid> guidList = new System.Collections.Generic.List<System.Guid>();
        // The loop counter is unsigned to match GetCount and is cast to int for GetItem. For three
        // items, index runs through 0, 1 and 2, and the loop stops when it reaches 3.
        for (uint index = 0u; index < GetCount(guids); index++) {
            // The Guid string constructor throws FormatException on text that is not a GUID. The
            // list is only added after the loop, so a bad item aborts the call and no partial list
            // reaches the parameters.
            guidList.Add(new System.Guid(new string(GetText(GetItem(guids, (int)index)))));
        }
        GetParameterList((CParameterList*)parameters).Add(guidList);
    }
    internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* parameters, System.Predicate<object> predicate) {
        GetParameterList((CParameterList*)parameters).Add(predicate);
    }
    /// <summary>
    /// Copies the native text into a new managed string, so the argument does not depend on the
    /// native buffer after this call returns.
    /// </summary>
    internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* parameters, CBravatecString* @object) {
        object value = new string(GetText(@object));
        GetParameterList((CParameterList*)parameters).Add(value);
    }
    /// <summary>
    /// The MarshalAs U1 attribute takes the native bool as a single byte. Boxing it, as the int and
    /// double overloads below also do, keeps its runtime type (Boolean, Double or Int32). The
    /// object[] GetMethod overload later matches on exactly that type.
    /// </summary>
    internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* parameters, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @object) {
        object value = @object;
        GetParameterList((CParameterList*)parameters).Add(value);
    }
    internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* parameters, double @object) {
        object value = @object;
        GetParameterList((CParameterList*)parameters).Add(value);
    }
    internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* parameters, int @object) {
        object value = @object;
        GetParameterList((CParameterList*)parameters).Add(value);
    }
    /// <summary>
    /// Passes the managed object that a native wrapper holds instead of the native pointer. It
    /// reads the wrapper's first pointer-sized field and adds 8 bytes to reach the object holder.
    /// </summary>
    internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* parameters, BRAVATEC.CLogiV3Base* @object) {
        // The same layout is read by IsWrappedObjectDisposed, and CallMethod treats that first
        // field as the CMapsW map container. The holder must therefore sit 8 bytes into the block
        // that the first field points to.
        object value = GetHeldObject((CObjectHolder*)(*(long*)@object + 8L));
        GetParameterList((CParameterList*)parameters).Add(value);
    }
    /// <summary>
    /// Collects the public methods of a type. A null type gives an empty array rather than an
    /// exception.
    /// </summary>
    internal static System.Reflection.MethodInfo[] GetAllMethods(System.Type type) {
        System.Collections.Generic.List<System.Reflection.MethodInfo> methods = new System.Collections.Generic.List<System.Reflection.MethodInfo>();
        if (type != null) {
            methods.AddRange(type.GetMethods());
            // Type.GetMethods on an interface does not return members inherited from its base
            // interfaces, so those are added from GetInterfaces. For a class, GetMethods already
            // includes inherited public methods, and this branch is skipped.
            if (type.IsInterface) {
                System.Type[] interfaces = type.GetInterfaces();
                for (int index = 0; index < interfaces.Length; index++) {
                    methods.AddRange(interfaces[index].GetMethods());
                }
            }
        }
        return methods.ToArray();
    }
    /// <summary>
    /// Matches actual argument types against a method's parameter list. The counts must be equal,
    /// and each parameter type must accept the argument type. For example, argument types [Int32,
    /// String] match (Object, String) but not (Int64, String), because IsAssignableFrom applies no
    /// numeric widening.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ParametersMatch(BRAVATEC.CMethodMap* methodMap, System.Collections.Generic.List<System.Type> types, System.Reflection.ParameterInfo[] parameters) {
        if (types.Count != parameters.Length) {
            return false;
        }
        for (int index = 0; index < types.Count; index++) {
            // Position matters: arguments are compared with parameters index by index. The same
            // set of types in another order does not match.
            if (!parameters[index].ParameterType.IsAssignableFrom(types[index])) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// A name-based variant for callers that only know type names. It compares the short Type.Name,
    /// such as "Int32" or "String", without the namespace, so only exact types match and no base
    /// types or interfaces do.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ParametersMatch(BRAVATEC.CMethodMap* methodMap, System.Collections.Generic.List<string> typeNames, System.Reflection.ParameterInfo[] parameters) {
        if (typeNames.Count != parameters.Length) {
            return false;
        }
        for (int index = 0; index < typeNames.Count; index++) {
            // Because only the short name is compared, two types with the same name in different
            // namespaces are treated as equal. Generic types compare by names such as "List`1".
            if (typeNames[index] != parameters[index].ParameterType.Name) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Reports whether any overload with the given name has exactly the listed parameter type
    /// names. It returns true on the first match and does not look for others.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasMethod(BRAVATEC.CMethodMap* methodMap, string name, System.Collections.Generic.List<string> parameters) {
        // Candidates come from GetMethodsByName; if it returns none, the result is false.
        foreach (System.Reflection.MethodInfo method in GetMethodsByName((BRAVATEC.CMethodDictionary*)methodMap, ref name)) {
            if (ParametersMatch(methodMap, parameters, method.GetParameters())) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Resolves one overload by name and argument types. The first candidate from GetMethodsByName
    /// whose parameters accept the types wins, so when several overloads fit, their order in the
    /// method map decides.
    /// </summary>
    internal static unsafe System.Reflection.MethodInfo GetMethod(BRAVATEC.CMethodMap* methodMap, CBravatecString* name, System.Collections.Generic.List<System.Type> parameters) {
        string methodName = new string(GetText(name));
        foreach (System.Reflection.MethodInfo method in GetMethodsByName((BRAVATEC.CMethodDictionary*)methodMap, ref methodName)) {
            if (ParametersMatch(methodMap, parameters, method.GetParameters())) {
                return method;
            }
        }
        // On a miss, the text of the name is passed to Log and null is returned. Callers must
        // handle a null MethodInfo.
        Log("CMethodMap::Get: No method found with given name: " + methodName);
        return null;
    }
    /// <summary>
    /// Derives the lookup types from the runtime types of the arguments, then defers to the
    /// type-list overload. A boxed 5 yields Int32 and a string yields String.
    /// </summary>
    internal static unsafe System.Reflection.MethodInfo GetMethod(BRAVATEC.CMethodMap* methodMap, CBravatecString* name, object[] parameters) {
        System.Collections.Generic.List<System.Type> types = new System.Collections.Generic.List<System.Type>();
        for (int index = 0; index < parameters.Length; index++) {
            // A null element in the argument array throws NullReferenceException here, because
            // GetType is called on it.
            types.Add(parameters[index].GetType());
        }
        return GetMethod(methodMap, name, types);
    }
    /// <summary>
    /// Calls a method that takes no arguments by passing an empty argument array to InvokeByName,
    /// and returns its result unchanged.
    /// </summary>
    internal static unsafe object InvokeMethod(BRAVATEC.CMapsW* maps, CBravatecString* methodName) {
        return InvokeByName(maps, methodName, new object[0]);
    }
    internal static unsafe int InvokeIntMethod(BRAVATEC.CMapsW* maps, CBravatecString* methodName) {
        // Convert.ToInt32 turns a null result into 0 and rounds a double to the nearest even
        // integer, so 2.5 becomes 2. A result that cannot be converted throws.
        return System.Convert.ToInt32(InvokeByName(maps, methodName, new object[0]));
    }
    /// <summary>
    /// Reports whether an object says it is disposed. Only objects that implement IDisposable are
    /// checked; any other object, and null, gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDisposed(object obj) {
        System.IDisposable disposable = obj as System.IDisposable;
        if (disposable != null) {
            // The IsDisposed getter is looked up by reflection on the runtime type. An IDisposable
            // type without a public IsDisposed property is reported as not disposed.
            System.Reflection.MethodInfo getter = disposable.GetType().GetMethod("get_IsDisposed");
            if (getter == null) {
                return false;
            }
            // Convert.ToBoolean turns a null getter result into false.
            return System.Convert.ToBoolean(getter.Invoke(disposable, new object[0]));
        }
        return false;
    }
    /// <summary>
    /// Returns true for every argument, including null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValid(object @object) {
        return true;
    }
    /// <summary>
    /// Zeroes the pointer-sized slot at the start of the native object that holds the wrapper
    /// pointer. LoadLogiV3 reads that slot first, so this must run before the first load. Otherwise
    /// whatever the slot held would be passed to DestroyWrapper.
    /// </summary>
    internal static unsafe BRAVATEC.CLogiV3* InitializeLogiV3(BRAVATEC.CLogiV3* logi) {
        *(long*)logi = 0L;
        return logi;
    }
    /// <summary>
    /// Replaces any existing wrapper with a new one and initializes it from the given assembly
    /// folder. The result of InitializeWrapper is returned as the result of the load.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LoadLogiV3(BRAVATEC.CLogiV3* logi, CBravatecString* AssemblyFolder) {
        BRAVATEC.CLogiV3W* wrapper;
        BRAVATEC.CLogiV3W* previous = (BRAVATEC.CLogiV3W*)(*(long*)logi);
        // An earlier wrapper is destroyed and the slot cleared before the new allocation. If the
        // allocation then throws, the slot no longer points at the destroyed wrapper.
        if (previous != null) {
            DestroyWrapper(previous, 1u);
            *(long*)logi = 0L;
        }
        // Allocates one block of 24 bytes for the wrapper. If Allocate returns null, wrapper is
        // set to null and that null is stored in the slot.
        BRAVATEC.CLogiV3W* memory = (BRAVATEC.CLogiV3W*)Allocate(1ul, 24ul);
        bool constructed = false;
        // If ConstructWrapper throws, constructed stays false and the raw block is freed in the finally block;
        // after a successful construction the block belongs to the wrapper and is not freed here.
        try {
            wrapper = memory != null ? ConstructWrapper(memory) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete(memory, 24ul);
            }
        }
        *(long*)logi = (long)wrapper;
        // The slot is set before InitializeWrapper runs. So when initialization returns false, the
        // native object still refers to the new wrapper, and the next load or teardown is
        // responsible for it.
        return InitializeWrapper(wrapper, AssemblyFolder);
    }
    /// <summary>
    /// Returns ProjectType.None for any info pointer. The info argument is not read.
    /// </summary>
    internal static unsafe BRAVATEC.ProjectType GetProjectType(BRAVATEC.CProjectCenterInfo* info) {
        return BRAVATEC.ProjectType.None;
    }
    /// <summary>
    /// Checks whether the managed object behind a native wrapper reports itself disposed. It finds
    /// the object through the same first-field-plus-8-bytes layout as the CLogiV3Base AddParameter
    /// overload.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsWrappedObjectDisposed(BRAVATEC.CLogiV3Base* logiObject) {
        // If the holder yields null, GetType throws NullReferenceException. A type with no public
        // IsDisposed getter counts as not disposed.
        System.Reflection.MethodInfo getter = GetHeldObject((CObjectHolder*)(*(long*)logiObject + 8L)).GetType().GetMethod("get_IsDisposed");
        if (getter == null) {
            return false;
        }
        // The held object is fetched again for the call, so the getter runs on the object the
        // holder returns at that moment. A null result counts as not disposed.
        object result = getter.Invoke(GetHeldObject((CObjectHolder*)(*(long*)logiObject + 8L)), new object[0]);
        if (result == null) {
            return false;
        }
        return System.Convert.ToBoolean(result);
    }
    /// <summary>
    /// Invokes a named method on a wrapped object with the arguments collected through
    /// AddParameter. The value returned by InvokeByName is discarded.
    /// </summary>
    internal static unsafe void CallMethod(BRAVATEC.CLogiV3Base* logiObject, CBravatecString* methodName, BRAVATEC.CLogiV3Parameters* parameters) {
        // ThrowIfDisposed is called on the object before the arguments are collected, so a disposed
        // object is refused before the parameters are read.
        ThrowIfDisposed(logiObject);
        // Reading the arguments here produces an array in the order the AddParameter calls
        // appended them.
        object[] arguments = GetParameterArray(parameters);
        // The first pointer-sized field of the native object is read as the method and property
        // map container, and the call goes through InvokeByName with the collected arguments.
        InvokeByName((BRAVATEC.CMapsW*)(*(long*)logiObject), methodName, arguments);
    }
    /// <summary>
    /// The elementTypeName argument is not read. The method passes a message to Log and then calls
    /// _CxxThrowException with two null arguments.
    /// </summary>
    internal static unsafe void SetElementTypeName(BRAVATEC.CElementType* elementType, CBravatecString* elementTypeName) {
        Log("CElementType::Name not implemented yet");
        _CxxThrowException(null, null);
    }
    /// <summary>
    /// Reuses the wrapped-object disposal check by reinterpreting the container pointer as a
    /// CLogiV3Base pointer. The container must therefore have the same first field and holder
    /// layout.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSynchronizationContainerDisposed(BRAVATEC.CSynchronizationContainer* container) {
        return IsWrappedObjectDisposed((BRAVATEC.CLogiV3Base*)container);
    }
    /// <summary>
    /// Unboxes a value typed as System.ValueType. A boxed bool converts directly. Any other boxed
    /// type, for example an int 1, throws InvalidCastException, and null throws
    /// NullReferenceException.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ToBoolean(System.ValueType from) {
        return (bool)from;
    }
    /// <summary>
    /// Reads a property through reflection and returns its text, with null mapped to an empty
    /// string. For example, a property that returns 42 gives "42".
    /// </summary>
    internal static string GetPropertyText(object obj, System.Reflection.PropertyInfo prop) {
        object value;
        // The empty index array makes this a read of a non-indexed property. An indexer property
        // would throw TargetParameterCountException.
        object[] index = new object[0];
        value = prop.GetValue(obj, index);
        // Without this, calling ToString on a null value would throw. With it, an unset property
        // reads as "".
        if (value == null) {
            value = "";
        }
        return value.ToString();
    }
    /// <summary>
    /// The body is empty, so every message sent here, including those from GetMethod and
    /// ReportClassLoadFailure, has no effect.
    /// </summary>
    internal static void Log(string msg) {
    }
    /// <summary>
    /// Passes the class name to Log and returns false for any input, so a caller can return this
    /// result directly as its own failure result. The wrapper argument is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReportClassLoadFailure(BRAVATEC.CLogiV3W* wrapper, string className) {
        Log("CLogiV3W::Init: Could not load the class " + className);
        return false;
    }
}
