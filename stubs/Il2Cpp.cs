// Stand-in for Il2CppInterop and the game in its IL2CPP runtime, over objects in native memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Common.Attributes
{
    public class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count)
        {
        }
    }
}

namespace Il2CppInterop.Runtime
{
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;
    }

    public class Il2CppException(string message) : Exception(message)
    {
        public static void RaiseExceptionIfNecessary(IntPtr exception)
        {
            if (exception != IntPtr.Zero)
            {
                throw new Il2CppException(Marshal.PtrToStringUni(exception));
            }
        }
    }

    public static unsafe class IL2CPP
    {
        private static readonly int HeaderSize = 2 * IntPtr.Size;
        private static readonly Dictionary<string, IntPtr> Handles = new();
        public static readonly List<(IntPtr Source, IntPtr Sound)> Played = new();

        static IL2CPP()
        {
            IntPtr soundPlayer = Handles["CriwareExtensions.dll/CriwareExtensions.SoundPlayer"] = NewInt(HeaderSize + IntPtr.Size);
            Handles["CriwareExtensions.dll/CriwareExtensions.SoundData"] = NewInt(HeaderSize + IntPtr.Size);
            Handles["CriMw.CriWare.Runtime.dll/CriWare.CriAtomSource"] = NewInt(HeaderSize);
            Handles[soundPlayer + "/_criAtomSource"] = NewInt(HeaderSize);
            Handles[soundPlayer + "/100663310"] = (IntPtr)(delegate*<IntPtr, void**, void>)&SoundPlayerCtor;
            Handles[soundPlayer + "/100663311"] = (IntPtr)(delegate*<IntPtr, void**, void>)&SoundPlayerPlay;
        }

        // A class holds its size, a field its offset.
        private static IntPtr NewInt(int value)
        {
            IntPtr block = Marshal.AllocHGlobal(sizeof(int));
            *(int*)block = value;
            return block;
        }

        private static void SoundPlayerCtor(IntPtr self, void** args) => *(IntPtr*)(self + HeaderSize) = (IntPtr)args[0];

        private static void SoundPlayerPlay(IntPtr self, void** args)
        {
            IntPtr source = *(IntPtr*)(self + HeaderSize);
            Played.Add((source == IntPtr.Zero ? throw new NullReferenceException() : source, (IntPtr)args[0]));
        }

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppSystem.Object obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppSystem.Object obj) => obj?.Pointer ?? throw new NullReferenceException();

        public static IntPtr GetIl2CppClass(string assembly, string nameSpace, string name) => Handles[$"{assembly}/{nameSpace}.{name}"];

        // No class here has static state.
        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
        }

        public static IntPtr GetIl2CppField(IntPtr klass, string name) => Handles[klass + "/" + name];

        public static IntPtr GetIl2CppMethodByToken(IntPtr klass, int token) => Handles[klass + "/" + token];

        public static uint il2cpp_field_get_offset(IntPtr field) => *(uint*)field;

        /// <summary>
        /// Only stores the value and ignores obj, unlike IL2CPP, whose write barrier also tells the
        /// garbage collector about the new reference.
        /// </summary>
        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr fieldAddress, IntPtr value) => *(IntPtr*)fieldAddress = value;

        public static IntPtr il2cpp_object_new(IntPtr klass)
        {
            // Memory comes zeroed from NativeMemory and no collector frees it, whereas IL2CPP
            // allocates objects on its garbage-collected heap.
            IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(*(int*)klass));
            *(IntPtr*)obj = klass;
            return obj;
        }

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + HeaderSize;

        public static void il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** args, ref IntPtr exception)
        {
            try
            {
                ((delegate*<IntPtr, void**, void>)method)(obj, args);
            }
            catch (Exception e)
            {
                // A managed exception's message becomes a UTF-16 string here, where IL2CPP would
                // store a pointer to the thrown exception object.
                exception = Marshal.StringToHGlobalUni(e.Message);
            }
        }
    }
}

namespace Il2CppSystem
{
    public class Object(IntPtr pointer)
    {
        public readonly IntPtr Pointer = pointer;
    }
}

namespace CriWare
{
    public class CriAtomSource(IntPtr pointer) : Il2CppSystem.Object(pointer)
    {
    }
}
