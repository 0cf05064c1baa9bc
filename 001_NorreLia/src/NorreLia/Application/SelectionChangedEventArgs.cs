/*
 * Event data wrapping an array of AutoCAD database objects, set once through the constructor.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{

public class SelectionChangedEventArgs : EventArgs {
    public SelectionChangedEventArgs(DBObject[] elements) {
        // Keeps the caller's array reference, so a null argument or later edits to that array show
        // through here.
        this.Elements = elements;
    }


    public DBObject[] Elements { get; private set; }
}

}
