/*
 * Adds layers to the owning document's database. A single layer is wrapped in a one-item set and
 * passed to the collection overload.
 */
using System.Collections.Generic;
namespace LanraRix.Application;
public class Layers : DocumentItems<Layer> {
    protected Layers(Document document) : base(document) => Initialize();

    private void Initialize() {
    }
    public void Add(IEnumerable<Layer> layers) {
        Database.Add(layers);
    }
    public void Add(Layer layer) {
        var o = new Data.Set<Layer>() { layer };
        Add(o);
    }
    public static Layers From(Document document) {
        return new Layers(document);
    }
}
