// Stand-in for the managed API that the bridge loads from LogiV3.dll, which can't be had here.
// It holds only the members that the tests and the example call by name: a list of items that
// calls add to, take from and count, a name, and disposal.
public class LogiV3 : System.IDisposable {
    private readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();
    public string Name { get; set; }
    public bool IsDisposed { get; private set; }
    public void Add(object item) {
        items.Add(item);
    }
    public void AddRange(System.Collections.Generic.List<System.Guid> ids) {
        foreach (System.Guid id in ids) {
            items.Add(id);
        }
    }
    public void AddFrom(LogiV3 other) {
        items.AddRange(other.items.ToArray());
    }
    public void RemoveAll(System.Predicate<object> match) {
        items.RemoveAll(match);
    }
    public int Count() {
        return items.Count;
    }
    public string Join() {
        return string.Join(",", items);
    }
    public void Dispose() {
        IsDisposed = true;
    }
}
