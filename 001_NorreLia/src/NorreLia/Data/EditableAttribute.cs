/*
 * Marks a member with a single boolean, set once in the constructor; the private setter means code
 * that reads the attribute through reflection sees only the value given at declaration.
 */
using System;

namespace NorreLia.Data
{
    public class EditableAttribute : Attribute
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EditableAttribute(bool editable)
        {
            Editable = editable;
        }

        public bool Editable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }
    }
}
