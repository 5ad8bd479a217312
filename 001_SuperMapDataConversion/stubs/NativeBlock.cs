// Stand-in for the native engine core's parameter blocks: memory that the part allocates and frees, and the
// values that the native setters write into a block, which the native getters read back and the native copies
// (Reset, Copy..., Alloc...) carry from one block to another. Nothing else lives in a block.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class NativeBlock
{
    private static readonly Dictionary<IntPtr, Dictionary<string, object>> s_blocks = new Dictionary<IntPtr, Dictionary<string, object>>();

    internal static void* Allocate(ulong size)
    {
        IntPtr block = Marshal.AllocHGlobal(new IntPtr((long)Math.Max(size, 1UL)));
        for (ulong i = 0; i < size; i++)
        {
            ((byte*)block)[i] = 0;
        }
        lock (s_blocks)
        {
            s_blocks[block] = new Dictionary<string, object>();
        }
        return (void*)block;
    }

    internal static void Free(void* block)
    {
        lock (s_blocks)
        {
            if (block == null || !s_blocks.Remove((IntPtr)block))
            {
                return;
            }
        }
        Marshal.FreeHGlobal((IntPtr)block);
    }

    internal static void Set(void* block, string name, object value)
    {
        lock (s_blocks)
        {
            Dictionary<string, object> values;
            if (block != null && s_blocks.TryGetValue((IntPtr)block, out values))
            {
                values[name] = value;
            }
        }
    }

    internal static T Get<T>(void* block, string name)
    {
        object value;
        lock (s_blocks)
        {
            Dictionary<string, object> values;
            if (block == null || !s_blocks.TryGetValue((IntPtr)block, out values) || !values.TryGetValue(name, out value))
            {
                return default(T);
            }
        }
        if (value is T)
        {
            return (T)value;
        }
        Type type = typeof(T);
        if (type.IsEnum)
        {
            return (T)Enum.ToObject(type, Convert.ToInt64(value));
        }
        if (value is Enum)
        {
            value = Convert.ToInt64(value);
        }
        return (T)Convert.ChangeType(value, type);
    }

    // The target block takes all of the source block's values, as a native assignment copies the whole block.
    internal static void Copy(void* target, void* source)
    {
        lock (s_blocks)
        {
            Dictionary<string, object> values;
            if (target != null && source != null && target != source
                && s_blocks.ContainsKey((IntPtr)target) && s_blocks.TryGetValue((IntPtr)source, out values))
            {
                s_blocks[(IntPtr)target] = new Dictionary<string, object>(values);
            }
        }
    }
}
