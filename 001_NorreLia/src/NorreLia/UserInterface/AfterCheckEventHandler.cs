/*
 * Handler returning bool; a multicast invocation returns the last handler's result.
 */
using System;

namespace NorreLia.UserInterface
{
    public delegate bool AfterCheckEventHandler(object sender, EventArgs e);
}
