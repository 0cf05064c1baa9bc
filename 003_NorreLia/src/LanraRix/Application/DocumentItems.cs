/*
 * Base for per-document collections. The generic form stores the owning Document and reads its
 * Database through it on each access.
 */
namespace LanraRix.Application;
public abstract class DocumentItems : Atom {
    protected DocumentItems() {
    }
}
public abstract class DocumentItems<T> : DocumentItems {
    protected DocumentItems(Document document) {
        Document = document;
    }
    protected Document Document { get; private set; }
    protected Database Database => Document.Database;
}
