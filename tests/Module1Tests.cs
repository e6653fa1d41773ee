/*
 * Exercises Module1 the way native code would: the tests build zeroed native blocks and
 * null-terminated native strings, load LogiV3.dll from the test output folder through
 * InitializeLogiV3 and LoadLogiV3, drive the wrapped object with CallMethod, and read it back
 * through InvokeMethod, InvokeIntMethod and GetHeldObject. Call makes a fresh parameter block for
 * each call, so arguments never carry over between calls. The tests cover parameter conversion,
 * overload lookup by argument types, disposal checks, property checks, property text and two
 * conversions that throw.
 */
using Xunit;

// Each test plays the native caller: zeroed blocks, native strings, and pointers to them.
public unsafe class Module1Tests {
    private delegate void AddParameters(BRAVATEC.CLogiV3Parameters* parameters);

    private static readonly string ApiFolder = System.AppContext.BaseDirectory;

    private static T* Block<T>() where T : unmanaged {
        return (T*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(T));
    }

    private static CBravatecString* Text(string value) {
        CBravatecString* text = Block<CBravatecString>();
        // StringToHGlobalUni gives a null-terminated UTF-16 copy, which new string(char*) in
        // Module1 reads back.
        text->text = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(value);
        return text;
    }

    private static BRAVATEC.CLogiV3* Load() {
        BRAVATEC.CLogiV3* logi = Module1.InitializeLogiV3(Block<BRAVATEC.CLogiV3>());
        // Failing here stops the test before any call runs against an unloaded wrapper.
        Assert.True(Module1.LoadLogiV3(logi, Text(ApiFolder)));
        return logi;
    }

    private static void Call(BRAVATEC.CLogiV3* logi, string methodName, AddParameters addParameters) {
        BRAVATEC.CLogiV3Parameters* parameters = Block<BRAVATEC.CLogiV3Parameters>();
        addParameters(parameters);
        Module1.CallMethod((BRAVATEC.CLogiV3Base*)logi, Text(methodName), parameters);
    }

    private static object Wrapped(BRAVATEC.CLogiV3* logi) {
        return Module1.GetHeldObject(&logi->wrapper->maps.@object);
    }

    [Fact]
    public void LoadLogiV3_LoadsTheApiFromTheFolderAndReplacesAnEarlierWrapper() {
        BRAVATEC.CLogiV3* logi = Module1.InitializeLogiV3(Block<BRAVATEC.CLogiV3>());
        Assert.False(Module1.LoadLogiV3(logi, Text(System.IO.Path.Combine(ApiFolder, "no-api"))));
        Assert.True(Module1.LoadLogiV3(logi, Text(ApiFolder)));
        Call(logi, "Add", p => Module1.AddParameter(p, 1));
        Assert.Equal(1, Module1.InvokeIntMethod(&logi->wrapper->maps, Text("Count")));

        // Loading again makes a new instance, so the item added above is gone and Count drops from
        // 1 to 0.
        Assert.True(Module1.LoadLogiV3(logi, Text(ApiFolder)));
        Assert.Equal(0, Module1.InvokeIntMethod(&logi->wrapper->maps, Text("Count")));
    }

    [Fact]
    public void CallMethod_PassesEachKindOfParameterAndRefusesADisposedObject() {
        BRAVATEC.CLogiV3* logi = Load();
        System.Guid id = System.Guid.NewGuid();
        CBravatecStringList* guids = Block<CBravatecStringList>();
        guids->items = Text(id.ToString());
        guids->count = 1u;
        Call(logi, "Add", p => Module1.AddParameter(p, Text("a")));
        Call(logi, "Add", p => Module1.AddParameter(p, 2));
        Call(logi, "Add", p => Module1.AddParameter(p, 0.5));
        Call(logi, "Add", p => Module1.AddParameter(p, true));
        Call(logi, "AddRange", p => Module1.AddParameter(p, guids));
        Call(logi, "RemoveAll", p => Module1.AddParameter(p, (System.Predicate<object>)(item => item is double)));
        Call(logi, "AddFrom", p => Module1.AddParameter(p, (BRAVATEC.CLogiV3Base*)logi));
        // The items before RemoveAll are a, 2, 0.5, True and the GUID; RemoveAll drops 0.5, and
        // AddFrom with the object itself doubles the remaining four.
        Assert.Equal($"a,2,True,{id},a,2,True,{id}", Module1.InvokeMethod(&logi->wrapper->maps, Text("Join")));

        BRAVATEC.CLogiV3Parameters* parameters = Block<BRAVATEC.CLogiV3Parameters>();
        guids->items = Text("not a guid");
        // The bad GUID throws during conversion and the list stays empty, so a failed conversion
        // adds no partial parameter.
        Assert.Throws<System.FormatException>(() => Module1.AddParameter(parameters, guids));
        Assert.Empty(Module1.GetParameterArray(parameters));

        Call(logi, "Dispose", p => { });
        // After Dispose, CallMethod refuses even a parameterless Count.
        Assert.Throws<System.ObjectDisposedException>(() => Call(logi, "Count", p => { }));
    }

