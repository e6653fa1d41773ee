// Plays the native caller of Module1: it makes zeroed native blocks and native strings, hands
// Module1 pointers to them, and prints what each call did and gave back.
// Usage: dotnet run --project example [-- FOLDER], FOLDER holding LogiV3.dll (default: the output folder).
internal static unsafe class Program {
    /// <summary>
    /// Each call site passes a lambda of this shape, which fills the fresh parameter block that
    /// Call makes before CallMethod reads it.
    /// </summary>
    private delegate void AddParameters(BRAVATEC.CLogiV3Parameters* parameters);

    /// <summary>
    /// Zeroed memory matters here: a zeroed GCHandle counts as unallocated, so the holders inside
    /// these blocks make their managed object on first use through HeldObject.
    /// </summary>
    private static T* Block<T>() where T : unmanaged {
        return (T*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(T));
    }

    // A CBravatecString over a string that stays fixed in memory.
    private static CBravatecString* Text(string value) {
        CBravatecString* text = Block<CBravatecString>();
        // Pinning keeps the string from moving, so the char pointer that Module1 later reads with
        // new string(char*) stays valid.
        text->text = (char*)System.Runtime.InteropServices.GCHandle.Alloc(value, System.Runtime.InteropServices.GCHandleType.Pinned).AddrOfPinnedObject();
        return text;
    }

    /// <summary>
    /// A new zeroed parameter block per call starts with an empty parameter list, so arguments from
    /// earlier calls never carry over; shown is only printed.
    /// </summary>
    private static void Call(BRAVATEC.CLogiV3* logi, string methodName, string shown, AddParameters addParameters) {
        BRAVATEC.CLogiV3Parameters* parameters = Block<BRAVATEC.CLogiV3Parameters>();
        addParameters(parameters);
        Module1.CallMethod((BRAVATEC.CLogiV3Base*)logi, Text(methodName), parameters);
        System.Console.WriteLine($"CallMethod {methodName}({shown}): done");
    }

    private static int Main(string[] args) {
        string folder = args.Length > 0 ? args[0] : System.AppContext.BaseDirectory;
        BRAVATEC.CLogiV3* logi = Module1.InitializeLogiV3(Block<BRAVATEC.CLogiV3>());
        string noApi = System.IO.Path.Combine(folder, "no-api");
        // This folder holds no LogiV3.dll, so this load is expected to print False, as the tests
        // assert for the same folder.
        System.Console.WriteLine($"LoadLogiV3 from {noApi}: {Module1.LoadLogiV3(logi, Text(noApi))}");
        bool loaded = Module1.LoadLogiV3(logi, Text(folder));
        System.Console.WriteLine($"LoadLogiV3 from {folder}: {loaded}");
        if (!loaded) {
            return 1;
        }
        // These maps sit inside the wrapper that the successful load filled; InvokeIntMethod,
        // InvokeMethod and the lookups below all read through this pointer.
        BRAVATEC.CMapsW* maps = &logi->wrapper->maps;

        // The property setter is reached as the ordinary method set_Name, so Name becomes example
        // without adding an item.
        Call(logi, "set_Name", "\"example\"", p => Module1.AddParameter(p, Text("example")));
        Call(logi, "Add", "7", p => Module1.AddParameter(p, 7));
        Call(logi, "Add", "0.5", p => Module1.AddParameter(p, 0.5));
        Call(logi, "Add", "true", p => Module1.AddParameter(p, true));
        // This is a native list of one string; AddParameter turns it into a List of Guid, which is
        // why the text must parse as a GUID.
        CBravatecStringList* guids = Block<CBravatecStringList>();
        guids->items = Text(System.Guid.NewGuid().ToString());
        guids->count = 1u;
        Call(logi, "AddRange", "one GUID", p => Module1.AddParameter(p, guids));
        Call(logi, "RemoveAll", "item is double", p => Module1.AddParameter(p, (System.Predicate<object>)(item => item is double)));
        // Trace of the items: 7, 0.5, True and the GUID are added, RemoveAll drops 0.5, and
        // AddFrom on itself copies the list with ToArray before appending, giving 7, True, GUID
        // twice.
        Call(logi, "AddFrom", "the wrapped object itself", p => Module1.AddParameter(p, (BRAVATEC.CLogiV3Base*)logi));
        // So Count prints 6, and Join prints those six items separated by commas.
        System.Console.WriteLine($"InvokeIntMethod Count: {Module1.InvokeIntMethod(maps, Text("Count"))}");
        System.Console.WriteLine($"InvokeMethod Join: {Module1.InvokeMethod(maps, Text("Join"))}");

        // Parameter types are matched by Type.Name, where the generic List shows as List`1, so the
        // first line prints True and the second False.
        System.Console.WriteLine($"HasMethod AddRange(List`1): {Module1.HasMethod(maps->methodMap, "AddRange", new System.Collections.Generic.List<string> { "List`1" })}");
        System.Console.WriteLine($"HasMethod AddRange(Guid): {Module1.HasMethod(maps->methodMap, "AddRange", new System.Collections.Generic.List<string> { "Guid" })}");
        System.Console.WriteLine($"GetMethod Add(\"x\"): {Module1.GetMethod(maps->methodMap, Text("Add"), new object[] { "x" })}");
        // Count takes no parameters, so no overload fits one argument, GetMethod gives null and
        // the fallback text is printed.
        System.Console.WriteLine($"GetMethod Count(1): {Module1.GetMethod(maps->methodMap, Text("Count"), new object[] { 1 })?.ToString() ?? "null"}");
        System.Console.WriteLine($"GetAllMethods IList<int>: {string.Join(", ", (object[])Module1.GetAllMethods(typeof(System.Collections.Generic.IList<int>)))}");

        BRAVATEC.CCompatibilityChecker* checker = Block<BRAVATEC.CCompatibilityChecker>();
        Module1.AddPropertyCheck(checker, Text("Name"), Text("String"));
        // AddPropertyCheck made the dictionary on first use inside the zeroed checker, so it is
        // read back through the same handle.
        System.Collections.Generic.Dictionary<string, string> checks = (System.Collections.Generic.Dictionary<string, string>)checker->propertyChecks.handle.Target;
        System.Console.WriteLine($"AddPropertyCheck Name: recorded type {checks["Name"]}");
        object wrapped = Module1.GetHeldObject(&maps->@object);
        System.Console.WriteLine($"GetPropertyText Name: {Module1.GetPropertyText(wrapped, wrapped.GetType().GetProperty("Name"))}");

        System.Console.WriteLine($"IsWrappedObjectDisposed: {Module1.IsWrappedObjectDisposed((BRAVATEC.CLogiV3Base*)logi)}");
        Call(logi, "Dispose", "", p => { });
        // The Dispose call sets the wrapped object's IsDisposed, so the first line prints False
        // and this one True.
        System.Console.WriteLine($"IsWrappedObjectDisposed: {Module1.IsWrappedObjectDisposed((BRAVATEC.CLogiV3Base*)logi)}");
        try {
            // Once the object is disposed, CallMethod refuses any method, as the tests also
            // assert.
            Call(logi, "Count", "", p => { });
        } catch (System.ObjectDisposedException exception) {
            System.Console.WriteLine($"CallMethod Count after Dispose: refused, {exception.GetType().Name}");
        }
        return 0;
    }
}
