/*
 * Stores each named dictionary as a record in the database's named-object dictionary, and rebuilds
 * it from that record's data buffer when read.
 */
namespace LanraRix.Application;
public class XDictionaries : DocumentItems<XDictionary> {
    protected XDictionaries(Document document) : base(document) => Initialize();

    private void Initialize() {
    }
    public XDictionary this[string name] {
        get {
            // Reads the record stored under the name and rebuilds a dictionary from its buffer,
            // with the same name.
            var o = Database.GetNamedObjectDictionary(name);
            var buffer = o.Data;
            var result = buffer.ToXDictionary(name);
            return result;
        }
        set {
            var o = value;
            // The name is written onto the value itself, so dictionaries[name] = d renames d
            // before storing it.
            o.Name = name;
            Add(o);
        }
    }
    public void Add(XDictionary dictionary) {
        var name = dictionary.Name;
        var buffer = dictionary.ToBuffer();
        var record = new XRecord() {
            Data = buffer
        };
        Database.SetNamedObjectDictionary(name, record);
    }
    public static XDictionaries From(Document document) {
        return new XDictionaries(document);
    }
}