    [Fact]
    public void InvokeMethods_CallParameterlessMethodsAndGiveNothingWhereNoneFits() {
        BRAVATEC.CLogiV3* logi = Load();
        Call(logi, "Add", p => Module1.AddParameter(p, Text("x")));
        Assert.Equal(1, Module1.InvokeIntMethod(&logi->wrapper->maps, Text("Count")));
        Assert.Equal("x", Module1.InvokeMethod(&logi->wrapper->maps, Text("Join")));
        // Add needs one argument, so with none no overload fits and InvokeMethod gives null;
        // InvokeIntMethod gives 0 for an unknown name.
        Assert.Null(Module1.InvokeMethod(&logi->wrapper->maps, Text("Add")));
        Assert.Equal(0, Module1.InvokeIntMethod(&logi->wrapper->maps, Text("Missing")));
    }

    [Fact]
    public void MethodLookup_FindsMethodsByNameAndArgumentTypes() {
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        // The names include methods IList inherits: IndexOf from IList itself, Add from
        // ICollection and GetEnumerator from IEnumerable.
        foreach (System.Reflection.MethodInfo method in Module1.GetAllMethods(typeof(System.Collections.Generic.IList<int>))) {
            names.Add(method.Name);
        }
        Assert.Contains("IndexOf", names);
        Assert.Contains("Add", names);
        Assert.Contains("GetEnumerator", names);

        BRAVATEC.CMethodMap* map = Load()->wrapper->maps.methodMap;
        // Parameter types are compared by Type.Name, so List`1 matches AddRange's List of Guid and
        // Guid does not.
        Assert.True(Module1.HasMethod(map, "AddRange", new System.Collections.Generic.List<string> { "List`1" }));
        Assert.False(Module1.HasMethod(map, "AddRange", new System.Collections.Generic.List<string> { "Guid" }));
        Assert.False(Module1.HasMethod(map, "Missing", new System.Collections.Generic.List<string>()));
        // A string fits Add's object parameter.
        Assert.Equal(typeof(object), Module1.GetMethod(map, Text("Add"), new object[] { "x" }).GetParameters()[0].ParameterType);
        // Count takes no parameters, so one argument finds no overload.
        Assert.Null(Module1.GetMethod(map, Text("Count"), new object[] { 1 }));
    }

    [Fact]
    public void Disposal_IsReadFromIsDisposedWhereTheObjectHasIt() {
        // Objects without an IsDisposed property, a MemoryStream included, count as not disposed.
        Assert.False(Module1.IsDisposed(new object()));
        Assert.False(Module1.IsDisposed(new System.IO.MemoryStream()));
        BRAVATEC.CLogiV3* logi = Load();
        BRAVATEC.CSynchronizationContainer* container = Block<BRAVATEC.CSynchronizationContainer>();
        // The container shares the wrapper's maps, so its disposal follows the same wrapped
        // object.
        container->maps = &logi->wrapper->maps;
        Assert.False(Module1.IsDisposed(Wrapped(logi)));
        Assert.False(Module1.IsWrappedObjectDisposed((BRAVATEC.CLogiV3Base*)logi));
        Assert.False(Module1.IsSynchronizationContainerDisposed(container));

        Call(logi, "Dispose", p => { });
        Assert.True(Module1.IsDisposed(Wrapped(logi)));
        Assert.True(Module1.IsWrappedObjectDisposed((BRAVATEC.CLogiV3Base*)logi));
        Assert.True(Module1.IsSynchronizationContainerDisposed(container));
    }

    [Fact]
    public void AddPropertyCheck_RecordsTheTypeNameOfTheProperty() {
        // The zeroed checker has no dictionary yet; AddPropertyCheck makes it on first use.
        BRAVATEC.CCompatibilityChecker* checker = Block<BRAVATEC.CCompatibilityChecker>();
        Module1.AddPropertyCheck(checker, Text("Name"), Text("String"));
        System.Collections.Generic.Dictionary<string, string> checks = (System.Collections.Generic.Dictionary<string, string>)checker->propertyChecks.handle.Target;
        Assert.Equal("String", checks["Name"]);
    }

    [Fact]
    public void GetPropertyText_ReadsThePropertyAndGivesEmptyTextForNull() {
        BRAVATEC.CLogiV3* logi = Load();
        System.Reflection.PropertyInfo name = Wrapped(logi).GetType().GetProperty("Name");
        // Name starts null and comes back as empty text.
        Assert.Equal("", Module1.GetPropertyText(Wrapped(logi), name));
        Call(logi, "set_Name", p => Module1.AddParameter(p, Text("first")));
        Assert.Equal("first", Module1.GetPropertyText(Wrapped(logi), name));
    }

    [Fact]
    public void ToBooleanTakesOnlyBoolsAndSetElementTypeNameThrows() {
        Assert.True(Module1.ToBoolean(true));
        // An int is not converted: only a boxed bool is accepted.
        Assert.Throws<System.InvalidCastException>(() => Module1.ToBoolean(1));
        // SEHException is the type that _CxxThrowException raises.
        Assert.Throws<System.Runtime.InteropServices.SEHException>(() => Module1.SetElementTypeName(Block<BRAVATEC.CElementType>(), Text("Wall")));
    }
}
