/*
 * A set of name-value pairs whose settable Name is the key used when it is stored.
 */
namespace LanraRix.Application;
public class XDictionary : Data.Couple<string, object> {
    public XDictionary(string name) {
        Name = name;
    }

    public string Name { get; set; }
}
