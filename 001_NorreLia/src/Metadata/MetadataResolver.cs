/*
 * Resolves metadata tokens into runtime type and field handles against one module of the assembly
 * that declares MetadataResolver. The static constructor finds that module once and caches its
 * ModuleHandle in a static field, so every resolve call after it uses the same module. Every
 * helper is marked NoInlining, so each stays a separate call.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Metadata
{
    internal class MetadataResolver
    {
        /// <summary>
        /// Set once by the static constructor; it reads as the default ModuleHandle until then.
        /// </summary>
        internal static ModuleHandle ModuleHandleValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            // A token is resolved only within this one module, so it must come from that module's
            // metadata.
            return ModuleHandleValue.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle GetFieldHandle(int token)
        {
            return ModuleHandleValue.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataResolver()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MetadataResolver()
        {
            // GetAssemblyModules returns object, so the cast back to Module[] is needed before
            // indexing.
            Module[] modules = (Module[])GetAssemblyModules(GetTypeFromHandle(typeof(MetadataResolver).TypeHandle).Assembly);
            // Takes the first module in the array; an assembly with more modules still resolves
            // against this one only.
            ModuleHandleValue = GetModuleHandle(modules[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyModules(object assembly)
        {
            return ((Assembly)assembly).GetModules();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleHandle GetModuleHandle(object module)
        {
            return ((Module)module).ModuleHandle;
        }
    }
}
