/*
 * Wraps an AutoCAD document and the lock taken on it. Lock returns a DocumentLock wrapper, and
 * disposing that wrapper disposes the underlying AutoCAD lock, so callers typically hold it in a
 * using block.
 */
using System;
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.DatabaseServices;

using Lanrarix.Application.Global;

using BADoc = Autodesk.AutoCAD.ApplicationServices.Document;
using BADocLock = Autodesk.AutoCAD.ApplicationServices.DocumentLock;

namespace Lanrarix.Application
{
	public class Document : XObject
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Document() { }

		internal new BADoc Refrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.Refrence as BADoc;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Refrence = value;
		}

		/// <summary>
		/// Each read converts the document's current database through ToXObject.
		/// </summary>
		public Database Database
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.Database.ToXObject<Database>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentLock Lock() => Refrence.LockDocument().ToXObject<DocumentLock>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
		{
			Refrence.SendStringToExecute(command, activate, wrapUpInactiveDoc, echoCommand);
		}

		/// <summary>
		/// Queues the command with activate and wrapUpInactiveDoc off and echoCommand on, so the
		/// command text is echoed at the command line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SendStringToExecute(string command)
		{
			Refrence.SendStringToExecute(command, false, false, true);
		}
	}

	public sealed class DocumentLock : XObject, IDisposable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentLock() { }

		private new BADocLock Refrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.Refrence as BADocLock;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Refrence = value;
		}

		/// <summary>
		/// Forwards to the wrapped AutoCAD lock, so disposing this wrapper is what releases it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose() => Refrence.Dispose();
	}
}
