/*
 * Registers a set of key names with the owning document's database in one call; a collection is
 * created through From.
 */
using System.Collections.Generic;
namespace LanraRix.Application;
public class Registers : DocumentItems<Register> {
    protected Registers(Document document) : base(document) => Initialize();

    private void Initialize() {
    }

    public void Add(IEnumerable<string> keys) {
        Database.Register(keys);
    }
    public static Registers From(Document document) {
        return new Registers(document);
    }
}
